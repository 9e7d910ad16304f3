/*
 * Wraps service data objects and server-side managed objects behind this library's own types, so
 * callers never handle the generated service classes directly. Data wrappers keep a service object
 * in the shared `vim` field, and each property becomes a cast read or write on it. Nested values
 * pass through Utils.VimToEVLATRO and Utils.EVLATROToVim in both directions. Managed-object
 * wrappers hold a client and a reference, read each property from the server with
 * Utils.GetMoProperty on first access, and keep the result for the life of the instance.
 * ImportVApp and RetrieveProperties convert their arguments to service types, call the client's
 * Service and convert the reply back.
 */
using System;

using VIM = VimApi25;

namespace EVLATRO.Vim
{
	/// <summary>
	/// Both constructors leave `vim` holding the service object, and every property reads or writes
	/// that object directly. Two wrappers built on the same input therefore share one state.
	/// </summary>
	public class ResourcePoolSummary : DynamicData
	{
		/// <summary>
		/// Used when building a value to send: the empty service object is filled in through the
		/// setters.
		/// </summary>
		public ResourcePoolSummary()
		{
			vim = new VIM.ResourcePoolSummary();
		}

		/// <summary>
		/// Wraps the given object without copying it, so changes made through this wrapper are seen
		/// by whoever else holds input, and the reverse.
		/// </summary>
		public ResourcePoolSummary(VIM.ResourcePoolSummary input)
		{
			vim = input;
		}

