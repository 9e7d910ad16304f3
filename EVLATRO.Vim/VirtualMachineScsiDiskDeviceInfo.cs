/*
 * Wraps a raw VirtualMachineScsiDiskDeviceInfo and exposes its disk. Base constructors run first
 * and each installs its own raw type, so the last assignment here leaves the SCSI type that Disk
 * casts to. The disk value goes through Utils in both directions.
 */
namespace EVLATRO.Vim
{
   public class VirtualMachineScsiDiskDeviceInfo : VirtualMachineDiskDeviceInfo
   {
      public VirtualMachineScsiDiskDeviceInfo()
      {
         vim = new VimApi25.VirtualMachineScsiDiskDeviceInfo();
      }
      public VirtualMachineScsiDiskDeviceInfo(VimApi25.VirtualMachineScsiDiskDeviceInfo input)
      { vim = input; }

      public HostScsiDisk Disk 
      {
         set { ((VimApi25.VirtualMachineScsiDiskDeviceInfo)vim).disk = (VimApi25.HostScsiDisk)Utils.EVLATROToVim(value); }
         get { return (HostScsiDisk)Utils.VimToEVLATRO(((VimApi25.VirtualMachineScsiDiskDeviceInfo)vim).disk); }
      }
   }
}
