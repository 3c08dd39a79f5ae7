// Stand-in for the update-feed server (www.portworks.example): serves /projects/updatefeed.php with
// the one line MainForm.GetUpdateFeed reads, the caller's address and the version given at start.
using System;
using System.Net;
using System.Text;

namespace StandIns
{
    static class FeedStandIn
    {
        public static void Run(int port, string version)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            Console.WriteLine("feed: port " + port + ", /projects/updatefeed.php gives version " + version);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = "";
                if (context.Request.Url.AbsolutePath == "/projects/updatefeed.php")
                    body = "<clientIP>IP:  " + context.Request.RemoteEndPoint.Address + "</clientIP> <productName>UPnPPW</productName> <version>" + version + "</version>\n";
                else
                    context.Response.StatusCode = 404;
                byte[] data = Encoding.ASCII.GetBytes(body);
                context.Response.ContentType = "text/html";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }
    }
}
