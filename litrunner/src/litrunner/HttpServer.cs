using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace litrunner
{
    /// <summary>
    /// A small HTTP/1.0 server: listens on a port and hands each request, on a thread of its own,
    /// to handleGETRequest or handlePOSTRequest.
    /// </summary>
    public abstract class HttpServer
    {
        protected int port;

        private TcpListener listener;

        public HttpServer(int port)
        {
            this.port = port;
        }

        /// <summary>
        /// Listens on the port (throws when it cannot be had) and accepts requests on a background thread.
        /// </summary>
        public void Start()
        {
            this.listener = new TcpListener(IPAddress.Any, this.port);
            this.listener.Start();
            new Thread(this.Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (true)
            {
                HttpProcessor processor = new HttpProcessor(this.listener.AcceptTcpClient(), this);
                new Thread(processor.Process) { IsBackground = true }.Start();
            }
        }

        public abstract void handleGETRequest(HttpProcessor p);

        public abstract void handlePOSTRequest(HttpProcessor p, StreamReader inputData);
    }

    /// <summary>
    /// One request: its request line, its URL-decoded query, its headers and body, and the answer's stream.
    /// </summary>
    public class HttpProcessor
    {
        private readonly TcpClient socket;

        private readonly HttpServer srv;

        private Stream inputStream;

        public string http_method;

        public string http_url;

        public Dictionary<string, string> http_get = new Dictionary<string, string>();

        public Dictionary<string, string> httpHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string contenttype = "text/html";

        public StreamWriter outputStream;

        public HttpProcessor(TcpClient socket, HttpServer srv)
        {
            this.socket = socket;
            this.srv = srv;
        }

        public void Process()
        {
            try
            {
                this.inputStream = new BufferedStream(this.socket.GetStream());
                this.outputStream = new StreamWriter(new BufferedStream(this.socket.GetStream()), new UTF8Encoding(false));
                string[] request = this.ReadLine().Split(' ');
                this.http_method = request[0].ToUpperInvariant();
                this.http_url = request[1];
                int query = this.http_url.IndexOf('?');
                if (query >= 0)
                {
                    foreach (string pair in this.http_url.Substring(query + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int eq = pair.IndexOf('=');
                        string key = HttpUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq), Encoding.UTF8);
                        this.http_get[key] = eq < 0 ? "" : HttpUtility.UrlDecode(pair.Substring(eq + 1), Encoding.UTF8);
                    }
                }
                string line;
                while ((line = this.ReadLine()) != "")
                {
                    int colon = line.IndexOf(':');
                    this.httpHeaders[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
                }
                if (this.http_method == "POST")
                {
                    byte[] body = new byte[this.httpHeaders.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        int n = this.inputStream.Read(body, read, body.Length - read);
                        if (n == 0)
                        {
                            break;
                        }
                        read += n;
                    }
                    this.srv.handlePOSTRequest(this, new StreamReader(new MemoryStream(body), Encoding.UTF8));
                }
                else
                {
                    this.srv.handleGETRequest(this);
                }
                this.outputStream.Flush();
            }
            catch (Exception)
            {
                // A broken request or connection ends only this request.
            }
            this.socket.Close();
        }

        /// <summary>
        /// A line of the request head, without its line end; the body after the head stays unread.
        /// </summary>
        private string ReadLine()
        {
            MemoryStream line = new MemoryStream();
            int c;
            while ((c = this.inputStream.ReadByte()) != '\n')
            {
                if (c == -1)
                {
                    throw new IOException("connection closed");
                }
                if (c != '\r')
                {
                    line.WriteByte((byte)c);
                }
            }
            return Encoding.UTF8.GetString(line.ToArray());
        }

        public void write200()
        {
            this.outputStream.Write("HTTP/1.0 200 OK\r\nContent-Type: " + this.contenttype + "\r\nConnection: close\r\n\r\n");
        }
    }

    /// <summary>
    /// The HTTP API's answer: status 200 or an error code, the error, and the return variables.
    /// </summary>
    public class HttpApiData
    {
        public int status;

        public string error;

        public Dictionary<string, object> data = new Dictionary<string, object>();
    }
}
