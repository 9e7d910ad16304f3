/*
 * The Lab's vCenter for the server client's tests: one Lab (stubs/Lab) started in-process on free
 * ports for the whole "Lab vCenter" collection, whose tests run one after another and each use
 * machines and folders of their own; and the few steps every test takes through VimClient.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using EVLATRO.Vim;
using Lab;
using Xunit;

namespace Tests.Vim
{
    public sealed class VimLab : IDisposable
    {
        public static readonly string Inventory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inventory.xml");

        public readonly LabHost Lab = LabHost.Start(Inventory, 0, 0);

        public ushort Port { get { return (ushort)Lab.VimPort; } }

        /// <summary>A client connected to the Lab and logged in as its administrator.</summary>
        public VimClient Login()
        {
            VimClient client = new VimClient();
            client.Connect("127.0.0.1", CommunicationProtocol.Https, Port);
            client.Login("administrator", "Vc-adm1n");
            return client;
        }

        public void Dispose() { Lab.Dispose(); }

        /// <summary>The one entity of type T with that name, found through the name filter.</summary>
        public static T Find<T>(VimClient client, string name) where T : EntityViewBase
        {
            return (T)client.FindEntityViews(typeof(T), null, new NameValueCollection { { "name", name } }, new[] { "name" }).Single();
        }

        /// <summary>Waits for a task and returns its final info, also of a task that ends in error.</summary>
        public static TaskInfo Wait(VimClient client, ManagedObjectReference task)
        {
            try { new ViewBase(client, task).WaitForTask(task); }
            catch (VimException) { }
            return ((Task)client.GetView(task, null)).Info;
        }
    }

    [CollectionDefinition("Lab vCenter")]
    public class VimLabCollection : ICollectionFixture<VimLab> { }
}
