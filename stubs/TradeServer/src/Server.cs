// STAND-IN: this is not the exchange's trading server. It is a small replacement written from what the
// clients of this repository send and read, so that the programs and tests can run on one machine. It listens
// on 127.0.0.1 only, keeps its state in memory (seeded from data/seed.xml) and answers the wire protocol of
// CommunicateInterface.HttpCommunicate (see README, "Wire protocol").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using UtilCommon.IO;

namespace TradeServer
{
    /// <summary>
    /// The HTTP listener and the protocol table. Handlers are the static methods marked [Protocol] or
    /// [BinaryProtocol] in this assembly. A handler with a Market answers only requests posted to
    /// http://127.0.0.1:port/Market/ ; a handler without one answers any path that no market handler claims.
    /// </summary>
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, KeyValuePair<ProtocolAttribute, MethodInfo>> xmlHandlers = new Dictionary<string, KeyValuePair<ProtocolAttribute, MethodInfo>>();
        private readonly Dictionary<string, MethodInfo> binaryHandlers = new Dictionary<string, MethodInfo>();
        private readonly Thread thread;

        public State State { get; private set; }

        public string Url { get; private set; }

        private Server(int port, string dataFile)
        {
            State = State.Load(dataFile);
            foreach (MethodInfo method in typeof(Server).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)))
            {
                foreach (ProtocolAttribute p in method.GetCustomAttributes(typeof(ProtocolAttribute), false))
                {
                    xmlHandlers.Add(p.Market + "/" + p.Name, new KeyValuePair<ProtocolAttribute, MethodInfo>(p, method));
                }
                foreach (BinaryProtocolAttribute p in method.GetCustomAttributes(typeof(BinaryProtocolAttribute), false))
                {
                    binaryHandlers.Add(p.Market + "/" + p.Id, method);
                }
            }
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        /// <summary>Starts a server on 127.0.0.1 (port 0 = a free port) with the state of the seed file.</summary>
        public static Server Start(int port, string dataFile)
        {
            return new Server(port, dataFile);
        }

        public static void Main(string[] args)
        {
            int port = 18080;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data/seed.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using (Server server = Start(port, data))
            {
                Console.WriteLine("Trading-server stand-in listening on " + server.Url);
                stop.WaitOne();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Answer(context)) { IsBackground = true }.Start();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                string market = context.Request.Url.AbsolutePath.Trim('/');
                byte[] reply = (context.Request.ContentType ?? "").StartsWith("application/octet-stream")
                    ? AnswerBinary(market, body.ToArray())
                    : Encoding.UTF8.GetBytes(AnswerXml(market, XElement.Parse(Encoding.UTF8.GetString(body.ToArray()))).ToString(SaveOptions.DisableFormatting));
                context.Response.ContentLength64 = reply.Length;
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }

        private XElement AnswerXml(string market, XElement req)
        {
            Request request = new Request((string)req.Attribute("name") ?? "", req.Elements().ToList(), State);
            KeyValuePair<ProtocolAttribute, MethodInfo> handler;
            object content;
            if (!xmlHandlers.TryGetValue(market + "/" + request.Name, out handler) && !xmlHandlers.TryGetValue("/" + request.Name, out handler))
            {
                content = Reply.Error(-1, "未知协议 " + request.Name);
            }
            else
            {
                lock (State.Sync)
                {
                    string refusal = handler.Key.NoSession ? null : request.CheckSession();
                    content = refusal != null ? Reply.Error(-1, refusal) : handler.Value.Invoke(null, new object[] { request });
                }
            }
            return new XElement("REP", new XAttribute("name", request.Name), content);
        }

        private byte[] AnswerBinary(string market, byte[] body)
        {
            InputStreamConvert input = new InputStreamConvert(new MemoryStream(body));
            short id = input.ReadJavaShort();
            MemoryStream output = new MemoryStream();
            BinaryRequest request = new BinaryRequest(input, new OutputStreamConvert(output), State);
            MethodInfo handler;
            if (!binaryHandlers.TryGetValue(market + "/" + id, out handler) && !binaryHandlers.TryGetValue("/" + id, out handler))
            {
                request.Out.WriteJavaLong(-1);
                request.Out.WriteJavaUTF("未知协议 " + id);
            }
            else
            {
                lock (State.Sync)
                {
                    handler.Invoke(null, new object[] { request });
                }
            }
            return output.ToArray();
        }
    }

    /// <summary>Marks a handler of an XML protocol. The session (SI, and U when sent) is checked unless NoSession.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class ProtocolAttribute : Attribute
    {
        public ProtocolAttribute(string name)
        {
            Name = name;
            Market = "";
        }

        public string Name { get; private set; }

        public bool NoSession { get; set; }

        /// <summary>First path segment of the server address that this handler serves ("" = any).</summary>
        public string Market { get; set; }
    }

    /// <summary>Marks a handler of a binary protocol (by protocol id).</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class BinaryProtocolAttribute : Attribute
    {
        public BinaryProtocolAttribute(short id)
        {
            Id = id;
            Market = "";
        }

        public short Id { get; private set; }

        public string Market { get; set; }
    }
}
