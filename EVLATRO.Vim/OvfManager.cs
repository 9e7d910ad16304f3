/*
 * Wraps generated VimApi25 proxy objects in EVLATRO.Vim classes, mainly the OVF manager with its
 * parameters and results, and those used to add or remove a virtual machine's disks and network
 * cards. Each data class keeps one proxy object in
 * the inherited vim field, and every property reads or writes straight through to a field of that
 * object, so the wrappers hold no copy of the data. Nested objects and arrays cross over through
 * Utils.VimToEVLATRO on reads and Utils.EVLATROToVim on writes, and the result is cast to the
 * expected type. Optional value fields pair with a proxy Specified flag and appear here as
 * Nullable. The manager classes forward each call to _client.Service with their own _mor and wrap
 * any non-null reply.
 */
#pragma warning disable 1591

namespace EVLATRO.Vim
{
	using System;

	public partial class OvfParseDescriptorResult : DynamicData
	{
		/// <summary>
		/// Starts from an empty proxy result so properties can be filled in. Every accessor below
		/// casts vim to VimApi25.OvfParseDescriptorResult, so vim must hold that type or each
		/// access throws InvalidCastException.
		/// </summary>
		public OvfParseDescriptorResult() { vim = new VimApi25.OvfParseDescriptorResult(); }
		/// <summary>
		/// Stores the reference it is given, so writes through this wrapper change input itself. A
		/// null input leaves vim null, and every property access then throws
		/// NullReferenceException.
		/// </summary>
		public OvfParseDescriptorResult(VimApi25.OvfParseDescriptorResult input) { vim = input; }

