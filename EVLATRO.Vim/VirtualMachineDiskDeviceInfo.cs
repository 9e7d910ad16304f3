/*
 * Wraps a raw VirtualMachineDiskDeviceInfo and exposes its capacity. Each constructor replaces the
 * object the base constructor created, so vim has the type that Capacity casts to.
 */
namespace EVLATRO.Vim
{
   public class VirtualMachineDiskDeviceInfo : VirtualMachineTargetInfo
   {
      public VirtualMachineDiskDeviceInfo()
      {
         vim = new VimApi25.VirtualMachineDiskDeviceInfo();
      }
      public VirtualMachineDiskDeviceInfo(VimApi25.VirtualMachineDiskDeviceInfo input)
      { vim = input; }

      public long Capacity
      {
         set { ((VimApi25.VirtualMachineDiskDeviceInfo)vim).capacity = value; }
         get { return ((VimApi25.VirtualMachineDiskDeviceInfo)vim).capacity; }
      }
   }
}
