/*
 * Jobs B1-B6: one snapshot pass through ViSnapshot against the Lab, one test per step, each
 * checking the step's result in the Lab.
 */
using System.Collections.Generic;
using System.Linq;
using Lab;
using MelroRio;
using Xunit;

namespace Tests.Snapshot
{
    /// <summary>
    /// Shares the "Snapshot" collection with SnapshotRuleTests, so these tests run in sequence
    /// against the same Lab.
    /// </summary>
    [Collection("Snapshot")]
    public class SnapshotJobTests
    {
        [Fact]
        public void B1_ConnectsWithCachedCredentialsOrSspi_AndDisconnects()
        {
            // Each login mode gets its own LabPass, which is disposed before the next one is
            // created.
            foreach (bool sspi in new[] { false, true })
                using (LabPass t = new LabPass(sspi))
                {
                    Assert.Equal((uint)MelroRioErrorCode.Success, t.Pass.VcsConnect());
                    t.Pass.VcsDisconnect();
                    // A second disconnect right after the first must not throw, since any
                    // exception fails the test.
                    t.Pass.VcsDisconnect();
                }
        }

        [Fact]
        public void B2_InspectPairsClusterLunsWithDatastoresAndMachines()
        {
            using (LabPass t = new LabPass())
            {
                // Inspect's count, 4, matches the four datastores listed on the next lines.
                Assert.Equal(4, t.Inspect());
                List<VolumeSpec> specs = t.VolumeInfo();
                Assert.Equal(new[] { "ds-alpha1", "ds-alpha2", "ds-alpha45", "ds-beta1" }, specs.Select(s => s.datastore));
                VolumeSpec a1 = specs[0];
                Assert.Equal(new[] { "0EB3A1000000000000000001", "lun-a1" }, new[] { a1.serialNumber, a1.lunKey });
                // The machines on ds-alpha1 are listed in this order: web01, then db01.
                Assert.Equal(new[] { "web01", "db01" }, a1.vms);
            }
        }

        [Fact]
        public void B3_SelectsNamedVolumes()
        {
            using (LabPass t = new LabPass())
            {
                t.Inspect();
                // Select returns how many of the named volumes it took: here both of them.
                Assert.Equal(2u, t.Select("vol-a1", "vol-a2"));
            }
        }

        [Fact]
        public void B4_SnapshotsTheMachinesOfSelectedStores()
        {
            using (LabPass t = new LabPass())
            {
                // The flags are set before Inspect, so the pass sees them when it snapshots the
                // machines.
                LabPass.SetFlag("QuiesceGuestOSEnabled", 1);
                LabPass.SetFlag("MemorySnapshotsEnabled", 1);
                t.Inspect();
                t.Select("vol-a1");
                // db01 cannot quiesce: the Lab refuses a quiesced snapshot of it, so it is asked without.
                Assert.True(t.SnapshotVms(), t.Errors);
                // After a successful pass the progress reaches 100.
                Assert.Equal(100u, t.Percent);
                Assert.Equal("test of vol-a1. ESX Host: esx1.lab.local Datastore: vol-a1", t.VmSnapshots("db01").Single().Description);
                Assert.Single(t.VmSnapshots("web01"));
                // With only vol-a1 selected, legacy01 gets no snapshot.
                Assert.Empty(t.VmSnapshots("legacy01"));
            }
        }

        [Fact]
        public void B5_SnapshotsTheVolumesAndMarksThemManaged()
        {
            using (LabPass t = new LabPass())
            {
                t.Inspect();
                t.Select("vol-a1");
                // The third argument is the result of the machine pass. The schedule checked below
                // ends with the "-nightly" suffix passed here.
                t.Pass.SnapshotSaniq('1', "-nightly", t.SnapshotVms());
                // Single also checks that the pass made exactly one snapshot of vol-a1.
                SanSnapshot snap = t.Lab.Inventory.FindVolume("vol-a1").Snapshots.Single();
                Assert.Equal(new[] { "snap-vol-a1", "test of vol-a1", "2", "1", "EVLATRO_VM_F4185396-3486-476a-A20E-ACA665AE9CE1-nightly" },
                    new[] { snap.Name, snap.Description, snap.Managed, snap.InheritAccess, snap.Schedule });
            }
        }

        [Fact]
        public void B6_RemovesTheMachineSnapshots()
        {
            using (LabPass t = new LabPass())
            {
                t.Inspect();
                t.Select("vol-a1");
                Assert.True(t.SnapshotVms());
                t.Pass.DeleteVMSnapshots();
                // DeleteVMSnapshots removes the snapshots of both machines on vol-a1.
                Assert.Empty(t.VmSnapshots("web01").Concat(t.VmSnapshots("db01")));
            }
        }
    }
}
