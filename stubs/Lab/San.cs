/*
 * Stand-in for the storage cluster's management groups as Gauche.dll reaches them (stubs/Lab).
 * A TCP server on 127.0.0.1: one request per connection, UTF-8 XML up to the client's half-close
 * (stubs/Gauche sends it), then one reply, UTF-8 XML, and close. The request is
 * <gauche><command method="..." ...>...</command></gauche>; the reply is
 * <gauche version="1.0"><response result="N" description="...">data</response></gauche>, result 0
 * for success, else a Result code. Commands that change or read a group carry <login nsm=".."
 * userName|username=".." password=".."/> elements: the first whose address is a node of a group
 * decides, and its user must be one of that group's with that password. Changing snapshots needs
 * a user whose admin group's permissions start with 'f' (full). Snapshots live in the Inventory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace Lab
{
    public class SanServer : IDisposable
    {
        public enum Result { Ok = 0, BadRequest = 1, NoNode = 2, LoginFailed = 3, NoPermission = 4, NoVolume = 5, SnapshotExists = 6, NoSnapshot = 7 }

        class Failure : Exception
        {
            public readonly Result Code;
            public Failure(Result code, string text) : base(text) { Code = code; }
        }

        readonly Inventory m_inv;
        readonly TcpListener m_listener;
        readonly Thread m_thread;

        public readonly int Port;

        /// <summary>Listens on 127.0.0.1 at port (0: a free one, then read Port).</summary>
        public SanServer(Inventory inv, int port)
        {
            m_inv = inv;
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_listener.Start();
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            m_thread = new Thread(AcceptLoop) { IsBackground = true, Name = "Lab SAN" };
            m_thread.Start();
        }

        public void Dispose()
        {
            m_listener.Stop();
            m_thread.Join();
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
                using (NetworkStream stream = client.GetStream())
                {
                    MemoryStream request = new MemoryStream();
                    stream.CopyTo(request);
                    byte[] reply = new UTF8Encoding(false).GetBytes(Execute(Encoding.UTF8.GetString(request.ToArray())));
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { }
        }

        /// <summary>Runs one request and returns the reply text.</summary>
        public string Execute(string request)
        {
            XmlDocument reply = new XmlDocument();
            reply.LoadXml("<gauche version='1.0'><response result='0' description='OK'/></gauche>");
            XmlElement response = reply.DocumentElement["response"];
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(request);
                XmlElement cmd = doc.DocumentElement["command"];
                if (cmd == null) throw new Failure(Result.BadRequest, "The request has no command");
                lock (m_inv)
                {
                    switch (cmd.GetAttribute("method"))
                    {
                        case "discoverUdp": DiscoverUdp(cmd, response); break;
                        case "discoverTCP": DiscoverTcp(cmd, response); break;
                        case "testCredentials": TestCredentials(cmd, response); break;
                        case "getNsmInfo": GetNsmInfo(cmd, response); break;
                        case "getVolumeInfo": GetVolumeInfo(cmd, response); break;
                        case "createSnapshot": CreateSnapshot(cmd, response); break;
                        case "modifySnapshot": ModifySnapshot(cmd, response); break;
                        default: throw new Failure(Result.BadRequest, "Unknown command '" + cmd.GetAttribute("method") + "'");
                    }
                }
            }
            catch (Exception ex)
            {
                response.RemoveAll();
                response.SetAttribute("result", ((int)(ex is Failure ? ((Failure)ex).Code : Result.BadRequest)).ToString());
                response.SetAttribute("description", ex.Message);
            }
            return reply.OuterXml;
        }

        // ---- commands ----

        void DiscoverUdp(XmlElement cmd, XmlElement response)
        {
            uint mask = Address(Attr(cmd, "ipMask")), subnet = Address(Attr(cmd, "ipSubnet")) & mask;
            foreach (ManagementGroup g in m_inv.Groups)
            {
                List<SanNode> inSubnet = g.Nodes.Where(n => (Address(n.Address) & mask) == subnet).ToList();
                if (inSubnet.Count > 0)
                    AddGroup(response, g, inSubnet);
            }
        }

        void DiscoverTcp(XmlElement cmd, XmlElement response)
        {
            foreach (XmlElement asked in cmd.GetElementsByTagName("node"))
            {
                SanNode node = m_inv.NodeAt(Attr(asked, "nsm"));
                if (node == null) throw new Failure(Result.NoNode, "No storage node answers at " + Attr(asked, "nsm"));
                AddGroup(response, node.Group, node.Group.Nodes);
            }
        }

        void TestCredentials(XmlElement cmd, XmlElement response)
        {
            SanUser user = Login(cmd).Value;
            if (user.AdminGroup != null)
                Add(response, "adminGroup", "name", user.AdminGroup.Name, "permissions", user.AdminGroup.Permissions);
        }

        void GetNsmInfo(XmlElement cmd, XmlElement response)
        {
            SanNode node = Login(cmd).Key;
            XmlElement nsm = Add(response, "nsm", "name", node.Name, "ipAddress", node.Address, "managementGroup", node.Group.Name);
            foreach (SanNode n in node.Group.Nodes)
                Add(nsm, "gossipAddress", "ipAddress", n.Address);
        }

        void GetVolumeInfo(XmlElement cmd, XmlElement response)
        {
            ManagementGroup group = Login(cmd).Key.Group;
            SanVolume vol = Volume(group, Attr(cmd, "volumename"));
            XmlElement v = Add(response, "volume", "name", vol.Name, "serialNumber", vol.Serial,
                "sizeMB", vol.A("sizeMB", "0"), "managementGroup", group.Name);
            foreach (SanSnapshot s in vol.Snapshots)
                Add(v, "snapshot", "name", s.Name, "description", s.Description, "managed", s.Managed,
                    "schedulename", s.Schedule, "inheritaccess", s.InheritAccess, "created", s.Created.ToString("s"));
        }

        void CreateSnapshot(XmlElement cmd, XmlElement response)
        {
            ManagementGroup group = Changer(cmd);
            XmlElement spec = cmd["snapshot"];
            if (spec == null) throw new Failure(Result.BadRequest, "createSnapshot has no snapshot element");
            string[] volumes = List(Attr(spec, "volumename")), names = List(Attr(spec, "snapshotname")), texts = List(Attr(spec, "description"));
            if (volumes.Length == 0 || volumes.Length != names.Length)
                throw new Failure(Result.BadRequest, "createSnapshot needs one snapshot name per volume");
            List<SanSnapshot> made = new List<SanSnapshot>();
            for (int i = 0; i < volumes.Length; i++)
            {
                if (names[i].Length == 0 || group.Snapshots.Concat(made).Any(s => s.Name == names[i]))
                    throw new Failure(Result.SnapshotExists, "Snapshot name '" + names[i] + "' is empty or already used in " + group.Name);
                made.Add(new SanSnapshot
                {
                    Name = names[i], Volume = Volume(group, volumes[i]), Description = i < texts.Length ? texts[i] : "",
                    Schedule = Attr(cmd, "schedulename") ?? "", InheritAccess = Attr(spec, "inheritaccess") ?? "",
                    Managed = Attr(cmd, "managed") ?? "0"
                });
            }
            foreach (SanSnapshot s in made)
            {
                s.Volume.Snapshots.Add(s);
                Add(response, "snapshot", "name", s.Name, "volumename", s.Volume.Name);
            }
        }

        void ModifySnapshot(XmlElement cmd, XmlElement response)
        {
            ManagementGroup group = Changer(cmd);
            string name = Attr(cmd, "snapshotName");
            SanSnapshot snap = group.Snapshots.FirstOrDefault(s => s.Name == name);
            if (snap == null) throw new Failure(Result.NoSnapshot, "No snapshot '" + name + "' in " + group.Name);
            snap.Managed = Attr(cmd, "managed") ?? snap.Managed;
            snap.Description = Attr(cmd, "description") ?? snap.Description;
            Add(response, "snapshot", "name", snap.Name, "volumename", snap.Volume.Name, "managed", snap.Managed);
        }

        // ---- helpers ----

        /// <summary>The login that decides (see the file's top): its node and its user.</summary>
        KeyValuePair<SanNode, SanUser> Login(XmlElement cmd)
        {
            List<string> tried = new List<string>();
            foreach (XmlElement login in cmd.GetElementsByTagName("login"))
            {
                SanNode node = m_inv.NodeAt(Attr(login, "nsm"));
                tried.Add(Attr(login, "nsm"));
                if (node == null) continue;
                string name = Attr(login, "userName"), password = Attr(login, "password");
                SanUser user = node.Group.Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));
                if (user == null || password == null || user.Password != password)
                    throw new Failure(Result.LoginFailed, "Login to " + node.Group.Name + " failed: wrong user name or password");
                return new KeyValuePair<SanNode, SanUser>(node, user);
            }
            if (tried.Count == 0) throw new Failure(Result.BadRequest, "The command has no login element");
            throw new Failure(Result.NoNode, "No storage node answers at " + string.Join(", ", tried));
        }

        /// <summary>Login for a command that changes snapshots: the user needs full permissions.</summary>
        ManagementGroup Changer(XmlElement cmd)
        {
            KeyValuePair<SanNode, SanUser> login = Login(cmd);
            if (login.Value.AdminGroup == null || !login.Value.AdminGroup.Permissions.StartsWith("f"))
                throw new Failure(Result.NoPermission, "User " + login.Value.Name + " may not change snapshots in " + login.Key.Group.Name);
            return login.Key.Group;
        }

        static SanVolume Volume(ManagementGroup group, string name)
        {
            SanVolume vol = group.Volumes.FirstOrDefault(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));
            if (vol == null) throw new Failure(Result.NoVolume, "No volume '" + name + "' in " + group.Name);
            return vol;
        }

        static void AddGroup(XmlElement response, ManagementGroup g, IEnumerable<SanNode> nodes)
        {
            XmlElement mg = Add(response, "managementGroup", "name", g.Name);
            foreach (SanNode n in nodes)
                Add(mg, "node", "name", n.Name, "ipAddress", n.Address);
        }

        static XmlElement Add(XmlElement parent, string tag, params string[] attrs)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(tag);
            for (int i = 0; i < attrs.Length; i += 2)
                e.SetAttribute(attrs[i], attrs[i + 1] ?? "");
            return (XmlElement)parent.AppendChild(e);
        }

        /// <summary>An attribute by name in any case (callers write both userName and username).</summary>
        static string Attr(XmlElement e, string name)
        {
            XmlAttribute a = e.Attributes.Cast<XmlAttribute>().FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            return a == null ? null : a.Value;
        }

        static string[] List(string text)
        {
            return string.IsNullOrEmpty(text) ? new string[0] : text.Split(';');
        }

        static uint Address(string text)
        {
            IPAddress ip;
            if (text == null || !IPAddress.TryParse(text, out ip) || ip.AddressFamily != AddressFamily.InterNetwork)
                throw new Failure(Result.BadRequest, "'" + text + "' is not an IPv4 address");
            byte[] b = ip.GetAddressBytes();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }
    }
}