		/// <summary>
		/// Nested values cross the type boundary through Utils on every get and set; nothing is
		/// cached in this class.
		/// </summary>
		public ResourceConfigSpec Config {
			get { return (ResourceConfigSpec)Utils.VimToEVLATRO(((VIM.ResourcePoolSummary)vim).config); }
			set { ((VIM.ResourcePoolSummary)vim).config = (VIM.ResourceConfigSpec)Utils.EVLATROToVim(value); }
		}
		public string Name {
			get { return ((VIM.ResourcePoolSummary)vim).name; }
			set { ((VIM.ResourcePoolSummary)vim).name = value; }
		}
		public ResourcePoolRuntimeInfo Runtime {
			get { return (ResourcePoolRuntimeInfo)Utils.VimToEVLATRO(((VIM.ResourcePoolSummary)vim).runtime); }
			set { ((VIM.ResourcePoolSummary)vim).runtime = (VIM.ResourcePoolRuntimeInfo)Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// Every field starts null and is filled by its property on first read. Each property therefore
	/// costs one server round trip per instance, and afterwards keeps returning the value seen at
	/// that moment. Create a new ResourcePool to see later changes on the server.
	/// </summary>
	public class ResourcePool : ManagedEntity
	{
		protected ResourceConfigSpec[] _childConfiguration;
		protected ResourceConfigSpec _config;
		protected ManagedObjectReference _owner;
		protected ManagedObjectReference[] _pool;
		protected ResourcePoolRuntimeInfo _runtime;
		protected ResourcePoolSummary _summary;
		protected ManagedObjectReference[] _vm;

		/// <summary>
		/// Stores only the client and the reference; no server call happens until a property is
		/// read.
		/// </summary>
		public ResourcePool(VimClient client, ManagedObjectReference mor)
			:
			base(client, mor)
		{
		}

		public ResourceConfigSpec[] ChildConfiguration {
			get
			{
				// A null field means not yet fetched. If the server itself returns null, the field
				// stays null and the next read queries the server again.
				if (_childConfiguration == null) {
					_childConfiguration = (ResourceConfigSpec[])Utils.GetMoProperty("childConfiguration", this._mor, this._client);
				}
				return _childConfiguration;
			}
		}

		public ResourceConfigSpec Config {
			get
			{
				if (_config == null) {
					_config = (ResourceConfigSpec)Utils.GetMoProperty("config", this._mor, this._client);
				}
				return _config;
			}
		}

		public ManagedObjectReference Owner {
			get
			{
				if (_owner == null) {
					_owner = (ManagedObjectReference)Utils.GetMoProperty("owner", this._mor, this._client);
				}
				return _owner;
			}
		}

		/// <summary>
		/// The server property is named resourcePool, not pool. The string passed to GetMoProperty
		/// must match the server's property path, not the C# property name.
		/// </summary>
		public ManagedObjectReference[] Pool {
			get
			{
				if (_pool == null) {
					_pool = (ManagedObjectReference[])Utils.GetMoProperty("resourcePool", this._mor, this._client);
				}
				return _pool;
			}
		}

		public ResourcePoolRuntimeInfo Runtime {
			get
			{
				if (_runtime == null) {
					_runtime = (ResourcePoolRuntimeInfo)Utils.GetMoProperty("runtime", this._mor, this._client);
				}
				return _runtime;
			}
		}

		public ResourcePoolSummary Summary {
			get
			{
				if (_summary == null) {
					_summary = (ResourcePoolSummary)Utils.GetMoProperty("summary", this._mor, this._client);
				}
				return _summary;
			}
		}

		/// <summary>
		/// Returns references only, not loaded objects; to read a child's properties, pass one of
		/// these references to a wrapper constructor.
		/// </summary>
		public ManagedObjectReference[] Vm {
			get
			{
				if (_vm == null) {
					_vm = (ManagedObjectReference[])Utils.GetMoProperty("vm", this._mor, this._client);
				}
				return _vm;
			}
		}

		/// <summary>
		/// Asks the server to import a vApp into this pool, with this pool's own reference as the
		/// target. Each argument is converted to its service type before the call. The result is a
		/// new wrapper around the returned reference, or null when the service returns none, so
		/// callers must check it before use.
		/// </summary>
		public ManagedObjectReference ImportVApp(ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host)
		{
			VIM.ManagedObjectReference resp = _client.Service.ImportVApp(
				_mor,
				(VIM.ImportSpec)Utils.EVLATROToVim(spec),
				(VIM.ManagedObjectReference)Utils.EVLATROToVim(folder),
				(VIM.ManagedObjectReference)Utils.EVLATROToVim(host)
			);

			if (resp != null) {
				return new ManagedObjectReference(resp);
			} else {
				return null;
			}
		}
	}

	/// <summary>
	/// Names which properties of which object type a query should return;
	/// PropertyFilterSpec.PropSet carries an array of these.
	/// </summary>
	public class PropertySpec : DynamicData
	{
		public PropertySpec()
		{
			vim = new VIM.PropertySpec();
		}

		public PropertySpec(VIM.PropertySpec input)
		{
			vim = input;
		}

		/// <summary>
		/// Nullable view of the all/allSpecified pair: the serializer sends `all` only when
		/// allSpecified is true, so null means "not sent" rather than false. Example: setting true
		/// sets both fields; setting null afterwards clears only the flag, leaving the old `all`
		/// value in place but unsent, and a read then returns null.
		/// </summary>
		public bool? All {
			get
			{
				if (((VIM.PropertySpec)vim).allSpecified) {
					return ((VIM.PropertySpec)vim).all;
				} else {
					return null;
				}
			}
			set {
				((VIM.PropertySpec)vim).allSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.PropertySpec)vim).all = value.Value;
				}
			}
		}
		/// <summary>
		/// Property paths on the server object, the same kind of strings this file passes to
		/// GetMoProperty, such as "summary" or "vm".
		/// </summary>
		public string[] PathSet {
			get { return ((VIM.PropertySpec)vim).pathSet; }
			set { ((VIM.PropertySpec)vim).pathSet = value; }
		}
		public string Type {
			get { return ((VIM.PropertySpec)vim).type; }
			set { ((VIM.PropertySpec)vim).type = value; }
		}
	}

	/// <summary>
	/// Names the starting object of a property query. SelectSet is converted through Utils as a
	/// whole array in each direction.
	/// </summary>
	public class ObjectSpec : DynamicData
	{
		public ObjectSpec()
		{
			vim = new VIM.ObjectSpec();
		}

		public ObjectSpec(VIM.ObjectSpec input)
		{
			vim = input;
		}

