/*
 * Shared steps of the console tests: the registry keys the tests clear, stored credentials, the
 * host facts, the snap-in loaded and its root view created the way the host stand-in does it, a
 * driver that answers the modal dialogs an action opens (one step per dialog, run on the dialogs'
 * thread), and waits for the list view's worker. The console tests share one registry, the UI
 * thread and one Lab (stubs/Lab, on free ports, libGauche pointed at its SAN side), so their
 * collection runs alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVLATROTools;
using IXVEVO.SolteDex.SAN.AuthenticationConsole;
using Lab;
using ManagementConsoleHost;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using Xunit;

namespace Tests.AuthenticationConsole
{
    public sealed class ConsoleLab : IDisposable
    {
        public readonly LabHost Lab = LabHost.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inventory.xml"), 0, 0);

        public ConsoleLab()
        {
            Environment.SetEnvironmentVariable("LAB_SAN_PORT", Lab.SanPort.ToString());
            // The Lab's servers and the views' workers, which sleep between passes, share the pool threads.
            System.Threading.ThreadPool.SetMinThreads(32, 32);
        }

        public void Dispose() { Lab.Dispose(); }
    }

    [CollectionDefinition("Console", DisableParallelization = true)]
    public class ConsoleCollection : ICollectionFixture<ConsoleLab> { }

    static class ConsoleTest
    {
        public const string INTERFACES = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces";

        /// <summary>Deletes the key's tree under the registry lock of EVLATROTools, which the views'
        /// workers, still running from earlier tests, take to read the cache.</summary>
        public static void ClearKey(string strKey)
        {
            lock (EVLATRORegistry.RegistryLock)
                Registry.LocalMachine.DeleteSubKeyTree(strKey, false);
        }

        public static void Store(string strGroup, string strUser, string strPassword, params string[] ips)
        {
            EvlatroCredentialRecord pRec = new EvlatroCredentialRecord();
            pRec.Initialize(strGroup, strUser, strPassword, new List<string>(ips));
            pRec.Save();
        }

        /// <summary>What stubs/hostfacts.sh writes: the interface 127.0.0.1/255.0.0.0 and, with a
        /// port, the vCenter service's key and the vCenter port setting.</summary>
        public static void HostFacts(int iVCenterPort = 0)
        {
            using (RegistryKey nic = Registry.LocalMachine.CreateSubKey(INTERFACES + @"\{6A1F0C2E-0000-4000-8000-000000000001}"))
            {
                nic.SetValue("EnableDHCP", 0);
                nic.SetValue("IPAddress", new[] { "127.0.0.1" });
                nic.SetValue("SubnetMask", new[] { "255.0.0.0" });
            }
            if (iVCenterPort > 0)
            {
                Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + GaucheService.VMWARE_VPXD_SERVICE_NAME).Close();
                EVLATRORegistry.AASM_SetVCenterPort(iVCenterPort);
            }
        }

        public static SnapIn Load()
        {
            return SnapInHost.LoadSnapIn(typeof(AuthenticationConsoleSnapIn).Assembly.Location);
        }

        public static MmcListView OpenView(SnapIn snapIn, params Action<Form>[] dialogs)
        {
            // The host's UI thread has this context; the view's worker posts to it, not to the test runner's.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MmcListView view = null;
            Dialogs(() => view = (MmcListView)SnapInHost.CreateView(snapIn.RootNode), dialogs);
            return view;
        }

        public static void Run(SnapIn snapIn, string strTag, params Action<Form>[] dialogs)
        {
            SyncAction action = (SyncAction)snapIn.RootNode.ActionsPaneItems.Single(a => (string)a.Tag == strTag);
            Dialogs(() => SnapInHost.RunAction(snapIn.RootNode, action), dialogs);
        }

        public static void RunOnRows(MmcListView view, string strTag, int[] rows, params Action<Form>[] dialogs)
        {
            SnapInHost.Select(view, rows.Select(i => view.ResultNodes[i]).ToList());
            Microsoft.ManagementConsole.Action action = view.SelectionData.ActionsPaneItems.Single(a => (string)a.Tag == strTag);
            Dialogs(() => SnapInHost.RunSelectionAction(view, action), dialogs);
        }

        /// <summary>Runs act; each dialog it opens gets the next step. A failing step, an extra dialog
        /// or a dialog left open after its step closes the dialogs open then, and the error is thrown.</summary>
        public static void Dialogs(System.Action act, params Action<Form>[] steps)
        {
            Queue<Action<Form>> pending = new Queue<Action<Form>>(steps);
            List<Form> seen = new List<Form>();
            Exception error = null;
            int iRunning = 0, iIdleTicks = 0;
            Action<Exception> fail = e =>
            {
                // Closes the dialogs under this one too, so that the action returns.
                error = error ?? e;
                foreach (Form d in Enumerable.Reverse(seen).Where(d => !d.IsDisposed && d.Visible))
                    d.Close();
            };
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (top == null)
                {
                    // With no step running, an open dialog would keep the action waiting for ever.
                    Form open = seen.LastOrDefault(d => !d.IsDisposed && d.Visible);
                    if (iRunning > 0 || open == null)
                        iIdleTicks = 0;
                    else if (++iIdleTicks == 10)
                        fail(new Exception("Dialog left open: " + open.Text));
                    return;
                }
                seen.Add(top);
                // Run outside the tick: the timer does not tick again until its handler returns.
                top.BeginInvoke(new MethodInvoker(() =>
                {
                    iRunning++;
                    try
                    {
                        if (pending.Count == 0 || error != null)
                            throw new Exception("Unexpected dialog: " + top.Text);
                        pending.Dequeue()(top);
                    }
                    catch (Exception e)
                    {
                        fail(e);
                    }
                    finally
                    {
                        iRunning--;
                    }
                }));
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            if (error != null)
                throw error;
            Assert.Empty(pending);
        }

        /// <summary>Polls for up to 30 s, e.g. for the list view's worker to reach a state.</summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                System.Threading.Thread.Sleep(100);
        }

        /// <summary>Waits until the view's worker has loaded its discovery cache (its pass 1).</summary>
        public static void WaitForDiscovery(MmcListView view)
        {
            FieldInfo field = typeof(ManagementGroupListView).GetField("m_pGS", BindingFlags.NonPublic | BindingFlags.Instance);
            WaitFor(((GaucheService)field.GetValue(view)).IsDiscoverCacheLoaded);
        }

        /// <summary>The status column of the row with that name.</summary>
        public static string Status(MmcListView view, string strName)
        {
            return view.ResultNodes.Single(n => n.DisplayName == strName).SubItemDisplayNames[1];
        }

        /// <summary>Fills the credentials control's user and passwords and presses its Test; the
        /// address list it opens needs an Addresses step.</summary>
        public static void TestCredentials(Form form, string strUser, string strPassword)
        {
            Enter(form, "m_wndEdit_UserName", strUser);
            Enter(form, "m_wndEdit_Password1", strPassword);
            Enter(form, "m_wndEdit_Password2", strPassword);
            Press(form, "m_wndBtn_Test");
        }

        /// <summary>Confirms the address list of a Test, with its addresses replaced when given.</summary>
        public static Action<Form> Addresses(string strList = null)
        {
            return f =>
            {
                if (strList != null)
                    Enter(f, "m_wndEdit_IpAddrList", strList);
                Press(f, "m_wndBtn_OK");
            };
        }

        public static T Get<T>(Form form, string strName) where T : Control
        {
            return (T)form.Controls.Find(strName, true).Single();
        }

        public static void Enter(Form form, string strName, string strText)
        {
            Get<Control>(form, strName).Text = strText;
        }

        public static void Press(Form form, string strName)
        {
            Get<Button>(form, strName).PerformClick();
        }

        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }
    }
}
