/*
 * The rules the snapshot pass rests on, against the Lab: refused logins and their codes, Fibre
 * Channel targets, refused selections, failing machines, a refused volume snapshot, a refused
 * managed flag (an event-log warning), the registry test switch and the machine snapshot name's
 * length.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using EVLATROTools;
using MelroRio;
using Xunit;

namespace Tests.Snapshot
{
    /// <summary>
    /// Same "Snapshot" collection as SnapshotJobTests, so these tests never overlap with those jobs
    /// on the Lab.
    /// </summary>
    [Collection("Snapshot")]
    public class SnapshotRuleTests
    {
        [Fact]
        public void RefusedLogins_GiveTheirCodes()
        {
            using (LabPass t = new LabPass())
            {
                // A wrong vCenter password in the registry makes the connect fail with
                // GenericInternalError.
                EVLATRORegistry.AASM_SetVMwareCredentials("administrator", "wrong");
                Assert.Equal((uint)MelroRioErrorCode.GenericInternalError, t.Pass.VcsConnect());
                // Binding port 0 gets a free port from the system. Stopping the listener leaves
                // that port with nothing behind it.
                TcpListener closed = new TcpListener(IPAddress.Loopback, 0);     // a port nothing listens on
                closed.Start();
                closed.Stop();
                EVLATRORegistry.AASM_SetVCenterPort(((IPEndPoint)closed.LocalEndpoint).Port);
                // A new ViSnapshot connects with the port just stored, where nothing listens, and
                // gets the same code.
                Assert.Equal((uint)MelroRioErrorCode.GenericInternalError, new ViSnapshot().VcsConnect());
            }
        }

        [Fact]
        public void FibreChannelTargets_TakeTheLoginFromSetMgCredentials()
        {
            using (LabPass t = new LabPass())
            {
                Assert.Equal(5, t.Inspect("admin", "Beta-adm1n", "127.0.0.21", 1));
                Assert.All(t.VolumeInfo(), s => Assert.Empty(s.vms));
                Assert.Equal("lun-b2", t.VolumeInfo().Single(s => s.datastore == "ds-beta2").lunKey);
                Assert.Equal(1u, t.Select("vol-b2"));
                // The iSCSI LUNs on the same host keep their own targets: vol-a1 is reached at an Alpha node.
                t.Pass.SetMgCredentials("127.0.0.21", "admin", "Alpha-adm1n");
                Assert.Equal(1u, t.Select("vol-a1"));
            }
        }

        [Fact]
        public void DatastoreOfTwoExtents_AndVolumeOnNoDatastore_AreRefused()
        {
            using (LabPass t = new LabPass())
            {
                t.Inspect();
                // Assert.Throws returns the exception, so each refusal is checked by its code: the
                // two-extent datastore behind vol-a4, and vol-a3, which has no datastore.
                Assert.Equal((uint)MelroRioErrorCode.VolumeBackingTooManyPartitions, Assert.Throws<MelroRioError>(() => t.Select("vol-a4")).code);
                Assert.Equal((uint)MelroRioErrorCode.DataStoreMissingFromManagementGroup, Assert.Throws<MelroRioError>(() => t.Select("vol-a3")).code);
            }
        }

        [Fact]
        public void FailingMachine_IsCountedAndItsTextAccumulated()
        {
            using (LabPass t = new LabPass())
            {
                t.Inspect();
                t.Select("vol-a1", "vol-a2");
                // Errors is seeded so the test shows that the failure text is appended after a
                // space rather than replacing what was there.
                t.Errors = "Before.";
                Assert.False(t.SnapshotVms());
                Assert.Equal("Before. Snapshot of virtual machine legacy01 failed: An error occurred while saving the snapshot of legacy01: the disks could not be locked.", t.Errors);
                // web01 still gets its snapshot: one failing machine does not stop the others.
                Assert.Single(t.VmSnapshots("web01"));
            }
        }

        [Fact]
        public void RefusedCreateSnapshot_ThrowsWithTheClustersText()
        {
            using (LabPass t = new LabPass())
            {
                t.Inspect("viewer", "Alpha-v1ew");
                t.Select("vol-a1");
                // The viewer login may not change snapshots, so the call throws SaniqCommandFailed
                // with the cluster's refusal as its Message.
                MelroRioError e = Assert.Throws<MelroRioError>(() => t.Pass.SnapshotSaniq('0', null, true));
                Assert.Equal((uint)MelroRioErrorCode.SaniqCommandFailed, e.code);
                Assert.Equal("User viewer may not change snapshots in Alpha", e.Message);
            }
        }

        [Fact]
        public void ManagedFlagFailure_BecomesAnEventLogWarning()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            try
            {
                using (LabPass t = new LabPass())
                {
                    t.Inspect();
                    t.Select("vol-a1");
                    t.Pass.SetSnapshotManagedFlag();    // no snapshot made yet: the cluster refuses
                    EventLogEntry entry = new EventLog("Application").Entries.Cast<EventLogEntry>().Single();
                    Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
                    Assert.EndsWith("created snap-vol-a1 snapshot for volume vol-a1, but failed to set managed attribute: No snapshot 'snap-vol-a1' in Alpha", entry.Message);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later tests write to the normal event log
                // again and the folder is removed.
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RegistryTestSwitch_FailsEveryMachineSnapshot()
        {
            using (LabPass t = new LabPass())
            {
                // With this registry flag set to 1, every machine snapshot fails.
                LabPass.SetFlag("VMBlowCommitTestFlag", 1);
                t.Inspect();
                t.Select("vol-a1");
                Assert.False(t.SnapshotVms());
                // There is one failure per machine on vol-a1 (web01 and db01), each appended after
                // a space.
                Assert.Equal(" VmSnapCommandFailed VmSnapCommandFailed", t.Errors);
                // Neither machine keeps a snapshot after its failure.
                Assert.Empty(t.VmSnapshots("web01").Concat(t.VmSnapshots("db01")));
            }
        }

        [Fact]
        public void MachineSnapshotName_IsCutAt80Characters()
        {
            // Forty characters push the name past the limit: 16 for "SANiQ_AASM Snap ", 40 for the
            // name, 14 for " on ESX Host: " and 14 for the host make 84, and the cut to 80 drops
            // "ocal".
            string longName = new string('m', 40);
            // The second argument edits the Lab's inventory XML before the pass, renaming web01 to
            // the long name.
            using (LabPass t = new LabPass(false, doc => ((XmlElement)doc.SelectSingleNode("//vm[@name='web01']")).SetAttribute("name", longName)))
            {
                t.Inspect();
                t.Select("vol-a1");
                Assert.True(t.SnapshotVms());
                Assert.Equal(("SANiQ_AASM Snap " + longName + " on ESX Host: esx1.lab.local").Substring(0, 80), t.VmSnapshots(longName).Single().Name);
                // The shorter db01 name keeps a suffix of an underscore, ten digits or dashes, an
                // underscore and eight more. The long name, equal to the bare 80-character cut,
                // carries no suffix.
                Assert.Matches("^SANiQ_AASM Snap db01 on ESX Host: esx1.lab.local_[0-9-]{10}_[0-9-]{8}$", t.VmSnapshots("db01").Single().Name);
            }
        }
    }
}
