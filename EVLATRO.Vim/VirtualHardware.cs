/*
 * Wraps a VimApi25.VirtualHardware and exposes its device array through the Utils conversions. The
 * result is cast to the VirtualDevice wrapper array on read and to the SDK array on write.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualHardware: DynamicData {

    public VirtualHardware(){
        vim = new VimApi25.VirtualHardware();
    }

    public VirtualHardware(VimApi25.VirtualHardware input)
    {
          vim = input;
    }

    public VirtualDevice[] Device {
       get { return (VirtualDevice[])Utils.VimToEVLATRO(((VimApi25.VirtualHardware)this.vim).device); }
       set { ((VimApi25.VirtualHardware)this.vim).device = (VimApi25.VirtualDevice[])Utils.EVLATROToVim(value); }
    }

}

}
