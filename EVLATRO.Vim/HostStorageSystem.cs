/*
 * Wraps the host storage description: host bus adapters of fibre channel, block, parallel SCSI and
 * iSCSI kinds, and the SCSI topology tree. That tree runs from adapter interfaces through targets
 * down to LUNs, with a transport per target, and durable LUN names are included as well. Scalar
 * and string-array properties read and write the service object's fields through casts of the
 * inherited vim field. Nested wrapper objects and arrays go through Utils.VimToEVLATRO when read
 * and Utils.EVLATROToVim when written. Subclass constructors replace the object set by the
 * implicit base constructor call, so each wrapper holds its own service type.
 */
using System.Web;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace EVLATRO.Vim {
    /// <summary>
    /// Element type of ScsiLun.AlternateName, whose getter and setter convert between this wrapper
    /// and VimApi25.ScsiLunDurableName.
    /// </summary>
    public  class ScsiLunDurableName : DynamicData {

        public ScsiLunDurableName()
        {
            vim = new VimApi25.ScsiLunDurableName();
        }
        public ScsiLunDurableName(VimApi25.ScsiLunDurableName input) {
            vim = input;
        }

        public sbyte[] Data {
            // The sbyte array is passed straight through with no Utils conversion. Getter and
            // setter hand over the same array instance the service object holds, so changing its
            // elements changes the stored data.
            get { return ((VimApi25.ScsiLunDurableName)vim).data; }
            set { ((VimApi25.ScsiLunDurableName)vim).data = value; }
        }
    
        public string Namespace {
            // The @ prefix escapes the C# keyword so the service field named namespace can be
            // used.
            get { return ((VimApi25.ScsiLunDurableName)vim).@namespace; }
            set { ((VimApi25.ScsiLunDurableName)vim).@namespace = value; }
        }
    
        public sbyte NamespaceId {
            // A single signed byte in the range -128 to 127, with no Specified flag, so it cannot
            // be marked unset.
            get { return ((VimApi25.ScsiLunDurableName)vim).namespaceId; }
            set { ((VimApi25.ScsiLunDurableName)vim).namespaceId = value; }
        }
    } // End of type ScsiLunDurableName

    /// <summary>
    /// Leaf of the topology tree; ScsiLun here is a string rather than a ScsiLun wrapper and passes
    /// through unconverted.
    /// </summary>
    public  class HostScsiTopologyLun : DynamicData {

        public HostScsiTopologyLun()
        {
            vim = new VimApi25.HostScsiTopologyLun();
        }
        public HostScsiTopologyLun(VimApi25.HostScsiTopologyLun input) {
            vim = input;
        }

        public string ScsiLun {
            get { return ((VimApi25.HostScsiTopologyLun)vim).scsiLun; }
            set { ((VimApi25.HostScsiTopologyLun)vim).scsiLun = value; }
        }
    } // End of type HostScsiTopologyLun

    /// <summary>
    /// Adds no properties. The fibre channel, iSCSI, block and parallel SCSI subclasses at the end
    /// carry the details, and only the runtime type shows which kind a target uses.
    /// </summary>
    public  class HostTargetTransport : DynamicData {

        public HostTargetTransport()
        {
            vim = new VimApi25.HostTargetTransport();
        }
        public HostTargetTransport(VimApi25.HostTargetTransport input) {
            vim = input;
        }
    } // End of type HostTargetTransport

    public  class HostScsiTopologyTarget : DynamicData {

        public HostScsiTopologyTarget()
        {
            vim = new VimApi25.HostScsiTopologyTarget();
        }
        public HostScsiTopologyTarget(VimApi25.HostScsiTopologyTarget input) {
            vim = input;
        }

        public HostScsiTopologyLun[] Lun {
            // LUN entries are converted to wrappers on every read and back to VimApi25 types on
            // every write.
            get { return (HostScsiTopologyLun[])Utils.VimToEVLATRO(((VimApi25.HostScsiTopologyTarget)vim).lun); }
            set { ((VimApi25.HostScsiTopologyTarget)vim).lun = (VimApi25.HostScsiTopologyLun[])Utils.EVLATROToVim(value); }
        }
    
        public int Target {
            // Plain int target number with no Specified flag, stored without range checks.
            get { return ((VimApi25.HostScsiTopologyTarget)vim).target; }
            set { ((VimApi25.HostScsiTopologyTarget)vim).target = value; }
        }
    
        public HostTargetTransport Transport {
            // The cast to HostTargetTransport accepts any transport subclass wrapper, so callers
            // test the runtime type to reach the subclass fields.
            get { return (HostTargetTransport)Utils.VimToEVLATRO(((VimApi25.HostScsiTopologyTarget)vim).transport); }
            set { ((VimApi25.HostScsiTopologyTarget)vim).transport = (VimApi25.HostTargetTransport)Utils.EVLATROToVim(value); }
        }
    } // End of type HostScsiTopologyTarget

    public  class HostScsiTopologyInterface : DynamicData {

        public HostScsiTopologyInterface()
        {
            vim = new VimApi25.HostScsiTopologyInterface();
        }
        public HostScsiTopologyInterface(VimApi25.HostScsiTopologyInterface input) {
            vim = input;
        }

        public string Adapter {
            // Adapter is a plain string here, unlike the wrapper array of the same name on
            // HostScsiTopology, and passes through unconverted.
            get { return ((VimApi25.HostScsiTopologyInterface)vim).adapter; }
            set { ((VimApi25.HostScsiTopologyInterface)vim).adapter = value; }
        }
    
        public HostScsiTopologyTarget[] Target {
            // Targets under this interface, converted through Utils in both directions like the
            // other nested arrays.
            get { return (HostScsiTopologyTarget[])Utils.VimToEVLATRO(((VimApi25.HostScsiTopologyInterface)vim).target); }
            set { ((VimApi25.HostScsiTopologyInterface)vim).target = (VimApi25.HostScsiTopologyTarget[])Utils.EVLATROToVim(value); }
        }
    } // End of type HostScsiTopologyInterface

    public  class HostScsiTopology : DynamicData {

        public HostScsiTopology()
        {
            vim = new VimApi25.HostScsiTopology();
        }
        public HostScsiTopology(VimApi25.HostScsiTopology input) {
            vim = input;
        }

        public HostScsiTopologyInterface[] Adapter {
            // Root of the tree: each interface's Target array holds targets, and each target's Lun
            // array holds LUN entries. Every level is converted through Utils again on each read.
            get { return (HostScsiTopologyInterface[])Utils.VimToEVLATRO(((VimApi25.HostScsiTopology)vim).adapter); }
            set { ((VimApi25.HostScsiTopology)vim).adapter = (VimApi25.HostScsiTopologyInterface[])Utils.EVLATROToVim(value); }
        }
    } // End of type HostScsiTopology

    /// <summary>
    /// Base of the four adapter kinds below. Key and Model are read through a cast to
    /// VimApi25.HostHostBusAdapter, which works for a subclass only if its service type derives
    /// from that one.
    /// </summary>
    public class HostHostBusAdapter : DynamicData {

        public HostHostBusAdapter()
        {
            vim = new VimApi25.HostHostBusAdapter();
        }
        public HostHostBusAdapter(VimApi25.HostHostBusAdapter input) {
            vim = input;
        }

        public string Key {
            get { return ((VimApi25.HostHostBusAdapter)vim).key; }
            set { ((VimApi25.HostHostBusAdapter)vim).key = value; }
        }
    
        public string Model {
            get { return ((VimApi25.HostHostBusAdapter)vim).model; }
            set { ((VimApi25.HostHostBusAdapter)vim).model = value; }
        }
    } // End of type HostHostBusAdapter

    public class HostFibreChannelHba : HostHostBusAdapter {

        public HostFibreChannelHba()
        {
            // Replaces the VimApi25.HostHostBusAdapter that the implicit base constructor call
            // assigned, so the fibre channel casts below succeed.
            vim = new VimApi25.HostFibreChannelHba();
        }
        public HostFibreChannelHba(VimApi25.HostFibreChannelHba input) {
            vim = input;
        }

        public long NodeWorldWideName {
            // World wide names are held as signed 64-bit values with no formatting, so a name with
            // its top bit set reads as a negative number.
            get { return ((VimApi25.HostFibreChannelHba)vim).nodeWorldWideName; }
            set { ((VimApi25.HostFibreChannelHba)vim).nodeWorldWideName = value; }
        }
    
        public FibreChannelPortType PortType {
            get { return (FibreChannelPortType)((VimApi25.HostFibreChannelHba)vim).portType; }
            set { ((VimApi25.HostFibreChannelHba)vim).portType = (VimApi25.FibreChannelPortType)value; }
        }
    
        public long PortWorldWideName {
            get { return ((VimApi25.HostFibreChannelHba)vim).portWorldWideName; }
            set { ((VimApi25.HostFibreChannelHba)vim).portWorldWideName = value; }
        }
    
        public long Speed {
            // Plain long with no Specified flag, passed through unchanged in both directions.
            get { return ((VimApi25.HostFibreChannelHba)vim).speed; }
            set { ((VimApi25.HostFibreChannelHba)vim).speed = value; }
        }
    } // End of type HostFibreChannelHba

    public class HostBlockHba : HostHostBusAdapter {

        public HostBlockHba()
        {
            vim = new VimApi25.HostBlockHba();
        }
        public HostBlockHba(VimApi25.HostBlockHba input) {
            vim = input;
        }
    } // End of type HostBlockHba

    public class HostParallelScsiHba : HostHostBusAdapter {

        public HostParallelScsiHba()
        {
            vim = new VimApi25.HostParallelScsiHba();
        }
        public HostParallelScsiHba(VimApi25.HostParallelScsiHba input) {
            vim = input;
        }
    } // End of type HostParallelScsiHba

    public class HostInternetScsiHba : HostHostBusAdapter {

        public HostInternetScsiHba()
        {
            vim = new VimApi25.HostInternetScsiHba();
        }
        public HostInternetScsiHba(VimApi25.HostInternetScsiHba input) {
            vim = input;
        }
    } // End of type HostInternetScsiHba

    /// <summary>
    /// Adds no fields; like the other transport subclasses, it only fixes which service type vim
    /// holds.
    /// </summary>
    public class HostBlockAdapterTargetTransport : HostTargetTransport {

        public HostBlockAdapterTargetTransport()
        {
            vim = new VimApi25.HostBlockAdapterTargetTransport();
        }
        public HostBlockAdapterTargetTransport(VimApi25.HostBlockAdapterTargetTransport input) {
            vim = input;
        }
    } // End of type HostBlockAdapterTargetTransport

    public class HostFibreChannelTargetTransport : HostTargetTransport {

        public HostFibreChannelTargetTransport()
        {
            vim = new VimApi25.HostFibreChannelTargetTransport();
        }
        public HostFibreChannelTargetTransport(VimApi25.HostFibreChannelTargetTransport input) {
            vim = input;
        }

        public long NodeWorldWideName {
            // Stored as a signed long, just as the HBA's world wide names are, so a value with the
            // top bit set reads as negative.
            get { return ((VimApi25.HostFibreChannelTargetTransport)vim).nodeWorldWideName; }
            set { ((VimApi25.HostFibreChannelTargetTransport)vim).nodeWorldWideName = value; }
        }
    
        public long PortWorldWideName {
            get { return ((VimApi25.HostFibreChannelTargetTransport)vim).portWorldWideName; }
            set { ((VimApi25.HostFibreChannelTargetTransport)vim).portWorldWideName = value; }
        }
    } // End of type HostFibreChannelTargetTransport

    public class HostInternetScsiTargetTransport : HostTargetTransport {

        public HostInternetScsiTargetTransport()
        {
            vim = new VimApi25.HostInternetScsiTargetTransport();
        }
        public HostInternetScsiTargetTransport(VimApi25.HostInternetScsiTargetTransport input) {
            vim = input;
        }

        public string[] Address {
            // The string array is returned and stored as is, with no conversion, so the caller and
            // the service object share the same array instance.
            get { return ((VimApi25.HostInternetScsiTargetTransport)vim).address; }
            set { ((VimApi25.HostInternetScsiTargetTransport)vim).address = value; }
        }
    
        public string IScsiAlias {
            get { return ((VimApi25.HostInternetScsiTargetTransport)vim).iScsiAlias; }
            set { ((VimApi25.HostInternetScsiTargetTransport)vim).iScsiAlias = value; }
        }
    
        public string IScsiName {
            get { return ((VimApi25.HostInternetScsiTargetTransport)vim).iScsiName; }
            set { ((VimApi25.HostInternetScsiTargetTransport)vim).iScsiName = value; }
        }
    } // End of type HostInternetScsiTargetTransport

    public class HostParallelScsiTargetTransport : HostTargetTransport {

        public HostParallelScsiTargetTransport()
        {
            // Replaces the base transport object assigned by the implicit base constructor call;
            // the class adds no properties.
            vim = new VimApi25.HostParallelScsiTargetTransport();
        }
        public HostParallelScsiTargetTransport(VimApi25.HostParallelScsiTargetTransport input) {
            vim = input;
        }
    } // End of type HostParallelScsiTargetTransport
}
