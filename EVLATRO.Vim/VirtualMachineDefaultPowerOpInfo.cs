/*
 * Wraps a VimApi25.VirtualMachineDefaultPowerOpInfo whose settings are all strings. Every property
 * is a direct read or write of one field, with no Specified flag and no validation.
 */
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineDefaultPowerOpInfo: DynamicData {

    public VirtualMachineDefaultPowerOpInfo(){
        vim = new VimApi25.VirtualMachineDefaultPowerOpInfo();
    }

    public VirtualMachineDefaultPowerOpInfo(VimApi25.VirtualMachineDefaultPowerOpInfo input)
    {
          vim = input;
    }

    /// <summary>
    /// The Default... properties and the plain PowerOffType, ResetType and SuspendType are distinct
    /// fields, so writing one never changes its counterpart.
    /// </summary>
    public string DefaultPowerOffType {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).defaultPowerOffType; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).defaultPowerOffType = value; }
    }

    public string DefaultResetType {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).defaultResetType; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).defaultResetType = value; }
    }

    public string DefaultSuspendType {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).defaultSuspendType; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).defaultSuspendType = value; }
    }

    public string PowerOffType {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).powerOffType; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).powerOffType = value; }
    }

    /// <summary>
    /// Null is stored as given, and a string field left null is omitted when the object is
    /// serialized.
    /// </summary>
    public string ResetType {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).resetType; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).resetType = value; }
    }

    /// <summary>
    /// No value is checked against a list of allowed actions before it is stored.
    /// </summary>
    public string StandbyAction {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).standbyAction; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).standbyAction = value; }
    }

    public string SuspendType {
       get { return ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).suspendType; }
       set { ((VimApi25.VirtualMachineDefaultPowerOpInfo)this.vim).suspendType = value; }
    }

}

}
