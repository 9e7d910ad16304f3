/*
 * Wraps a VimApi25.VirtualMachineFileInfo with plain string properties. Reference types need no
 * ...Specified flag, so null is simply stored and returned as null.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineFileInfo: DynamicData {

    public VirtualMachineFileInfo(){
        vim = new VimApi25.VirtualMachineFileInfo();
    }

    public VirtualMachineFileInfo(VimApi25.VirtualMachineFileInfo input)
    {
          vim = input;
    }

    public string LogDirectory {
       get { return ((VimApi25.VirtualMachineFileInfo)this.vim).logDirectory; }
       set { ((VimApi25.VirtualMachineFileInfo)this.vim).logDirectory = value; }
    }

    public string SnapshotDirectory {
       get { return ((VimApi25.VirtualMachineFileInfo)this.vim).snapshotDirectory; }
       set { ((VimApi25.VirtualMachineFileInfo)this.vim).snapshotDirectory = value; }
    }

    public string SuspendDirectory {
       get { return ((VimApi25.VirtualMachineFileInfo)this.vim).suspendDirectory; }
       set { ((VimApi25.VirtualMachineFileInfo)this.vim).suspendDirectory = value; }
    }

    public string VmPathName {
       // Get and set act on the wrapped object directly, so nothing is held here and a later
       // change to the SDK object shows through at once.
       get { return ((VimApi25.VirtualMachineFileInfo)this.vim).vmPathName; }
       set { ((VimApi25.VirtualMachineFileInfo)this.vim).vmPathName = value; }
    }

}

}
