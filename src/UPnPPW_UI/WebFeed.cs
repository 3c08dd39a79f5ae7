/*
 * Downloads a URL and returns the response body as a string, reading it in 8 KB chunks.
 */
using System.Text;
using System.Net;
using System.IO;

namespace UPnPPW_UI
{
    internal static class WebFeed
    {
        public static string GetPage(string page)
        {
            StringBuilder sb = new StringBuilder();
            byte[] buf = new byte[8192];
            WebRequest request = WebRequest.Create(page);
            using (WebResponse response = request.GetResponse())
            using (Stream resStream = response.GetResponseStream())
            {
                int count = 0;

                do
                {
                    count = resStream.Read(buf, 0, buf.Length);

                    if (count != 0)
                    {
                        // Extract the data
                        sb.Append(Encoding.ASCII.GetString(buf, 0, count));
                    }
                } while (count > 0);
            }
            return sb.ToString();
        }
    }
}
