/*
 * Wraps a VimApi25.VirtualMachineAffinityInfo and exposes its integer affinity set.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineAffinityInfo: DynamicData {

    public VirtualMachineAffinityInfo(){
        vim = new VimApi25.VirtualMachineAffinityInfo();
    }

    public VirtualMachineAffinityInfo(VimApi25.VirtualMachineAffinityInfo input)
    {
          vim = input;
    }

    public int[] AffinitySet {
       // Returns the SDK object's own array reference, so element changes made by the caller land
       // in the wrapped object.
       get { return ((VimApi25.VirtualMachineAffinityInfo)this.vim).affinitySet; }
       set { ((VimApi25.VirtualMachineAffinityInfo)this.vim).affinitySet = value; }
    }

}

}
