/*
 * Stand-in data for the Lab (stubs/Lab): the data center that the Lab's servers play, read from one
 * XML file (inventory.xml) so that the SAN side and the vCenter side agree. Each class wraps its
 * element (Xml) and reads attributes by name (A, B, N): a server that needs another fact adds an
 * attribute or element to the file and reads it here, or adds a class made the same way. Links
 * across the sides are resolved on load: a LUN naming a SAN volume takes its serial and group, and
 * an iSCSI LUN's target is a node address of that group. Servers lock the Inventory while they
 * read or change its state (the volumes' snapshots).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Lab
{
    public class Item
    {
        public readonly XmlElement Xml;

        public Item(XmlElement xml) { Xml = xml; }

        public string Name { get { return A("name"); } }

        public string A(string attr, string def = null) { return Xml.HasAttribute(attr) ? Xml.GetAttribute(attr) : def; }

        public bool B(string attr, bool def = false) { string v = A(attr); return v == null ? def : XmlConvert.ToBoolean(v); }

        public long N(string attr, long def = 0) { string v = A(attr); return v == null ? def : XmlConvert.ToInt64(v); }

        /// <summary>The child elements named tag, each made into a T.</summary>
        public List<T> Kids<T>(string tag, Func<XmlElement, T> make)
        {
            return Xml.ChildNodes.OfType<XmlElement>().Where(e => e.Name == tag).Select(make).ToList();
        }

        public override string ToString() { return Name; }
    }

    public class Inventory
    {
        public List<ManagementGroup> Groups;
        public VCenter VCenter;

        public static Inventory Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Inventory inv = new Inventory();
            Item root = new Item(doc.DocumentElement);
            inv.Groups = root.Xml["san"] == null ? new List<ManagementGroup>()
                : new Item(root.Xml["san"]).Kids("managementGroup", e => new ManagementGroup(e));
            if (inv.Groups.SelectMany(g => g.Nodes).GroupBy(n => n.Address).Any(d => d.Count() > 1))
                throw new FormatException("inventory: a node address is used twice");
            if (root.Xml["vcenter"] != null)
                inv.VCenter = new VCenter(root.Xml["vcenter"], inv);
            return inv;
        }

        /// <summary>The node at a (127.0.0.x) address, or null.</summary>
        public SanNode NodeAt(string address)
        {
            return Groups.SelectMany(g => g.Nodes).FirstOrDefault(n => n.Address == (address ?? "").Trim());
        }

        public SanVolume FindVolume(string name)
        {
            return Groups.SelectMany(g => g.Volumes).FirstOrDefault(v => v.Name == name);
        }
    }

    // ---- SAN side ----

    public class ManagementGroup : Item
    {
        public readonly List<SanNode> Nodes;
        public readonly List<AdminGroup> AdminGroups;
        /// <summary>Every user: those of the admin groups and those in none (AdminGroup null).</summary>
        public readonly List<SanUser> Users;
        public readonly List<SanVolume> Volumes;

        public ManagementGroup(XmlElement xml) : base(xml)
        {
            Nodes = Kids("node", e => new SanNode(e, this));
            AdminGroups = Kids("adminGroup", e => new AdminGroup(e));
            Users = AdminGroups.SelectMany(a => a.Users).Concat(Kids("user", e => new SanUser(e, null))).ToList();
            Volumes = Kids("volume", e => new SanVolume(e, this));
        }

        public IEnumerable<SanSnapshot> Snapshots { get { return Volumes.SelectMany(v => v.Snapshots); } }
    }

    public class SanNode : Item
    {
        public readonly ManagementGroup Group;
        public SanNode(XmlElement xml, ManagementGroup group) : base(xml) { Group = group; }
        public string Address { get { return A("ipAddress"); } }
    }

    public class AdminGroup : Item
    {
        public readonly List<SanUser> Users;
        public AdminGroup(XmlElement xml) : base(xml) { Users = Kids("user", e => new SanUser(e, this)); }
        public string Permissions { get { return A("permissions", ""); } }
    }

    public class SanUser : Item
    {
        public readonly AdminGroup AdminGroup;
        public SanUser(XmlElement xml, AdminGroup adminGroup) : base(xml) { AdminGroup = adminGroup; }
        public string Password { get { return A("password"); } }
    }

    public class SanVolume : Item
    {
        public readonly ManagementGroup Group;
        public readonly List<SanSnapshot> Snapshots = new List<SanSnapshot>();
        public SanVolume(XmlElement xml, ManagementGroup group) : base(xml) { Group = group; }
        public string Serial { get { return A("serialNumber"); } }
    }

    /// <summary>State: a snapshot made by createSnapshot.</summary>
    public class SanSnapshot
    {
        public string Name, Description, Schedule, InheritAccess, Managed;
        public SanVolume Volume;
        public DateTime Created = DateTime.Now;
    }

    // ---- vCenter side ----

    public class VCenter : Item
    {
        public readonly List<VimUser> Users;
        public readonly List<Datacenter> Datacenters;

        public VCenter(XmlElement xml, Inventory inv) : base(xml)
        {
            Users = Kids("user", e => new VimUser(e));
            Datacenters = Kids("datacenter", e => new Datacenter(e, inv));
        }
    }

    public class VimUser : Item
    {
        public VimUser(XmlElement xml) : base(xml) { }
        public string Password { get { return A("password"); } }
    }

    public class Datacenter : Item
    {
        public readonly List<VimHost> Hosts;
        public readonly List<Datastore> Datastores;
        public readonly List<Vm> Vms;

        public Datacenter(XmlElement xml, Inventory inv) : base(xml)
        {
            Hosts = Kids("host", e => new VimHost(e, inv));
            Datastores = Kids("datastore", e => new Datastore(e, this));
            Vms = Kids("vm", e => new Vm(e, this));
        }

        /// <summary>A LUN by key, as the first host that sees it has it.</summary>
        public Lun FindLun(string key)
        {
            return Hosts.SelectMany(h => h.Luns).FirstOrDefault(l => l.Key == key);
        }
    }

    public class VimHost : Item
    {
        public readonly List<Lun> Luns;
        public VimHost(XmlElement xml, Inventory inv) : base(xml) { Luns = Kids("lun", e => new Lun(e, inv)); }
    }

    public class Lun : Item
    {
        /// <summary>The SAN volume behind the LUN; null for a local disk.</summary>
        public readonly SanVolume Volume;

        public Lun(XmlElement xml, Inventory inv) : base(xml)
        {
            if (A("volume") != null && (Volume = inv.FindVolume(A("volume"))) == null)
                throw new FormatException("inventory: LUN " + Key + " names no SAN volume");
            if (Target != null && inv.NodeAt(Target) == null)
                throw new FormatException("inventory: LUN " + Key + " targets no SAN node");
        }

        public string Key { get { return A("key"); } }
        public string Serial { get { return Volume == null ? null : Volume.Serial; } }
        public bool IsFibreChannel { get { return A("transport") == "fc"; } }

        /// <summary>The iSCSI target's node address: "target", else the group's first node; null for
        /// Fibre Channel and local disks.</summary>
        public string Target
        {
            get
            {
                if (Volume == null || IsFibreChannel) return null;
                return A("target") ?? Volume.Group.Nodes.Select(n => n.Address).FirstOrDefault();
            }
        }

        public long CapacityMB { get { return Volume == null ? N("capacityMB") : Volume.N("sizeMB"); } }
    }

    public class Datastore : Item
    {
        public readonly List<Lun> Extents;

        public Datastore(XmlElement xml, Datacenter dc) : base(xml)
        {
            Extents = A("extents", "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(k => dc.FindLun(k) ?? throw new FormatException("inventory: datastore " + Name + " has no LUN " + k)).ToList();
        }

        public long CapacityMB { get { return Extents.Sum(l => l.CapacityMB); } }
    }

    public class Vm : Item
    {
        public Vm(XmlElement xml, Datacenter dc) : base(xml)
        {
            Host = dc.Hosts.FirstOrDefault(h => h.Name == A("host"));
            Datastore = dc.Datastores.FirstOrDefault(d => d.Name == A("datastore"));
            if (Host == null || Datastore == null)
                throw new FormatException("inventory: machine " + Name + " has no host or datastore");
        }

        public readonly VimHost Host;
        public readonly Datastore Datastore;
    }
}
