/*
 * Finds a UPnP internet gateway and drives its port-forwarding service over SOAP. DiscoverDevice
 * runs an SSDP search on a background thread that gathers device description URLs, then
 * GetControlUrls fetches each description and keeps the control URL of a WANIPConnection or
 * WANPPPConnection service. The other public operations pick the URL and service type at
 * currentRouter and send one SoapBuilder request each. Each operation records a code and message
 * in retValue and errorMsg, which GetLastErrorValue and GetLastErrorMsg report. The discovery
 * lists are static, so every instance shares them, and the operations that index ServiceURLs need
 * a successful discovery first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Xml;
using System.Threading;

namespace UPnPNatControl
{
    /// <summary>
    /// Contains anything that you'll need in order to control a UPnP NAT Router/Modem
    /// </summary>
    public class UPnPNat
    {
        #region Description constants
        /// <summary>
        /// Slot indexes into the array returned by GetRouterDetails.
        /// </summary>
        public static int PRESENTATION_URL = 0;
        public static int FRIENDLY_NAME = 1;
        public static int MANUFACTURER_URL = 2;
        public static int MANUFACTURER = 3;
        public static int MODEL_NAME = 4;
        public static int UPC = 5;
        public static int MODEL_NUMBER = 6;
        public static int MODEL_DESCRIPTION = 7;
        public static int MODEL_URL = 8;
        public static int SERIAL_NUMBER = 9;
        #endregion

        #region Private vars
        /// <summary>
        /// The SSDP multicast group. The scan sends one search for each entry here.
        /// </summary>
        private static string[] SSDPAddresses = new string[] { "239.255.255.250" };
        /// <summary>
        /// PotentialHosts collects description URLs from SSDP replies. After GetControlUrls it
        /// keeps only the hosts that produced a control URL, in the same order as ServiceURLs.
        /// </summary>
        private static List<string> PotentialHosts = new List<string>();
        private static List<string> ServiceTypes = new List<string>();
        private static List<string> ServiceURLs = new List<string>();
 
        #region Discover thread objects
        private Thread discoverThread;

        private delegate void DelegateDiscoverThreadTask();
        #endregion

        /// <summary>
        /// bRet is written by the scan thread and polled by DiscoverDevice while that thread runs.
        /// </summary>
        private int retValue;
        private string errorMsg;
        private bool bRet = false;
        /// <summary>
        /// Milliseconds; the constructor multiplies its seconds argument by 1000.
        /// </summary>
        public int timeout;
        public int numberOfRetries;
        /// <summary>
        /// Index into ServiceURLs and ServiceTypes used by every SOAP operation, starting at the
        /// first router found.
        /// </summary>
        public int currentRouter;
        #endregion

        /// <summary>
        /// Sets the discovery timeout (in seconds) and the number of discovery retries
        /// </summary>
        public UPnPNat(int timeout, int numberOfRetries)
        {
            //convert seconds into milliseconds
            this.timeout = timeout * 1000;
            // With numberOfRetries at zero or less, DiscoverDevice never scans.
            this.numberOfRetries = numberOfRetries;
            this.currentRouter = 0;
        }

        #region Device connect/disconnect functions
        /// <summary>
        /// Returns the number of control URLs found, so 0 means no usable router. Each attempt
        /// starts a fresh scan thread, waits for it, and stops at the first attempt that found a
        /// host.
        /// </summary>
        public int DiscoverDevice()
        {
            // Converts back to whole seconds. For example, a timeout of 3000 ms gives a 3 s wait
            // window.
            TimeSpan ts = new TimeSpan(0, 0, 0, timeout/1000);
            PotentialHosts.Clear();
            ServiceURLs.Clear();
            ServiceTypes.Clear();
            // A new discovery starts with no router found, also when no scan runs at all.
            bRet = false;
            // Preset failure code and message, so the result is defined even when no attempt finds
            // anything.
            retValue = 499;
            errorMsg = "SSDPScan() - Failure: A UPnP router was not detected";
            for (int i = 0; i < numberOfRetries; i++)
            {
                DateTime start = System.DateTime.Now;
                ThreadStart threadStart = new ThreadStart(SSDPScan);
                discoverThread = new Thread(threadStart);
                discoverThread.IsBackground = true;
                discoverThread.Start();
                //do an initial short wait to see if things return quickly.
                while ((System.DateTime.Now.Subtract(start) < ts) && (discoverThread.IsAlive))
                {
                    // Once a host is known and 5 s have passed, waiting stops early. With a
                    // timeout of 5 s or less, the window ends first, so this never fires.
                    if (System.DateTime.Now.Subtract(start) >= new TimeSpan(0, 0, 0, 5) && bRet)
                    {
                        break;
                    }
                }
                // The scan thread may still be blocked in Receive. It is aborted and joined, so it
                // no longer touches the shared lists before GetControlUrls reads them.
                if(discoverThread.IsAlive)
                    discoverThread.Abort();
                discoverThread.Join();

                if (bRet)
                {
                    // The boolean result is not used; the caller relies on the ServiceURLs count
                    // returned below.
                    GetControlUrls();
                    break;
                }
            }
            return ServiceURLs.Count;
        }

        public int DetachDevice()
        {
            return 0;
        }

        public bool IsConnected()
        {
            // Reports only that discovery stored a control URL. No request is sent to the router.
            if (ServiceURLs.Count != 0)
                return true;
            else 
                return false;
        }
        #endregion

        #region Public Methods
        public string GetExternalIP()
        {
            string url = ServiceURLs[currentRouter];
            SoapBuilder soap = new SoapBuilder(url, "GetExternalIPAddress", ServiceTypes[currentRouter]);
            if (soap.TryPostMessage())
            {
                try
                {
                    string ExternalIp = soap.GetValue("NewExternalIPAddress");
                    // An absent element makes GetValue return "", and Parse then throws
                    // FormatException, which the catch below handles.
                    IPAddress Retip = IPAddress.Parse(ExternalIp);
                    retValue = 0;
                    errorMsg = "GetExternalIP() - Successful";
                    return Retip.ToString();
                }
                catch (Exception ex)
                {
                    errorMsg = "GetExternalIP() - Failure: " + ex.Message;
                    retValue = 500;
                }
            }
            else
                errorMsg = soap.errorMsg;
            errorMsg = "GetExternalIP() - Failure: " + errorMsg;
            retValue = 500;
            return "127.0.0.1"; //error value
        }
        public string GetLocalIP()
        {
            // Uses the first IPv4 address in the order DNS returns them for this host. DNS
            // exceptions are not caught, and retValue is not set.
            string Host = Dns.GetHostName();
            IPHostEntry iphes = Dns.GetHostEntry(Host);
            IPAddress[] ipadr = iphes.AddressList;
            IPAddress NatIpaddr = null;
            int i;
            for (i = 0; i < ipadr.Length; i++)
            {
                if (ipadr[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    NatIpaddr = ipadr[i];
                    break;
                }
            }
            if (NatIpaddr == null)
                return "127.0.0.1"; //error value
            return NatIpaddr.ToString(); 
        }

        /// <summary>
        /// Asks the router to forward externalPort on the given protocol to
        /// internalClient:internalPort. Returns 1 with retValue 0 on success, or 0 with retValue
        /// 501.
        /// </summary>
        public int AddPortMappingEntry(PortMappingEntries entryToAdd)
        {
            string url = ServiceURLs[currentRouter];
            SoapBuilder soap = new SoapBuilder(url, "AddPortMapping", ServiceTypes[currentRouter]);
            // An empty NewRemoteHost puts no restriction on the remote address in the request.
            soap.AddParams("NewRemoteHost", "");
            soap.AddParams("NewExternalPort", entryToAdd.externalPort);
            soap.AddParams("NewProtocol", entryToAdd.protocol);
            soap.AddParams("NewInternalPort", entryToAdd.internalPort);
            soap.AddParams("NewInternalClient", entryToAdd.internalClient);
            // A boxed Int32, so NewEnabled is tagged ui2 and sent as 1 or 0.
            soap.AddParams("NewEnabled", entryToAdd.enabled ? 1 : 0);
            soap.AddParams("NewPortMappingDescription", entryToAdd.applicationName);
            soap.AddParams("NewLeaseDuration", 0/*seconds of lease*/);
            if (soap.TryPostMessage())
            {
                retValue = 0;
                errorMsg = "AddPortMappingEntry() - Successful";
                return 1;
            }
            else
            {
                errorMsg = "AddPortMappingEntry() - Failure: " + soap.errorMsg;
                retValue = 501;
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 on success, or 0 with retValue 502. The protocol string is sent unchanged,
        /// unlike a ProtocolType value, which AddParams upper-cases.
        /// </summary>
        public int RemovePortMappingEntry(UInt16 externalPort, string protocol)
        {
            string url = ServiceURLs[currentRouter];
            SoapBuilder soap = new SoapBuilder(url, "DeletePortMapping", ServiceTypes[currentRouter]);
            soap.AddParams("NewRemoteHost");
            // UInt16 is not Int32, so this port is tagged string, with a value such as "8080".
            soap.AddParams("NewExternalPort", externalPort);
            soap.AddParams("NewProtocol", protocol);
            if (soap.TryPostMessage())
            {
                retValue = 0;
                errorMsg = "RemovePortMappingEntry() - Successful";
                return 1;
            }
            else
            {
                errorMsg = "RemovePortMappingEntry() - Failure: " + soap.errorMsg;
                retValue = 502;
                return 0;
            }
        }

        /// <summary>
        /// Reads mappings by index 0, 1, 2, ... until a request fails, an entry cannot be parsed,
        /// or 5000 entries are held. Always reports success, even when the result is empty.
        /// </summary>
        public PortMappingEntries[] GetPortMappingEntries()
        {
            Boolean run = true;
            PortMappingEntries[] entries = new PortMappingEntries[5000];
            UInt16 numbOfEntriesIndex = 0;
            string url = ServiceURLs[currentRouter];

            //Loop until there are no more port mappings to retrieve.
            int i = 0;
            while (run && numbOfEntriesIndex < entries.Length)
            {
                SoapBuilder soap = new SoapBuilder(url, "GetGenericPortMappingEntry", ServiceTypes[currentRouter]);
                // i is an Int32, so the index goes out tagged ui2.
                soap.AddParams("NewPortMappingIndex", i);
                if (soap.TryPostMessage())
                {
                    //SOAP request is valid so populate our array, will return a bad if soap parameters are finished.
                    try
                    {
                        string NewInternalPort = soap.GetValue("NewInternalPort");
                        string NewExternalPort = soap.GetValue("NewExternalPort");
                        string NewProtocol = soap.GetValue("NewProtocol");
                        string NewInternalClient = soap.GetValue("NewInternalClient");
                        string NewEnabled = soap.GetValue("NewEnabled");
                        string NewPortMappingDescription = soap.GetValue("NewPortMappingDescription");

                        // Convert.ToUInt16 throws FormatException for "" and OverflowException for
                        // values such as "70000". An enabled value of "1" gives true and anything
                        // else that parses gives false.
                        entries[numbOfEntriesIndex] = new PortMappingEntries(numbOfEntriesIndex, Convert.ToUInt16(NewInternalPort), Convert.ToUInt16(NewExternalPort), NewProtocol, NewInternalClient, NewPortMappingDescription, Convert.ToUInt16(NewEnabled) == 1);
                        numbOfEntriesIndex++;
                    }
                    catch (Exception ex)
                    {
                        // Only these three exception types end the listing quietly; any other
                        // exception goes to the caller.
                        if (!(ex is FormatException || ex is OverflowException || ex is NullReferenceException))
                            throw;
                        run = false; //the entry could not be read, so stop processing.
                    }
                }
                else
                    run = false; //valid SOAP request that returns an error, most likely signifies the end of the entries. So stop processing.

                i++;
            }
            retValue = 0;
            errorMsg = "GetPortMappingEntries() - Successful";
            // Trims the 5000-slot array to the entries read. For example, three good replies give
            // a length of 3.
            Array.Resize(ref entries, numbOfEntriesIndex); //only return the total number of valid records found. Therefore change the size of the array to the number of valid records found.
            return entries;
        }

        /// <summary>
        /// Compares only these six fields. Entries read at different indexes can count as the same,
        /// and a null string field on entry1 throws.
        /// </summary>
        public static bool IsSame(PortMappingEntries entry1, PortMappingEntries entry2)
        {
            return ((entry1.applicationName.CompareTo(entry2.applicationName) == 0) &&
                (entry1.protocol.CompareTo(entry2.protocol) == 0) &&
                (entry1.internalClient.CompareTo(entry2.internalClient) == 0) &&
                (entry1.enabled == entry2.enabled) &&
                (entry1.internalPort == entry2.internalPort) &&
                (entry1.externalPort == entry2.externalPort));
        }

        /// <summary>
        /// Reads the description of PotentialHosts[0] rather than the one at currentRouter. If any
        /// listed element is missing, the null node throws, and the array comes back partly filled
        /// with retValue 503.
        /// </summary>
        public string[] GetRouterDetails()
        {
            string[] RouterDetails = new string[10];
            try
            {
                XmlDocument xDoc = new XmlDocument();
                //Extracting Data from the Postal Received data
                using (WebResponse response = WebRequest.Create(PotentialHosts[0]).GetResponse())
                    xDoc.Load(response.GetResponseStream());
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDoc.NameTable); //Getting the first node
                nsMgr.AddNamespace("tns", "urn:schemas-upnp-org:device-1-0"); //Adding Namespace

                // Slots are filled in this line order, not index order. A missing presentationURL
                // therefore leaves all ten slots null.
                RouterDetails[PRESENTATION_URL] = xDoc.SelectSingleNode("//tns:device/tns:presentationURL/text()", nsMgr).Value;
                RouterDetails[FRIENDLY_NAME] = xDoc.SelectSingleNode("//tns:device/tns:friendlyName/text()", nsMgr).Value;
                RouterDetails[MANUFACTURER_URL] = xDoc.SelectSingleNode("//tns:device/tns:manufacturerURL/text()", nsMgr).Value;
                RouterDetails[MANUFACTURER] = xDoc.SelectSingleNode("//tns:device/tns:manufacturer/text()", nsMgr).Value;
                RouterDetails[MODEL_DESCRIPTION] = xDoc.SelectSingleNode("//tns:device/tns:modelDescription/text()", nsMgr).Value;
                RouterDetails[MODEL_NAME] = xDoc.SelectSingleNode("//tns:device/tns:modelName/text()", nsMgr).Value;
                RouterDetails[UPC] = xDoc.SelectSingleNode("//tns:device/tns:UPC/text()", nsMgr).Value;
                RouterDetails[MODEL_NUMBER] = xDoc.SelectSingleNode("//tns:device/tns:modelNumber/text()", nsMgr).Value;
                RouterDetails[MODEL_URL] = xDoc.SelectSingleNode("//tns:device/tns:modelURL/text()", nsMgr).Value;
                RouterDetails[SERIAL_NUMBER] = xDoc.SelectSingleNode("//tns:device/tns:serialNumber/text()", nsMgr).Value;
            }
            catch (Exception ex)
            {
                errorMsg = "GetRouterDetails() - Failure: " + ex.Message;
                retValue = 503;
                return RouterDetails;
            }
            retValue = 0;
            errorMsg = "GetRouterDetails() - Successful";
            return RouterDetails;
        }
        #endregion

        #region Other stuffs
        /// <summary>
        /// Holds the value from whichever operation ran last: 0 for success, or that operation's
        /// failure code.
        /// </summary>
        public int GetLastErrorValue()
        {
            return retValue;
        }

        public string GetLastErrorMsg()
        {
            return errorMsg;
        }
        #endregion

        #region Private routing functions

        /// <summary>
        /// This function interops with the SSDP protocol that uPNP uses in order to auto discover the UPnP device on the network.  It
        /// essentially sends a broadcast packet and waits for a response.  Once a response is sent it will parse out all of the information.
        /// </summary>
        private void SSDPScan()
        {
            // Runs on the discovery thread. It adds each new description URL to PotentialHosts and
            // sets bRet once one is found. It ends on the time window, a socket error, or the
            // receive timeout, which Receive reports by throwing.
            TimeSpan ts = new TimeSpan(0, 0, 0, timeout/1000);
            Socket ssdpScan = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            ssdpScan.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            ssdpScan.ReceiveTimeout = timeout;
            // Cleared so the final check below can tell whether the catch already set 499.
            retValue = 0;
            foreach (string address in SSDPAddresses)
            {
                if (bRet)
                    break;
                // Starts at 1 so the receive loop runs at least once.
                int retSize = 1;
                // The SSDP search asks root devices to reply, with MX letting them spread their
                // answers over up to 3 seconds.
                string strRequest = String.Format("M-SEARCH * HTTP/1.1\r\n" +
                                                  "HOST: {0}:1900\r\n" +
                                                  "ST:upnp:rootdevice\r\n" +
                                                  "MAN:\"ssdp:discover\"\r\n" +
                                                  "MX:3\r\n\r\n", address);

                byte[] SendData = Encoding.ASCII.GetBytes(strRequest);
                byte[] RcvBuffer = new byte[4096];
                try
                {
                    DateTime startTime;
                    startTime = System.DateTime.Now;
                    String DeviceString;
                    do
                    {
                        ssdpScan.ReceiveTimeout = timeout;
                        //send the packet
                        ssdpScan.SendTo(SendData, new IPEndPoint(IPAddress.Parse(address), 1900));
                        while ((retSize > 0) && ((System.DateTime.Now.Subtract(startTime) < ts)))
                        {

                            {
                                // Receives may only use the time left in the window, with at least
                                // 1 ms because a zero timeout would mean wait forever. For
                                // example, 3000 ms with 2200 ms elapsed gives 800 ms.
                                ssdpScan.ReceiveTimeout = Math.Max(1, timeout - (int)System.DateTime.Now.Subtract(startTime).TotalMilliseconds);
                                retSize = 0;
                                retSize = ssdpScan.Receive(RcvBuffer);
                                DeviceString = Encoding.ASCII.GetString(RcvBuffer, 0, retSize);
                                // Keeps root-device replies and drops any that mention the
                                // loopback address.
                                if (DeviceString.ToLower().Contains("upnp:rootdevice") && !DeviceString.ToLower().Contains("127.0.0.1"))
                                {
                                    DeviceString = DeviceString.Substring(DeviceString.ToLower().IndexOf("location:") + 9);
                                    DeviceString = DeviceString.Substring(0, DeviceString.IndexOf("\r")).Trim();
                                    // A duplicate reply is ignored, so each host is listed once.
                                    if (!PotentialHosts.Contains(DeviceString))
                                    {
                                        PotentialHosts.Add(DeviceString);
                                        bRet = true;
                                    }
                                }
                            }
                        }

                    } while (((System.DateTime.Now.Subtract(startTime) < ts) && (bRet == false)));
                }
                catch
                {
                    // A receive timeout lands here too. If a host was already found, it counts as
                    // success, and the loop exits to the normal close.
                    ssdpScan.Close();
                    if (bRet)
                        break;
                    errorMsg = "SSDPScan() - Failure: Socket timeout";
                    retValue = 499;
                    return;
                }
            }
            ssdpScan.Close();
            if (!bRet)
            {
                if (retValue != 499)
                {
                    errorMsg = "SSDPScan() - Failure: A UPnP router was not detected";
                    retValue = 499;
                }
            }
        }

        /// <summary>
        /// This function loops through the identified router candidates and processes them to obtain their URLs.
        /// </summary>
        /// <returns>true if a router is discovered and its controlURL extracted.</returns>
        private bool GetControlUrls()
        {
            // Resets retValue so 498 below marks a failure from this pass only.
            Boolean bGetUrlDone = false;
            retValue = 0;
            // Loops over a copy because failed hosts are removed from PotentialHosts inside the
            // loop.
            foreach (String potHost in PotentialHosts.ToArray())
            {
                try
                {
                    WebRequest wrGETURL;
                    //format: http://x.x.x.x:yyy/zzz/url.xml 
                    wrGETURL = WebRequest.Create(potHost);
                    wrGETURL.Timeout = 500;
                    XmlDocument xDoc = new XmlDocument();
                    //Extracting Data from the Postal Received data
                    using (WebResponse response = wrGETURL.GetResponse())
                        xDoc.Load(response.GetResponseStream());
                    XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDoc.NameTable); //Getting the first node
                    nsMgr.AddNamespace("tns", "urn:schemas-upnp-org:device-1-0"); //Adding Namespace

                    // Prefers a WANIPConnection:1 service and falls back to WANPPPConnection:1,
                    // recording which one it matched.
                    XmlNode oNode = xDoc.SelectSingleNode("//tns:service[tns:serviceType=\"urn:schemas-upnp-org:service:WANIPConnection:1\"]/tns:controlURL/text()", nsMgr);
                    //Getting the XmlNode in the Xml Document that matches the desired path
                    if (oNode != null)
                        ServiceTypes.Add("WANIPConnection");
                    else
                    {
                        oNode = xDoc.SelectSingleNode("//tns:service[tns:serviceType=\"urn:schemas-upnp-org:service:WANPPPConnection:1\"]/tns:controlURL/text()", nsMgr);
                        if (oNode != null)
                            ServiceTypes.Add("WANPPPConnection");
                    }
                    if (oNode != null)
                    {
                        string sUrl = oNode.Value;
                        int i;
                        i = potHost.IndexOf("://");
                        if (i > -1)
                        {
                            i = potHost.IndexOf('/', i + 3);
                            if (i > -1)
                            {
                                ServiceURLs.Add(potHost.Substring(0, i) + sUrl);
                                bGetUrlDone = true;
                                // Only this path keeps the host. Every other path reaches the
                                // Remove below.
                                continue;
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // One host's failure is recorded, and the loop goes on to the next host.
                    errorMsg = "GetControlUrls() - Failure: " + ex.Message;
                    retValue = 498;
                }
                PotentialHosts.Remove(potHost);
                continue;
            }
            if (!bGetUrlDone)
            {
                if (retValue != 498)
                {
                    errorMsg = "GetControlUrls() - Failure: Unable to find UPnP router profiles";
                    retValue = 498;
                }
            }
            return bGetUrlDone;
        }
        #endregion
    }
}
