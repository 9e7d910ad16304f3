/*
 * Shared steps of the snapshot tests (jobs B1-B6 and the rules they rest on): each test starts its
 * own Lab in-process on free ports (the shipped inventory, or a changed copy), clears the product's
 * registry keys and points the vCenter port setting at the Lab and libGauche at its SAN side, then
 * drives one ViSnapshot. The tests share the registry and the process environment, so their
 * collection runs alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using EVLATROTools;
using Lab;
using MelroRio;
using Microsoft.Win32;
using Xunit;

namespace Tests.Snapshot
{
    [CollectionDefinition("Snapshot", DisableParallelization = true)]
    public class SnapshotCollection { }

    sealed class LabPass : IDisposable
    {
        public readonly LabHost Lab;
        public readonly ViSnapshot Pass = new ViSnapshot();
        public uint Percent;
        public string Errors = "";

        /// <summary>Caches the vCenter credentials unless sspi; change edits the inventory first.</summary>
        public LabPass(bool sspi = false, Action<XmlDocument> change = null)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inventory.xml");
            if (change != null)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                change(doc);
                doc.Save(path = Path.GetTempFileName());
            }
            Lab = LabHost.Start(path, 0, 0);
            if (change != null)
                File.Delete(path);
            // The Lab's servers and the pass's machine work items block pool threads in one process.
            ThreadPool.SetMinThreads(32, 32);
            lock (EVLATRORegistry.RegistryLock)
                Registry.LocalMachine.DeleteSubKeyTree(EVLATRORegistry.PRODUCT_KEY, false);
            EVLATRORegistry.AASM_SetVCenterPort(Lab.VimPort);
            if (!sspi)
                EVLATRORegistry.AASM_SetVMwareCredentials("administrator", "Vc-adm1n");
            Environment.SetEnvironmentVariable("LAB_SAN_PORT", Lab.SanPort.ToString());
        }

        public static void SetFlag(string strName, int value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EVLATRORegistry.PRODUCT_KEY))
                key.SetValue(strName, value);
        }

        /// <summary>Connects, sets the cluster credentials and inspects; returns the store count.</summary>
        public int Inspect(string user = "admin", string password = "Alpha-adm1n", string login = null, uint depth = 2)
        {
            Assert.Equal(0u, Pass.VcsConnect());
            Pass.SetMgCredentials(login, user, password);
            return Pass.InspectDatastores(true, depth);
        }

        public List<VolumeSpec> VolumeInfo()
        {
            List<VolumeSpec> specs = new List<VolumeSpec>();
            Pass.GetVolumeInfoXml(specs);
            return specs;
        }

        /// <summary>Selects the volumes with snapshot "snap-VOLUME" described "test of VOLUME".</summary>
        public uint Select(params string[] volumes)
        {
            return Pass.GetSnapshotVolumeInfo(volumes.Select(v => new snapshotSpec(v, "snap-" + v, "test of " + v)).ToList());
        }

        public bool SnapshotVms()
        {
            return Pass.SnapshotVms(ref Percent, 100, ref Errors);
        }

        public List<VimSnapshot> VmSnapshots(string vm)
        {
            return Lab.Vim.Vms.Single(v => v.Name == vm).Snapshots.Select(s => (VimSnapshot)s.Of).ToList();
        }

        public void Dispose()
        {
            Pass.VcsDisconnect();
            Lab.Dispose();
        }
    }
}
