/*
 * Wraps datastore summaries and the host volumes and disks behind them: DatastoreInfo with its
 * VMFS, local and NAS forms, file system volumes, SCSI LUNs, disks and partitions. Scalar
 * properties read and write the service object's fields directly through a cast of the inherited
 * vim field. Nested objects and arrays pass through Utils.VimToEVLATRO on read and
 * Utils.EVLATROToVim on write. A VMFS datastore leads to a HostVmfsVolume whose extents are disk
 * partitions, and a NAS datastore leads to a HostNasVolume.
 */
using System;
using System.IO;
using System.Web;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace EVLATRO.Vim {
    /// <summary>
    /// Properties cast vim to VimApi25.DatastoreInfo. When a subclass stores its own service type,
    /// Name, FreeSpace and MaxFileSize therefore work only if that type derives from
    /// VimApi25.DatastoreInfo.
    /// </summary>
    public class DatastoreInfo : DynamicData {

        public DatastoreInfo()
        {
            vim = new VimApi25.DatastoreInfo();
        }
        public DatastoreInfo(VimApi25.DatastoreInfo input) {
            vim = input;
        }

        public string Name {
            get { return ((VimApi25.DatastoreInfo)vim).name; }
            set { ((VimApi25.DatastoreInfo)vim).name = value; }
        }
    
        /// <summary>
        /// Plain long with no Specified companion, unlike the nullable properties in other
        /// wrappers, so this wrapper has no way to report the value as unset.
        /// </summary>
        public long FreeSpace {
            get { return ((VimApi25.DatastoreInfo)vim).freeSpace; }
            set { ((VimApi25.DatastoreInfo)vim).freeSpace = value; }
        }
    
        public long MaxFileSize {
            get { return ((VimApi25.DatastoreInfo)vim).maxFileSize; }
            set { ((VimApi25.DatastoreInfo)vim).maxFileSize = value; }
        }
    } // End of type DatastoreInfo

    /// <summary>
    /// Base for the NAS and VMFS volume wrappers; Capacity, Name and Type go through a cast to
    /// VimApi25.HostFileSystemVolume, whichever subclass object vim holds.
    /// </summary>
    public class HostFileSystemVolume : DynamicData {

        public HostFileSystemVolume()
        {
            vim = new VimApi25.HostFileSystemVolume();
        }
        public HostFileSystemVolume(VimApi25.HostFileSystemVolume input) {
            vim = input;
        }

        public long Capacity {
            get { return ((VimApi25.HostFileSystemVolume)vim).capacity; }
            set { ((VimApi25.HostFileSystemVolume)vim).capacity = value; }
        }
    
        public string Name {
            get { return ((VimApi25.HostFileSystemVolume)vim).name; }
            set { ((VimApi25.HostFileSystemVolume)vim).name = value; }
        }
    
        public string Type {
            get { return ((VimApi25.HostFileSystemVolume)vim).type; }
            set { ((VimApi25.HostFileSystemVolume)vim).type = value; }
        }
    } // End of type HostFileSystemVolume

    public class HostNasVolume : HostFileSystemVolume {

        public HostNasVolume()
        {
            // Replaces the VimApi25.HostFileSystemVolume that the implicit base constructor call
            // assigned, so the NAS casts below succeed.
            vim = new VimApi25.HostNasVolume();
        }
        public HostNasVolume(VimApi25.HostNasVolume input) {
            vim = input;
        }

        public string RemoteHost {
            get { return ((VimApi25.HostNasVolume)vim).remoteHost; }
            set { ((VimApi25.HostNasVolume)vim).remoteHost = value; }
        }
    
        public string RemotePath {
            get { return ((VimApi25.HostNasVolume)vim).remotePath; }
            set { ((VimApi25.HostNasVolume)vim).remotePath = value; }
        }
    
        public string UserName {
            get { return ((VimApi25.HostNasVolume)vim).userName; }
            set { ((VimApi25.HostNasVolume)vim).userName = value; }
        }
    } // End of type HostNasVolume

    public class HostDevice : DynamicData {

        public HostDevice()
        {
            vim = new VimApi25.HostDevice();
        }
        public HostDevice(VimApi25.HostDevice input) {
            vim = input;
        }

        public string DeviceName {
            get { return ((VimApi25.HostDevice)vim).deviceName; }
            set { ((VimApi25.HostDevice)vim).deviceName = value; }
        }
    
        public string DeviceType {
            get { return ((VimApi25.HostDevice)vim).deviceType; }
            set { ((VimApi25.HostDevice)vim).deviceType = value; }
        }
    } // End of type HostDevice

    /// <summary>
    /// Extends HostDevice, so DeviceName and DeviceType also work on a LUN through that class's
    /// cast of vim.
    /// </summary>
    public class ScsiLun : HostDevice {

        public ScsiLun()
        {
            vim = new VimApi25.ScsiLun();
        }
        public ScsiLun(VimApi25.ScsiLun input) {
            vim = input;
        }

        public ScsiLunDurableName[] AlternateName {
            // The getter casts the result of Utils.VimToEVLATRO to the wrapper array type. The
            // setter converts back and casts to VimApi25.ScsiLunDurableName[], and that cast
            // throws if the conversion yields any other type.
            get { return (ScsiLunDurableName[])Utils.VimToEVLATRO(((VimApi25.ScsiLun)vim).alternateName); }
            set { ((VimApi25.ScsiLun)vim).alternateName = (VimApi25.ScsiLunDurableName[])Utils.EVLATROToVim(value); }
        }
    
        public string Key {
            get { return ((VimApi25.ScsiLun)vim).key; }
            set { ((VimApi25.ScsiLun)vim).key = value; }
        }
    
        public string CanonicalName {
            get { return ((VimApi25.ScsiLun)vim).canonicalName; }
            set { ((VimApi25.ScsiLun)vim).canonicalName = value; }
        }
    
        public string Vendor {
            get { return ((VimApi25.ScsiLun)vim).vendor; }
            set { ((VimApi25.ScsiLun)vim).vendor = value; }
        }
    } // End of type ScsiLun

    /// <summary>
    /// Three levels of constructors run: HostDevice(), then ScsiLun(), then this one. Each assigns
    /// its own service object, and the last assignment, a VimApi25.HostScsiDisk, is the one kept.
    /// </summary>
    public class HostScsiDisk : ScsiLun {

        public HostScsiDisk()
        {
            vim = new VimApi25.HostScsiDisk();
        }
        public HostScsiDisk(VimApi25.HostScsiDisk input) {
            vim = input;
        }

        public string DevicePath {
            get { return ((VimApi25.HostScsiDisk)vim).devicePath; }
            set { ((VimApi25.HostScsiDisk)vim).devicePath = value; }
        }
    
        public string Uuid {
            get { return ((VimApi25.HostScsiDisk)vim).uuid; }
            set { ((VimApi25.HostScsiDisk)vim).uuid = value; }
        }
    } // End of type HostScsiDisk

    /// <summary>
    /// Names one partition by disk name plus partition number; HostVmfsVolume.Extent holds an array
    /// of these.
    /// </summary>
    public class HostScsiDiskPartition : DynamicData {

        public HostScsiDiskPartition()
        {
            vim = new VimApi25.HostScsiDiskPartition();
        }
        public HostScsiDiskPartition(VimApi25.HostScsiDiskPartition input) {
            vim = input;
        }

        public string DiskName {
            get { return ((VimApi25.HostScsiDiskPartition)vim).diskName; }
            set { ((VimApi25.HostScsiDiskPartition)vim).diskName = value; }
        }
    
        /// <summary>
        /// Plain int with no Specified flag; any int value passes through unchecked.
        /// </summary>
        public int Partition {
            get { return ((VimApi25.HostScsiDiskPartition)vim).partition; }
            set { ((VimApi25.HostScsiDiskPartition)vim).partition = value; }
        }
    } // End of type HostScsiDiskPartition

    public class HostVmfsVolume : HostFileSystemVolume {

        public HostVmfsVolume()
        {
            vim = new VimApi25.HostVmfsVolume();
        }
        public HostVmfsVolume(VimApi25.HostVmfsVolume input) {
            vim = input;
        }

        /// <summary>
        /// Each read converts the whole extent array through Utils; each write converts the given
        /// wrapper array back before storing it on the service object.
        /// </summary>
        public HostScsiDiskPartition[] Extent {
            get { return (HostScsiDiskPartition[])Utils.VimToEVLATRO(((VimApi25.HostVmfsVolume)vim).extent); }
            set { ((VimApi25.HostVmfsVolume)vim).extent = (VimApi25.HostScsiDiskPartition[])Utils.EVLATROToVim(value); }
        }
    } // End of type HostVmfsVolume

    /// <summary>
    /// VMFS form of DatastoreInfo; it inherits Name, FreeSpace and MaxFileSize and adds the nested
    /// volume.
    /// </summary>
    public class VmfsDatastoreInfo : DatastoreInfo {

        public VmfsDatastoreInfo()
        {
            vim = new VimApi25.VmfsDatastoreInfo();
        }
        public VmfsDatastoreInfo(VimApi25.VmfsDatastoreInfo input) {
            vim = input;
        }

        public HostVmfsVolume Vmfs {
            // The nested volume is converted by Utils and cast to HostVmfsVolume, so the
            // conversion must yield that wrapper type or a subtype.
            get { return (HostVmfsVolume)Utils.VimToEVLATRO(((VimApi25.VmfsDatastoreInfo)vim).vmfs); }
            set { ((VimApi25.VmfsDatastoreInfo)vim).vmfs = (VimApi25.HostVmfsVolume)Utils.EVLATROToVim(value); }
        }
    } // End of type VmfsDatastoreInfo

    public class LocalDatastoreInfo : DatastoreInfo {

        public LocalDatastoreInfo()
        {
            vim = new VimApi25.LocalDatastoreInfo();
        }
        public LocalDatastoreInfo(VimApi25.LocalDatastoreInfo input) {
            vim = input;
        }

        /// <summary>
        /// String stored and returned as is, with no conversion.
        /// </summary>
        public string Path {
            get { return ((VimApi25.LocalDatastoreInfo)vim).path; }
            set { ((VimApi25.LocalDatastoreInfo)vim).path = value; }
        }
    } // End of type LocalDatastoreInfo

    public class NasDatastoreInfo : DatastoreInfo {

        public NasDatastoreInfo()
        {
            vim = new VimApi25.NasDatastoreInfo();
        }
        public NasDatastoreInfo(VimApi25.NasDatastoreInfo input) {
            vim = input;
        }

        public HostNasVolume Nas {
            // Same conversion pattern as Vmfs, cast to HostNasVolume on read and to
            // VimApi25.HostNasVolume on write.
            get { return (HostNasVolume)Utils.VimToEVLATRO(((VimApi25.NasDatastoreInfo)vim).nas); }
            set { ((VimApi25.NasDatastoreInfo)vim).nas = (VimApi25.HostNasVolume)Utils.EVLATROToVim(value); }
        }
    } // End of type NasDatastoreInfo
}
