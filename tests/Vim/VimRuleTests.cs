/*
 * Rules the server client's jobs rest on, against the Lab's vCenter: the name filter of
 * FindEntityViews, ReconfigVM reporting a failed task, GetView's message for a null reference, and
 * the wrapper chosen for a value by its own derived type.
 */
using System.Collections.Specialized;
using System.Linq;
using EVLATRO.Vim;
using Xunit;

namespace Tests.Vim
{
    /// <summary>
    /// This class shares the Lab fixture and run order with VimJobTests. Its only change is
    /// renaming app01 to its own name, which leaves the machine as it was.
    /// </summary>
    [Collection("Lab vCenter")]
    public class VimRuleTests
    {
        readonly VimLab m_lab;

        public VimRuleTests(VimLab lab) { m_lab = lab; }

        [Fact]
        public void FindEntityViews_KeepsWhatTheFilterNames()
        {
            VimClient client = m_lab.Login();
            NameValueCollection web = new NameValueCollection { { "name", "web01" } };
            Assert.Equal("web01", ((VirtualMachine)client.FindEntityViews(typeof(VirtualMachine), null, web, new[] { "name" }).Single()).Name);
            // With all properties fetched the filter still finds its key among them.
            Assert.Single(client.FindEntityViews(typeof(VirtualMachine), null, web, null));
            // Several filter keys still give each object once.
            Assert.Single(client.FindEntityViews(typeof(VirtualMachine), null, new NameValueCollection { { "name", "web01" }, { "guest", "none" } }, new[] { "name" }));
            // A name that matches nothing gives an empty list, not an exception.
            Assert.Empty(client.FindEntityViews(typeof(VirtualMachine), null, new NameValueCollection { { "name", "nothere" } }, new[] { "name" }));
            Assert.Single(client.FindEntityViews(typeof(Datastore), null, new NameValueCollection { { "name", "ds-beta2" } }, new[] { "name" }));
            // Filtering ComputeResource by a host's name finds the resource that shares that name,
            // wrapped as ComputeResource itself.
            Assert.IsType<ComputeResource>(client.FindEntityViews(typeof(ComputeResource), null, new NameValueCollection { { "name", "esx2.lab.local" } }, new[] { "name" }).Single());
        }

        [Fact]
        public void ReconfigVM_ReportsAFailedTask()
        {
            VimClient client = m_lab.Login();
            VirtualMachine vm = VimLab.Find<VirtualMachine>(client, "app01");
            // A powered-on machine keeps its processors: the task ends in error.
            Assert.False(vm.ReconfigVM(new VirtualMachineConfigSpec { NumCPUs = 8 }));
            // ReconfigVM_Task returns the task without waiting, and Wait shows that it ends in
            // error.
            Assert.Equal(TaskInfoState.error, VimLab.Wait(client, vm.ReconfigVM_Task(new VirtualMachineConfigSpec { NumCPUs = 8 })).State);
            // A rename to the current name succeeds, which shows the true result and leaves app01
            // unchanged for the tests after it.
            Assert.True(vm.ReconfigVM(new VirtualMachineConfigSpec { Name = "app01" }));
        }

        [Fact]
        public void Values_ComeInTheWrapperOfTheirOwnType()
        {
            VimClient client = m_lab.Login();
            // Assert.Throws needs the exact type, so GetView must throw plain System.Exception
            // with this message for a null reference.
            Assert.Equal("The managed object reference is null.", Assert.Throws<System.Exception>(() => client.GetView(null, null)).Message);
            HostSystem host = VimLab.Find<HostSystem>(client, "esx1.lab.local");
            HostStorageDeviceInfo devices = ((HostStorageSystem)client.GetView(host.ConfigManager.StorageSystem, null)).StorageDeviceInfo;
            HostScsiDisk disk = Assert.IsType<HostScsiDisk>(devices.ScsiLun.Single(l => l.Key == "lun-a1"));
            // Each sbyte of namespace 4's data is cast to a char, so that data must be ASCII equal
            // to this string.
            Assert.Equal("0EB3A1000000000000000001", new string(disk.AlternateName.Single(n => n.NamespaceId == 4).Data.Select(b => (char)b).ToArray()));
            // 0xB3 is 179, which does not fit an sbyte; unchecked turns it into −77, the value the
            // data holds.
            Assert.Equal(new sbyte[] { 0, 0x0E, unchecked((sbyte)0xB3) }, disk.AlternateName.Single(n => n.NamespaceId == 5).Data.Skip(12).Take(3));
            Assert.IsType<HostInternetScsiHba>(devices.HostBusAdapter.Single(a => a.Key.EndsWith("vmhba32")));
            Assert.IsType<HostFibreChannelHba>(devices.HostBusAdapter.Single(a => a.Key.EndsWith("vmhba1")));
            HostScsiTopologyTarget target = devices.ScsiTopology.Adapter.SelectMany(a => a.Target).Single(t => t.Lun.Single().ScsiLun == "lun-a2");
            // lun-a2 is reached over iSCSI, whose transport gives the target's address on port
            // 3260.
            Assert.Equal("127.0.0.12:3260", Assert.IsType<HostInternetScsiTargetTransport>(target.Transport).Address.Single());
            target = devices.ScsiTopology.Adapter.SelectMany(a => a.Target).Single(t => t.Lun.Single().ScsiLun == "lun-b2");
            Assert.IsType<HostFibreChannelTargetTransport>(target.Transport);
            // ds-alpha1 has one extent, on the disk found above as lun-a1.
            Assert.Equal(disk.CanonicalName, ((VmfsDatastoreInfo)VimLab.Find<Datastore>(client, "ds-alpha1").Info).Vmfs.Extent.Single().DiskName);
        }
    }
}
