/*
 * Shared steps of the console tests: the registry keys the tests clear, stored credentials, the
 * snap-in loaded and its root view created the way the host stand-in does it, and a driver that
 * answers the modal dialogs an action opens (one step per dialog, run on the dialogs' thread).
 * The console tests share one registry and the UI thread, so their collection runs alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVLATROTools;
using IXVEVO.SolteDex.SAN.AuthenticationConsole;
using ManagementConsoleHost;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using Xunit;

namespace Tests.AuthenticationConsole
{
    [CollectionDefinition("Console", DisableParallelization = true)]
    public class ConsoleCollection { }

    static class ConsoleTest
    {
        public static void ClearKey(string strKey)
        {
            Registry.LocalMachine.DeleteSubKeyTree(strKey, false);
        }

        public static void Store(string strGroup, string strUser, string strPassword, params string[] ips)
        {
            EvlatroCredentialRecord pRec = new EvlatroCredentialRecord();
            pRec.Initialize(strGroup, strUser, strPassword, new List<string>(ips));
            pRec.Save();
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

        /// <summary>Runs act; each dialog it opens gets the next step, extra dialogs are closed.</summary>
        public static void Dialogs(System.Action act, params Action<Form>[] steps)
        {
            Queue<Action<Form>> pending = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>();
            Exception error = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (top == null)
                    return;
                seen.Add(top);
                // Run outside the tick: the timer does not tick again until its handler returns.
                top.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        if (pending.Count == 0)
                            throw new Exception("Unexpected dialog: " + top.Text);
                        pending.Dequeue()(top);
                    }
                    catch (Exception e)
                    {
                        error = error ?? e;
                        top.Close();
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
