/*
 * Stand-in for the management-console host's managed framework (Microsoft.ManagementConsole and
 * Microsoft.ManagementConsole.Advanced): the types part 004 uses, with only the members it calls.
 * The snap-in's overridable members are protected internal so that the host program in this same
 * assembly (Host.cs) can call them; result nodes report their changes to their list view, which
 * passes them on to the host. SnapInInstaller writes a snap-in's registration under REGISTRY_KEY,
 * where the host looks a snap-in up by its GUID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;
using Microsoft.Win32;

namespace Microsoft.ManagementConsole
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SnapInSettingsAttribute : Attribute
    {
        public SnapInSettingsAttribute(string guid) { Guid = guid; }
        public string Guid { get; private set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SnapInAboutAttribute : Attribute
    {
        /// <summary>
        /// The resource module named here is dropped in this stub; the public attribute keeps it in
        /// its ResourceModule property.
        /// </summary>
        public SnapInAboutAttribute(string resourceModule) { }
        public bool ApplicationBaseRelative;
        public int DisplayNameId, DescriptionId, VendorId, VersionId, IconId;
        public int LargeFolderBitmapId, SmallFolderBitmapId, SmallFolderSelectedBitmapId, FolderBitmapsColorMask;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SnapInHelpTopicAttribute : Attribute
    {
        public SnapInHelpTopicAttribute(string helpFile) { }
        public bool ApplicationBaseRelative;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SnapInLinkedHelpTopicAttribute : Attribute
    {
        public SnapInLinkedHelpTopicAttribute(string helpFile) { }
        public bool ApplicationBaseRelative;
    }

    public class SnapInInstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Registration goes under this stub's own key, which Host.cs reads; the public
        /// SnapInInstaller registers the snap-in in the management console's own snap-in list
        /// instead.
        /// </summary>
        public const string REGISTRY_KEY = @"SOFTWARE\ManagementConsole\SnapIns";

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            foreach (Type type in GetType().Assembly.GetTypes())
            {
                SnapInSettingsAttribute settings = (SnapInSettingsAttribute)Attribute.GetCustomAttribute(type, typeof(SnapInSettingsAttribute));
                if (settings == null)
                    continue;
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY + "\\" + settings.Guid))
                {
                    key.SetValue("DisplayName", settings.DisplayName);
                    key.SetValue("Description", settings.Description);
                    key.SetValue("Assembly", type.Assembly.Location);
                    key.SetValue("Type", type.FullName);
                }
            }
        }
    }

    public class SnapInImageList : List<Image>
    {
        public Color TransparentColor { get; set; }
    }

    public class SnapIn
    {
        private ScopeNode m_rootNode;

        public SnapInImageList SmallImages { get; } = new SnapInImageList();
        public SnapInImageList LargeImages { get; } = new SnapInImageList();
        public SnapInConsole Console { get; } = new SnapInConsole();

        public ScopeNode RootNode
        {
            get { return m_rootNode; }
            set { m_rootNode = value; m_rootNode.SnapIn = this; }
        }

        protected internal virtual void OnShutdown(AsyncStatus status) { }
    }

    /// <summary>The console's dialogs, owned by the host's window when there is one.</summary>
    public class SnapInConsole
    {
        internal IWin32Window m_owner;

        public DialogResult ShowDialog(Form form)
        {
            return form.ShowDialog(m_owner);
        }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            return MessageBox.Show(m_owner, parameters.Text, parameters.Caption, parameters.Buttons, parameters.Icon);
        }
    }

    /// <summary>
    /// AsyncStatus has no members in this stub, so a snap-in cannot report progress or completion
    /// through it; the public class offers both.
    /// </summary>
    public class AsyncStatus { }

    public class SyncStatus
    {
        public string Title { get; set; }
        public bool CanCancel { get; set; }
        public bool IsCancelSignaled { get; internal set; }
    }

    public class Action
    {
        /// <summary>
        /// The description is dropped in this stub; the public Action keeps it in its Description
        /// property.
        /// </summary>
        public Action(string displayTitle, string description, int imageIndex, object tag)
        {
            DisplayTitle = displayTitle;
            ImageIndex = imageIndex;
            Tag = tag;
        }
        public string DisplayTitle { get; private set; }
        public int ImageIndex { get; private set; }
        public object Tag { get; private set; }
    }

    public class SyncAction : Action
    {
        public SyncAction(string displayTitle, string description, int imageIndex, object tag) : base(displayTitle, description, imageIndex, tag) { }
    }

    public class ViewDescription
    {
        public Type ViewType { get; set; }
        public string DisplayName { get; set; }
    }

    public enum MmcListViewOptions { ExcludeScopeNodes }

    public class MmcListViewDescription : ViewDescription
    {
        public MmcListViewOptions Options { get; set; }
    }

    public class MessageViewDescription : ViewDescription { }

    public class ViewDescriptionCollection : List<ViewDescription>
    {
        public int DefaultIndex { get; set; }
    }

    public class ScopeNode
    {
        public string DisplayName { get; set; }
        public string HelpTopic { get; set; }
        public ViewDescriptionCollection ViewDescriptions { get; } = new ViewDescriptionCollection();
        public List<Action> ActionsPaneItems { get; } = new List<Action>();
        public SnapIn SnapIn { get; internal set; }

        protected internal virtual void OnSyncAction(SyncAction action, SyncStatus status) { }
    }

    public class ResultNode
    {
        private string m_strDisplayName = "";
        private int m_iImageIndex;
        internal MmcListView m_view;

        public ResultNode() { SubItemDisplayNames = new SubItemDisplayNameCollection(this); }

        public string DisplayName { get { return m_strDisplayName; } set { m_strDisplayName = value; Changed(); } }
        public int ImageIndex { get { return m_iImageIndex; } set { m_iImageIndex = value; Changed(); } }
        public SubItemDisplayNameCollection SubItemDisplayNames { get; private set; }

        internal void Changed()
        {
            if (m_view != null)
                m_view.OnChanged();
        }
    }

    public class SubItemDisplayNameCollection : Collection<string>
    {
        private ResultNode m_node;

        internal SubItemDisplayNameCollection(ResultNode node) { m_node = node; }

        protected override void InsertItem(int index, string item) { base.InsertItem(index, item); m_node.Changed(); }
        protected override void SetItem(int index, string item) { base.SetItem(index, item); m_node.Changed(); }
    }

    /// <summary>Changed from the snap-in's threads; the host reads it through Snapshot.</summary>
    public class ResultNodeCollection : Collection<ResultNode>
    {
        private MmcListView m_view;
        private object m_lock = new object();

        internal ResultNodeCollection(MmcListView view) { m_view = view; }

        protected override void InsertItem(int index, ResultNode item)
        {
            lock (m_lock) base.InsertItem(index, item);
            item.m_view = m_view;
            m_view.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            lock (m_lock) base.RemoveItem(index);
            m_view.OnChanged();
        }

        protected override void ClearItems()
        {
            lock (m_lock) base.ClearItems();
            m_view.OnChanged();
        }

        internal ResultNode[] Snapshot()
        {
            lock (m_lock)
            {
                ResultNode[] nodes = new ResultNode[Count];
                CopyTo(nodes, 0);
                return nodes;
            }
        }
    }

    public class MmcListViewColumn
    {
        public MmcListViewColumn(string title, int width) { Title = title; SetWidth(width); }
        public string Title { get; set; }
        public int Width { get; private set; }
        public void SetWidth(int width) { Width = width; }
    }

    public enum MmcListViewMode { Report }

    public class SelectionData
    {
        public string HelpTopic { get; set; }
        public List<Action> ActionsPaneItems { get; } = new List<Action>();
        public void Clear() { ActionsPaneItems.Clear(); }
        /// <summary>
        /// Update does nothing in this stub, so neither the selection object nor the
        /// multiple-selection flag is kept; the public SelectionData records both for the console.
        /// </summary>
        public void Update(object selection, bool bMultiple, object extra1, object extra2) { }
    }

    public class MmcListView
    {
        public MmcListView()
        {
            ResultNodes = new ResultNodeCollection(this);
            SelectedNodes = new ReadOnlyCollection<ResultNode>(new ResultNode[0]);
            Columns.Add(new MmcListViewColumn("", 100));
        }

        public ScopeNode ScopeNode { get; internal set; }
        public SnapIn SnapIn { get { return ScopeNode.SnapIn; } }
        public List<MmcListViewColumn> Columns { get; } = new List<MmcListViewColumn>();
        public MmcListViewMode Mode { get; set; }
        public ResultNodeCollection ResultNodes { get; private set; }
        public ReadOnlyCollection<ResultNode> SelectedNodes { get; internal set; }
        public SelectionData SelectionData { get; } = new SelectionData();

        /// <summary>Raised on the changing thread when a row is added, removed or edited.</summary>
        internal event EventHandler Changed;
        internal void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected internal virtual void OnInitialize(AsyncStatus status) { }
        protected internal virtual void OnSelectionChanged(SyncStatus status) { }
        protected internal virtual void OnSelectionAction(Action action, AsyncStatus status) { }
    }

    public enum MessageViewIcon { Error }

    public class MessageView
    {
        public string Title { get; set; }
        public string BodyText { get; set; }
        public MessageViewIcon IconId { get; set; }
    }
}

namespace Microsoft.ManagementConsole.Advanced
{
    public class MessageBoxParameters
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxButtons Buttons { get; set; }
    }
}
