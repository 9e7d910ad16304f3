/*
 * Stand-in for the vCenter management server (stubs/Lab), its managed objects: built from the
 * inventory's vCenter side on start. Each Mo is a reference (type, value) and its properties,
 * computed when asked from the inventory and the Lab's state (machines with their power state,
 * hardware and snapshots; tasks; leases). The tree: root folder > datacenters > vm, host,
 * datastore and network folders > machines, compute resources (one per host, with its host and
 * resource pool), datastores, one network. Hosts show their LUNs as the storage system's SCSI
 * disks: durable names namespace 5 (8 bytes vendor, 4 the LUN's number, then 00 and the serial's
 * bytes, which begin 0E B3) and namespace 4 (the serial's text), iSCSI targets at the SAN node
 * address, Fibre Channel targets with world wide names; datastores are VMFS on their extents'
 * LUNs, each with a real folder under a temporary directory. RetrieveProperties walks the
 * traversal specs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using VimApi25;

namespace Lab
{
    /// <summary>A managed object: its reference, its properties, the Lab object behind it.</summary>
    public class Mo
    {
        public readonly ManagedObjectReference Ref;
        public readonly Dictionary<string, Func<object>> Props = new Dictionary<string, Func<object>>();
        public readonly object Of;
        public Mo(string type, string id, object of) { Ref = new ManagedObjectReference { type = type, Value = id }; Of = of; }
        public Mo P(string name, Func<object> get) { Props[name] = get; return this; }
    }

    /// <summary>State: a virtual machine (from the inventory, or imported).</summary>
    public class VimVm
    {
        public string Name, Guest;
        public VirtualMachinePowerState PowerState;
        public long MemoryMB;
        public int NumCPUs;
        public bool SnapshotOps, MemorySnapshots, QuiescedSnapshots, FailSnapshot;
        public Datacenter Dc;
        public VimHost Host;
        public Datastore Datastore;
        public List<VirtualDevice> Devices = new List<VirtualDevice>();
        public List<Mo> Snapshots = new List<Mo>();
    }

    /// <summary>State: a machine snapshot.</summary>
    public class VimSnapshot { public string Name, Description; public VimVm Vm; }

    public partial class VimServer
    {
        readonly Inventory m_inv;
        readonly Dictionary<string, Mo> m_mos = new Dictionary<string, Mo>();
        readonly Dictionary<object, Mo> m_moOf = new Dictionary<object, Mo>();
        public readonly List<VimVm> Vms = new List<VimVm>();
        readonly Dictionary<string, int> m_lunIndex = new Dictionary<string, int>();
        string m_root;
        int m_next;
        Mo m_rootFolder;
        readonly Dictionary<Datacenter, Folder> m_vmFolder = new Dictionary<Datacenter, Folder>();
        const string Net = "VM Network";

        /// <summary>The folder holding one folder per datastore (the datastores' files).</summary>
        public string DatastoreRoot { get { return m_root; } }

        public Mo Find(ManagedObjectReference r)
        {
            Mo mo;
            return r != null && m_mos.TryGetValue(r.Value ?? "", out mo) && mo.Ref.type == r.type ? mo : null;
        }

        Mo Get(ManagedObjectReference r)
        {
            Mo mo = Find(r);
            if (mo == null) throw new Fault("ManagedObjectNotFound", "The object " + (r == null ? "(none)" : r.type + ":" + r.Value) + " has already been deleted or has not been completely created", "obj", r == null ? "" : r.Value);
            return mo;
        }

        T Of<T>(ManagedObjectReference r) where T : class
        {
            T t = Get(r).Of as T;
            if (t == null) throw new Fault("InvalidArgument", "The object " + r.Value + " is not a " + typeof(T).Name, "invalidProperty", "_this");
            return t;
        }

        Mo Add(string type, string id, object of)
        {
            Mo mo = new Mo(type, id ?? (type == "VirtualMachine" ? "vm" : type == "Folder" ? "group" : type.ToLowerInvariant()) + "-" + (++m_next), of);
            m_mos[mo.Ref.Value] = mo;
            if (of != null) m_moOf[of] = mo;
            return mo;
        }

        void Remove(Mo mo)
        {
            m_mos.Remove(mo.Ref.Value);
            if (mo.Of != null) m_moOf.Remove(mo.Of);
        }

        ManagedObjectReference R(object of) { return of == null ? null : m_moOf[of].Ref; }

        ManagedObjectReference[] Rs(IEnumerable<object> of) { return of.Select(R).ToArray(); }

        /// <summary>A managed entity: name, parent and status besides what the caller adds.</summary>
        Mo Entity(string type, string id, object of, Func<string> name, Func<object> parent)
        {
            // Every entity reports overallStatus green in this stub, unlike vCenter, which derives
            // it from the entity's alarms and health.
            return Add(type, id, of).P("name", name).P("parent", () => R(parent())).P("overallStatus", () => ManagedEntityStatus.green);
        }

        // ---- the tree, built on start ----

        class Folder { public string Name; public Func<IEnumerable<object>> Children; public object Parent; }

        void Build()
        {
            m_root = Path.Combine(Path.GetTempPath(), "lab-vcenter-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Folder root = new Folder { Name = "Datacenters", Children = () => m_inv.VCenter.Datacenters };
            m_rootFolder = Entity("Folder", "group-d1", root, () => root.Name, () => null).P("childEntity", () => Rs(root.Children()));
            Add("ServiceInstance", "ServiceInstance", null);
            // The collector's filter property is a fixed empty list in this stub, whereas vCenter
            // lists the filters that the session has created.
            Add("PropertyCollector", "propertyCollector", null).P("filter", () => new ManagedObjectReference[0]);
            Add("SessionManager", "SessionManager", null);
            Add("FileManager", "FileManager", null);
            Add("OvfManager", "OvfManager", null);
            foreach (Datacenter dc in m_inv.VCenter.Datacenters)
                BuildDatacenter(dc, root);
        }

        void BuildDatacenter(Datacenter dc, Folder root)
        {
            Folder vmf = new Folder { Name = "vm", Parent = dc, Children = () => Vms.Where(v => v.Dc == dc) };
            Folder hostf = new Folder { Name = "host", Parent = dc, Children = () => dc.Hosts.Select(h => (object)Tuple.Create("cr", h)) };
            Folder dsf = new Folder { Name = "datastore", Parent = dc, Children = () => dc.Datastores };
            Folder netf = new Folder { Name = "network", Parent = dc };
            object net = Tuple.Create("net", dc);
            netf.Children = () => new[] { net };
            m_vmFolder[dc] = vmf;
            Entity("Datacenter", null, dc, () => dc.Name, () => root)
                .P("vmFolder", () => R(vmf)).P("hostFolder", () => R(hostf)).P("datastoreFolder", () => R(dsf))
                .P("networkFolder", () => R(netf)).P("datastore", () => Rs(dc.Datastores)).P("network", () => Rs(new[] { net }));
            foreach (Folder f in new[] { vmf, hostf, dsf, netf })
                Entity("Folder", null, f, () => f.Name, () => f.Parent).P("childEntity", () => Rs(f.Children()));
            Entity("Network", null, net, () => Net, () => netf).P("host", () => Rs(dc.Hosts)).P("vm", () => Rs(Vms.Where(v => v.Dc == dc)))
                .P("summary", () => new NetworkSummary { accessible = true });

            foreach (Lun lun in dc.Hosts.SelectMany(h => h.Luns))
                if (!m_lunIndex.ContainsKey(lun.Key)) m_lunIndex[lun.Key] = m_lunIndex.Count;
            foreach (VimHost host in dc.Hosts)
                BuildHost(dc, host, hostf, net);
            foreach (Datastore ds in dc.Datastores)
            {
                Directory.CreateDirectory(DsDir(ds));
                Func<IEnumerable<VimHost>> hosts = () => dc.Hosts.Where(h => HostDatastores(dc, h).Contains(ds));
                Entity("Datastore", null, ds, () => ds.Name, () => dsf)
                    .P("info", () => new VmfsDatastoreInfo { name = ds.Name, freeSpace = FreeSpace(ds), maxFileSize = 256L << 30, vmfs = new HostVmfsVolume {
                        name = ds.Name, type = "VMFS", capacity = ds.CapacityMB << 20,
                        extent = ds.Extents.Select(l => new HostScsiDiskPartition { diskName = Canonical(l), partition = 1 }).ToArray() } })
                    .P("summary", () => new DatastoreSummary { accessible = true, capacity = ds.CapacityMB << 20 })
                    .P("host", () => hosts().Select(h => new DatastoreHostMount { key = R(h) }).ToArray())
                    .P("vm", () => Rs(Vms.Where(v => v.Datastore == ds)))
                    .P("browser", () => hosts().Select(h => m_mos["datastoreBrowser-" + R(h).Value].Ref).FirstOrDefault());
            }
            foreach (Vm vm in dc.Vms)
            {
                VimVm v = new VimVm { Name = vm.Name, Dc = dc, Host = vm.Host, Datastore = vm.Datastore, Guest = vm.A("guest"),
                    PowerState = (VirtualMachinePowerState)Enum.Parse(typeof(VirtualMachinePowerState), vm.A("powerState", "poweredOff")),
                    MemoryMB = vm.N("memoryMB", 1024), NumCPUs = (int)vm.N("numCPUs", 1), SnapshotOps = vm.B("snapshotOperations", true),
                    MemorySnapshots = vm.B("memorySnapshots"), QuiescedSnapshots = vm.B("quiescedSnapshots"), FailSnapshot = vm.B("failSnapshot") };
                v.Devices.Add(new VirtualLsiLogicController { key = 1000, busNumber = 0, device = new[] { 2000 }, sharedBus = VirtualSCSISharing.noSharing,
                    deviceInfo = new Description { label = "SCSI controller 0", summary = "LSI Logic" } });
                v.Devices.Add(Disk(2000, 0, vm.N("diskMB", 8192) * 1024, DsPath(v.Datastore, v.Name + "/" + v.Name + ".vmdk"), R(v.Datastore)));
                v.Devices.Add(new VirtualE1000 { key = 4000, deviceInfo = new Description { label = "Network adapter 1", summary = Net },
                    backing = new VirtualEthernetCardNetworkBackingInfo { deviceName = Net, network = R(net) },
                    connectable = new VirtualDeviceConnectInfo { connected = v.PowerState == VirtualMachinePowerState.poweredOn, startConnected = true } });
                AddVm(v);
            }
        }

        void BuildHost(Datacenter dc, VimHost host, Folder hostf, object net)
        {
            Func<IEnumerable<VimVm>> vms = () => Vms.Where(v => v.Host == host);
            string n = (++m_next).ToString();
            object cr = Tuple.Create("cr", host), pool = Tuple.Create("pool", host);
            Mo h = Entity("HostSystem", "host-" + n, host, () => host.Name, () => cr);
            Entity("ComputeResource", "domain-s" + n, cr, () => host.Name, () => hostf).P("host", () => Rs(new[] { host }))
                .P("resourcePool", () => R(pool)).P("environmentBrowser", () => m_mos["envbrowser-" + n].Ref)
                .P("datastore", () => Rs(HostDatastores(dc, host))).P("network", () => Rs(new[] { net }));
            // In this stub quickStats carries only memory usage, counted as the full configured
            // memory of each powered-on machine, whereas vCenter reports the host's measured CPU
            // and memory use.
            h.P("summary", () => new HostListSummary { config = new HostConfigSummary { name = host.Name, product = About() }, overallStatus = ManagedEntityStatus.green,
                    runtime = HostRuntime(), quickStats = new HostListSummaryQuickStats { overallMemoryUsageSpecified = true,
                        overallMemoryUsage = (int)vms().Where(v => v.PowerState == VirtualMachinePowerState.poweredOn).Sum(v => v.MemoryMB) } })
                .P("configManager", () => new HostConfigManager { storageSystem = m_mos["storageSystem-" + n].Ref, networkSystem = m_mos["networkSystem-" + n].Ref })
                .P("runtime", () => HostRuntime()).P("capability", () => new HostCapability { iscsiSupported = true })
                .P("systemResources", () => new HostSystemResourceInfo { config = ResourceConfig(h.Ref) })
                .P("datastore", () => Rs(HostDatastores(dc, host))).P("network", () => Rs(new[] { net })).P("vm", () => Rs(vms()))
                .P("datastoreBrowser", () => m_mos["datastoreBrowser-host-" + n].Ref);
            Mo rp = Entity("ResourcePool", "resgroup-" + n, pool, () => "Resources", () => cr);
            rp.P("owner", () => R(cr)).P("resourcePool", () => new ManagedObjectReference[0]).P("vm", () => Rs(vms()))
                .P("config", () => ResourceConfig(rp.Ref)).P("childConfiguration", () => new ResourceConfigSpec[0])
                .P("runtime", () => PoolRuntime(vms())).P("summary", () => new ResourcePoolSummary { name = "Resources", config = ResourceConfig(rp.Ref), runtime = PoolRuntime(vms()) });
            Add("EnvironmentBrowser", "envbrowser-" + n, Tuple.Create("env", host)).P("datastoreBrowser", () => m_mos["datastoreBrowser-host-" + n].Ref);
            Add("HostDatastoreBrowser", "datastoreBrowser-host-" + n, null).P("datastore", () => Rs(HostDatastores(dc, host)));
            Add("HostStorageSystem", "storageSystem-" + n, null).P("storageDeviceInfo", () => StorageDeviceInfo(host));
            string domain = host.Name.Contains('.') ? host.Name.Substring(host.Name.IndexOf('.') + 1) : "";
            Add("HostNetworkSystem", "networkSystem-" + n, null)
                .P("capabilities", () => new HostNetCapabilities { canSetPhysicalNicLinkSpeed = true, supportsNicTeaming = true, supportsVlan = true,
                    usesServiceConsoleNic = true, vswitchConfigSupported = true, vnicConfigSupported = true, ipRouteConfigSupported = true, dnsConfigSupported = true,
                    maxPortGroupsPerVswitch = 512, maxPortGroupsPerVswitchSpecified = true, nicTeamingPolicy = new[] { "loadbalance_ip", "loadbalance_srcmac", "loadbalance_srcid", "failover_explicit" } })
                .P("dnsConfig", () => new HostDnsConfig { hostName = host.Name.Split('.')[0], domainName = domain, address = new[] { "127.0.0.1" }, searchDomain = new[] { domain } })
                .P("ipRouteConfig", () => new HostIpRouteConfig { defaultGateway = "127.0.0.1", gatewayDevice = "vmk0" })
                .P("consoleIpRouteConfig", () => new HostIpRouteConfig { defaultGateway = "127.0.0.1", gatewayDevice = "vswif0" })
                .P("networkInfo", () => new HostNetworkInfo {
                    pnic = new[] { new PhysicalNic { key = "key-vim.host.PhysicalNic-vmnic0", linkSpeed = new PhysicalNicLinkInfo() } },
                    vswitch = new[] { new HostVirtualSwitch { key = "key-vim.host.VirtualSwitch-vSwitch0", name = "vSwitch0", numPorts = 64, mtu = 1500, mtuSpecified = true,
                        numPortsAvailable = 64 - 1 - vms().Count(), pnic = new[] { "key-vim.host.PhysicalNic-vmnic0" }, portgroup = new[] { "key-vim.host.PortGroup-" + Net } } } });
        }

        void AddVm(VimVm v)
        {
            Vms.Add(v);
            // The snapshot tree here lists every snapshot as a root entry carrying only its name,
            // unlike vCenter, which nests each snapshot under its parent through childSnapshotList
            // and gives its reference and creation time. The guest host name is simply the
            // machine's name while it is powered on, not a value reported by the guest.
            Entity("VirtualMachine", null, v, () => v.Name, () => m_vmFolder[v.Dc])
                .P("config", () => new VirtualMachineConfigInfo { name = v.Name, hardware = new VirtualHardware { device = v.Devices.ToArray() } })
                .P("summary", () => new VirtualMachineSummary { runtime = new VirtualMachineRuntimeInfo { powerState = v.PowerState },
                    guest = new VirtualMachineGuestSummary { guestFullName = v.Guest, hostName = v.PowerState == VirtualMachinePowerState.poweredOn ? v.Name : null } })
                .P("capability", () => new VirtualMachineCapability { snapshotOperationsSupported = v.SnapshotOps,
                    memorySnapshotsSupported = v.MemorySnapshots, quiescedSnapshotsSupported = v.QuiescedSnapshots })
                .P("snapshot", () => v.Snapshots.Count == 0 ? null : new VirtualMachineSnapshotInfo {
                    rootSnapshotList = v.Snapshots.Select(s => new VirtualMachineSnapshotTree { name = ((VimSnapshot)s.Of).Name }).ToArray() })
                .P("runtime", () => new VirtualMachineRuntimeInfo { powerState = v.PowerState })
                .P("resourcePool", () => R(Tuple.Create("pool", v.Host)))
                .P("datastore", () => Rs(new[] { v.Datastore })).P("network", () => Rs(new[] { Tuple.Create("net", v.Dc) }));
            WriteVmx(v);
        }

        // ---- computed values ----

        AboutInfo About() { return new AboutInfo { fullName = "Lab vCenter stand-in 2.5 (" + m_inv.VCenter.Name + ")", version = "2.5" }; }

        /// <summary>
        /// Hosts always appear connected and powered on in this stub, while vCenter reports each
        /// host's actual connection and power state.
        /// </summary>
        static HostRuntimeInfo HostRuntime() { return new HostRuntimeInfo { connectionState = HostSystemConnectionState.connected, powerState = HostSystemPowerState.poweredOn }; }

        static ResourceConfigSpec ResourceConfig(ManagedObjectReference entity)
        {
            Func<ResourceAllocationInfo> alloc = () => new ResourceAllocationInfo { reservation = 0, reservationSpecified = true, limit = -1, limitSpecified = true,
                expandableReservation = true, expandableReservationSpecified = true, shares = new SharesInfo { level = SharesLevel.normal, shares = 4000 } };
            // changeVersion stays "1" and lastModified is today's date on every read, unlike
            // vCenter, where both change when the pool's configuration is updated.
            return new ResourceConfigSpec { entity = entity, changeVersion = "1", lastModified = DateTime.Today, cpuAllocation = alloc(), memoryAllocation = alloc() };
        }

        static ResourcePoolRuntimeInfo PoolRuntime(IEnumerable<VimVm> vms)
        {
            long used = vms.Where(v => v.PowerState == VirtualMachinePowerState.poweredOn).Sum(v => v.MemoryMB) << 20;
            // CPU usage is left empty, and memory usage is the configured size of the powered-on
            // machines, whereas vCenter reports measured consumption for the pool.
            return new ResourcePoolRuntimeInfo { overallStatus = ManagedEntityStatus.green, cpu = new ResourcePoolResourceUsage(),
                memory = new ResourcePoolResourceUsage { overallUsage = used } };
        }

        static IEnumerable<Datastore> HostDatastores(Datacenter dc, VimHost host)
        {
            return dc.Datastores.Where(d => d.Extents.Any(l => host.Luns.Any(h => h.Key == l.Key)));
        }

        /// <summary>The LUN's name on every host: adapter (vmhba0 local, vmhba1 Fibre Channel,
        /// vmhba32 iSCSI), target (the LUN's place in the datacenter) and LUN 0.</summary>
        string Canonical(Lun lun) { return Hba(lun) + ":" + m_lunIndex[lun.Key] + ":0"; }

        static string Hba(Lun lun) { return lun.Volume == null ? "vmhba0" : lun.IsFibreChannel ? "vmhba1" : "vmhba32"; }

        static string HbaKey(string hba) { return "key-vim.host." + (hba == "vmhba0" ? "BlockHba-" : hba == "vmhba1" ? "FibreChannelHba-" : "InternetScsiHba-") + hba; }

        static sbyte[] Bytes(byte[] b) { return b.Select(x => unchecked((sbyte)x)).ToArray(); }

        HostScsiDisk ScsiDisk(Lun lun)
        {
            string name = Canonical(lun);
            HostScsiDisk disk = new HostScsiDisk { key = lun.Key, canonicalName = name, deviceName = "/vmfs/devices/disks/" + name, devicePath = "/vmfs/devices/disks/" + name,
                deviceType = "disk", vendor = lun.Volume == null ? "ATA" : "EVLATRO", uuid = "0200" + m_lunIndex[lun.Key].ToString("x4") + (lun.Serial ?? lun.Key).ToLowerInvariant() };
            if (lun.Volume != null)
            {
                string serial = lun.Serial;
                byte[] id = serial.Length % 2 == 0 && serial.All(Uri.IsHexDigit)
                    ? Enumerable.Range(0, serial.Length / 2).Select(i => Convert.ToByte(serial.Substring(2 * i, 2), 16)).ToArray() : Encoding.ASCII.GetBytes(serial);
                disk.alternateName = new[] {
                    new ScsiLunDurableName { namespaceId = 5, data = Bytes(Encoding.ASCII.GetBytes("EVLATRO ").Concat(BitConverter.GetBytes(m_lunIndex[lun.Key]).Reverse())
                        .Concat(new byte[] { 0 }).Concat(id).ToArray()) },
                    new ScsiLunDurableName { namespaceId = 4, data = Bytes(Encoding.ASCII.GetBytes(serial)) } };
            }
            return disk;
        }

        HostStorageDeviceInfo StorageDeviceInfo(VimHost host)
        {
            List<string> hbas = host.Luns.Select(Hba).Distinct().OrderBy(h => h.Length).ThenBy(h => h).ToList();
            return new HostStorageDeviceInfo
            {
                scsiLun = host.Luns.Select(l => (ScsiLun)ScsiDisk(l)).ToArray(),
                hostBusAdapter = hbas.Select(h => h == "vmhba0" ? new HostBlockHba { key = HbaKey(h), model = "Local SATA controller" }
                    : h == "vmhba1" ? new HostFibreChannelHba { key = HbaKey(h), model = "Fibre Channel HBA", portType = FibreChannelPortType.fabric, speed = 4,
                        nodeWorldWideName = 0x2000001B32000000L + m_lunIndex.Count, portWorldWideName = 0x2100001B32000000L + m_lunIndex.Count }
                    : (HostHostBusAdapter)new HostInternetScsiHba { key = HbaKey(h), model = "iSCSI Software Adapter" }).ToArray(),
                scsiTopology = new HostScsiTopology
                {
                    adapter = hbas.Select(h => new HostScsiTopologyInterface { adapter = HbaKey(h), target = host.Luns.Where(l => Hba(l) == h).Select(l => new HostScsiTopologyTarget {
                        target = m_lunIndex[l.Key], lun = new[] { new HostScsiTopologyLun { scsiLun = l.Key } }, transport = Transport(l) }).ToArray() }).ToArray()
                }
            };
        }

        HostTargetTransport Transport(Lun lun)
        {
            if (lun.Volume == null) return new HostBlockAdapterTargetTransport();
            if (lun.IsFibreChannel) return new HostFibreChannelTargetTransport { nodeWorldWideName = 0x50000EB300000000L + 2 * m_lunIndex[lun.Key], portWorldWideName = 0x50000EB300000001L + 2 * m_lunIndex[lun.Key] };
            return new HostInternetScsiTargetTransport { address = new[] { lun.Target + ":3260" }, iScsiAlias = lun.Volume.Name,
                iScsiName = "iqn.2003-10.com.evlatro:" + lun.Volume.Group.Name.ToLowerInvariant() + ":" + lun.Volume.Name };
        }

        static VirtualDisk Disk(int key, int unit, long capacityKB, string fileName, ManagedObjectReference ds)
        {
            return new VirtualDisk { key = key, controllerKey = 1000, controllerKeySpecified = true, unitNumber = unit, unitNumberSpecified = true, capacityInKB = capacityKB,
                deviceInfo = new Description { label = "Hard disk " + (unit + 1), summary = capacityKB.ToString("N0") + " KB" },
                backing = new VirtualDiskFlatVer2BackingInfo { fileName = fileName, datastore = ds, diskMode = "persistent" } };
        }

        /// <summary>
        /// Free space here is the capacity minus the full size of every virtual disk whose file
        /// name begins with this datastore's prefix, no matter what was actually written under
        /// DatastoreRoot. vCenter reports the volume's real free space, so thin or missing files
        /// count in full here.
        /// </summary>
        long FreeSpace(Datastore ds)
        {
            string prefix = "[" + ds.Name + "]";
            long used = Vms.SelectMany(v => v.Devices).OfType<VirtualDisk>()
                .Where(d => d.backing is VirtualDeviceFileBackingInfo && (((VirtualDeviceFileBackingInfo)d.backing).fileName ?? "").StartsWith(prefix)).Sum(d => d.capacityInKB << 10);
            return (ds.CapacityMB << 20) - used;
        }

        // ---- datastore paths: "[name] folder/file" ----

        string DsDir(Datastore ds) { return Path.Combine(m_root, ds.Name); }

        static string DsPath(Datastore ds, string rel) { return "[" + ds.Name + "] " + rel; }

        Datastore FindDatastore(string name)
        {
            return m_inv.VCenter.Datacenters.SelectMany(d => d.Datastores).FirstOrDefault(d => d.Name == name);
        }

        /// <summary>The local path of a datastore path; faults for a bad path or an unknown datastore.</summary>
        string LocalPath(string dsPath)
        {
            string p = (dsPath ?? "").Trim();
            int close = p.IndexOf(']');
            Datastore ds = p.StartsWith("[") && close > 0 ? FindDatastore(p.Substring(1, close - 1)) : null;
            if (ds == null) throw new Fault("InvalidDatastorePath", "Invalid datastore path '" + dsPath + "'.", "datastorePath", dsPath ?? "");
            string dir = Path.GetFullPath(DsDir(ds)), full = Path.GetFullPath(Path.Combine(dir, p.Substring(close + 1).Trim().TrimStart('/')));
            if (!full.StartsWith(dir)) throw new Fault("InvalidDatastorePath", "Invalid datastore path '" + dsPath + "'.", "datastorePath", dsPath);
            return full;
        }

        void WriteVmx(VimVm v)
        {
            string dir = Path.Combine(DsDir(v.Datastore), v.Name);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, v.Name + ".vmx"), "displayName = \"" + v.Name + "\"\nmemsize = \"" + v.MemoryMB + "\"\nnumvcpus = \"" + v.NumCPUs
                + "\"\nguestOS = \"" + v.Guest + "\"\n" + string.Concat(v.Devices.OfType<VirtualDisk>().Select(d => "scsi0:" + d.unitNumber + ".fileName = \""
                + Path.GetFileName(((VirtualDeviceFileBackingInfo)d.backing).fileName) + "\"\n")));
            foreach (VirtualDisk d in v.Devices.OfType<VirtualDisk>())
            {
                string path = LocalPath(((VirtualDeviceFileBackingInfo)d.backing).fileName);
                if (!File.Exists(path)) File.WriteAllText(path, "# Disk DescriptorFile\ncreateType=\"vmfs\"\nRW " + d.capacityInKB * 2 + " VMFS \"" + Path.GetFileNameWithoutExtension(path) + "-flat.vmdk\"\n");
            }
        }

        // ---- property collection ----

        static readonly HashSet<string> s_entities = new HashSet<string> { "Folder", "Datacenter", "ComputeResource", "HostSystem", "ResourcePool", "VirtualMachine", "Datastore", "Network" };

        static bool IsA(string type, string wanted)
        {
            return type == wanted || wanted == "ManagedEntity" && s_entities.Contains(type);
        }

        ObjectContent[] RetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet)
        {
            List<ObjectContent> result = new List<ObjectContent>();
            foreach (PropertyFilterSpec spec in specSet ?? new PropertyFilterSpec[0])
            {
                Dictionary<string, TraversalSpec> named = new Dictionary<string, TraversalSpec>();
                CollectNamed((spec.objectSet ?? new ObjectSpec[0]).SelectMany(o => o.selectSet ?? new SelectionSpec[0]), named);
                List<Mo> found = new List<Mo>();
                HashSet<Tuple<Mo, TraversalSpec>> walked = new HashSet<Tuple<Mo, TraversalSpec>>();
                foreach (ObjectSpec os in spec.objectSet ?? new ObjectSpec[0])
                {
                    Mo start = Get(os.obj);
                    if (!os.skip && !found.Contains(start)) found.Add(start);
                    Walk(start, os.selectSet, named, found, walked);
                }
                foreach (Mo mo in found)
                {
                    PropertySpec[] props = (spec.propSet ?? new PropertySpec[0]).Where(p => IsA(mo.Ref.type, p.type)).ToArray();
                    if (props.Length == 0) continue;
                    List<string> names = props.SelectMany(p => p.all ? mo.Props.Keys : (IEnumerable<string>)(p.pathSet ?? new string[0])).Distinct().ToList();
                    foreach (string name in names.Where(n => !mo.Props.ContainsKey(n)))
                        throw new Fault("InvalidProperty", "Property " + name + " of " + mo.Ref.type + " does not exist.", "name", name);
                    result.Add(new ObjectContent { obj = mo.Ref, propSet = names.Select(n => new DynamicProperty { name = n, val = mo.Props[n]() }).Where(p => p.val != null).ToArray() });
                }
            }
            return result.ToArray();
        }

        static void CollectNamed(IEnumerable<SelectionSpec> set, Dictionary<string, TraversalSpec> named)
        {
            foreach (TraversalSpec ts in set.OfType<TraversalSpec>())
            {
                if (ts.name != null && named.ContainsKey(ts.name)) continue;
                if (ts.name != null) named[ts.name] = ts;
                CollectNamed(ts.selectSet ?? new SelectionSpec[0], named);
            }
        }

        /// <summary>Follows each traversal spec that applies to mo (by type, or named by a selection
        /// spec) along its path, adding the objects reached unless it skips them, and goes on with
        /// its own selection set from each.</summary>
        void Walk(Mo mo, SelectionSpec[] set, Dictionary<string, TraversalSpec> named, List<Mo> found, HashSet<Tuple<Mo, TraversalSpec>> walked)
        {
            foreach (SelectionSpec s in set ?? new SelectionSpec[0])
            {
                TraversalSpec ts = s as TraversalSpec;
                if (ts == null && (s.name == null || !named.TryGetValue(s.name, out ts))) continue;
                if (!IsA(mo.Ref.type, ts.type) || !walked.Add(Tuple.Create(mo, ts))) continue;
                if (!mo.Props.ContainsKey(ts.path ?? ""))
                    throw new Fault("InvalidProperty", "Property " + ts.path + " of " + ts.type + " does not exist.", "name", ts.path ?? "");
                object val = mo.Props[ts.path]();
                foreach (ManagedObjectReference r in val as ManagedObjectReference[] ?? (val is ManagedObjectReference ? new[] { (ManagedObjectReference)val } : new ManagedObjectReference[0]))
                {
                    Mo next = Find(r);
                    if (next == null) continue;
                    if (!ts.skip && !found.Contains(next)) found.Add(next);
                    Walk(next, ts.selectSet, named, found, walked);
                }
            }
        }
    }
}
