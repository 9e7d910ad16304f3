/*
 * Example: one whole snapshot pass through MelroRio.ViSnapshot, the caller's part and no more.
 * SnapshotPass.exe LOGIN USER PASSWORD VOLUME...: the cluster credentials (LOGIN is the storage
 * node address that Fibre Channel LUNs are reached by), then connect to the vCenter at 127.0.0.1 on
 * the port set in the registry (cached vCenter credentials, or the SSPI exchange when none are
 * cached), inspect the datastores, list the volume info, select the named cluster volumes, snapshot
 * their machines, snapshot the volumes, remove the machine snapshots and disconnect.
 */
using System;
using System.Collections.Generic;
using EVLATROTools;
using MelroRio;

class SnapshotPass
{
    static int Main(string[] args)
    {
        if (args.Length < 4)
        {
            Console.Error.WriteLine("usage: SnapshotPass.exe LOGIN USER PASSWORD VOLUME...");
            return 2;
        }
        using (ViSnapshot pass = new ViSnapshot())
        {
            pass.SetMgCredentials(args[0], args[1], args[2]);
            uint err = pass.VcsConnect();
            Console.WriteLine("connect: " + (MelroRioErrorCode)err);
            if (err != (uint)MelroRioErrorCode.Success)
                return 1;
            try
            {
                Console.WriteLine("datastores on cluster volumes: " + pass.InspectDatastores(true, 2));
                List<VolumeSpec> found = new List<VolumeSpec>();
                pass.GetVolumeInfoXml(found);
                foreach (VolumeSpec v in found)
                    Console.WriteLine("  " + v.datastore + ": serial " + v.serialNumber + ", LUN " + v.lunKey + ", machines: " + string.Join(", ", v.vms));

                string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss");
                List<snapshotSpec> specs = new List<snapshotSpec>();
                for (int i = 3; i < args.Length; i++)
                    specs.Add(new snapshotSpec(args[i], args[i] + "-" + stamp, "SnapshotPass example"));
                Console.WriteLine("volumes selected: " + pass.GetSnapshotVolumeInfo(specs));

                uint percent = 0;
                string errors = "";
                bool vmsOk = pass.SnapshotVms(ref percent, 100, ref errors);
                Console.WriteLine("machine snapshots: " + (vmsOk ? "made" : "failed:" + errors) + " (" + percent + "%)");

                char inherit = EVLATRORegistry.AASM_GetVSSDefaultServerAssignmentInheritance() ? '1' : '0';
                pass.SnapshotSaniq(inherit, null, vmsOk);
                Console.WriteLine("volume snapshots: made" + (vmsOk ? " and marked managed" : ""));
                return vmsOk ? 0 : 1;
            }
            catch (MelroRioError e)
            {
                Console.WriteLine("failed: " + (MelroRioErrorCode)e.code + ": " + e.description);
                return 1;
            }
            finally
            {
                pass.DeleteVMSnapshots();
                Console.WriteLine("machine snapshots removed");
                pass.VcsDisconnect();
                Console.WriteLine("disconnected");
            }
        }
    }
}
