/*
 * Wraps a raw ConfigTarget and exposes its SCSI disk list. The array passes through
 * Utils.EVLATROToVim on write and Utils.VimToEVLATRO on read, then is cast to the expected array
 * type.
 */
namespace EVLATRO.Vim
{
   public class ConfigTarget : DynamicData
   {
      public ConfigTarget()
      {
         vim = new VimApi25.ConfigTarget();
      }
      public ConfigTarget(VimApi25.ConfigTarget input)
      { vim = input; }

      public VirtualMachineScsiDiskDeviceInfo[] ScsiDisk
      {
         set { ((VimApi25.ConfigTarget)vim).scsiDisk = (VimApi25.VirtualMachineScsiDiskDeviceInfo[])Utils.EVLATROToVim(value); }
         get { return (VirtualMachineScsiDiskDeviceInfo[])Utils.VimToEVLATRO(((VimApi25.ConfigTarget)vim).scsiDisk); }
      }
   }
}
