/*
 * The host program of the management-console stand-in: loads a snap-in assembly (given by its
 * path, or by the GUID its SnapInInstaller registered), creates the SnapIn and shows one window:
 * the root node, the default view of the root node (a list view with its columns, rows, images and
 * selection, or a message view) and the Actions pane with the root node's and the selection's
 * commands. Dialogs open through SnapIn.Console over this window; rows that the snap-in changes
 * on other threads are redrawn on the window's thread. Closing the window shuts the snap-in down.
 * SnapInHost holds the calls by which the host joins the snap-in, for the window and for tests.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using MmcAction = Microsoft.ManagementConsole.Action;

namespace ManagementConsoleHost
{
    public static class SnapInHost
    {
        public static SnapIn LoadSnapIn(string strAssemblyOrGuid)
        {
            string strPath = strAssemblyOrGuid;
            if (!File.Exists(strPath))
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SnapInInstaller.REGISTRY_KEY + "\\" + strAssemblyOrGuid))
                {
                    strPath = (string)key.GetValue("Assembly");
                }
            }
            // The snap-in's dependencies, also those found by name only, come from its folder.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string strDependency = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(strPath)), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(strDependency) ? Assembly.LoadFrom(strDependency) : null;
            };
            // The Type value that SnapInInstaller writes is not read here: the first SnapIn
            // subclass marked with SnapInSettingsAttribute is created, while the management
            // console creates the type named in the snap-in's registration.
            foreach (Type type in Assembly.LoadFrom(strPath).GetTypes())
            {
                if (typeof(SnapIn).IsAssignableFrom(type) && type.IsDefined(typeof(SnapInSettingsAttribute), false))
                    return (SnapIn)Activator.CreateInstance(type);
            }
            throw new ArgumentException("No snap-in in " + strPath);
        }

        /// <summary>Creates the node's default view; a list view is initialized.</summary>
        public static object CreateView(ScopeNode node)
        {
            object view = Activator.CreateInstance(node.ViewDescriptions[node.ViewDescriptions.DefaultIndex].ViewType);
            MmcListView listView = view as MmcListView;
            if (listView != null)
            {
                listView.ScopeNode = node;
                listView.OnInitialize(new AsyncStatus());
            }
            return view;
        }

        public static void RunAction(ScopeNode node, SyncAction action)
        {
            node.OnSyncAction(action, new SyncStatus());
        }

        public static void Select(MmcListView view, IList<ResultNode> nodes)
        {
            view.SelectedNodes = new ReadOnlyCollection<ResultNode>(new List<ResultNode>(nodes));
            view.OnSelectionChanged(new SyncStatus());
        }

        public static void RunSelectionAction(MmcListView view, MmcAction action)
        {
            view.OnSelectionAction(action, new AsyncStatus());
        }

        public static void Shutdown(SnapIn snapIn)
        {
            snapIn.OnShutdown(new AsyncStatus());
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm(LoadSnapIn(args[0])));
        }
    }

    class HostForm : Form
    {
        private SnapIn m_snapIn;
        private MmcListView m_view;
        private ListView m_wndList = new ListView();
        private FlowLayoutPanel m_wndActions = new FlowLayoutPanel();
        private ImageList m_smallImages = new ImageList();
        private bool m_bRefreshQueued;
        private bool m_bRefreshing;

        public HostForm(SnapIn snapIn)
        {
            m_snapIn = snapIn;
            Text = snapIn.RootNode.DisplayName;
            Size = new Size(1080, 500);
            m_smallImages.TransparentColor = snapIn.SmallImages.TransparentColor;
            m_smallImages.Images.AddRange(snapIn.SmallImages.ToArray());

            TreeView wndTree = new TreeView { Dock = DockStyle.Left, Width = 160 };
            // Only the root node enters the tree, and selecting it does nothing; the management
            // console lists a scope node's children beneath it and shows the view of whichever
            // node is selected.
            wndTree.Nodes.Add(snapIn.RootNode.DisplayName);
            m_wndActions.Dock = DockStyle.Right;
            m_wndActions.Width = 240;
            m_wndActions.FlowDirection = FlowDirection.TopDown;
            m_wndActions.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(m_wndActions);
            Controls.Add(wndTree);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_snapIn.Console.m_owner = this;
            object view = SnapInHost.CreateView(m_snapIn.RootNode);
            m_view = view as MmcListView;
            if (m_view != null)
            {
                m_wndList.Dock = DockStyle.Fill;
                m_wndList.View = View.Details;
                m_wndList.FullRowSelect = true;
                m_wndList.SmallImageList = m_smallImages;
                foreach (MmcListViewColumn column in m_view.Columns)
                    m_wndList.Columns.Add(column.Title, column.Width);
                m_wndList.SelectedIndexChanged += OnListSelectionChanged;
                m_view.Changed += OnViewChanged;
                Controls.Add(m_wndList);
                m_wndList.BringToFront();
                RefreshRows();
            }
            else
            {
                MessageView messageView = (MessageView)view;
                Label wndMessage = new Label { Dock = DockStyle.Fill, Padding = new Padding(20), Font = new Font(Font.FontFamily, 11) };
                wndMessage.Text = messageView.Title + "\n\n" + messageView.BodyText;
                Controls.Add(wndMessage);
                wndMessage.BringToFront();
            }
            RefreshActions();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SnapInHost.Shutdown(m_snapIn);
            base.OnFormClosed(e);
        }

        /// <summary>Called on the changing thread; redraws once on the window's thread.</summary>
        private void OnViewChanged(object sender, EventArgs e)
        {
            if (m_bRefreshQueued)
                return;
            m_bRefreshQueued = true;
            BeginInvoke(new MethodInvoker(RefreshRows));
        }

        private void RefreshRows()
        {
            m_bRefreshQueued = false;
            List<ResultNode> selected = new List<ResultNode>();
            m_bRefreshing = true;
            m_wndList.BeginUpdate();
            m_wndList.Items.Clear();
            foreach (ResultNode node in m_view.ResultNodes.Snapshot())
            {
                ListViewItem item = new ListViewItem(node.DisplayName, node.ImageIndex) { Tag = node };
                for (int i = 0; i < node.SubItemDisplayNames.Count; i++)
                    item.SubItems.Add(node.SubItemDisplayNames[i]);
                m_wndList.Items.Add(item);
                if (m_view.SelectedNodes.Contains(node))
                {
                    item.Selected = true;
                    selected.Add(node);
                }
            }
            m_wndList.EndUpdate();
            m_bRefreshing = false;
            if (selected.Count != m_view.SelectedNodes.Count)
                OnListSelectionChanged(null, null);
        }

        private void OnListSelectionChanged(object sender, EventArgs e)
        {
            if (m_bRefreshing)
                return;
            List<ResultNode> nodes = new List<ResultNode>();
            foreach (ListViewItem item in m_wndList.SelectedItems)
                nodes.Add((ResultNode)item.Tag);
            SnapInHost.Select(m_view, nodes);
            RefreshActions();
        }

        private void RefreshActions()
        {
            m_wndActions.Controls.Clear();
            AddActions(m_snapIn.RootNode.DisplayName, m_snapIn.RootNode.ActionsPaneItems);
            if (m_view != null && m_view.SelectedNodes.Count > 0)
                AddActions(m_view.SelectedNodes.Count == 1 ? m_view.SelectedNodes[0].DisplayName : "", m_view.SelectionData.ActionsPaneItems);
        }

        private void AddActions(string strTitle, List<MmcAction> actions)
        {
            m_wndActions.Controls.Add(new Label { Text = strTitle, Font = new Font(Font, FontStyle.Bold), AutoSize = true, Margin = new Padding(4, 10, 4, 4) });
            foreach (MmcAction action in actions.ToArray())
            {
                Button wndButton = new Button { Text = action.DisplayTitle, Width = 225, Height = 26, TextAlign = ContentAlignment.MiddleLeft };
                wndButton.ImageList = m_smallImages;
                wndButton.ImageIndex = action.ImageIndex;
                wndButton.TextImageRelation = TextImageRelation.ImageBeforeText;
                wndButton.Click += delegate { RunAction(action); };
                m_wndActions.Controls.Add(wndButton);
            }
        }

        private void RunAction(MmcAction action)
        {
            // An action that is not a SyncAction goes to the list view's OnSelectionAction even
            // when its button sits under the root node's title; the management console sends a
            // scope node's plain actions to that node's OnAction instead.
            if (action is SyncAction)
                SnapInHost.RunAction(m_snapIn.RootNode, (SyncAction)action);
            else
                SnapInHost.RunSelectionAction(m_view, action);
            RefreshActions();
        }
    }
}
