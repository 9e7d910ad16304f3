/*
 * Wraps a VimApi25.HostCpuIdInfo. The four register properties and Vendor are strings stored as
 * given, while Level is a plain int passed straight through.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class HostCpuIdInfo: DynamicData {

    public HostCpuIdInfo(){
        vim = new VimApi25.HostCpuIdInfo();
    }

    public HostCpuIdInfo(VimApi25.HostCpuIdInfo input)
    {
          vim = input;
    }

    public string eax {
       get { return ((VimApi25.HostCpuIdInfo)this.vim).eax; }
       set { ((VimApi25.HostCpuIdInfo)this.vim).eax = value; }
    }

    public string ebx {
       get { return ((VimApi25.HostCpuIdInfo)this.vim).ebx; }
       set { ((VimApi25.HostCpuIdInfo)this.vim).ebx = value; }
    }

    public string ecx {
       get { return ((VimApi25.HostCpuIdInfo)this.vim).ecx; }
       set { ((VimApi25.HostCpuIdInfo)this.vim).ecx = value; }
    }

    public string edx {
       get { return ((VimApi25.HostCpuIdInfo)this.vim).edx; }
       set { ((VimApi25.HostCpuIdInfo)this.vim).edx = value; }
    }

    /// <summary>
    /// Unlike the nullable properties elsewhere, Level has no Specified flag, so it cannot express
    /// an unset state.
    /// </summary>
    public int Level {
       get { return ((VimApi25.HostCpuIdInfo)this.vim).level; }
       set { ((VimApi25.HostCpuIdInfo)this.vim).level = value; }
    }

    public string Vendor {
       get { return ((VimApi25.HostCpuIdInfo)this.vim).vendor; }
       set { ((VimApi25.HostCpuIdInfo)this.vim).vendor = value; }
    }

}

}
