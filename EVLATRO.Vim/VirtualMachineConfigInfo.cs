/*
 * Wraps a VimApi25.VirtualMachineConfigInfo, giving the name and template flag directly and the
 * hardware section through the Utils conversions.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineConfigInfo: DynamicData {

    public VirtualMachineConfigInfo(){
        vim = new VimApi25.VirtualMachineConfigInfo();
    }

    public VirtualMachineConfigInfo(VimApi25.VirtualMachineConfigInfo input)
    {
          vim = input;
    }

    public string Name {
       get { return ((VimApi25.VirtualMachineConfigInfo)this.vim).name; }
       set { ((VimApi25.VirtualMachineConfigInfo)this.vim).name = value; }
    }

    public bool Template {
       get { return ((VimApi25.VirtualMachineConfigInfo)this.vim).template; }
       set { ((VimApi25.VirtualMachineConfigInfo)this.vim).template = value; }
    }

    public VirtualHardware Hardware {
       // Each read runs Utils.VimToEVLATRO on the current hardware field, and the cast requires
       // its result to be a VirtualHardware.
       get { return (VirtualHardware)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigInfo)this.vim).hardware); }
       set { ((VimApi25.VirtualMachineConfigInfo)this.vim).hardware = (VimApi25.VirtualHardware)Utils.EVLATROToVim(value); }
    }

}

}
