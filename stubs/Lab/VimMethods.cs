/*
 * Stand-in for the vCenter management server (stubs/Lab), its methods: one per VimService method
 * the client calls, same name and parameters (VimServer.cs dispatches to them). Sessions: Login
 * with the inventory's vCenter users; LoginBySSPI with the stand-in security package's tokens
 * (ASCII, base64 on the wire): "STANDIN-NEGOTIATE <user>" is answered by an SSPIChallenge fault
 * carrying "STANDIN-CHALLENGE <nonce>", and "STANDIN-AUTHENTICATE <user> <nonce>" with a nonce
 * issued here (once) logs <user> in. Task methods return a Task at once that runs queued, running,
 * then success with its result or error with the fault's message (a machine marked failSnapshot
 * fails its snapshots; power, reconfiguration and destroy check the power state). Datastore file
 * methods work on the datastores' folders. OVF methods read the descriptor's XML (name, hardware,
 * disks, networks, files); ImportVApp creates the machine and a ready lease whose upload URLs write
 * the machine's disk files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using VimApi25;

namespace Lab
{
    /// <summary>State: an import lease.</summary>
    public class VimLease
    {
        public HttpNfcLeaseState State = HttpNfcLeaseState.ready;
        public int Progress;
        public HttpNfcLeaseInfo Info;
        public readonly Dictionary<string, string> Uploads = new Dictionary<string, string>();
    }

    public partial class VimServer
    {
        readonly HashSet<string> m_nonces = new HashSet<string>();

        // ---- sessions ----

        ServiceContent RetrieveServiceContent(ManagedObjectReference _this)
        {
            return new ServiceContent { rootFolder = m_rootFolder.Ref, propertyCollector = m_mos["propertyCollector"].Ref, sessionManager = m_mos["SessionManager"].Ref,
                fileManager = m_mos["FileManager"].Ref, ovfManager = m_mos["OvfManager"].Ref, about = About() };
        }

        UserSession Login(ManagedObjectReference _this, string userName, string password, string locale)
        {
            VimUser user = m_inv.VCenter.Users.FirstOrDefault(u => u.Name == userName && u.Password == password);
            if (user == null) throw new Fault("InvalidLogin", "Cannot complete login due to an incorrect user name or password.");
            return StartSession(user.Name);
        }

        UserSession LoginBySSPI(ManagedObjectReference _this, string base64Token, string locale)
        {
            string[] token;
            try { token = Encoding.ASCII.GetString(Convert.FromBase64String(base64Token ?? "")).Split(' '); }
            catch (FormatException) { token = new string[0]; }
            if (token.Length == 2 && token[0] == "STANDIN-NEGOTIATE")
            {
                string nonce = Guid.NewGuid().ToString("N");
                m_nonces.Add(nonce);
                throw new Fault("SSPIChallenge", "The server sent an SSPI challenge.", "base64Token", Convert.ToBase64String(Encoding.ASCII.GetBytes("STANDIN-CHALLENGE " + nonce)));
            }
            if (token.Length == 3 && token[0] == "STANDIN-AUTHENTICATE" && m_nonces.Remove(token[2]))
                return StartSession(token[1]);
            throw new Fault("InvalidLogin", "Cannot complete login due to an incorrect user name or password.");
        }

        void Logout(ManagedObjectReference _this) { EndSession(); }

        // ---- tasks ----

        string NewId(string prefix) { return prefix + "-" + (++m_next); }

        /// <summary>A Task that runs work in the background: queued, running, then success with
        /// work's result, or error with the message of what work threw.</summary>
        ManagedObjectReference Task(Func<object> work)
        {
            // The TaskInfo in this stub carries only state, progress, result and error, and moves
            // on fixed 50 ms steps. The real server also fills in the task's key, its entity, and
            // its queue and start times, which stay unset here.
            TaskInfo info = new TaskInfo { state = TaskInfoState.queued };
            Mo task = Add("Task", NewId("task"), null).P("info", () => info);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(50);
                lock (m_inv) { info.state = TaskInfoState.running; info.progress = 50; }
                Thread.Sleep(50);
                lock (m_inv)
                {
                    // A failure sets only localizedMessage on the error. The real server's
                    // LocalizedMethodFault also carries the fault object itself, so a client that
                    // reads error.fault gets null here.
                    try { info.result = work(); info.state = TaskInfoState.success; info.progress = 100; }
                    catch (Exception e) { info.state = TaskInfoState.error; info.error = new LocalizedMethodFault { localizedMessage = e.Message }; }
                }
            });
            return task.Ref;
        }

        static Fault PowerFault(VimVm v)
        {
            return new Fault("InvalidPowerState", "The attempted operation cannot be performed in the current state (" + (v.PowerState == VirtualMachinePowerState.poweredOn ? "Powered on" : "Powered off") + ").");
        }

        // ---- machines ----

        ManagedObjectReference CreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce)
        {
            VimVm v = Of<VimVm>(_this);
            return Task(() =>
            {
                bool on = v.PowerState == VirtualMachinePowerState.poweredOn;
                if (!v.SnapshotOps) throw new Fault("NotSupported", "The operation is not supported on the object: snapshots of " + v.Name + ".");
                if (memory && on && !v.MemorySnapshots) throw new Fault("NotSupported", "The machine " + v.Name + " does not support memory snapshots.");
                if (quiesce && on && !v.QuiescedSnapshots) throw new Fault("ToolsUnavailable", "Cannot create a quiesced snapshot of " + v.Name + ": its tools are not running.");
                if (v.FailSnapshot) throw new Fault("SnapshotFault", "An error occurred while saving the snapshot of " + v.Name + ": the disks could not be locked.");
                Mo s = Add("VirtualMachineSnapshot", NewId("snapshot"), new VimSnapshot { Name = name, Description = description, Vm = v }).P("vm", () => R(v));
                v.Snapshots.Add(s);
                return s.Ref;
            });
        }

        /// <summary>
        /// removeChildren and consolidate are ignored, so only this one snapshot is removed. On the
        /// real server, setting removeChildren also removes every snapshot below this one.
        /// </summary>
        ManagedObjectReference RemoveSnapshot_Task(ManagedObjectReference _this, bool removeChildren, bool consolidate, bool consolidateSpecified)
        {
            Mo s = Get(_this);
            VimSnapshot snap = Of<VimSnapshot>(_this);
            return Task(() => { snap.Vm.Snapshots.Remove(s); Remove(s); return null; });
        }

        ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host)
        {
            VimVm v = Of<VimVm>(_this);
            if (host != null && Of<VimHost>(host) != v.Host) throw new Fault("InvalidArgument", "A specified parameter was not correct: host", "invalidProperty", "host");
            return Task(() => { if (v.PowerState == VirtualMachinePowerState.poweredOn) throw PowerFault(v); v.PowerState = VirtualMachinePowerState.poweredOn; return null; });
        }

        ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this)
        {
            VimVm v = Of<VimVm>(_this);
            return Task(() => { if (v.PowerState != VirtualMachinePowerState.poweredOn) throw PowerFault(v); v.PowerState = VirtualMachinePowerState.poweredOff; return null; });
        }

        ManagedObjectReference Destroy_Task(ManagedObjectReference _this)
        {
            VimVm v = Of<VimVm>(_this);
            return Task(() =>
            {
                if (v.PowerState == VirtualMachinePowerState.poweredOn) throw PowerFault(v);
                Vms.Remove(v);
                foreach (Mo s in v.Snapshots) Remove(s);
                Remove(m_moOf[v]);
                string dir = Path.Combine(DsDir(v.Datastore), v.Name);
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                return null;
            });
        }

        ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec)
        {
            VimVm v = Of<VimVm>(_this);
            return Task(() => { Reconfigure(v, spec); return null; });
        }

        /// <summary>Checks the whole spec first, then applies it: name, CPUs and memory (these two
        /// only when powered off), devices added, removed or edited by key (disk files destroyed as
        /// the file operation says; WriteVmx makes those missing).</summary>
        void Reconfigure(VimVm v, VirtualMachineConfigSpec spec)
        {
            if ((spec.numCPUsSpecified || spec.memoryMBSpecified) && v.PowerState != VirtualMachinePowerState.poweredOff) throw PowerFault(v);
            if (spec.numCPUsSpecified && spec.numCPUs < 1) throw new Fault("InvalidArgument", "A specified parameter was not correct: numCPUs", "invalidProperty", "numCPUs");
            if (spec.memoryMBSpecified && (spec.memoryMB < 4 || spec.memoryMB % 4 != 0)) throw new Fault("InvalidArgument", "A specified parameter was not correct: memoryMB", "invalidProperty", "memoryMB");
            if (spec.name != null && spec.name != v.Name && Vms.Any(o => o.Dc == v.Dc && o.Name == spec.name)) throw new Fault("DuplicateName", "The name '" + spec.name + "' already exists.", "name", spec.name);
            List<VirtualDevice> devices = new List<VirtualDevice>(v.Devices);
            List<string> destroy = new List<string>();
            foreach (VirtualDeviceConfigSpec change in spec.deviceChange ?? new VirtualDeviceConfigSpec[0])
            {
                VirtualDevice d = change.device;
                int at = d == null ? -1 : devices.FindIndex(x => x.key == d.key);
                if (d == null || !change.operationSpecified || (change.operation == VirtualDeviceConfigSpecOperation.add) == (at >= 0 && d.key >= 0))
                    throw new Fault("InvalidDeviceSpec", "Invalid configuration for device '" + (d == null ? "" : d.key.ToString()) + "'.", "deviceIndex", d == null ? "" : d.key.ToString());
                VirtualDeviceFileBackingInfo file = d.backing as VirtualDeviceFileBackingInfo;
                if (change.operation == VirtualDeviceConfigSpecOperation.add)
                {
                    d.key = devices.Select(x => x.key).DefaultIfEmpty(0).Max() + 1;
                    if (file != null && string.IsNullOrEmpty(file.fileName)) file.fileName = DsPath(v.Datastore, v.Name + "/" + v.Name + "_" + d.key + ".vmdk");
                    devices.Add(d);
                }
                else if (change.operation == VirtualDeviceConfigSpecOperation.edit) devices[at] = d;
                else devices.RemoveAt(at);
                if (file != null && change.fileOperationSpecified && change.fileOperation == VirtualDeviceConfigSpecFileOperation.destroy)
                    destroy.Add(LocalPath(file.fileName));
                else if (file != null && change.fileOperationSpecified && File.Exists(LocalPath(file.fileName)))
                    throw new Fault("FileAlreadyExists", "Cannot complete the operation because the file or folder " + file.fileName + " already exists", "file", file.fileName);
            }
            v.Name = spec.name ?? v.Name;
            if (spec.numCPUsSpecified) v.NumCPUs = spec.numCPUs;
            if (spec.memoryMBSpecified) v.MemoryMB = spec.memoryMB;
            v.Devices = devices;
            destroy.ForEach(File.Delete);
            WriteVmx(v);
        }

        // ---- datastore files ----

        void CheckDatacenter(ManagedObjectReference dc) { if (dc != null) Of<Datacenter>(dc); }

        static bool Exists(string path) { return File.Exists(path) || Directory.Exists(path); }

        static Fault NotFound(string name) { return new Fault("FileNotFound", "File " + name + " was not found", "file", name); }

        ManagedObjectReference Transfer(string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool move)
        {
            CheckDatacenter(sourceDatacenter);
            CheckDatacenter(destinationDatacenter);
            string src = LocalPath(sourceName), dst = LocalPath(destinationName);
            return Task(() =>
            {
                if (!Exists(src)) throw NotFound(sourceName);
                if (Exists(dst) && !force) throw new Fault("FileAlreadyExists", "Cannot complete the operation because the file or folder " + destinationName + " already exists", "file", destinationName);
                Delete(dst);
                Directory.CreateDirectory(Path.GetDirectoryName(dst));
                if (move && File.Exists(src)) File.Move(src, dst);
                else if (move) Directory.Move(src, dst);
                else if (File.Exists(src)) File.Copy(src, dst);
                else Copy(src, dst);
                return null;
            });
        }

        static void Copy(string src, string dst)
        {
            Directory.CreateDirectory(dst);
            foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(src)) Copy(d, Path.Combine(dst, Path.GetFileName(d)));
        }

        static void Delete(string path)
        {
            if (File.Exists(path)) File.Delete(path);
            else if (Directory.Exists(path)) Directory.Delete(path, true);
        }

        ManagedObjectReference CopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified)
        {
            return Transfer(sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, false);
        }

        ManagedObjectReference MoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified)
        {
            return Transfer(sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, true);
        }

        ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter)
        {
            CheckDatacenter(datacenter);
            string path = LocalPath(name);
            return Task(() => { if (!Exists(path)) throw NotFound(name); Delete(path); return null; });
        }

        void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, bool createParentDirectoriesSpecified)
        {
            CheckDatacenter(datacenter);
            string path = LocalPath(name);
            if (Exists(path)) throw new Fault("FileAlreadyExists", "Cannot complete the operation because the file or folder " + name + " already exists", "file", name);
            if (!createParentDirectories && !Directory.Exists(Path.GetDirectoryName(path))) throw NotFound(Path.GetDirectoryName(name));
            Directory.CreateDirectory(path);
        }

        ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec)
        {
            string dir = LocalPath(datastorePath);
            Datastore ds = FindDatastore(datastorePath.Substring(1, datastorePath.IndexOf(']') - 1));
            if (!((ManagedObjectReference[])Get(_this).Props["datastore"]()).Any(r => r.Value == R(ds).Value))
                throw new Fault("InvalidArgument", "The browser does not reach datastore " + ds.Name, "invalidProperty", "datastorePath");
            return Task(() =>
            {
                if (!Directory.Exists(dir)) throw NotFound(datastorePath);
                // searchSpec is not read: every entry of the folder comes back, sorted by name,
                // with only its path. The real server filters entries by the spec's match patterns
                // and query and fills in the details the spec asks for.
                return new HostDatastoreBrowserSearchResults { datastore = R(ds), folderPath = datastorePath,
                    file = Directory.GetFileSystemEntries(dir).OrderBy(f => f).Select(f => new VimApi25.FileInfo { path = Path.GetFileName(f) }).ToArray() };
            });
        }

        // ---- hosts ----

        ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host)
        {
            VimHost own = ((Tuple<string, VimHost>)Get(_this).Of).Item2;
            if (host != null && Of<VimHost>(host) != own) throw new Fault("InvalidArgument", "A specified parameter was not correct: host", "invalidProperty", "host");
            // This ConfigTarget lists only the host's LUNs as SCSI disks. The real server also
            // describes the host's datastores, networks, CD-ROM and other devices, and its CPU and
            // memory limits.
            return new ConfigTarget { scsiDisk = own.Luns.Select(l => new VirtualMachineScsiDiskDeviceInfo { disk = ScsiDisk(l), capacity = l.CapacityMB << 10 }).ToArray() };
        }

        // ---- OVF ----

        /// <summary>What the importer reads from an OVF descriptor.</summary>
        class Ovf
        {
            public string Name, Annotation, DefaultOption;
            public bool VApp;
            public int Cpus = 1;
            public long MemoryMB = 256, Download, Flat, Sparse;
            public List<string[]> Networks = new List<string[]>();    // name, description
            public List<string> Nics = new List<string>(), Eula = new List<string>();
            public List<Tuple<string, long, long>> Disks = new List<Tuple<string, long, long>>();  // file href (or null), capacity, file size
            public List<OvfDeploymentOption> Options = new List<OvfDeploymentOption>();
        }

        static IEnumerable<XmlElement> All(XmlNode n, string local) { return n.SelectNodes(".//*[local-name()='" + local + "']").OfType<XmlElement>(); }

        static string At(XmlElement e, string local) { return e == null ? null : e.Attributes.OfType<XmlAttribute>().Where(a => a.LocalName == local).Select(a => a.Value).FirstOrDefault(); }

        static string Text(XmlNode n, string local) { XmlElement e = All(n, local).FirstOrDefault(); return e == null ? null : e.InnerText.Trim(); }

        static long Units(string units)
        {
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(units ?? "", @"2\s*\^\s*(\d+)");
            return m.Success ? 1L << int.Parse(m.Groups[1].Value) : (units ?? "").StartsWith("Giga") ? 1L << 30 : (units ?? "").StartsWith("Mega") ? 1L << 20 : (units ?? "").StartsWith("Kilo") ? 1L << 10 : 1;
        }

        static Ovf ParseOvf(string descriptor)
        {
            XmlDocument doc = new XmlDocument();
            try { doc.LoadXml(descriptor ?? ""); }
            catch (XmlException e) { throw new Fault("OvfXmlFormat", "The OVF descriptor is not well-formed XML: " + e.Message); }
            XmlElement vs = All(doc, "VirtualSystem").FirstOrDefault();
            if (doc.DocumentElement.LocalName != "Envelope" || vs == null) throw new Fault("OvfMissingElement", "The OVF descriptor has no Envelope with a VirtualSystem.");
            Ovf o = new Ovf { Name = Text(vs, "Name") ?? At(vs, "id"), Annotation = Text(doc, "Annotation"), VApp = All(doc, "VirtualSystemCollection").Any() };
            Dictionary<string, XmlElement> files = All(doc, "File").ToDictionary(f => At(f, "id") ?? "", f => f);
            foreach (XmlElement f in files.Values) o.Download += long.Parse(At(f, "size") ?? "0");
            foreach (XmlElement d in All(doc, "Disk"))
            {
                XmlElement f;
                files.TryGetValue(At(d, "fileRef") ?? "", out f);
                long capacity = long.Parse(At(d, "capacity") ?? "0") * Units(At(d, "capacityAllocationUnits")), size = long.Parse(At(f, "size") ?? "0");
                o.Disks.Add(Tuple.Create(At(f, "href"), capacity, size));
                o.Flat += capacity;
                o.Sparse += At(d, "populatedSize") != null ? long.Parse(At(d, "populatedSize")) : size;
            }
            foreach (XmlElement n in All(doc, "Network").Where(n => At(n, "name") != null)) o.Networks.Add(new[] { At(n, "name"), Text(n, "Description") });
            o.Eula.AddRange(All(doc, "License").Select(l => l.InnerText.Trim()));
            foreach (XmlElement c in All(doc, "Configuration"))
            {
                o.Options.Add(new OvfDeploymentOption { key = At(c, "id"), label = Text(c, "Label"), description = Text(c, "Description") });
                if (At(c, "default") == "true") o.DefaultOption = At(c, "id");
            }
            // Items are read whatever their configuration attribute says, and a later item
            // overrides an earlier one. So every deployment option gets the same hardware, whereas
            // the real import applies only the items of the chosen option.
            foreach (XmlElement item in All(vs, "Item"))
            {
                string type = Text(item, "ResourceType"), quantity = Text(item, "VirtualQuantity");
                if (type == "3" && quantity != null) o.Cpus = int.Parse(quantity);
                if (type == "4" && quantity != null) o.MemoryMB = long.Parse(quantity) * Units(Text(item, "AllocationUnits") ?? "byte * 2^20") >> 20;
                if (type == "10") o.Nics.Add(Text(item, "Connection"));
            }
            return o;
        }

        static LocalizedMethodFault[] Errors(Fault f) { return f == null ? null : new[] { new LocalizedMethodFault { localizedMessage = f.Message } }; }

        OvfParseDescriptorResult ParseDescriptor(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp)
        {
            Ovf o;
            try { o = ParseOvf(ovfDescriptor); }
            catch (Fault f) { return new OvfParseDescriptorResult { error = Errors(f) }; }
            // pdp is not read in this stub. The real server takes its deployment option and locale
            // into account when building the result.
            return new OvfParseDescriptorResult { defaultEntityName = o.Name, annotation = o.Annotation, virtualApp = o.VApp,
                network = o.Networks.Select(n => new OvfNetworkInfo { name = n[0], description = n[1] }).ToArray(), eula = o.Eula.ToArray(),
                deploymentOption = o.Options.ToArray(), defaultDeploymentOption = o.DefaultOption,
                approximateDownloadSize = o.Download, approximateDownloadSizeSpecified = true, approximateFlatDeploymentSize = o.Flat,
                approximateFlatDeploymentSizeSpecified = true, approximateSparseDeploymentSize = o.Sparse, approximateSparseDeploymentSizeSpecified = true };
        }

        Datacenter DcOf(VimHost host) { return m_inv.VCenter.Datacenters.First(d => d.Hosts.Contains(host)); }

        OvfValidateHostResult ValidateHost(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp)
        {
            VimHost h = Of<VimHost>(host);
            Ovf o;
            try { o = ParseOvf(ovfDescriptor); }
            catch (Fault f) { return new OvfValidateHostResult { error = Errors(f) }; }
            OvfValidateHostResult r = new OvfValidateHostResult { downloadSize = o.Download, downloadSizeSpecified = true, flatDeploymentSize = o.Flat, flatDeploymentSizeSpecified = true,
                sparseDeploymentSize = o.Sparse, sparseDeploymentSizeSpecified = true, supportedDiskProvisioning = new[] { "thin", "thick" } };
            if (!HostDatastores(DcOf(h), h).Any(d => FreeSpace(d) >= o.Flat))
                r.error = Errors(new Fault("InsufficientSpace", "No datastore of host " + h.Name + " has " + o.Flat + " bytes free."));
            r.warning = o.Networks.Where(n => n[0] != Net).Select(n => new LocalizedMethodFault { localizedMessage = "Host " + h.Name + " has no network '" + n[0] + "'; map it to one." }).ToArray();
            return r;
        }

        OvfCreateImportSpecResult CreateImportSpec(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp)
        {
            VimHost host = ((Tuple<string, VimHost>)Get(resourcePool).Of).Item2;
            Datastore ds = Of<Datastore>(datastore);
            Ovf o;
            try { o = ParseOvf(ovfDescriptor); }
            catch (Fault f) { return new OvfCreateImportSpecResult { error = Errors(f) }; }
            List<string> errors = new List<string>();
            if (!HostDatastores(DcOf(host), host).Contains(ds)) errors.Add("Datastore " + ds.Name + " is not mounted on host " + host.Name + ".");
            else if (FreeSpace(ds) < o.Flat) errors.Add("Datastore " + ds.Name + " has less than " + o.Flat + " bytes free.");
            string name = cisp != null && cisp.entityName != null ? cisp.entityName : o.Name;
            bool thin = cisp != null && cisp.diskProvisioning == "thin";
            // The stub always adds one LSI Logic SCSI controller, whatever controllers the
            // descriptor lists. The real import builds the controllers the descriptor describes,
            // IDE ones included.
            List<VirtualDeviceConfigSpec> devices = new List<VirtualDeviceConfigSpec> { new VirtualDeviceConfigSpec { operation = VirtualDeviceConfigSpecOperation.add, operationSpecified = true,
                device = new VirtualLsiLogicController { key = -1, busNumber = 0, sharedBus = VirtualSCSISharing.noSharing } } };
            List<OvfFileItem> items = new List<OvfFileItem>();
            for (int i = 0; i < o.Disks.Count; i++)
            {
                devices.Add(new VirtualDeviceConfigSpec { operation = VirtualDeviceConfigSpecOperation.add, operationSpecified = true, fileOperation = VirtualDeviceConfigSpecFileOperation.create,
                    fileOperationSpecified = true, device = new VirtualDisk { key = -2 - i, controllerKey = -1, controllerKeySpecified = true, unitNumber = i, unitNumberSpecified = true,
                        capacityInKB = o.Disks[i].Item2 >> 10, backing = new VirtualDiskFlatVer2BackingInfo { fileName = "", datastore = datastore, diskMode = "persistent",
                            thinProvisioned = thin, thinProvisionedSpecified = true } } });
                if (o.Disks[i].Item1 != null)
                    items.Add(new OvfFileItem { deviceId = "/" + name + "/" + (-2 - i), path = o.Disks[i].Item1, size = o.Disks[i].Item3, sizeSpecified = true, cimType = 17 });
            }
            for (int i = 0; i < o.Nics.Count; i++)
            {
                OvfNetworkMapping map = cisp == null || cisp.networkMapping == null ? null : cisp.networkMapping.FirstOrDefault(m => m.name == o.Nics[i]);
                ManagedObjectReference net = map != null ? map.network : o.Nics[i] == Net ? R(Tuple.Create("net", DcOf(host))) : null;
                if (net == null) { errors.Add("Network '" + o.Nics[i] + "' is not mapped to a network of the host."); continue; }
                // Every network item becomes an E1000 card regardless of the adapter type the
                // descriptor names. The real import creates the adapter type given by the item's
                // resource subtype.
                devices.Add(new VirtualDeviceConfigSpec { operation = VirtualDeviceConfigSpecOperation.add, operationSpecified = true, device = new VirtualE1000 { key = -100 - i,
                    backing = new VirtualEthernetCardNetworkBackingInfo { deviceName = (string)Get(net).Props["name"](), network = net },
                    connectable = new VirtualDeviceConnectInfo { startConnected = true } } });
            }
            return new OvfCreateImportSpecResult { error = errors.Count == 0 ? null : errors.Select(e => new LocalizedMethodFault { localizedMessage = e }).ToArray(), fileItem = items.ToArray(),
                importSpec = new VirtualMachineImportSpec { resPoolEntity = resourcePool, configSpec = new VirtualMachineConfigSpec { name = name, annotation = o.Annotation,
                    memoryMB = o.MemoryMB, memoryMBSpecified = true, numCPUs = o.Cpus, numCPUsSpecified = true, files = new VirtualMachineFileInfo { vmPathName = "[" + ds.Name + "]" },
                    deviceChange = devices.ToArray() } } };
        }

        /// <summary>Creates the machine of a VirtualMachineImportSpec (powered off) and its lease,
        /// ready, with an upload URL per disk.</summary>
        ManagedObjectReference ImportVApp(ManagedObjectReference _this, ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host)
        {
            VimHost poolHost = ((Tuple<string, VimHost>)Get(_this).Of).Item2;
            VirtualMachineConfigSpec cs = spec is VirtualMachineImportSpec ? ((VirtualMachineImportSpec)spec).configSpec : null;
            if (cs == null || string.IsNullOrEmpty(cs.name)) throw new Fault("InvalidArgument", "A specified parameter was not correct: spec", "invalidProperty", "spec");
            if (host != null && Of<VimHost>(host) != poolHost) throw new Fault("InvalidArgument", "A specified parameter was not correct: host", "invalidProperty", "host");
            Datacenter dc = DcOf(poolHost);
            if (folder != null && Get(folder).Of != m_vmFolder[dc]) throw new Fault("InvalidArgument", "A specified parameter was not correct: folder", "invalidProperty", "folder");
            if (Vms.Any(v => v.Dc == dc && v.Name == cs.name)) throw new Fault("DuplicateName", "The name '" + cs.name + "' already exists.", "name", cs.name);
            string dsPath = cs.files == null ? null : cs.files.vmPathName;
            Datastore ds = dsPath != null && dsPath.StartsWith("[") && dsPath.IndexOf(']') > 0 ? FindDatastore(dsPath.Substring(1, dsPath.IndexOf(']') - 1)) : null;
            if (ds == null || !HostDatastores(dc, poolHost).Contains(ds)) throw new Fault("InvalidDatastore", "The datastore of " + dsPath + " is not reachable from host " + poolHost.Name + ".", "datastore", dsPath ?? "");

            VimVm vm = new VimVm { Name = cs.name, Dc = dc, Host = poolHost, Datastore = ds, Guest = cs.guestId ?? "Other", PowerState = VirtualMachinePowerState.poweredOff,
                MemoryMB = cs.memoryMBSpecified ? cs.memoryMB : 256, NumCPUs = cs.numCPUsSpecified ? cs.numCPUs : 1, SnapshotOps = true, MemorySnapshots = true };
            Dictionary<int, int> keys = new Dictionary<int, int>();
            List<Tuple<VirtualDisk, int>> disks = new List<Tuple<VirtualDisk, int>>();
            foreach (VirtualDevice d in (cs.deviceChange ?? new VirtualDeviceConfigSpec[0]).Select(c => c.device).Where(d => d != null))
            {
                int old = d.key;
                d.key = keys[old] = (d is VirtualController ? 1000 : d is VirtualDisk ? 2000 : 4000) + vm.Devices.Count;
                VirtualDisk disk = d as VirtualDisk;
                if (disk != null && disk.backing is VirtualDeviceFileBackingInfo)
                {
                    ((VirtualDeviceFileBackingInfo)disk.backing).fileName = DsPath(ds, vm.Name + "/" + vm.Name + (disks.Count == 0 ? "" : "_" + disks.Count) + ".vmdk");
                    ((VirtualDeviceFileBackingInfo)disk.backing).datastore = R(ds);
                    disks.Add(Tuple.Create(disk, old));
                }
                vm.Devices.Add(d);
            }
            foreach (VirtualDevice d in vm.Devices.Where(d => d.controllerKeySpecified && keys.ContainsKey(d.controllerKey)))
                d.controllerKey = keys[d.controllerKey];
            foreach (VirtualController c in vm.Devices.OfType<VirtualController>())
                c.device = vm.Devices.Where(d => d.controllerKeySpecified && d.controllerKey == c.key).Select(d => d.key).ToArray();
            AddVm(vm);

            VimLease lease = new VimLease();
            Mo mo = Add("HttpNfcLease", NewId("lease"), lease);
            string thumb = string.Join(":", Enumerable.Range(0, m_cert.Thumbprint.Length / 2).Select(i => m_cert.Thumbprint.Substring(2 * i, 2)));
            string baseUrl = "https://127.0.0.1:" + Port;
            // Nothing here acts on leaseTimeout, and the lease stays ready until it is completed.
            // The real server fails a lease that receives no progress call within that time.
            lease.Info = new HttpNfcLeaseInfo { lease = mo.Ref, entity = R(vm), leaseTimeout = 300, totalDiskCapacityInKB = disks.Sum(d => d.Item1.capacityInKB),
                hostMap = new[] { new HttpNfcLeaseDatastoreLeaseInfo { datastoreKey = R(ds).Value, hosts = new[] { new HttpNfcLeaseHostInfo { url = baseUrl, sslThumbprint = thumb } } } },
                deviceUrl = disks.Select(d =>
                {
                    string local = LocalPath(((VirtualDeviceFileBackingInfo)d.Item1.backing).fileName), file = Path.GetFileName(local);
                    lease.Uploads[file] = local;
                    return new HttpNfcLeaseDeviceUrl { key = "/" + R(vm).Value + "/VirtualLsiLogicController0:" + d.Item1.unitNumber, importKey = "/" + cs.name + "/" + d.Item2,
                        url = baseUrl + "/nfc/" + mo.Ref.Value + "/" + file, disk = true, diskSpecified = true, targetId = file, datastoreKey = R(ds).Value, sslThumbprint = thumb };
                }).ToArray() };
            // The lease is ready at once, with initializeProgress already 100. The real server
            // returns it initializing, and clients poll its state until it turns ready.
            mo.P("info", () => lease.Info).P("state", () => lease.State).P("initializeProgress", () => 100).P("error", () => null);
            return mo.Ref;
        }

        void HttpNfcLeaseProgress(ManagedObjectReference _this, int percent)
        {
            VimLease lease = Of<VimLease>(_this);
            if (lease.State != HttpNfcLeaseState.ready) throw new Fault("InvalidState", "The lease is " + lease.State + ", not ready.");
            if (percent < 0 || percent > 100) throw new Fault("InvalidArgument", "A specified parameter was not correct: percent", "invalidProperty", "percent");
            lease.Progress = percent;
        }

        void HttpNfcLeaseComplete(ManagedObjectReference _this)
        {
            VimLease lease = Of<VimLease>(_this);
            if (lease.State != HttpNfcLeaseState.ready) throw new Fault("InvalidState", "The lease is " + lease.State + ", not ready.");
            lease.State = HttpNfcLeaseState.done;
            lease.Progress = 100;
        }

        /// <summary>PUT /nfc/LEASE/FILE: the body becomes that disk file while the lease is ready.</summary>
        string Upload(string path, byte[] body)
        {
            string[] parts = path.Split('/');
            lock (m_inv)
            {
                Mo mo;
                VimLease lease = parts.Length == 4 && m_mos.TryGetValue(parts[2], out mo) ? mo.Of as VimLease : null;
                string local;
                if (lease == null || !lease.Uploads.TryGetValue(Uri.UnescapeDataString(parts[3]), out local)) return "404 Not Found";
                if (lease.State != HttpNfcLeaseState.ready) return "403 Forbidden";
                File.WriteAllBytes(local, body);
                return "200 OK";
            }
        }
    }
}
