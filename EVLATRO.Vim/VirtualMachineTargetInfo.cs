/*
 * Wraps a raw VirtualMachineTargetInfo, either a new empty one or the given object.
 */
namespace EVLATRO.Vim
{
   public class VirtualMachineTargetInfo : DynamicData
   {
      public VirtualMachineTargetInfo()
      {
         vim = new VimApi25.VirtualMachineTargetInfo();
      }
      public VirtualMachineTargetInfo(VimApi25.VirtualMachineTargetInfo input)
      { vim = input; }

   }
}
