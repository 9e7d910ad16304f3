/*
 * Narrows ArrayUpdateSpec to CPU-ID entries by holding a VimApi25.VirtualMachineCpuIdInfoSpec in
 * vim. The inherited operation and removeKey casts work on it only if that SDK type derives from
 * VimApi25.ArrayUpdateSpec.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineCpuIdInfoSpec: ArrayUpdateSpec {

    public VirtualMachineCpuIdInfoSpec(){
        vim = new VimApi25.VirtualMachineCpuIdInfoSpec();
    }

    public VirtualMachineCpuIdInfoSpec(VimApi25.VirtualMachineCpuIdInfoSpec input)
    {
          vim = input;
    }

    public HostCpuIdInfo Info {
       get { return (HostCpuIdInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineCpuIdInfoSpec)this.vim).info); }
       set { ((VimApi25.VirtualMachineCpuIdInfoSpec)this.vim).info = (VimApi25.HostCpuIdInfo)Utils.EVLATROToVim(value); }
    }

}

}
