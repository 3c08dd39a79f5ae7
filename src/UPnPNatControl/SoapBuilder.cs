/*
 * Builds a UPnP SOAP action call from the arguments it is given, posts it to a control URL and
 * keeps the parsed XML reply for later lookups. Callers create one instance per action, call
 * AddParams once per argument in the order the elements should appear, then call TryPostMessage.
 * Three parallel lists hold each argument's name, type tag and value under the same index.
 * GetValue reads from the stored reply, so it only works after TryPostMessage has returned true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Xml;

namespace UPnPNatControl
{
    /// <summary>
    /// Used to build and post SOAP messages to the uPnP device.
    /// </summary>
    internal class SoapBuilder
    {
        /// <summary>
        /// Set once by the constructor: the control URL posted to, the action name used as the body
        /// element and header suffix, and the service type placed in the urn.
        /// </summary>
        private readonly string URL;
        private readonly string Action;
        private readonly string ServiceType;


        /// <summary>
        /// Holds the exception message from the last failed post and stays null until a post fails.
        /// </summary>
        public string errorMsg;

        /// <summary>
        /// Params, Types and Values grow together in AddParams, so index i in each describes the
        /// same argument, and list order is element order in the body.
        /// </summary>
        private List<string> Params = new List<string>();
        private List<string> Types = new List<string>();
        private List<object> Values = new List<object>();

        /// <summary>
        /// Stays null until TryPostMessage reaches the load step, which is why GetValue needs a
        /// successful post first.
        /// </summary>
        private XmlDocument Response;
        private XmlNamespaceManager nsMgr;
#region Constructors

        public SoapBuilder(string url, string action, string serviceType)
        {
            URL = url;
            Action = action;
            ServiceType = serviceType;
        }

#endregion

#region Public methods

        /// <summary>
        /// The one-argument form sends an empty string, so the element is written empty with a
        /// string type tag.
        /// </summary>
        public void AddParams(string sParam)
        {
            AddParams(sParam, string.Empty);
        }
        public void AddParams(string sParam, object oValue)
        {
            Params.Add(sParam);

            // Only a boxed Int32 gets the ui2 tag. Every other type, including other integer types
            // such as UInt16, is tagged string.
            string dataType;
            if (oValue is Int32)
            {
                dataType = "ui2";
            }
            else if (oValue is string)
            {
                dataType = "string";
            }
            else if (oValue is ProtocolType)
            {
                dataType = "string";
                // Enum values are sent by name in upper case, so ProtocolType.Tcp becomes "TCP".
                oValue = oValue.ToString().ToUpper();
            }
            else if (oValue is IPAddress)
            {
                dataType = "string";
            }
            else
            {
                dataType = "string";
            }

            Types.Add(dataType);
            Values.Add(oValue);
        }

        /// <summary>
        /// Returns true only when the request was written and the reply parsed as XML. Any
        /// exception, including an HTTP error or a timeout, leaves false with the message in
        /// errorMsg.
        /// </summary>
        public bool TryPostMessage()
        {
            bool bRet = false;
            StringBuilder sXmlBld = new StringBuilder();

            sXmlBld.AppendLine(@"<?xml version=""1.0""?>");
            sXmlBld.Append(@"<SOAP-ENV:Envelope xmlns:SOAP-ENV=""http://schemas.xmlsoap.org/soap/envelope/"" SOAP-ENV:encodingStyle=""http://schemas.xmlsoap.org/soap/encoding/"">");
            sXmlBld.Append(@"<SOAP-ENV:Body>");
            sXmlBld.AppendFormat(@"<m:{0} xmlns:m=""urn:schemas-upnp-org:service:{1}:1"">", Action, ServiceType);

            // Params
            for (int i = 0; i < Params.Count; i++)
            {
                // Values are converted to text and XML-escaped; names and type tags are written as
                // given.
                sXmlBld.AppendFormat(@"<{0} xmlns:dt=""urn:schemas-microsoft-com:datatypes"" dt:dt=""{1}"">{2}</{0}>", Params[i], Types[i], System.Security.SecurityElement.Escape(Convert.ToString(Values[i])));
            }

            sXmlBld.AppendFormat("</m:{0}>", Action);
            sXmlBld.Append("</SOAP-ENV:Body>");
            sXmlBld.Append("</SOAP-ENV:Envelope>");

            // UTF-8 bytes match the charset declared in the content type.
            Byte[] byteData = Encoding.UTF8.GetBytes(sXmlBld.ToString());

            // Setup the webrequest and webresponse
            WebRequest request = WebRequest.Create(URL);
            // The 500 ms limit applies to getting the request stream and the response.
            request.Timeout = 500;
            request.Method = "POST";

            request.Headers.Add("SOAPACTION", @"""urn:schemas-upnp-org:service:" + ServiceType + @"#" + Action + @"""");
            request.ContentType = @"text/xml; charset=""utf-8""";
            // The length is the byte count of the encoded body, not its character count.
            request.ContentLength = byteData.Length;
            try
            {
                using (Stream stmData = request.GetRequestStream())
                    stmData.Write(byteData, 0, byteData.Length);
                Response = new XmlDocument();
                using (WebResponse response = request.GetResponse())
                    Response.Load(response.GetResponseStream());
                // Registers the device namespace under tns. The unprefixed names used by GetValue
                // match only elements in no namespace.
                nsMgr = new XmlNamespaceManager(Response.NameTable);
                nsMgr.AddNamespace("tns", "urn:schemas-upnp-org:device-1-0");
                bRet = true;
            }
            catch (Exception ex)
            {
                // A SOAP fault comes with its own response, which must be closed as well.
                if (ex is WebException && ((WebException)ex).Response != null)
                    ((WebException)ex).Response.Close();
                errorMsg = ex.Message;
            }
            return bRet;
        }

        public string GetValue(string Param)
        {
            // Takes the text of the first element with that name anywhere in the reply. For
            // example, GetValue("NewExternalIPAddress") reads that argument from a
            // GetExternalIPAddress response.
            XmlNode oNode = Response.SelectSingleNode(String.Format("//{0}/text()", Param), nsMgr);
            //Getting the XmlNode in the Xml Document that matches the desired path; an empty or absent element gives ""
            return oNode == null ? "" : oNode.Value;
        }
#endregion
    }
}