		public string Annotation {
			get { return ((VimApi25.OvfParseDescriptorResult)vim).annotation; } //xsd:string
			set { ((VimApi25.OvfParseDescriptorResult)vim).annotation = value; }
		}
		public OvfConsumerOstNode AnnotatedOst {
			// The proxy node goes through Utils.VimToEVLATRO and is cast to OvfConsumerOstNode.
			// Any other result type makes the cast throw.
			get { return (OvfConsumerOstNode)Utils.VimToEVLATRO(((VimApi25.OvfParseDescriptorResult)vim).annotatedOst); } //tns:OvfConsumerOstNode
			set { ((VimApi25.OvfParseDescriptorResult)vim).annotatedOst = (VimApi25.OvfConsumerOstNode)Utils.EVLATROToVim(value); }
		}
		public System.Nullable<long> AapproximateDownloadSize {
			// Returns null whenever approximateDownloadSizeSpecified is false, even if
			// approximateDownloadSize still holds an earlier number.
			get { if (((VimApi25.OvfParseDescriptorResult)vim).approximateDownloadSizeSpecified) return new System.Nullable<long>(((VimApi25.OvfParseDescriptorResult)vim).approximateDownloadSize); return default(System.Nullable<long>); } //xsd:long
			// Setting null clears only the flag. For example, set 500 and then null: the flag
			// becomes false, the field still holds 500, and the getter returns null. XmlSerializer
			// leaves out a field whose Specified flag is false, so the stale 500 is never sent.
			set { ((VimApi25.OvfParseDescriptorResult)vim).approximateDownloadSizeSpecified = value.HasValue; if (value.HasValue) ((VimApi25.OvfParseDescriptorResult)vim).approximateDownloadSize = value.Value; }
		}
		public System.Nullable<long> ApproximateFlatDeploymentSize {
			// Follows the same flag rule as AapproximateDownloadSize: null means the flag is
			// false, whatever the long field holds.
			get { if (((VimApi25.OvfParseDescriptorResult)vim).approximateFlatDeploymentSizeSpecified) return new System.Nullable<long>(((VimApi25.OvfParseDescriptorResult)vim).approximateFlatDeploymentSize); return default(System.Nullable<long>); } //xsd:long
			set { ((VimApi25.OvfParseDescriptorResult)vim).approximateFlatDeploymentSizeSpecified = value.HasValue; if (value.HasValue) ((VimApi25.OvfParseDescriptorResult)vim).approximateFlatDeploymentSize = value.Value; }
		}
		public System.Nullable<long> ApproximateSparseDeploymentSize {
			get { if (((VimApi25.OvfParseDescriptorResult)vim).approximateSparseDeploymentSizeSpecified) return new System.Nullable<long>(((VimApi25.OvfParseDescriptorResult)vim).approximateSparseDeploymentSize); return default(System.Nullable<long>); } //xsd:long
			set { ((VimApi25.OvfParseDescriptorResult)vim).approximateSparseDeploymentSizeSpecified = value.HasValue; if (value.HasValue) ((VimApi25.OvfParseDescriptorResult)vim).approximateSparseDeploymentSize = value.Value; }
		}
		public string DefaultDeploymentOption {
			get { return ((VimApi25.OvfParseDescriptorResult)vim).defaultDeploymentOption; } //xsd:string
			set { ((VimApi25.OvfParseDescriptorResult)vim).defaultDeploymentOption = value; }
		}
		public string DefaultEntityName {
			get { return ((VimApi25.OvfParseDescriptorResult)vim).defaultEntityName; } //xsd:string
			set { ((VimApi25.OvfParseDescriptorResult)vim).defaultEntityName = value; }
		}
		public OvfDeploymentOption[] DeploymentOption {
			// The whole array is converted at once and cast to OvfDeploymentOption[], so
			// Utils.VimToEVLATRO must return an array assignable to that type.
			get { return (OvfDeploymentOption[])Utils.VimToEVLATRO(((VimApi25.OvfParseDescriptorResult)vim).deploymentOption); } //tns:OvfDeploymentOption
			set { ((VimApi25.OvfParseDescriptorResult)vim).deploymentOption = (VimApi25.OvfDeploymentOption[])Utils.EVLATROToVim(value); }
		}
		public KeyValue[] EntityName {
			get { return (KeyValue[])Utils.VimToEVLATRO(((VimApi25.OvfParseDescriptorResult)vim).entityName); } //tns:KeyValue
			set { ((VimApi25.OvfParseDescriptorResult)vim).entityName = (VimApi25.KeyValue[])Utils.EVLATROToVim(value); }
		}
		public LocalizedMethodFault[] Error {
			// Error and Warning are separate LocalizedMethodFault arrays converted the same way.
			// Either can be null independently of the other.
			get { return (LocalizedMethodFault[])Utils.VimToEVLATRO(((VimApi25.OvfParseDescriptorResult)vim).error); } //tns:LocalizedMethodFault
			set { ((VimApi25.OvfParseDescriptorResult)vim).error = (VimApi25.LocalizedMethodFault[])Utils.EVLATROToVim(value); }
		}
		public string[] Eula {
			// String arrays skip Utils conversion. The getter returns the proxy's own array
			// instance, so changing an element changes the proxy.
			get { return ((VimApi25.OvfParseDescriptorResult)vim).eula; } //xsd:string
			set { ((VimApi25.OvfParseDescriptorResult)vim).eula = value; }
		}
		public string[] IpAllocationScheme {
			get { return ((VimApi25.OvfParseDescriptorResult)vim).ipAllocationScheme; } //xsd:string
			set { ((VimApi25.OvfParseDescriptorResult)vim).ipAllocationScheme = value; }
		}
		public string[] IpProtocols {
			get { return ((VimApi25.OvfParseDescriptorResult)vim).ipProtocols; } //xsd:string
			set { ((VimApi25.OvfParseDescriptorResult)vim).ipProtocols = value; }
		}
		public OvfNetworkInfo[] Network {
			get { return (OvfNetworkInfo[])Utils.VimToEVLATRO(((VimApi25.OvfParseDescriptorResult)vim).network); } //tns:OvfNetworkInfo
			set { ((VimApi25.OvfParseDescriptorResult)vim).network = (VimApi25.OvfNetworkInfo[])Utils.EVLATROToVim(value); }
		}
		public bool VirtualApp {
			// Exposed as a plain bool with no Specified handling, so an absent value cannot be
			// told apart from false through this property.
			get { return ((VimApi25.OvfParseDescriptorResult)vim).virtualApp; } //xsd:boolean
			set { ((VimApi25.OvfParseDescriptorResult)vim).virtualApp = value; }
		}
		public LocalizedMethodFault[] Warning {
			get { return (LocalizedMethodFault[])Utils.VimToEVLATRO(((VimApi25.OvfParseDescriptorResult)vim).warning); } //tns:LocalizedMethodFault
			set { ((VimApi25.OvfParseDescriptorResult)vim).warning = (VimApi25.LocalizedMethodFault[])Utils.EVLATROToVim(value); }
		}
	}

	public partial class OvfResourceMap : DynamicData
	{
		/// <summary>
		/// Creates an empty proxy map. The properties below cast vim to VimApi25.OvfResourceMap and
		/// assume that type.
		/// </summary>
		public OvfResourceMap() { vim = new VimApi25.OvfResourceMap(); }
		public OvfResourceMap(VimApi25.OvfResourceMap input) { vim = input; }