		public ManagedObjectReference Obj {
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.ObjectSpec)vim).obj); }
			set { ((VIM.ObjectSpec)vim).obj = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public SelectionSpec[] SelectSet {
			get { return (SelectionSpec[])Utils.VimToEVLATRO(((VIM.ObjectSpec)vim).selectSet); }
			set { ((VIM.ObjectSpec)vim).selectSet = (VIM.SelectionSpec[])Utils.EVLATROToVim(value); }
		}
		public bool? Skip {
			get { return ((VIM.ObjectSpec)vim).skip; }
			set { ((VIM.ObjectSpec)vim).skip = value.GetValueOrDefault(); }
		}
	}

	/// <summary>
	/// Bundles what to read (PropSet) with where to read it (ObjectSet);
	/// PropertyCollector.RetrieveProperties takes an array of these.
	/// </summary>
	public class PropertyFilterSpec : DynamicData
	{
		public PropertyFilterSpec()
		{
			vim = new VIM.PropertyFilterSpec();
		}

		public PropertyFilterSpec(VIM.PropertyFilterSpec input)
		{
			vim = input;
		}

		public ObjectSpec[] ObjectSet {
			get { return (ObjectSpec[])Utils.VimToEVLATRO(((VIM.PropertyFilterSpec)vim).objectSet); }
			set { ((VIM.PropertyFilterSpec)vim).objectSet = (VIM.ObjectSpec[])Utils.EVLATROToVim(value); }
		}
		public PropertySpec[] PropSet {
			get { return (PropertySpec[])Utils.VimToEVLATRO(((VIM.PropertyFilterSpec)vim).propSet); }
			set { ((VIM.PropertyFilterSpec)vim).propSet = (VIM.PropertySpec[])Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// One result row from RetrieveProperties: the object that was read, the properties returned in
	/// PropSet, and in MissingSet the requested properties the server could not supply.
	/// </summary>
	public class ObjectContent : DynamicData
	{
		public ObjectContent()
		{
			vim = new VIM.ObjectContent();
		}

		public ObjectContent(VIM.ObjectContent input)
		{
			vim = input;
		}

		public MissingProperty[] MissingSet {
			get { return (MissingProperty[])Utils.VimToEVLATRO(((VIM.ObjectContent)vim).missingSet); }
			set { ((VIM.ObjectContent)vim).missingSet = (VIM.MissingProperty[])Utils.EVLATROToVim(value); }
		}
		public ManagedObjectReference Obj {
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.ObjectContent)vim).obj); }
			set { ((VIM.ObjectContent)vim).obj = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public DynamicProperty[] PropSet {
			get { return (DynamicProperty[])Utils.VimToEVLATRO(((VIM.ObjectContent)vim).propSet); }
			set { ((VIM.ObjectContent)vim).propSet = (VIM.DynamicProperty[])Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// Server-side filter object. Spec is cached like the other managed properties, but
	/// PartialUpdates is not.
	/// </summary>
	public class PropertyFilter : ManagedEntity
	{
		protected Boolean _partialUpdates;
		protected PropertyFilterSpec _spec;

		public PropertyFilter(VimClient client, ManagedObjectReference mor)
			:
			base(client, mor)
		{
		}

		public Boolean PartialUpdates {
			get
			{
				// Fetched on every read because a Boolean field has no null state to mark "not yet
				// loaded"; the field only keeps the last value read.
				_partialUpdates = (Boolean)Utils.GetMoProperty("partialUpdates", this._mor, this._client);
				return _partialUpdates;
			}
		}

		public PropertyFilterSpec Spec {
			get
			{
				if (_spec == null) {
					_spec = (PropertyFilterSpec)Utils.GetMoProperty("spec", this._mor, this._client);
				}
				return _spec;
			}
		}
	}

	/// <summary>
	/// Performs bulk property reads. Filter lists the filter objects held by this collector and is
	/// cached after its first read.
	/// </summary>
	public class PropertyCollector : ManagedEntity
	{
		protected ManagedObjectReference[] _filter;

		public PropertyCollector(VimClient client, ManagedObjectReference mor)
			:
			base(client, mor)
		{
		}

		public ManagedObjectReference[] Filter {
			get
			{
				if (_filter == null) {
					_filter = (ManagedObjectReference[])Utils.GetMoProperty("filter", this._mor, this._client);
				}
				return _filter;
			}
		}

		/// <summary>
		/// Converts the whole spec array to service types in one step, sends it with this
		/// collector's reference, then converts the returned array back. One call can cover many
		/// objects and properties, whereas GetMoProperty reads one named property of one object per
		/// call.
		/// </summary>
		public ObjectContent[] RetrieveProperties(PropertyFilterSpec[] specSet)
		{
			VIM.PropertyFilterSpec[] vimSpecSet = (VIM.PropertyFilterSpec[])Utils.EVLATROToVim(specSet);
			VIM.ObjectContent[] resp = _client.Service.RetrieveProperties(_mor, vimSpecSet);
			return (ObjectContent[])Utils.VimToEVLATRO(resp);
		}
	}

	/// <summary>
	/// Derives from ExtensibleManagedObject rather than ManagedEntity, but follows the same
	/// client-and-reference constructor and the same lazy, cached read.
	/// </summary>
	public class HostStorageSystem : ExtensibleManagedObject
	{
		protected HostStorageDeviceInfo _storageDeviceInfo;

		public HostStorageSystem(VimClient client, ManagedObjectReference mor)
			:
			base(client, mor)
		{
		}



		public HostStorageDeviceInfo StorageDeviceInfo {
			get
			{
				if (_storageDeviceInfo == null) {
					_storageDeviceInfo = (HostStorageDeviceInfo)Utils.GetMoProperty("storageDeviceInfo", this._mor, this._client);
				}
				return _storageDeviceInfo;
			}
		}
	}

	/// <summary>
	/// Shares has no Specified flag, so it is always serialized, and a zero is sent as zero. Level
	/// is passed through without Utils conversion.
	/// </summary>
	public class SharesInfo : DynamicData
	{
		public SharesInfo()
		{
			vim = new VIM.SharesInfo();
		}

		public SharesInfo(VIM.SharesInfo input)
		{
			vim = input;
		}

		public SharesLevel Level {
			get { return (SharesLevel)((VIM.SharesInfo)vim).level; }
			set { ((VIM.SharesInfo)vim).level = (VimApi25.SharesLevel)value; }
		}
		public Int32 Shares {
			get { return ((VIM.SharesInfo)vim).shares; }
			set { ((VIM.SharesInfo)vim).shares = value; }
		}
	}

	/// <summary>
	/// Each nullable property pairs a value with a Specified flag, so null means the field is left
	/// out of the message, which differs from zero.
	/// </summary>
	public class ResourceAllocationInfo : DynamicData
	{
		public ResourceAllocationInfo()
		{
			vim = new VIM.ResourceAllocationInfo();
		}

		public ResourceAllocationInfo(VIM.ResourceAllocationInfo input)
		{
			vim = input;
		}

		public bool? ExpandableReservation {
			get
			{
				if (((VIM.ResourceAllocationInfo)vim).expandableReservationSpecified) {
					return ((VIM.ResourceAllocationInfo)vim).expandableReservation;
				} else {
					return null;
				}
			}
			set {
				((VIM.ResourceAllocationInfo)vim).expandableReservationSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.ResourceAllocationInfo)vim).expandableReservation = value.Value;
				}
			}
		}
		public Int64? Limit {
			get
			{
				if (((VIM.ResourceAllocationInfo)vim).limitSpecified) {
					return ((VIM.ResourceAllocationInfo)vim).limit;
				} else {
					return null;
				}
			}
			// Example: Limit = 1024 sets limitSpecified to true and limit to 1024. Limit = null
			// then sets only limitSpecified to false, leaving limit at 1024 but unsent, and Limit
			// reads null.
			set {
				((VIM.ResourceAllocationInfo)vim).limitSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.ResourceAllocationInfo)vim).limit = value.Value;
				}
			}
		}
		public Int64? OverheadLimit {
			get
			{
				if (((VIM.ResourceAllocationInfo)vim).overheadLimitSpecified) {
					return ((VIM.ResourceAllocationInfo)vim).overheadLimit;
				} else {
					return null;
				}
			}
			set {
				((VIM.ResourceAllocationInfo)vim).overheadLimitSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.ResourceAllocationInfo)vim).overheadLimit = value.Value;
				}
			}
		}
		public Int64? Reservation {
			get
			{
				if (((VIM.ResourceAllocationInfo)vim).reservationSpecified) {
					return ((VIM.ResourceAllocationInfo)vim).reservation;
				} else {
					return null;
				}
			}
			set {
				((VIM.ResourceAllocationInfo)vim).reservationSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.ResourceAllocationInfo)vim).reservation = value.Value;
				}
			}
		}
		/// <summary>
		/// Keeps its lowercase name. It holds the nested SharesInfo, which is converted through
		/// Utils on each access.
		/// </summary>
		public SharesInfo shares {
			get { return (SharesInfo)Utils.VimToEVLATRO(((VIM.ResourceAllocationInfo)vim).shares); }
			set { ((VIM.ResourceAllocationInfo)vim).shares = (VIM.SharesInfo)Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// Reference to a server object as a type and value pair. It does not derive from DynamicData
	/// and keeps its own field; `vim` is internal so code in this assembly can unwrap it.
	/// </summary>
	public class ManagedObjectReference
	{
		internal VIM.ManagedObjectReference vim;

		public ManagedObjectReference()
		{
			vim = new VIM.ManagedObjectReference();
		}

		/// <summary>
		/// Keeps the given reference, so edits to Type and Value go straight to the wrapped service
		/// object.
		/// </summary>
		public ManagedObjectReference(VIM.ManagedObjectReference input)
		{
			vim = input;
		}

		public String Type {
			get { return vim.type; }
			set { vim.type = value; }
		}
		public String Value {
			get { return vim.Value; }
			set { vim.Value = value; }
		}
	}

	/// <summary>
	/// Product identity of the server or host; HostConfigSummary.Product and ServiceContent.About
	/// both return this type.
	/// </summary>
	public class AboutInfo : DynamicData
	{
		public AboutInfo()
		{
			vim = new VIM.AboutInfo();
		}

		public AboutInfo(VIM.AboutInfo input)
		{
			vim = input;
		}

		public string Version {
			get { return ((VIM.AboutInfo)vim).version; }
			set { ((VIM.AboutInfo)vim).version = value; }
		}
		public string FullName {
			get { return ((VIM.AboutInfo)vim).fullName; }
			set { ((VIM.AboutInfo)vim).fullName = value; }
		}
	}

	public class HostConfigSummary : DynamicData
	{
		public HostConfigSummary()
		{
			vim = new VIM.HostConfigSummary();
		}

		public HostConfigSummary(VIM.HostConfigSummary input)
		{
			vim = input;
		}

		public string Name {
			get { return ((VIM.HostConfigSummary)vim).name; }
			set { ((VIM.HostConfigSummary)vim).name = value; }
		}
		public AboutInfo Product {
			get { return (AboutInfo)Utils.VimToEVLATRO(((VIM.HostConfigSummary)vim).product); }
			set { ((VIM.HostConfigSummary)vim).product = (VIM.AboutInfo)Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// IscsiSupported is a plain bool with no Specified flag, so it always has a value and false
	/// cannot be told apart from "not reported".
	/// </summary>
	public class HostCapability : DynamicData
	{
		public HostCapability()
		{
			vim = new VIM.HostCapability();
		}

		public HostCapability(VIM.HostCapability input)
		{
			vim = input;
		}

		public bool IscsiSupported {
			get { return ((VIM.HostCapability)vim).iscsiSupported; }
			set { ((VIM.HostCapability)vim).iscsiSupported = value; }
		}
	}

	/// <summary>
	/// Usage counters the server may leave out; each nullable int reads null when its Specified
	/// flag is false.
	/// </summary>
	public class HostListSummaryQuickStats : DynamicData
	{
		public HostListSummaryQuickStats()
		{
			vim = new VIM.HostListSummaryQuickStats();
		}

		public HostListSummaryQuickStats(VIM.HostListSummaryQuickStats input)
		{
			vim = input;
		}

		public int? OverallCpuUsage {
			get
			{
				if (((VIM.HostListSummaryQuickStats)vim).overallCpuUsageSpecified) {
					return ((VIM.HostListSummaryQuickStats)vim).overallCpuUsage;
				} else {
					return null;
				}
			}
			set {
				((VIM.HostListSummaryQuickStats)vim).overallCpuUsageSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.HostListSummaryQuickStats)vim).overallCpuUsage = value.Value;
				}
			}
		}
		public int? OverallMemoryUsage {
			get
			{
				if (((VIM.HostListSummaryQuickStats)vim).overallMemoryUsageSpecified) {
					return ((VIM.HostListSummaryQuickStats)vim).overallMemoryUsage;
				} else {
					return null;
				}
			}
			set {
				((VIM.HostListSummaryQuickStats)vim).overallMemoryUsageSpecified = value.HasValue;
				// Same pattern as OverallCpuUsage: null clears only the flag and leaves the last
				// value stored but unsent.
				if (value.HasValue) 
				{
					((VIM.HostListSummaryQuickStats)vim).overallMemoryUsage = value.Value;
				}
			}
		}
	}

	/// <summary>
	/// Config, Runtime and QuickStats are converted through Utils on each access, while
	/// OverallStatus is an enum passed through as is.
	/// </summary>
	public class HostListSummary : DynamicData
	{
		public HostListSummary()
		{
			vim = new VIM.HostListSummary();
		}

		public HostListSummary(VIM.HostListSummary input)
		{
			vim = input;
		}

		public HostConfigSummary Config {
			get { return (HostConfigSummary)Utils.VimToEVLATRO(((VIM.HostListSummary)vim).config); }
			set { ((VIM.HostListSummary)vim).config = (VIM.HostConfigSummary)Utils.EVLATROToVim(value); }
		}
		public ManagedEntityStatus OverallStatus {
			get { return (ManagedEntityStatus)((VIM.HostListSummary)vim).overallStatus; }
			set { ((VIM.HostListSummary)vim).overallStatus = (VimApi25.ManagedEntityStatus)value; }
		}
		public HostRuntimeInfo Runtime {
			get { return (HostRuntimeInfo)Utils.VimToEVLATRO(((VIM.HostListSummary)vim).runtime); }
			set { ((VIM.HostListSummary)vim).runtime = (VIM.HostRuntimeInfo)Utils.EVLATROToVim(value); }
		}
		public HostListSummaryQuickStats QuickStats {
			get { return (HostListSummaryQuickStats)Utils.VimToEVLATRO(((VIM.HostListSummary)vim).quickStats); }
			set { ((VIM.HostListSummary)vim).quickStats = (VIM.HostListSummaryQuickStats)Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// Connection and power state enums are returned and stored without Utils conversion.
	/// </summary>
	public class HostRuntimeInfo : DynamicData
	{
		public HostRuntimeInfo()
		{
			vim = new VIM.HostRuntimeInfo();
		}

		public HostRuntimeInfo(VIM.HostRuntimeInfo input)
		{
			vim = input;
		}

		public HostSystemConnectionState ConnectionState {
			get { return (HostSystemConnectionState)((VIM.HostRuntimeInfo)vim).connectionState; }
			set { ((VIM.HostRuntimeInfo)vim).connectionState = (VimApi25.HostSystemConnectionState)value; }
		}
		public HostSystemPowerState PowerState {
			get { return (HostSystemPowerState)((VIM.HostRuntimeInfo)vim).powerState; }
			set { ((VIM.HostRuntimeInfo)vim).powerState = (VimApi25.HostSystemPowerState)value; }
		}
	}

	/// <summary>
	/// Holds references to the host's configuration managers. The StorageSystem reference can be
	/// passed to the HostStorageSystem constructor.
	/// </summary>
	public class HostConfigManager : DynamicData
	{
		public HostConfigManager()
		{
			vim = new VIM.HostConfigManager();
		}

		public HostConfigManager(VIM.HostConfigManager input)
		{
			vim = input;
		}

		public ManagedObjectReference StorageSystem {
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.HostConfigManager)vim).storageSystem); }
			set { ((VIM.HostConfigManager)vim).storageSystem = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public ManagedObjectReference NetworkSystem {
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.HostConfigManager)vim).networkSystem); }
			set { ((VIM.HostConfigManager)vim).networkSystem = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
	}

	public class HostSystemResourceInfo : DynamicData
	{
		public HostSystemResourceInfo()
		{
			vim = new VIM.HostSystemResourceInfo();
		}

		public HostSystemResourceInfo(VIM.HostSystemResourceInfo input)
		{
			vim = input;
		}

		public ResourceConfigSpec Config {
			get { return (ResourceConfigSpec)Utils.VimToEVLATRO(((VIM.HostSystemResourceInfo)vim).config); }
			set { ((VIM.HostSystemResourceInfo)vim).config = (VIM.ResourceConfigSpec)Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// Host managed object, with the same lazy cache rule as ResourcePool: each field is filled on
	/// first read, and a null server reply leaves it unfilled so the next read asks again.
	/// </summary>
	public class HostSystem : ManagedEntity
	{
		protected HostListSummary _summary;
		protected HostConfigManager _configManager;
		protected HostRuntimeInfo _runtime;
		protected HostCapability _capability;
		protected HostSystemResourceInfo _systemResources;
		protected ManagedObjectReference[] _datastore;
		protected ManagedObjectReference[] _network;
		protected ManagedObjectReference[] _vm;

		public HostSystem(VimClient client, ManagedObjectReference mor)
			:
			base(client, mor)
		{
		}

		public HostListSummary Summary {
			get
			{
				if (_summary == null) {
					_summary = (HostListSummary)Utils.GetMoProperty("summary", this._mor, this._client);
				}
				return _summary;
			}
		}

		/// <summary>
		/// ConfigManager is a data object, not a reference, so StorageSystem and NetworkSystem
		/// arrive together in this one round trip.
		/// </summary>
		public HostConfigManager ConfigManager {
			get
			{
				if (_configManager == null) {
					_configManager = (HostConfigManager)Utils.GetMoProperty("configManager", this._mor, this._client);
				}
				return _configManager;
			}
		}

		public HostRuntimeInfo Runtime {
			get
			{
				if (_runtime == null) {
					_runtime = (HostRuntimeInfo)Utils.GetMoProperty("runtime", this._mor, this._client);
				}
				return _runtime;
			}
		}

		public HostCapability Capability {
			get
			{
				if (_capability == null) {
					_capability = (HostCapability)Utils.GetMoProperty("capability", this._mor, this._client);
				}
				return _capability;
			}
		}

		public HostSystemResourceInfo SystemResources {
			get
			{
				if (_systemResources == null) {
					_systemResources = (HostSystemResourceInfo)Utils.GetMoProperty("systemResources", this._mor, this._client);
				}
				return _systemResources;
			}
		}

		/// <summary>
		/// Datastore, Network and Vm each cost their own round trip on first read and return
		/// references only.
		/// </summary>
		public ManagedObjectReference[] Datastore {
			get
			{
				if (_datastore == null) {
					_datastore = (ManagedObjectReference[])Utils.GetMoProperty("datastore", this._mor, this._client);
				}
				return _datastore;
			}
		}
		public ManagedObjectReference[] Network {
			get
			{
				if (_network == null) {
					_network = (ManagedObjectReference[])Utils.GetMoProperty("network", this._mor, this._client);
				}
				return _network;
			}
		}
		public ManagedObjectReference[] Vm {
			get
			{
				if (_vm == null) {
					_vm = (ManagedObjectReference[])Utils.GetMoProperty("vm", this._mor, this._client);
				}
				return _vm;
			}
		}
	}

    /// <summary>
    /// Root data of the service: references to its managers and the product identity. The
    /// PropertyCollector reference held here can be passed to the PropertyCollector constructor to
    /// make RetrieveProperties calls.
    /// </summary>
    public class ServiceContent : DynamicData
    {
        public ServiceContent()
        {
            vim = new VIM.ServiceContent();
        }

        public ServiceContent(VIM.ServiceContent input)
        {
            vim = input;
        }

        public ManagedObjectReference SessionManager
        {
            get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.ServiceContent)vim).sessionManager); }
            set { ((VIM.ServiceContent)vim).sessionManager = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
        }
        public ManagedObjectReference FileManager
        {
            get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.ServiceContent)vim).fileManager); }
            set { ((VIM.ServiceContent)vim).fileManager = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
        }
        public ManagedObjectReference OvfManager
        {
            get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.ServiceContent)vim).ovfManager); }
            set { ((VIM.ServiceContent)vim).ovfManager = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
        }

		public AboutInfo About {
			get { return (AboutInfo)Utils.VimToEVLATRO(((VIM.ServiceContent)vim).about); }
			set { ((VIM.ServiceContent)vim).about = (VIM.AboutInfo)Utils.EVLATROToVim(value); }
		}
		
		public ManagedObjectReference PropertyCollector {
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VIM.ServiceContent)vim).propertyCollector); }
			set { ((VIM.ServiceContent)vim).propertyCollector = (VIM.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
	}

	/// <summary>
	/// One host entry of a datastore lease; SslThumbprint identifies the certificate expected at
	/// Url.
	/// </summary>
	public class HttpNfcLeaseHostInfo : DynamicData
	{
		public HttpNfcLeaseHostInfo()
		{
			vim = new VIM.HttpNfcLeaseHostInfo();
		}

		public HttpNfcLeaseHostInfo(VIM.HttpNfcLeaseHostInfo input)
		{
			vim = input;
		}

		public string SslThumbprint {
			get { return ((VIM.HttpNfcLeaseHostInfo)vim).sslThumbprint; }
			set { ((VIM.HttpNfcLeaseHostInfo)vim).sslThumbprint = value; }
		}
		public string Url {
			get { return ((VIM.HttpNfcLeaseHostInfo)vim).url; }
			set { ((VIM.HttpNfcLeaseHostInfo)vim).url = value; }
		}
	}

	/// <summary>
	/// Transfer target for one device in a lease. Disk and FileSize use the same nullable/Specified
	/// pairing as ResourceAllocationInfo, and the string keys are passed through unchanged.
	/// </summary>
	public class HttpNfcLeaseDeviceUrl : DynamicData
	{
		public HttpNfcLeaseDeviceUrl()
		{
			vim = new VIM.HttpNfcLeaseDeviceUrl();
		}

		public HttpNfcLeaseDeviceUrl(VIM.HttpNfcLeaseDeviceUrl input)
		{
			vim = input;
		}

		public string DatastoreKey {
			get { return ((VIM.HttpNfcLeaseDeviceUrl)vim).datastoreKey; }
			set { ((VIM.HttpNfcLeaseDeviceUrl)vim).datastoreKey = value; }
		}
		public bool? Disk {
			get
			{
				if (((VIM.HttpNfcLeaseDeviceUrl)vim).diskSpecified) {
					return ((VIM.HttpNfcLeaseDeviceUrl)vim).disk;
				} else {
					return null;
				}
			}
			set {
				((VIM.HttpNfcLeaseDeviceUrl)vim).diskSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.HttpNfcLeaseDeviceUrl)vim).disk = value.Value;
				}
			}
		}
		/// <summary>
		/// Null means the server sent no size, not a size of zero.
		/// </summary>
		public Int64? FileSize {
			get
			{
				if (((VIM.HttpNfcLeaseDeviceUrl)vim).fileSizeSpecified) {
					return ((VIM.HttpNfcLeaseDeviceUrl)vim).fileSize;
				} else {
					return null;
				}
			}
			set {
				((VIM.HttpNfcLeaseDeviceUrl)vim).fileSizeSpecified = value.HasValue;
				if (value.HasValue) {
					((VIM.HttpNfcLeaseDeviceUrl)vim).fileSize = value.Value;
				}
			}
		}
		public string ImportKey {
			get { return ((VIM.HttpNfcLeaseDeviceUrl)vim).importKey; }
			set { ((VIM.HttpNfcLeaseDeviceUrl)vim).importKey = value; }
		}
		public string Key {
			get { return ((VIM.HttpNfcLeaseDeviceUrl)vim).key; }
			set { ((VIM.HttpNfcLeaseDeviceUrl)vim).key = value; }
		}
		public string SslThumbprint {
			get { return ((VIM.HttpNfcLeaseDeviceUrl)vim).sslThumbprint; }
			set { ((VIM.HttpNfcLeaseDeviceUrl)vim).sslThumbprint = value; }
		}
		public string TargetId {
			get { return ((VIM.HttpNfcLeaseDeviceUrl)vim).targetId; }
			set { ((VIM.HttpNfcLeaseDeviceUrl)vim).targetId = value; }
		}
		public string Url {
			get { return ((VIM.HttpNfcLeaseDeviceUrl)vim).url; }
			set { ((VIM.HttpNfcLeaseDeviceUrl)vim).url = value; }
		}
	}

	/// <summary>
	/// Lists the hosts through which the datastore named by DatastoreKey can be reached during a
	/// lease; Hosts is converted as a whole array in each direction.
	/// </summary>
	public class HttpNfcLeaseDatastoreLeaseInfo : DynamicData
	{
		public HttpNfcLeaseDatastoreLeaseInfo()
		{
			vim = new VIM.HttpNfcLeaseDatastoreLeaseInfo();
		}

		public HttpNfcLeaseDatastoreLeaseInfo(VIM.HttpNfcLeaseDatastoreLeaseInfo input)
		{
			vim = input;
		}

		public HttpNfcLeaseHostInfo[] Hosts {
			get { return (HttpNfcLeaseHostInfo[])Utils.VimToEVLATRO(((VIM.HttpNfcLeaseDatastoreLeaseInfo)vim).hosts); }
			set { ((VIM.HttpNfcLeaseDatastoreLeaseInfo)vim).hosts = (VIM.HttpNfcLeaseHostInfo[])Utils.EVLATROToVim(value); }
		}
		public string DatastoreKey {
			get { return ((VIM.HttpNfcLeaseDatastoreLeaseInfo)vim).datastoreKey; }
			set { ((VIM.HttpNfcLeaseDatastoreLeaseInfo)vim).datastoreKey = value; }
		}
	}
}
