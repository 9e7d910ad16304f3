/*
 * Stand-in for the vCenter management server's SOAP endpoint (stubs/Lab), the transport half:
 * HTTPS on 127.0.0.1 (TcpListener + SslStream, certificate cert/lab.pfx beside the assembly, made
 * by makecert.sh), minimal HTTP/1.1 (Content-Length bodies, keep-alive, Expect: 100-continue).
 * POST /sdk carries one SOAP 1.1 call. Request and reply shapes come from the client proxy
 * VimApi25.VimService itself: for each of its [SoapDocumentMethod] methods the same members mapping
 * that the proxy's SoapHttpClientProtocol builds (parameters in, "returnval" out) is imported and
 * serialized here, and the call goes to this class's method of the same name and parameters
 * (VimMethods.cs). A Fault thrown there becomes a SOAP fault whose detail is
 * <NameFault xmlns="urn:vim25"> with one child per property. A login sets the session cookie,
 * which every call but RetrieveServiceContent and the logins needs. PUT to a lease's upload URL
 * writes the body into the datastore file it names (VimMethods.cs, ImportVApp).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using VimApi25;

namespace Lab
{
    /// <summary>A server fault: Name is the fault type (detail element NameFault), Props its
    /// string properties in order (name, value, ...).</summary>
    public class Fault : Exception
    {
        public readonly string Name;
        public readonly string[] Props;
        public Fault(string name, string message, params string[] props) : base(message) { Name = name; Props = props; }
    }

    public partial class VimServer : IDisposable
    {
        const string Cookie = "vim_session";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        class Op { public MethodInfo Impl; public XmlSerializer In, Out; public bool Void; }
        static readonly Dictionary<string, Op> s_ops = LoadOps();

        readonly TcpListener m_listener;
        readonly Thread m_thread;
        readonly X509Certificate2 m_cert;
        readonly Dictionary<string, string> m_sessions = new Dictionary<string, string>();
        [ThreadStatic] static string t_session;
        [ThreadStatic] static string t_newSession;

        public readonly int Port;

        /// <summary>Listens on 127.0.0.1 at port (0: a free one, then read Port).</summary>
        public VimServer(Inventory inv, int port)
        {
            // CodeBase: the assembly's own folder, also when a test runner runs a shadow copy.
            string pfx = Path.Combine(Path.GetDirectoryName(new Uri(typeof(VimServer).Assembly.CodeBase).LocalPath), "cert", "lab.pfx");
            if (!File.Exists(pfx))
                throw new FileNotFoundException("no certificate: run stubs/Lab/makecert.sh and build again", pfx);
            m_cert = new X509Certificate2(pfx, "");
            if ((m_inv = inv).VCenter == null) throw new FormatException("inventory: no vcenter element");
            Build();
            m_listener = new TcpListener(IPAddress.Loopback, port);
            try { m_listener.Start(); }
            catch (SocketException) { Directory.Delete(m_root, true); throw; }
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            m_thread = new Thread(AcceptLoop) { IsBackground = true, Name = "Lab vCenter" };
            m_thread.Start();
        }

        public void Dispose()
        {
            m_listener.Stop();
            m_thread.Join();
            try { Directory.Delete(m_root, true); } catch (IOException) { }
        }

        /// <summary>The SOAP shapes of every proxy method, and this class's method of the same name.</summary>
        static Dictionary<string, Op> LoadOps()
        {
            XmlReflectionImporter importer = new XmlReflectionImporter("urn:vim25");
            importer.IncludeTypes(typeof(VimService));
            // Reply-only: a lease's state goes out typed; the client's proxy does not know this type
            // and HttpNfcLease.State reads the raw nodes it then gets.
            importer.IncludeType(typeof(HttpNfcLeaseState));
            List<XmlMembersMapping> maps = new List<XmlMembersMapping>();
            List<MethodInfo> methods = new List<MethodInfo>();
            foreach (MethodInfo m in typeof(VimService).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                SoapDocumentMethodAttribute soap = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(m, typeof(SoapDocumentMethodAttribute));
                if (soap == null) continue;
                XmlReflectionMember[] inMembers = m.GetParameters().Select(p => new XmlReflectionMember
                    { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) }).ToArray();
                XmlReflectionMember[] outMembers = m.ReturnType == typeof(void) ? new XmlReflectionMember[0] : new[] { new XmlReflectionMember
                    { MemberName = m.Name + "Result", MemberType = m.ReturnType, XmlAttributes = new XmlAttributes(m.ReturnTypeCustomAttributes), IsReturnValue = true } };
                maps.Add(importer.ImportMembersMapping(m.Name, soap.RequestNamespace, inMembers, true));
                maps.Add(importer.ImportMembersMapping(m.Name + "Response", soap.ResponseNamespace, outMembers, true));
                maps[maps.Count - 2].SetKey(m.Name + ":Request");
                maps[maps.Count - 1].SetKey(m.Name + ":Response");
                methods.Add(m);
            }
            XmlSerializer[] sers = XmlSerializer.FromMappings(maps.ToArray());
            Dictionary<string, Op> ops = new Dictionary<string, Op>();
            for (int i = 0; i < methods.Count; i++)
            {
                MethodInfo impl = typeof(VimServer).GetMethod(methods[i].Name, BindingFlags.NonPublic | BindingFlags.Instance,
                    null, methods[i].GetParameters().Select(p => p.ParameterType).ToArray(), null);
                if (impl != null)
                    ops[methods[i].Name] = new Op { Impl = impl, In = sers[2 * i], Out = sers[2 * i + 1], Void = methods[i].ReturnType == typeof(void) };
            }
            return ops;
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = m_listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream()))
                {
                    client.NoDelay = true;
                    ssl.AuthenticateAsServer(m_cert, false, SslProtocols.Tls12, false);
                    while (ServeOne(ssl)) { }
                }
            }
            catch (Exception) { }
        }

        /// <summary>One HTTP request and its reply; false when the connection is to close.</summary>
        bool ServeOne(Stream s)
        {
            string line = ReadLine(s);
            if (string.IsNullOrEmpty(line)) return false;
            string[] request = line.Split(' ');
            Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (string h; !string.IsNullOrEmpty(h = ReadLine(s));)
            {
                int colon = h.IndexOf(':');
                if (colon > 0) headers[h.Substring(0, colon).Trim()] = h.Substring(colon + 1).Trim();
            }
            string value;
            if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                WriteAscii(s, "HTTP/1.1 100 Continue\r\n\r\n");
            int length = headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
            byte[] body = new byte[length];
            for (int read = 0, n; read < length; read += n)
                if ((n = s.Read(body, read, length - read)) <= 0) return false;

            string status = "200 OK", type = "text/xml; charset=utf-8", extra = "";
            byte[] reply;
            t_session = headers.TryGetValue("Cookie", out value) ? value.Split(';').Select(c => c.Trim())
                .Where(c => c.StartsWith(Cookie + "=")).Select(c => c.Substring(Cookie.Length + 1).Trim('"')).FirstOrDefault() : null;
            t_newSession = null;
            if (request.Length < 2) { status = "400 Bad Request"; reply = new byte[0]; }
            else if (request[0] == "POST" && request[1] == "/sdk")
            {
                bool fault;
                reply = Soap(body, out fault);
                if (fault) status = "500 Internal Server Error";
                if (t_newSession != null) extra = "Set-Cookie: " + Cookie + "=\"" + t_newSession + "\"; Path=/\r\n";
            }
            else if ((request[0] == "PUT" || request[0] == "POST") && request[1].StartsWith("/nfc/"))
            {
                status = Upload(request[1], body);
                type = "text/plain";
                reply = Encoding.ASCII.GetBytes(status);
            }
            else { status = "404 Not Found"; type = "text/plain"; reply = Encoding.ASCII.GetBytes(status); }

            bool close = headers.TryGetValue("Connection", out value) && value.Equals("close", StringComparison.OrdinalIgnoreCase);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + reply.Length + "\r\n" + extra
                + "Connection: " + (close ? "close" : "keep-alive") + "\r\n\r\n");
            s.Write(head.Concat(reply).ToArray(), 0, head.Length + reply.Length);
            s.Flush();
            return !close;
        }

        static string ReadLine(Stream s)
        {
            StringBuilder line = new StringBuilder();
            for (int b; (b = s.ReadByte()) != '\n';)
            {
                if (b < 0) return line.Length > 0 ? line.ToString() : null;
                if (b != '\r') line.Append((char)b);
            }
            return line.ToString();
        }

        static void WriteAscii(Stream s, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            s.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Runs one SOAP call and returns the reply envelope (fault: a SOAP fault).</summary>
        byte[] Soap(byte[] body, out bool fault)
        {
            object result = null;
            Op op = null;
            Exception error = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(new MemoryStream(body));
                XmlElement call = doc.GetElementsByTagName("Body", SoapNs).OfType<XmlElement>()
                    .SelectMany(b => b.ChildNodes.OfType<XmlElement>()).FirstOrDefault();
                if (call == null || !s_ops.TryGetValue(call.LocalName, out op))
                    throw new Fault("NotImplemented", "Unknown method " + (call == null ? "" : call.LocalName));
                object[] args = (object[])op.In.Deserialize(new XmlNodeReader(call));
                lock (m_inv)
                {
                    if (op.Impl.Name != "RetrieveServiceContent" && op.Impl.Name != "Login" && op.Impl.Name != "LoginBySSPI" && User == null)
                        throw new Fault("NotAuthenticated", "The session is not authenticated.");
                    try { result = op.Impl.Invoke(this, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                    fault = false;
                    return Envelope(w => op.Out.Serialize(w, op.Void ? new object[0] : new[] { result }));
                }
            }
            catch (Exception e) { error = e; }
            Fault f = error as Fault ?? new Fault("RuntimeFault", error.Message);
            fault = true;
            return Envelope(w =>
            {
                w.WriteStartElement("soapenv", "Fault", SoapNs);
                w.WriteElementString("faultcode", "soapenv:Server");
                w.WriteElementString("faultstring", f.Message);
                w.WriteStartElement("detail");
                w.WriteStartElement(f.Name + "Fault", "urn:vim25");
                w.WriteAttributeString("xsi", "type", XmlSchema, f.Name);
                for (int i = 0; i + 1 < f.Props.Length; i += 2)
                    w.WriteElementString(f.Props[i], "urn:vim25", f.Props[i + 1]);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        const string XmlSchema = "http://www.w3.org/2001/XMLSchema-instance";

        static byte[] Envelope(Action<XmlWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soapenv", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteAttributeString("xmlns", "xsi", null, XmlSchema);
                w.WriteStartElement("soapenv", "Body", SoapNs);
                write(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        /// <summary>The user of the call's session, or null.</summary>
        string User
        {
            get { string user; return t_session != null && m_sessions.TryGetValue(t_session, out user) ? user : null; }
        }

        /// <summary>Starts a session for user; its cookie goes out with the reply.</summary>
        UserSession StartSession(string user)
        {
            if (t_session != null) m_sessions.Remove(t_session);
            t_newSession = Guid.NewGuid().ToString("N");
            m_sessions[t_newSession] = user;
            t_session = t_newSession;
            return new UserSession();
        }

        void EndSession()
        {
            m_sessions.Remove(t_session);
        }
    }
}
