// ServerManagerSite: a plain stand-in for the controller's membership and version web site
// (www.servermanager.example). The start script sets http_proxy to it, so the controller's requests
// arrive as "GET http://www.servermanager.example/... HTTP/1.1"; it answers them itself and forwards
// nothing. It listens on 127.0.0.1 only.
//   /mcs2/uye/<user>.php  ->  <nicka>user</nicka><passa>password</passa>   (404 if not a member)
//   /mcs3/ver.php         ->  <title>version</title>
// Usage: mono ServerManagerSite.exe <port> <membersFile> <versionFile>
// Both files are read again on every request, so edits take effect at once.
// Members file: one "user:password" a line, split at the first ':'; blank lines and lines starting
// with '#' are skipped. Version file: one line, the program's latest version (compared with line 1
// of the controller's data/ver.ini).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServerManagerSite
{
    class Program
    {
        static string membersFile, versionFile;

        static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: mono ServerManagerSite.exe <port> <membersFile> <versionFile>");
                Environment.Exit(2);
            }
            membersFile = args[1];
            versionFile = args[2];
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("ServerManagerSite listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)).Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine = reader.ReadLine() ?? "";
                string header;
                while (!string.IsNullOrEmpty(header = reader.ReadLine())) { } // headers are not needed
                string[] parts = requestLine.Split(' ');
                int status;
                string body;
                try
                {
                    // "http://host/path?query" from a proxy client, "/path?query" when asked directly
                    string target = parts[1].Split('?')[0];
                    string path = target.StartsWith("/") ? target : new Uri(target).AbsolutePath;
                    body = Answer(Uri.UnescapeDataString(path), out status);
                }
                catch (Exception e)
                {
                    status = parts.Length == 3 ? 500 : 400;
                    body = e.Message;
                }
                Console.WriteLine(requestLine + " -> " + status);
                byte[] data = Encoding.UTF8.GetBytes(body);
                string reason = status == 200 ? "OK" : status == 404 ? "Not Found" : status == 400 ? "Bad Request" : "Internal Server Error";
                string head = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: text/html; charset=utf-8\r\n"
                    + "Content-Length: " + data.Length + "\r\nConnection: close\r\n\r\n";
                byte[] headData = Encoding.ASCII.GetBytes(head);
                stream.Write(headData, 0, headData.Length);
                stream.Write(data, 0, data.Length);
            }
        }

        static string Answer(string path, out int status)
        {
            status = 200;
            if (path == "/mcs3/ver.php")
                return "<title>" + File.ReadAllText(versionFile).Trim() + "</title>";
            const string uye = "/mcs2/uye/";
            if (path.StartsWith(uye) && path.EndsWith(".php"))
            {
                string user = path.Substring(uye.Length, path.Length - uye.Length - ".php".Length);
                foreach (string line in File.ReadAllLines(membersFile))
                {
                    int colon = line.IndexOf(':');
                    if (!line.StartsWith("#") && colon > 0 && line.Substring(0, colon) == user)
                        return "<nicka>" + user + "</nicka><passa>" + line.Substring(colon + 1) + "</passa>";
                }
            }
            status = 404;
            return "Not Found";
        }
    }
}
