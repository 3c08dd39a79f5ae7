// Stand-in for a UPnP Internet gateway (the router), written from what UPnPNat and SoapBuilder send
// and read: it answers SSDP M-SEARCH on UDP 1900 (the multicast group 239.255.255.250), serves its
// device description, and answers the WANIPConnection SOAP actions over a table of port mappings kept
// while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace StandIns
{
    static class RouterStandIn
    {
        const string ServiceType = "urn:schemas-upnp-org:service:WANIPConnection:1";
        const string DescriptionPath = "/rootDesc.xml";
        const string ControlPath = "/ctl/IPConn";

        class Mapping
        {
            public string ExternalPort, Protocol, InternalPort, InternalClient, Enabled, Description;
        }

        static readonly List<Mapping> mappings = new List<Mapping>();
        static string externalIP;

        public static void Run(string address, int httpPort, string externalAddress)
        {
            externalIP = externalAddress;
            string location = "http://" + address + ":" + httpPort + DescriptionPath;
            new Thread(() => AnswerSearches(location)) { IsBackground = true }.Start();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + httpPort + "/");
            listener.Start();
            Console.WriteLine("router: " + location + ", external address " + externalIP);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Serve(context); }
                catch (Exception ex) { Console.Error.WriteLine("router: " + ex.Message); }
                context.Response.Close();
            }
        }

        static void AnswerSearches(string location)
        {
            UdpClient udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 1900));
            udp.JoinMulticastGroup(IPAddress.Parse("239.255.255.250"));
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                string request = Encoding.ASCII.GetString(udp.Receive(ref sender));
                // Any M-SEARCH is answered at once with the root device, whatever its ST or MX
                // header asks; a UPnP device answers only searches whose ST it matches, after a
                // random delay of up to MX seconds.
                if (!request.StartsWith("M-SEARCH", StringComparison.OrdinalIgnoreCase))
                    continue;
                string answer = "HTTP/1.1 200 OK\r\n" +
                                "CACHE-CONTROL: max-age=120\r\n" +
                                "ST: upnp:rootdevice\r\n" +
                                "USN: uuid:7c0f3a2e-0000-4000-8000-0000000000a1::upnp:rootdevice\r\n" +
                                "EXT:\r\n" +
                                "SERVER: StandIn/1.0 UPnP/1.0\r\n" +
                                "LOCATION: " + location + "\r\n\r\n";
                byte[] data = Encoding.ASCII.GetBytes(answer);
                udp.Send(data, data.Length, sender);
            }
        }

        static void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path == DescriptionPath)
                Reply(context, 200, Description());
            else if (context.Request.HttpMethod == "POST" && path == ControlPath)
            {
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string action = (context.Request.Headers["SOAPACTION"] ?? "").Trim('"');
                action = action.Substring(action.IndexOf('#') + 1);
                string result;
                lock (mappings)
                    result = Act(action, Arguments(body, action));
                if (result.StartsWith("FAULT "))
                    Reply(context, 500, Envelope(Fault(result.Substring(6))));
                else
                    Reply(context, 200, Envelope("<u:" + action + "Response xmlns:u=\"" + ServiceType + "\">" + result + "</u:" + action + "Response>"));
            }
            else
                Reply(context, 404, "");
        }

        /// <summary>
        /// Carries out one action on the table: the output arguments, or "FAULT code description".
        /// </summary>
        static string Act(string action, Dictionary<string, string> args)
        {
            switch (action)
            {
                case "GetExternalIPAddress":
                    return Element("NewExternalIPAddress", externalIP);
                case "AddPortMapping":
                    {
                        // An entry with the same external port and protocol is overwritten
                        // whatever its internal client; a WANIPConnection gateway answers fault
                        // 718 when the mapping belongs to another client.
                        Mapping mapping = Find(args);
                        if (mapping == null)
                            mappings.Add(mapping = new Mapping());
                        mapping.ExternalPort = Arg(args, "NewExternalPort");
                        mapping.Protocol = Arg(args, "NewProtocol").ToUpperInvariant();
                        mapping.InternalPort = Arg(args, "NewInternalPort");
                        mapping.InternalClient = Arg(args, "NewInternalClient");
                        mapping.Enabled = Arg(args, "NewEnabled");
                        mapping.Description = Arg(args, "NewPortMappingDescription");
                        return "";
                    }
                case "DeletePortMapping":
                    {
                        Mapping mapping = Find(args);
                        if (mapping == null)
                            return "FAULT 714 NoSuchEntryInArray";
                        mappings.Remove(mapping);
                        return "";
                    }
                case "GetGenericPortMappingEntry":
                    {
                        int index;
                        if (!int.TryParse(Arg(args, "NewPortMappingIndex"), out index) || index < 0 || index >= mappings.Count)
                            return "FAULT 713 SpecifiedArrayIndexInvalid";
                        Mapping mapping = mappings[index];
                        // NewRemoteHost and NewLeaseDuration are not kept, so every entry reports
                        // an empty remote host and a lease of 0, where a gateway reports the
                        // values given.
                        return Element("NewRemoteHost", "") + Element("NewExternalPort", mapping.ExternalPort) +
                               Element("NewProtocol", mapping.Protocol) + Element("NewInternalPort", mapping.InternalPort) +
                               Element("NewInternalClient", mapping.InternalClient) + Element("NewEnabled", mapping.Enabled) +
                               Element("NewPortMappingDescription", mapping.Description) + Element("NewLeaseDuration", "0");
                    }
                // Only four actions are served; others that a WANIPConnection gateway supports,
                // such as GetSpecificPortMappingEntry, get fault 401 here.
                default:
                    return "FAULT 401 Invalid Action";
            }
        }

        static Mapping Find(Dictionary<string, string> args)
        {
            return mappings.Find(m => m.ExternalPort == Arg(args, "NewExternalPort") &&
                                      string.Equals(m.Protocol, Arg(args, "NewProtocol"), StringComparison.OrdinalIgnoreCase));
        }

        static Dictionary<string, string> Arguments(string body, string action)
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            XmlNode call = doc.SelectSingleNode("//*[local-name()='" + action + "']");
            if (call != null)
                foreach (XmlNode node in call.ChildNodes)
                    if (node.NodeType == XmlNodeType.Element)
                        args[node.LocalName] = node.InnerText.Trim();
            return args;
        }

        static string Arg(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        static string Element(string name, string value)
        {
            return "<" + name + ">" + SecurityElement.Escape(value) + "</" + name + ">";
        }

        static string Envelope(string body)
        {
            return "<?xml version=\"1.0\"?>\r\n<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                   "s:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        static string Fault(string codeAndDescription)
        {
            string[] parts = codeAndDescription.Split(new[] { ' ' }, 2);
            return "<s:Fault><faultcode>s:Client</faultcode><faultstring>UPnPError</faultstring><detail>" +
                   "<UPnPError xmlns=\"urn:schemas-upnp-org:control-1-0\"><errorCode>" + parts[0] + "</errorCode>" +
                   "<errorDescription>" + parts[1] + "</errorDescription></UPnPError></detail></s:Fault>";
        }

        static string Description()
        {
            return "<?xml version=\"1.0\"?>\r\n<root xmlns=\"urn:schemas-upnp-org:device-1-0\">" +
                   "<specVersion><major>1</major><minor>0</minor></specVersion><device>" +
                   "<deviceType>urn:schemas-upnp-org:device:InternetGatewayDevice:1</deviceType>" +
                   Element("presentationURL", "http://www.portworks.example/router/") +
                   Element("friendlyName", "Stand-in Gateway") +
                   Element("manufacturer", "UPnPPW Stand-ins") +
                   Element("manufacturerURL", "http://www.portworks.example/") +
                   Element("modelName", "Stand-in IGD") +
                   Element("modelNumber", "1.0") +
                   Element("modelDescription", "UPnP Internet gateway stand-in") +
                   Element("modelURL", "http://www.portworks.example/igd/") +
                   Element("serialNumber", "SN-0001") +
                   Element("UPC", "000000000001") +
                   "<UDN>uuid:7c0f3a2e-0000-4000-8000-0000000000a1</UDN><serviceList><service>" +
                   Element("serviceType", ServiceType) +
                   "<serviceId>urn:upnp-org:serviceId:WANIPConn1</serviceId>" +
                   Element("controlURL", ControlPath) +
                   "</service></serviceList></device></root>";
        }

        static void Reply(HttpListenerContext context, int status, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=\"utf-8\"";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
