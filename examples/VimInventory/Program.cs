/*
 * Example: one session through EVLATRO.Vim.VimClient, the caller's part and no more.
 * VimInventory.exe PORT USER PASSWORD [MACHINE]: connects to the vCenter at 127.0.0.1 on PORT over
 * HTTPS, logs in, lists the hosts, datastores and machines, snapshots MACHINE (the first machine
 * when none is named), removes that snapshot and disconnects (which logs out).
 */
using System;
using System.Collections.Specialized;
using EVLATRO.Vim;

/// <summary>
/// Command-line session against a vCenter: everything after login runs inside a try whose finally
/// disconnects, so the session is closed whether the run succeeds, fails its snapshot or throws.
/// Exit code 2 means too few arguments, 1 a failed snapshot task, and 0 success. The created
/// snapshot's reference comes back from waiting on its task, and the machine is then fetched again
/// through GetView to read its snapshot list.
/// </summary>
class VimInventory
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: VimInventory.exe PORT USER PASSWORD [MACHINE]");
            return 2;
        }
        VimClient client = new VimClient();
        // ushort.Parse throws on a non-numeric port or one above 65535, before any connection is
        // made.
        client.Connect("127.0.0.1", CommunicationProtocol.Https, ushort.Parse(args[0]));
        client.Login(args[1], args[2]);
        try
        {
            Console.WriteLine("server: " + client.ServiceContent.About.FullName);
            foreach (HostSystem host in client.FindEntityViews(typeof(HostSystem), null, null, null))
                Console.WriteLine("host " + host.Name + ": " + host.Runtime.ConnectionState + ", " + host.Vm.Length + " machines");
            foreach (Datastore store in client.FindEntityViews(typeof(Datastore), null, null, null))
                Console.WriteLine("datastore " + store.Name + ": " + (store.Summary.Capacity >> 30) + " GB, " + (store.Info.FreeSpace >> 30) + " GB free");
            foreach (VirtualMachine vm in client.FindEntityViews(typeof(VirtualMachine), null, null, null))
                Console.WriteLine("machine " + vm.Name + ": " + vm.Summary.Runtime.PowerState + ", " + vm.Summary.Guest.GuestFullName);

            // Without a MACHINE argument the filter is null, so the search is unfiltered and index
            // 0 takes the first machine returned.
            NameValueCollection filter = args.Length > 3 ? new NameValueCollection { { "name", args[3] } } : null;
            VirtualMachine machine = (VirtualMachine)client.FindEntityViews(typeof(VirtualMachine), null, filter, new[] { "name" })[0];
            ManagedObjectReference task = machine.CreateSnapshot_Task("VimInventory", "example snapshot", false, false);
            ManagedObjectReference snapshot;
            // A VimException from the task gives exit code 1; the outer finally still disconnects.
            try { snapshot = (ManagedObjectReference)machine.WaitForTask(task); }
            catch (VimException ex)
            {
                Console.WriteLine("snapshot of " + machine.Name + " failed: " + ex.Message);
                return 1;
            }
            VirtualMachineSnapshotTree[] trees = ((VirtualMachine)client.GetView(machine.MoRef, null)).Snapshot.RootSnapshotList;
            // The last root tree in the list is read as the snapshot just made.
            Console.WriteLine("snapshot of " + machine.Name + ": " + trees[trees.Length - 1].Name);
            VirtualMachineSnapshot view = (VirtualMachineSnapshot)client.GetView(snapshot, null);
            // Waiting for removal before the fresh view below lets the final line reflect it.
            machine.WaitForTask(view.RemoveSnapshot_Task(false, false, false));
            Console.WriteLine("snapshot removed; " + machine.Name + " has " + (((VirtualMachine)client.GetView(machine.MoRef, null)).Snapshot == null ? "none" : "some") + " left");
            return 0;
        }
        finally
        {
            client.Disconnect();
        }
    }
}