		public string Source {
			get { return ((VimApi25.OvfResourceMap)vim).source; } //xsd:string
			set { ((VimApi25.OvfResourceMap)vim).source = value; }
		}
		public ManagedObjectReference Datastore {
			// Datastore and Parent both take wrapper references and store them converted through
			// Utils.EVLATROToVim and cast to the proxy reference type.
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.OvfResourceMap)vim).datastore); } //tns:ManagedObjectReference
			set { ((VimApi25.OvfResourceMap)vim).datastore = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public ManagedObjectReference Parent {
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.OvfResourceMap)vim).parent); } //tns:ManagedObjectReference
			set { ((VimApi25.OvfResourceMap)vim).parent = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public ResourceConfigSpec ResourceSpec {
			// ResourceSpec crosses over the same way as the references, cast to
			// VimApi25.ResourceConfigSpec.
			get { return (ResourceConfigSpec)Utils.VimToEVLATRO(((VimApi25.OvfResourceMap)vim).resourceSpec); } //tns:ResourceConfigSpec
			set { ((VimApi25.OvfResourceMap)vim).resourceSpec = (VimApi25.ResourceConfigSpec)Utils.EVLATROToVim(value); }
		}
	}

	public partial class OvfNetworkMapping : DynamicData
	{
		/// <summary>
		/// Instances of this class make up the NetworkMapping array of OvfCreateImportSpecParams.
		/// </summary>
		public OvfNetworkMapping() { vim = new VimApi25.OvfNetworkMapping(); }
		public OvfNetworkMapping(VimApi25.OvfNetworkMapping input) { vim = input; }

		public string Name {
			get { return ((VimApi25.OvfNetworkMapping)vim).name; } //xsd:string
			set { ((VimApi25.OvfNetworkMapping)vim).name = value; }
		}
		public ManagedObjectReference Network {
			// Network goes through the same Utils conversion both ways. Name is a plain string
			// stored as given.
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.OvfNetworkMapping)vim).network); } //tns:ManagedObjectReference
			set { ((VimApi25.OvfNetworkMapping)vim).network = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
	}
    
	public partial class OvfCreateDescriptorParams : DynamicData {
		/// <summary>
		/// Creates an empty proxy. The accessors cast vim to VimApi25.OvfCreateDescriptorParams.
		/// </summary>
		public OvfCreateDescriptorParams() { vim = new VimApi25.OvfCreateDescriptorParams(); }
		public OvfCreateDescriptorParams(VimApi25.OvfCreateDescriptorParams input) { vim = input; }

		public string Description {
			get { return ((VimApi25.OvfCreateDescriptorParams)vim).description; } //xsd:string
			set { ((VimApi25.OvfCreateDescriptorParams)vim).description = value; }
		}
		public string Name {
			get { return ((VimApi25.OvfCreateDescriptorParams)vim).name; } //xsd:string
			set { ((VimApi25.OvfCreateDescriptorParams)vim).name = value; }
		}
		public System.Nullable<bool> IncludeImageFiles {
			// Null leaves includeImageFilesSpecified false, so the flag is left out of the request
			// and includeImageFiles is not sent.
			get { if (((VimApi25.OvfCreateDescriptorParams)vim).includeImageFilesSpecified) return new System.Nullable<bool>(((VimApi25.OvfCreateDescriptorParams)vim).includeImageFiles); return default(System.Nullable<bool>); } //xsd:boolean
			set { ((VimApi25.OvfCreateDescriptorParams)vim).includeImageFilesSpecified = value.HasValue; if (value.HasValue) ((VimApi25.OvfCreateDescriptorParams)vim).includeImageFiles = value.Value; }
		}
		/// <summary>
		/// The member keeps the lower-case name ovfFiles, and callers must use it that way. Arrays
		/// are converted as a whole in both directions.
		/// </summary>
		public OvfFile[] ovfFiles	{
			get { return (OvfFile[])Utils.VimToEVLATRO(((VimApi25.OvfCreateDescriptorParams)vim).ovfFiles); } //tns:OvfFile
			set { ((VimApi25.OvfCreateDescriptorParams)vim).ovfFiles = (VimApi25.OvfFile[])Utils.EVLATROToVim(value); }
		}
	}
    
	public partial class KeyValue : DynamicData {
		/// <summary>
		/// KeyValue arrays appear as EntityName on parse results and as PropertyMapping on
		/// import-spec params. Both members are plain strings stored as given.
		/// </summary>
		public KeyValue() { vim = new VimApi25.KeyValue(); }
		public KeyValue(VimApi25.KeyValue input) { vim = input; }

		public string Key {
			get { return ((VimApi25.KeyValue)vim).key; } //xsd:string
			set { ((VimApi25.KeyValue)vim).key = value; }
		}
		public string Value {
			get { return ((VimApi25.KeyValue)vim).value; } //xsd:string
			set { ((VimApi25.KeyValue)vim).value = value; }
		}
	}
    
	public partial class OvfParseDescriptorParams : OvfManagerCommonParams {
		/// <summary>
		/// Adds no members of its own. The constructors only make sure vim holds a
		/// VimApi25.OvfParseDescriptorParams, because ParseDescriptor casts pdp.vim to that type.
		/// </summary>
		public OvfParseDescriptorParams() { vim = new VimApi25.OvfParseDescriptorParams(); }
		public OvfParseDescriptorParams(VimApi25.OvfParseDescriptorParams input) { vim = input; }
	}
    
	public partial class OvfCreateImportSpecParams : DynamicData {
		/// <summary>
		/// Creates an empty proxy. Every accessor below casts vim to
		/// VimApi25.OvfCreateImportSpecParams.
		/// </summary>
		public OvfCreateImportSpecParams() { vim = new VimApi25.OvfCreateImportSpecParams(); }
		public OvfCreateImportSpecParams(VimApi25.OvfCreateImportSpecParams input) { vim = input; }

		public string DiskProvisioning {
			get { return ((VimApi25.OvfCreateImportSpecParams)vim).diskProvisioning; } //xsd:string
			set { ((VimApi25.OvfCreateImportSpecParams)vim).diskProvisioning = value; }
		}
		public string EntityName {
			get { return ((VimApi25.OvfCreateImportSpecParams)vim).entityName; } //xsd:string
			set { ((VimApi25.OvfCreateImportSpecParams)vim).entityName = value; }
		}
		public string Locale {
			// Locale and DeploymentOption are declared on VimApi25.OvfManagerCommonParams, which
			// VimApi25.OvfCreateImportSpecParams derives from, so the one cast reaches them.
			get { return ((VimApi25.OvfCreateImportSpecParams)vim).locale; } //xsd:string
			set { ((VimApi25.OvfCreateImportSpecParams)vim).locale = value; }
		}
		public string DeploymentOption {
			get { return ((VimApi25.OvfCreateImportSpecParams)vim).deploymentOption; } //xsd:string
			set { ((VimApi25.OvfCreateImportSpecParams)vim).deploymentOption = value; }
		}
		public ManagedObjectReference HostSystem {
			// HostSystem goes through Utils.EVLATROToVim like the other references.
			// InstantiationOst is converted the same way and cast to the proxy node type.
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecParams)vim).hostSystem); } //tns:ManagedObjectReference
			set { ((VimApi25.OvfCreateImportSpecParams)vim).hostSystem = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public OvfConsumerOstNode InstantiationOst {
			get { return (OvfConsumerOstNode)Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecParams)vim).instantiationOst); } //tns:OvfConsumerOstNode
			set { ((VimApi25.OvfCreateImportSpecParams)vim).instantiationOst = (VimApi25.OvfConsumerOstNode)Utils.EVLATROToVim(value); }
		}
		public string IpAllocationPolicy {
			get { return ((VimApi25.OvfCreateImportSpecParams)vim).ipAllocationPolicy; } //xsd:string
			set { ((VimApi25.OvfCreateImportSpecParams)vim).ipAllocationPolicy = value; }
		}
		public string IpProtocol {
			get { return ((VimApi25.OvfCreateImportSpecParams)vim).ipProtocol; } //xsd:string
			set { ((VimApi25.OvfCreateImportSpecParams)vim).ipProtocol = value; }
		}
		public OvfNetworkMapping[] NetworkMapping {
			// NetworkMapping, PropertyMapping and ResourceMapping are each converted as a whole
			// array, using the wrapper classes defined above.
			get { return (OvfNetworkMapping[])Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecParams)vim).networkMapping); } //tns:OvfNetworkMapping
			set { ((VimApi25.OvfCreateImportSpecParams)vim).networkMapping = (VimApi25.OvfNetworkMapping[])Utils.EVLATROToVim(value); }
		}
		public KeyValue[] PropertyMapping {
			get { return (KeyValue[])Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecParams)vim).propertyMapping); } //tns:KeyValue
			set { ((VimApi25.OvfCreateImportSpecParams)vim).propertyMapping = (VimApi25.KeyValue[])Utils.EVLATROToVim(value); }
		}
		public OvfResourceMap[] ResourceMapping {
			get { return (OvfResourceMap[])Utils.VimToEVLATRO(((VimApi25.OvfCreateImportSpecParams)vim).resourceMapping); } //tns:OvfResourceMap
			set { ((VimApi25.OvfCreateImportSpecParams)vim).resourceMapping = (VimApi25.OvfResourceMap[])Utils.EVLATROToVim(value); }
		}
	}
    
	public partial class OvfManager : ManagedEntity {
		/// <summary>
		/// Passes the client and the manager's reference to the base. Every method sends that _mor
		/// as the target of its service call.
		/// </summary>
		public OvfManager(VimClient client, ManagedObjectReference mor) : base(client, mor) { }

		/// <param name="ovfDescriptor">xsd:string</param>
		/// <param name="pdp">tns:OvfParseDescriptorParams</param>
		public OvfParseDescriptorResult ParseDescriptor(string ovfDescriptor, OvfParseDescriptorParams pdp) {
			// Unlike the other calls, pdp is unwrapped by reading pdp.vim directly. A null pdp
			// therefore throws NullReferenceException before any request is sent.
			VimApi25.OvfParseDescriptorResult ret = _client.Service.ParseDescriptor(_mor, ovfDescriptor, (VimApi25.OvfParseDescriptorParams)pdp.vim);
			// A null reply stays null. Otherwise the proxy result is wrapped by reference, without
			// copying.
			return ret != null ? new OvfParseDescriptorResult(ret) : null;
		}
		/// <param name="ovfDescriptor">xsd:string</param>
		/// <param name="resourcePool">tns:ManagedObjectReference</param>
		/// <param name="datastore">tns:ManagedObjectReference</param>
		/// <param name="cisp">tns:OvfCreateImportSpecParams</param>
		public OvfCreateImportSpecResult CreateImportSpec(string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp) {
			// resourcePool, datastore and cisp are each converted through Utils.EVLATROToVim and
			// cast to their proxy types. A cast failure throws before the service call.
			VimApi25.OvfCreateImportSpecResult ret = _client.Service.CreateImportSpec(_mor, ovfDescriptor, (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(resourcePool), (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(datastore), (VimApi25.OvfCreateImportSpecParams)Utils.EVLATROToVim(cisp));
			return ret != null ? new OvfCreateImportSpecResult(ret) : null;
		}
		/// <param name="ovfDescriptor">xsd:string</param>
		/// <param name="host">tns:ManagedObjectReference</param>
		/// <param name="vhp">tns:OvfValidateHostParams</param>
		public OvfValidateHostResult ValidateHost(string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp) {
			// Same pattern as CreateImportSpec: host and vhp are converted and cast, and a null
			// reply comes back as null.
			VimApi25.OvfValidateHostResult ret = _client.Service.ValidateHost(_mor, ovfDescriptor, (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(host), (VimApi25.OvfValidateHostParams)Utils.EVLATROToVim(vhp));
			return ret != null ? new OvfValidateHostResult(ret) : null;
		}
	}

	public partial class VirtualMachineSnapshotTree : DynamicData
	{
		/// <summary>
		/// Creates an empty snapshot tree node. Name is the only field exposed from it.
		/// </summary>
		public VirtualMachineSnapshotTree() { vim = new VimApi25.VirtualMachineSnapshotTree(); }
		public VirtualMachineSnapshotTree(VimApi25.VirtualMachineSnapshotTree input) { vim = input; }

		public string Name {
			get { return ((VimApi25.VirtualMachineSnapshotTree)vim).name; } //xsd:string
			set { ((VimApi25.VirtualMachineSnapshotTree)vim).name = value; }
		}
	}

	public partial class VirtualMachineSnapshotInfo : DynamicData
	{
		public VirtualMachineSnapshotInfo() { vim = new VimApi25.VirtualMachineSnapshotInfo(); }
		public VirtualMachineSnapshotInfo(VimApi25.VirtualMachineSnapshotInfo input) { vim = input; }

		public VirtualMachineSnapshotTree[] RootSnapshotList {
			// The root list is converted as a whole array of VirtualMachineSnapshotTree wrappers.
			get { return (VirtualMachineSnapshotTree[])Utils.VimToEVLATRO(((VimApi25.VirtualMachineSnapshotInfo)vim).rootSnapshotList); } //tns:VirtualMachineSnapshotTree
			set { ((VimApi25.VirtualMachineSnapshotInfo)vim).rootSnapshotList = (VimApi25.VirtualMachineSnapshotTree[])Utils.EVLATROToVim(value); }
		}
	}

	public partial class VirtualMachineSnapshot : ExtensibleManagedObject
	{
		/// <summary>
		/// Passes the client and the snapshot's reference to the base. RemoveSnapshot_Task sends
		/// that _mor as the target.
		/// </summary>
		public VirtualMachineSnapshot(VimClient client, ManagedObjectReference mor) : base(client, mor) { }

		/// <param name="removeChildren">xsd:boolean</param>
		/// <param name="consolidate">xsd:boolean</param>
		/// <param name="consolidateSpecified">xsd:boolean</param>
		public ManagedObjectReference RemoveSnapshot_Task(bool removeChildren, bool consolidate, bool consolidateSpecified) {
			// consolidateSpecified travels as its own argument beside consolidate. Under the
			// serializer's Specified convention, consolidate is sent only when
			// consolidateSpecified is true. removeChildren is always sent.
			VimApi25.ManagedObjectReference ret = _client.Service.RemoveSnapshot_Task(_mor, removeChildren, consolidate, consolidateSpecified);
			// The reply is a reference to the started server-side task. It is wrapped with the
			// ManagedObjectReference constructor rather than Utils, and a null reply stays null.
			return ret != null ? new ManagedObjectReference(ret) : null;
		}
	}

	public partial class Description : DynamicData
	{
		/// <summary>
		/// Creates an empty description. Label and Summary are plain strings read and written
		/// straight through.
		/// </summary>
		public Description() { vim = new VimApi25.Description(); }
		public Description(VimApi25.Description input) { vim = input; }

		public string Label {
			get { return ((VimApi25.Description)vim).label; } //xsd:string
			set { ((VimApi25.Description)vim).label = value; }
		}
		public string Summary {
			get { return ((VimApi25.Description)vim).summary; } //xsd:string
			set { ((VimApi25.Description)vim).summary = value; }
		}
	}
	public partial class VirtualDeviceBackingInfo : DynamicData
	{
		/// <summary>
		/// Serves as the base of the backing classes below. Their parameterless constructors run
		/// this one first, so each level allocates its own proxy, and only the most derived
		/// assignment to vim remains.
		/// </summary>
		public VirtualDeviceBackingInfo() { vim = new VimApi25.VirtualDeviceBackingInfo(); }
		public VirtualDeviceBackingInfo(VimApi25.VirtualDeviceBackingInfo input) { vim = input; }
	}

	public partial class VirtualDisk : VirtualDevice
	{
		public VirtualDisk() { vim = new VimApi25.VirtualDisk(); }
		public VirtualDisk(VimApi25.VirtualDisk input) { vim = input; }

		public long CapacityInKB {
			get { return ((VimApi25.VirtualDisk)vim).capacityInKB; } //xsd:long
			set { ((VimApi25.VirtualDisk)vim).capacityInKB = value; }
		}
	}
	public partial class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo
	{
		public VirtualDeviceFileBackingInfo() { vim = new VimApi25.VirtualDeviceFileBackingInfo(); }
		/// <summary>
		/// Even this constructor implicitly runs the base parameterless constructor, which builds a
		/// VimApi25.VirtualDeviceBackingInfo that is then replaced by input.
		/// </summary>
		public VirtualDeviceFileBackingInfo(VimApi25.VirtualDeviceFileBackingInfo input) { vim = input; }

		public ManagedObjectReference Datastore {
			// Inherited by both disk backings below. The getter casts vim to
			// VimApi25.VirtualDeviceFileBackingInfo, so a subclass's proxy must also be of that
			// type for Datastore and FileName to work.
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.VirtualDeviceFileBackingInfo)vim).datastore); } //tns:ManagedObjectReference
			set { ((VimApi25.VirtualDeviceFileBackingInfo)vim).datastore = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
		public string FileName {
			get { return ((VimApi25.VirtualDeviceFileBackingInfo)vim).fileName; } //xsd:string
			set { ((VimApi25.VirtualDeviceFileBackingInfo)vim).fileName = value; }
		}
	}
	public partial class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo
	{
		/// <summary>
		/// For example, new VirtualDiskFlatVer2BackingInfo() builds a VirtualDeviceBackingInfo
		/// proxy, then a VirtualDeviceFileBackingInfo proxy, then this flat proxy, which is the one
		/// left in vim.
		/// </summary>
		public VirtualDiskFlatVer2BackingInfo() { vim = new VimApi25.VirtualDiskFlatVer2BackingInfo(); }
		public VirtualDiskFlatVer2BackingInfo(VimApi25.VirtualDiskFlatVer2BackingInfo input) { vim = input; }

		public string DiskMode {
			get { return ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).diskMode; } //xsd:string
			set { ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).diskMode = value; }
		}
		public System.Nullable<bool> Split {
			// Split, ThinProvisioned and WriteThrough are tri-state. Null leaves the member out of
			// the request, while false sends an explicit false because the Specified flag is set
			// to true.
			get { if (((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).splitSpecified) return new System.Nullable<bool>(((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).split); return default(System.Nullable<bool>); } //xsd:boolean
			set { ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).splitSpecified = value.HasValue; if (value.HasValue) ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).split = value.Value; }
		}
		public System.Nullable<bool> ThinProvisioned {
			get { if (((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).thinProvisionedSpecified) return new System.Nullable<bool>(((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).thinProvisioned); return default(System.Nullable<bool>); } //xsd:boolean
			set { ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).thinProvisionedSpecified = value.HasValue; if (value.HasValue) ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).thinProvisioned = value.Value; }
		}
		public string Uuid {
			// Uuid is a plain string with no Specified flag. A null value is stored as null.
			get { return ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).uuid; } //xsd:string
			set { ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).uuid = value; }
		}
		public System.Nullable<bool> WriteThrough {
			get { if (((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).writeThroughSpecified) return new System.Nullable<bool>(((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).writeThrough); return default(System.Nullable<bool>); } //xsd:boolean
			set { ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).writeThroughSpecified = value.HasValue; if (value.HasValue) ((VimApi25.VirtualDiskFlatVer2BackingInfo)vim).writeThrough = value.Value; }
		}
	}
	public partial class VirtualDiskRawDiskMappingVer1BackingInfo : VirtualDeviceFileBackingInfo
	{
		/// <summary>
		/// Runs the same constructor chain as the flat backing, ending with a raw-mapping proxy in
		/// vim.
		/// </summary>
		public VirtualDiskRawDiskMappingVer1BackingInfo() { vim = new VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo(); }
		public VirtualDiskRawDiskMappingVer1BackingInfo(VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo input) { vim = input; }

		public string CompatibilityMode {
			get { return ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).compatibilityMode; } //xsd:string
			set { ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).compatibilityMode = value; }
		}
		public string DeviceName {
			get { return ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).deviceName; } //xsd:string
			set { ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).deviceName = value; }
		}
		public string DiskMode {
			// DiskMode here is a separate member from the flat backing's DiskMode. Code that
			// handles both kinds of backing must set it through the right class.
			get { return ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).diskMode; } //xsd:string
			set { ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).diskMode = value; }
		}
		public string LunUuid {
			get { return ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).lunUuid; } //xsd:string
			set { ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).lunUuid = value; }
		}
		public string Uuid {
			get { return ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).uuid; } //xsd:string
			set { ((VimApi25.VirtualDiskRawDiskMappingVer1BackingInfo)vim).uuid = value; }
		}
	}

	public partial class VirtualDeviceConnectInfo : DynamicData
	{
		/// <summary>
		/// Creates an empty connect info. All three members are plain bools, so none of them can be
		/// left unspecified through this wrapper.
		/// </summary>
		public VirtualDeviceConnectInfo() { vim = new VimApi25.VirtualDeviceConnectInfo(); }
		public VirtualDeviceConnectInfo(VimApi25.VirtualDeviceConnectInfo input) { vim = input; }

		public bool AllowGuestControl {
			get { return ((VimApi25.VirtualDeviceConnectInfo)vim).allowGuestControl; } //xsd:boolean
			set { ((VimApi25.VirtualDeviceConnectInfo)vim).allowGuestControl = value; }
		}
		public bool Connected {
			get { return ((VimApi25.VirtualDeviceConnectInfo)vim).connected; } //xsd:boolean
			set { ((VimApi25.VirtualDeviceConnectInfo)vim).connected = value; }
		}
		public bool StartConnected {
			get { return ((VimApi25.VirtualDeviceConnectInfo)vim).startConnected; } //xsd:boolean
			set { ((VimApi25.VirtualDeviceConnectInfo)vim).startConnected = value; }
		}
	}
	public partial class VirtualDeviceDeviceBackingInfo : VirtualDeviceBackingInfo
	{
		/// <summary>
		/// Base for device-name backings. Its parameterless constructor runs before the network
		/// backing's constructor, whose proxy then replaces this one.
		/// </summary>
		public VirtualDeviceDeviceBackingInfo() { vim = new VimApi25.VirtualDeviceDeviceBackingInfo(); }
		public VirtualDeviceDeviceBackingInfo(VimApi25.VirtualDeviceDeviceBackingInfo input) { vim = input; }

		public string DeviceName {
			get { return ((VimApi25.VirtualDeviceDeviceBackingInfo)vim).deviceName; } //xsd:string
			set { ((VimApi25.VirtualDeviceDeviceBackingInfo)vim).deviceName = value; }
		}
	}
	public partial class VirtualEthernetCardNetworkBackingInfo : VirtualDeviceDeviceBackingInfo
	{
		public VirtualEthernetCardNetworkBackingInfo() { vim = new VimApi25.VirtualEthernetCardNetworkBackingInfo(); }
		public VirtualEthernetCardNetworkBackingInfo(VimApi25.VirtualEthernetCardNetworkBackingInfo input) { vim = input; }

		public ManagedObjectReference Network {
			// Network is converted through Utils like the other references. DeviceName is
			// inherited and casts vim to the base proxy type.
			get { return (ManagedObjectReference)Utils.VimToEVLATRO(((VimApi25.VirtualEthernetCardNetworkBackingInfo)vim).network); } //tns:ManagedObjectReference
			set { ((VimApi25.VirtualEthernetCardNetworkBackingInfo)vim).network = (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(value); }
		}
	}

	public partial class VirtualVmxnet : VirtualEthernetCard
	{
		public VirtualVmxnet() { vim = new VimApi25.VirtualVmxnet(); }
		public VirtualVmxnet(VimApi25.VirtualVmxnet input) { vim = input; }

	}

	public partial class VirtualVmxnet3 : VirtualVmxnet
	{
		/// <summary>
		/// new VirtualVmxnet3() first runs VirtualVmxnet(), whose VimApi25.VirtualVmxnet proxy is
		/// then replaced by a VimApi25.VirtualVmxnet3.
		/// </summary>
		public VirtualVmxnet3() { vim = new VimApi25.VirtualVmxnet3(); }
		public VirtualVmxnet3(VimApi25.VirtualVmxnet3 input) { vim = input; }

	}
	public partial class VirtualDeviceConfigSpec : DynamicData
	{
		/// <summary>
		/// Creates an empty spec. Device plus Operation, and FileOperation when needed, are set on
		/// it before it is handed to the service.
		/// </summary>
		public VirtualDeviceConfigSpec() { vim = new VimApi25.VirtualDeviceConfigSpec(); }
		public VirtualDeviceConfigSpec(VimApi25.VirtualDeviceConfigSpec input) { vim = input; }

		public VirtualDevice Device {
			// Accepts any VirtualDevice wrapper, such as a VirtualDisk or VirtualVmxnet3,
			// converted through Utils.EVLATROToVim and cast to VimApi25.VirtualDevice.
			get { return (VirtualDevice)Utils.VimToEVLATRO(((VimApi25.VirtualDeviceConfigSpec)vim).device); } //tns:VirtualDevice
			set { ((VimApi25.VirtualDeviceConfigSpec)vim).device = (VimApi25.VirtualDevice)Utils.EVLATROToVim(value); }
		}
		public System.Nullable<VirtualDeviceConfigSpecFileOperation> FileOperation { //tns:VirtualDeviceConfigSpecFileOperation
			// Returns null when fileOperationSpecified is false. Otherwise the proxy value is cast
			// to the wrapper enum.
			get { if (((VimApi25.VirtualDeviceConfigSpec)vim).fileOperationSpecified) return new System.Nullable<VirtualDeviceConfigSpecFileOperation>((VirtualDeviceConfigSpecFileOperation)((VimApi25.VirtualDeviceConfigSpec)vim).fileOperation); return default(System.Nullable<VirtualDeviceConfigSpecFileOperation>); }
			set { ((VimApi25.VirtualDeviceConfigSpec)vim).fileOperationSpecified = value.HasValue; if (value.HasValue) ((VimApi25.VirtualDeviceConfigSpec)vim).fileOperation = (VimApi25.VirtualDeviceConfigSpecFileOperation)value.Value; }
		}
		public System.Nullable<VirtualDeviceConfigSpecOperation> Operation { //tns:VirtualDeviceConfigSpecOperation
			// Returns null when operationSpecified is false. Setting null clears the flag, so no
			// operation is sent and the previous operation value stays in the proxy unused.
			get { if (((VimApi25.VirtualDeviceConfigSpec)vim).operationSpecified) return new System.Nullable<VirtualDeviceConfigSpecOperation>((VirtualDeviceConfigSpecOperation)((VimApi25.VirtualDeviceConfigSpec)vim).operation); return default(System.Nullable<VirtualDeviceConfigSpecOperation>); }
			set { ((VimApi25.VirtualDeviceConfigSpec)vim).operationSpecified = value.HasValue; if (value.HasValue) ((VimApi25.VirtualDeviceConfigSpec)vim).operation = (VimApi25.VirtualDeviceConfigSpecOperation)value.Value; }
		}
	}
}
