/*
 * Jobs C1-C7 of the server client: EVLATRO.Vim.VimClient and its views against the Lab's vCenter,
 * one test each. Each test works on its own machines, folders or names (see VimLab).
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web.Services.Protocols;
using EVLATRO.Vim;
using Xunit;

namespace Tests.Vim
{
    /// <summary>
    /// This class shares one VimLab fixture with VimRuleTests through this collection, and xUnit
    /// runs a collection's tests one after another. State a test leaves in the Lab stays for the
    /// tests after it, so each test keeps to its own machines, folders and names.
    /// </summary>
    [Collection("Lab vCenter")]
    public class VimJobTests
    {
        /// <summary>
        /// This is the collection fixture that xUnit passes to the constructor. Its Port is the
        /// Lab's vCenter port, and its Login gives a client that is already logged in.
        /// </summary>
        readonly VimLab m_lab;

        public VimJobTests(VimLab lab) { m_lab = lab; }

        /// <summary>
        /// C1 walks one session from start to end. Connect returns the service content before any
        /// login. A wrong password is refused. A good login reaches About. After Logout, queries
        /// fail on the same client.
        /// </summary>
        [Fact]
        public void C1_Session()
        {
            VimClient client = new VimClient();
            // Connect alone returns the ServiceContent, so the SessionManager reference can be
            // read with no session.
            Assert.Equal("SessionManager", client.Connect("https://127.0.0.1:" + m_lab.Port + "/sdk").SessionManager.Type);
            // The refused login comes through as a raw SoapException, not a VimException, so its
            // fault type is read from the first element of the SOAP detail.
            SoapException refused = Assert.Throws<SoapException>(() => client.Login("administrator", "wrong"));
            Assert.Equal("InvalidLoginFault", refused.Detail.FirstChild.Name);
            client.Login("administrator", "Vc-adm1n");
            Assert.Equal("2.5", client.ServiceContent.About.Version);
            client.Logout();
            // After Logout the client still holds its connection but has no session, so the next
            // query must throw.
            Assert.Throws<SoapException>(() => client.FindEntityViews(typeof(Datacenter), null, null, null));

            // A new client from the fixture sees the shipped inventory's one datacenter.
            client = m_lab.Login();
            Assert.Single(client.FindEntityViews(typeof(Datacenter), null, null, null));
            client.Disconnect();

            // The plain Connect uses the proxy's URL, https://localhost/sdk: a Lab on port 443, where
            // this user may listen there.
            Lab.LabHost onDefault;
            // If port 443 cannot be bound, Start throws SocketException and the test returns early
            // as passed, without checking the default URL.
            try { onDefault = Lab.LabHost.Start(VimLab.Inventory, 0, 443); }
            catch (SocketException) { return; }
            // The using block disposes this second Lab even when an assertion fails, so port 443
            // is not left held.
            using (onDefault)
            {
                client = new VimClient();
                // Here the reference's Value is compared rather than its Type, so the Lab must
                // also give the session manager that value.
                Assert.Equal("SessionManager", client.Connect().SessionManager.Value);
                client.Login("administrator", "Vc-adm1n");
                client.Disconnect();
            }
        }

        /// <summary>
        /// C2 reads one view of each entity kind and checks it against counts fixed by the shipped
        /// inventory.xml. Those are one datacenter with 7 datastores, two hosts, and esx1 with 5
        /// datastores, 6 LUNs and 3 adapters. A change to the inventory must change these numbers.
        /// </summary>
        [Fact]
        public void C2_Views()
        {
            VimClient client = m_lab.Login();
            Datacenter dc = (Datacenter)client.FindEntityViews(typeof(Datacenter), null, null, null).Single();
            Assert.Equal("Lab-DC", dc.Name);
            Assert.Equal(ManagedEntityStatus.green, dc.OverallStatus);
            Assert.Equal(7, dc.Datastore.Length);
            // GetView with a null property list fetches the whole object; IsType checks that the
            // wrapper chosen is Folder itself.
            Folder vmFolder = Assert.IsType<Folder>(client.GetView(dc.VmFolder, null));
            Assert.Equal(dc.MoRef.Value, vmFolder.Parent.Value);

            Assert.Equal(2, client.FindEntityViews(typeof(HostSystem), null, null, null).Count);
            HostSystem host = VimLab.Find<HostSystem>(client, "esx1.lab.local");
            Assert.Equal("esx1.lab.local", host.Summary.Config.Name);
            Assert.Equal(HostSystemConnectionState.connected, host.Runtime.ConnectionState);
            Assert.Equal(5, host.Datastore.Length);
            // The host's ConfigManager holds references to separate managed objects, and each is
            // fetched with its own GetView.
            HostStorageSystem storage = Assert.IsType<HostStorageSystem>(client.GetView(host.ConfigManager.StorageSystem, null));
            Assert.Equal(6, storage.StorageDeviceInfo.ScsiLun.Length);
            Assert.Equal(3, storage.StorageDeviceInfo.HostBusAdapter.Length);
            HostNetworkSystem network = (HostNetworkSystem)client.GetView(host.ConfigManager.NetworkSystem, null);
            Assert.Equal("esx1", network.DnsConfig.HostName);
            Assert.Equal("vSwitch0", network.NetworkInfo.Vswitch.Single().Name);

            Datastore store = VimLab.Find<Datastore>(client, "ds-alpha45");
            // Info is declared with a base type, so IsType proves that the VMFS wrapper was chosen
            // from the value's own type.
            VmfsDatastoreInfo info = Assert.IsType<VmfsDatastoreInfo>(store.Info);
            Assert.Equal(2, info.Vmfs.Extent.Length);
            // 40960L << 20 is 40960 MiB in bytes: 40960 × 1,048,576 = 42,949,672,960, which is 40
            // GiB.
            Assert.Equal(40960L << 20, store.Summary.Capacity);
            // Each entry in store.Host is a mount, whose Key is the mounting host's reference.
            Assert.Equal(host.MoRef.Value, store.Host.Single().Key.Value);
            Assert.Equal("files01", ((VirtualMachine)client.GetView(store.Vm.Single(), null)).Name);

            VirtualMachine vm = VimLab.Find<VirtualMachine>(client, "db01");
            Assert.Equal("db01", vm.Config.Name);
            Assert.Equal("Windows Server 2008 R2", vm.Summary.Guest.GuestFullName);
            Assert.Equal(VirtualMachinePowerState.poweredOn, vm.Summary.Runtime.PowerState);
            Assert.True(vm.Capability.MemorySnapshotsSupported);
            Assert.False(vm.Capability.QuiescedSnapshotsSupported);
            // A machine with no snapshot tree gives a null Snapshot, not an empty one.
            Assert.Null(vm.Snapshot);

            // The host's Parent is the compute resource holding esx2, and its ResourcePool is that
            // resource's root pool.
            ComputeResource cr = (ComputeResource)client.GetView(VimLab.Find<HostSystem>(client, "esx2.lab.local").Parent, null);
            ResourcePool pool = (ResourcePool)client.GetView(cr.ResourcePool, null);
            Assert.Equal("Resources", pool.Summary.Name);
            Assert.Equal(cr.MoRef.Value, pool.Owner.Value);
            Assert.Contains(vm.MoRef.Value, pool.Vm.Select(r => r.Value));
        }

        /// <summary>
        /// C3 changes mail01 (a snapshot, power, then a reconfiguration) and destroys tools01.
        /// These changes last in the shared Lab, so no other test may rely on either machine.
        /// </summary>
        [Fact]
        public void C3_MachineOperations()
        {
            VimClient client = m_lab.Login();
            VirtualMachine vm = VimLab.Find<VirtualMachine>(client, "mail01");
            // WaitForTask returns the task's result, which for CreateSnapshot_Task is the new
            // snapshot's reference.
            ManagedObjectReference snapshot = (ManagedObjectReference)vm.WaitForTask(vm.CreateSnapshot_Task("c3", "job C3", true, true));
            // The view is fetched again, because the vm object keeps the properties read before
            // the snapshot.
            Assert.Equal("c3", ((VirtualMachine)client.GetView(vm.MoRef, null)).Snapshot.RootSnapshotList.Single().Name);
            VirtualMachineSnapshot view = (VirtualMachineSnapshot)client.GetView(snapshot, null);
            // VimLab.Wait swallows the exception of a failing task and returns the final TaskInfo,
            // so the state can be asserted directly.
            Assert.Equal(TaskInfoState.success, VimLab.Wait(client, view.RemoveSnapshot_Task(false, false, false)).State);
            Assert.Null(((VirtualMachine)client.GetView(vm.MoRef, null)).Snapshot);

            // The machine is powered off first, because changing NumCPUs on a powered-on machine
            // ends in error, as ReconfigVM_ReportsAFailedTask shows.
            Assert.Equal(TaskInfoState.success, VimLab.Wait(client, vm.PowerOffVM_Task()).State);
            // The spec renames the machine, sets 4 CPUs and 8192 MB, and adds one disk on
            // controller 1000, unit 1. Its capacity is 1 << 20 KB = 1,048,576 KB, which is 1 GiB.
            VirtualMachineConfigSpec change = new VirtualMachineConfigSpec { Name = "mail01-c3", NumCPUs = 4, MemoryMB = 8192, DeviceChange = new[] { new VirtualDeviceConfigSpec {
                Operation = VirtualDeviceConfigSpecOperation.add, FileOperation = VirtualDeviceConfigSpecFileOperation.create, Device = new VirtualDisk {
                    Key = -1, ControllerKey = 1000, UnitNumber = 1, CapacityInKB = 1 << 20, Backing = new VirtualDiskFlatVer2BackingInfo { FileName = "", DiskMode = "persistent" } } } } };
            Assert.Equal(VirtualDeviceConfigSpecFileOperation.create, change.DeviceChange.Single().FileOperation);
            // ReconfigVM waits for its task and returns true on success; on an errored task it
            // returns false.
            Assert.True(vm.ReconfigVM(change));
            vm = (VirtualMachine)client.GetView(vm.MoRef, null);
            Assert.Equal("mail01-c3", vm.Name);
            // The count is the inventory's one disk plus the disk just added.
            Assert.Equal(2, vm.Config.Hardware.Device.OfType<VirtualDisk>().Count());
            Assert.Equal(TaskInfoState.success, VimLab.Wait(client, vm.PowerOnVM_Task(null)).State);
            Assert.Equal(VirtualMachinePowerState.poweredOn, ((VirtualMachine)client.GetView(vm.MoRef, null)).Summary.Runtime.PowerState);

            VirtualMachine doomed = VimLab.Find<VirtualMachine>(client, "tools01");
            // tools01 is still powered on, so Destroy_Task ends in error. Wait shows that message
            // in TaskInfo.Error, and WaitForTask throws it as a VimException.
            Assert.Equal("The attempted operation cannot be performed in the current state (Powered on).", VimLab.Wait(client, doomed.Destroy_Task()).Error.LocalizedMessage);
            Assert.Equal("The attempted operation cannot be performed in the current state (Powered on).", Assert.Throws<VimException>(() => doomed.WaitForTask(doomed.Destroy_Task())).Message);
            VimLab.Wait(client, doomed.PowerOffVM_Task());
            // Once the machine is powered off, the same destroy succeeds and the machine leaves
            // the inventory.
            Assert.Equal(TaskInfoState.success, VimLab.Wait(client, doomed.Destroy_Task()).State);
            Assert.DoesNotContain("tools01", client.FindEntityViews(typeof(VirtualMachine), null, null, null).Select(v => ((VirtualMachine)v).Name));
        }

        /// <summary>
        /// C4 works only under c4 on ds-beta1 and deletes that folder at the end. Paths use the
        /// "[datastore] path" form.
        /// </summary>
        [Fact]
        public void C4_DatastoreFiles()
        {
            VimClient client = m_lab.Login();
            FileManager files = new FileManager(client, client.ServiceContent.FileManager);
            // The third argument is true, so the missing parent c4 is created along with sub.
            // Repeating the call on an existing folder fails as a raw SoapException.
            files.MakeDirectory("[ds-beta1] c4/sub", null, true);
            Assert.Throws<SoapException>(() => files.MakeDirectory("[ds-beta1] c4/sub", null, null));
            Assert.Equal(TaskInfoState.success, VimLab.Wait(client, files.CopyDatastoreFile_Task("[ds-beta1] app01/app01.vmx", null, "[ds-beta1] c4/a.vmx", null, false, false)).State);
            // The same copy fails the second time because c4/a.vmx now exists.
            Assert.Equal(TaskInfoState.error, VimLab.Wait(client, files.CopyDatastoreFile_Task("[ds-beta1] app01/app01.vmx", null, "[ds-beta1] c4/a.vmx", null, false, false)).State);
            Assert.Equal(TaskInfoState.success, VimLab.Wait(client, files.MoveDatastoreFile_Task(null, "[ds-beta1] c4/a.vmx", null, "[ds-beta1] c4/b.vmx", null, false, false)).State);

            HostDatastoreBrowser browser = (HostDatastoreBrowser)client.GetView(VimLab.Find<Datastore>(client, "ds-beta1").Browser, null);
            HostDatastoreBrowserSearchResults found = browser.SearchDatastore("[ds-beta1] c4", new HostDatastoreBrowserSearchSpec());
            // The assertion depends on the order the Lab lists entries in: b.vmx left by the move,
            // then the folder sub.
            Assert.Equal(new[] { "b.vmx", "sub" }, found.File.Select(f => f.Path));
            files.DeleteDatastoreFile("[ds-beta1] c4", null);
            // Once the folder is gone, SearchDatastore returns null rather than an empty result.
            Assert.Null(browser.SearchDatastore("[ds-beta1] c4", new HostDatastoreBrowserSearchSpec()));
            // A second delete fails as a VimException, unlike MakeDirectory's raw SoapException
            // above.
            Assert.Throws<VimException>(() => files.DeleteDatastoreFile("[ds-beta1] c4", null));
        }

        /// <summary>
        /// The descriptor has one disk file of 4096 bytes whose capacity is 2 × 2^30 bytes. In its
        /// hardware items, CIM resource type 3 is 2 processors, type 4 is 512 × 2^20 bytes of
        /// memory, and type 10 is a network adapter on VM Network.
        /// </summary>
        const string Ovf = @"<Envelope xmlns='http://schemas.dmtf.org/ovf/envelope/1' xmlns:ovf='http://schemas.dmtf.org/ovf/envelope/1' xmlns:rasd='http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData'>
  <References><File ovf:id='f1' ovf:href='c5-disk1.vmdk' ovf:size='4096'/></References>
  <DiskSection><Disk ovf:diskId='d1' ovf:fileRef='f1' ovf:capacity='2' ovf:capacityAllocationUnits='byte * 2^30'/></DiskSection>
  <NetworkSection><Network ovf:name='VM Network'><Description>The machines' network</Description></Network></NetworkSection>
  <VirtualSystem ovf:id='c5'><Name>c5</Name><VirtualHardwareSection>
    <Item><rasd:ResourceType>3</rasd:ResourceType><rasd:VirtualQuantity>2</rasd:VirtualQuantity></Item>
    <Item><rasd:AllocationUnits>byte * 2^20</rasd:AllocationUnits><rasd:ResourceType>4</rasd:ResourceType><rasd:VirtualQuantity>512</rasd:VirtualQuantity></Item>
    <Item><rasd:Connection>VM Network</rasd:Connection><rasd:ResourceType>10</rasd:ResourceType></Item>
  </VirtualHardwareSection></VirtualSystem></Envelope>";

        /// <summary>
        /// C5 runs a whole import: parse the descriptor, validate it for esx2, build a thin import
        /// spec on ds-beta1, then open a lease, upload the disk and complete.
        /// </summary>
        [Fact]
        public void C5_OvfImport()
        {
            VimClient client = m_lab.Login();
            OvfManager ovf = new OvfManager(client, client.ServiceContent.OvfManager);
            OvfParseDescriptorResult parsed = ovf.ParseDescriptor(Ovf, new OvfParseDescriptorParams());
            Assert.Equal("c5", parsed.DefaultEntityName);
            Assert.Equal("VM Network", parsed.Network.Single().Name);
            // 2L << 30 = 2,147,483,648 bytes, the disk's full capacity, not its 4096-byte file.
            Assert.Equal(2L << 30, parsed.ApproximateFlatDeploymentSize);
            // A truncated descriptor does not throw; the failure comes back in the result's Error.
            Assert.NotNull(ovf.ParseDescriptor("<Envelope", new OvfParseDescriptorParams()).Error);

            HostSystem host = VimLab.Find<HostSystem>(client, "esx2.lab.local");
            OvfValidateHostResult valid = ovf.ValidateHost(Ovf, host.MoRef, new OvfValidateHostParams());
            Assert.Null(valid.Error);
            // DownloadSize is the ovf:size of the file in References.
            Assert.Equal(4096L, valid.DownloadSize);
            ComputeResource cr = (ComputeResource)client.GetView(host.Parent, null);
            OvfCreateImportSpecResult spec = ovf.CreateImportSpec(Ovf, cr.ResourcePool, VimLab.Find<Datastore>(client, "ds-beta1").MoRef,
                new OvfCreateImportSpecParams { EntityName = "c5-imported", DiskProvisioning = "thin" });
            Assert.Null(spec.Error);
            VirtualDisk disk = ((VirtualMachineImportSpec)spec.ImportSpec).ConfigSpec.DeviceChange.Select(d => d.Device).OfType<VirtualDisk>().Single();
            Assert.True(((VirtualDiskFlatVer2BackingInfo)disk.Backing).ThinProvisioned);
            // The file item's Path is the href from References.
            Assert.Equal("c5-disk1.vmdk", spec.FileItem.Single().Path);

            Datacenter dc = (Datacenter)client.FindEntityViews(typeof(Datacenter), null, null, null).Single();
            // ImportVApp returns the lease's reference, which is then fetched as a view.
            HttpNfcLease lease = (HttpNfcLease)client.GetView(((ResourcePool)client.GetView(cr.ResourcePool, null)).ImportVApp(spec.ImportSpec, dc.VmFolder, host.MoRef), null);
            Assert.Equal(HttpNfcLeaseState.ready, lease.State);
            Assert.Equal(100, lease.InitializeProgress);
            HttpNfcLeaseDeviceUrl url = lease.Info.DeviceUrl.Single();
            // ImportKey matches the file item's DeviceId, and that match tells which URL receives
            // which file.
            Assert.Equal(spec.FileItem[0].DeviceId, url.ImportKey);
            // The upload sends 4096 zero bytes, the size the descriptor declares.
            using (WebClient upload = new WebClient()) upload.UploadData(url.Url, "PUT", new byte[4096]);
            lease.HttpNfcLeaseProgress(100);
            // Complete follows the upload. After it the lease reports done, and Info.Entity refers
            // to the new machine.
            lease.HttpNfcLeaseComplete();
            Assert.Equal(HttpNfcLeaseState.done, lease.State);
            VirtualMachine vm = (VirtualMachine)client.GetView(lease.Info.Entity, null);
            Assert.Equal("c5-imported", vm.Name);
            Assert.Equal(VirtualMachinePowerState.poweredOff, vm.Summary.Runtime.PowerState);
        }

        /// <summary>
        /// C6 covers the environment browser and raw PropertyCollector queries.
        /// </summary>
        [Fact]
        public void C6_OtherQueries()
        {
            VimClient client = m_lab.Login();
            HostSystem host = VimLab.Find<HostSystem>(client, "esx1.lab.local");
            EnvironmentBrowser env = (EnvironmentBrowser)client.GetView(((ComputeResource)client.GetView(host.Parent, null)).EnvironmentBrowser, null);
            ConfigTarget target = env.QueryConfigTarget(host.MoRef);
            // The assertion checks the six disks esx1 can use, in the order the Lab returns them.
            Assert.Equal(new[] { "lun-local-esx1", "lun-a1", "lun-a2", "lun-a4", "lun-a5", "lun-b2" }, target.ScsiDisk.Select(d => d.Disk.Key));

            // All properties of one object; then some of two objects of two types.
            PropertyCollector collector = new PropertyCollector(client, client.ServiceContent.PropertyCollector);
            // GetPropertyFilterSpec for one reference asks for all of that object's properties, so
            // exactly one ObjectContent comes back.
            ObjectContent all = collector.RetrieveProperties(new[] { ViewBase.GetPropertyFilterSpec(host.MoRef) }).Single();
            Assert.Contains("configManager", all.PropSet.Select(p => p.Name));
            VirtualMachine vm = VimLab.Find<VirtualMachine>(client, "files01");
            // Each PropertySpec applies by type, so the host gets only name and the machine gets
            // name and runtime. Results come in ObjectSet order: the host first, then the machine.
            ObjectContent[] some = collector.RetrieveProperties(new[] { new PropertyFilterSpec {
                PropSet = new[] { new PropertySpec { Type = "HostSystem", PathSet = new[] { "name" } }, new PropertySpec { Type = "VirtualMachine", PathSet = new[] { "name", "runtime" } } },
                ObjectSet = new[] { new ObjectSpec { Obj = host.MoRef, Skip = null }, new ObjectSpec { Obj = vm.MoRef } } } });
            Assert.Equal(new object[] { "esx1.lab.local" }, some[0].PropSet.Select(p => p.Val));
            Assert.Equal("files01", some[1].PropSet[0].Val);
            // runtime arrives wrapped as the typed VirtualMachineRuntimeInfo, not as raw data.
            Assert.Equal(VirtualMachinePowerState.poweredOn, Assert.IsType<VirtualMachineRuntimeInfo>(some[1].PropSet[1].Val).PowerState);

            // A walk with the library's own TraversalSpec in a SelectSet: the host's datastores.
            PropertyFilterSpec walk = new PropertyFilterSpec { PropSet = new[] { new PropertySpec { Type = "Datastore", PathSet = new[] { "name" } } },
                ObjectSet = new[] { new ObjectSpec { Obj = host.MoRef, Skip = true, SelectSet = new SelectionSpec[] { new TraversalSpec { Type = "HostSystem", Path = "datastore" } } } } };
            // The SelectSet is declared as SelectionSpec, and this checks that it still holds the
            // TraversalSpec subtype.
            Assert.Equal("datastore", Assert.IsType<TraversalSpec>(walk.ObjectSet.Single().SelectSet.Single()).Path);
            // Skip = true leaves the host out of the results, and the traversal along
            // HostSystem.datastore yields one ObjectContent per datastore, 5 for esx1 per C2.
            Assert.Equal(host.Datastore.Length, collector.RetrieveProperties(new[] { walk }).Length);
        }

        /// <summary>
        /// C7 runs the SSPI login exchange. The first token draws an SSPIChallenge fault carrying a
        /// nonce. Answering with a wrong value fails with InvalidLogin, and answering with the
        /// nonce logs in.
        /// </summary>
        [Fact]
        public void C7_Faults()
        {
            VimClient client = new VimClient();
            // The client connects as in VimLab.Login but does not log in; the session comes only
            // from LoginBySSPI.
            client.Connect("127.0.0.1", CommunicationProtocol.Https, m_lab.Port);
            SessionManager sessions = new SessionManager(client, client.ServiceContent.SessionManager);
            Func<string, string> token = text => Convert.ToBase64String(Encoding.ASCII.GetBytes(text));
            VimException challenge = Assert.Throws<VimException>(() => sessions.LoginBySSPI(token("STANDIN-NEGOTIATE tester"), "en"));
            // The challenge token is Base64 of ASCII text, and its second space-separated word is
            // the nonce.
            string nonce = Encoding.ASCII.GetString(Convert.FromBase64String(Assert.IsType<SSPIChallenge>(challenge.MethodFault).Base64Token)).Split(' ')[1];
            VimException refused = Assert.Throws<VimException>(() => sessions.LoginBySSPI(token("STANDIN-AUTHENTICATE tester 0"), "en"));
            Assert.IsType<InvalidLogin>(refused.MethodFault);
            sessions.LoginBySSPI(token("STANDIN-AUTHENTICATE tester " + nonce), "en");
            Assert.Single(client.FindEntityViews(typeof(Datacenter), null, null, null));
            // A nonce is accepted once: replaying it after the successful login fails with
            // InvalidLogin.
            Assert.IsType<InvalidLogin>(Assert.Throws<VimException>(() => sessions.LoginBySSPI(token("STANDIN-AUTHENTICATE tester " + nonce), "en")).MethodFault);
            client.Disconnect();
        }
    }
}
