// Stand-in for the card image server (http://203.0.113.10:82), which can't be reached here:
// it serves a folder's files by name, and is reached as the web proxy that Start sets.
using System.IO;
using System.Net;
using System.Threading;

namespace Solredex.CC.Stubs
{
    public static class CarteImageServer
    {
        public static void Start(string folder, int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://+:{0}/", port));
            listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    string file = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                    if (File.Exists(file))
                    {
                        context.Response.Close(File.ReadAllBytes(file), false);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                }
            }) { IsBackground = true }.Start();
        }
    }
}
