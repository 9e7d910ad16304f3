/*
 * Wraps a VimApi25.VirtualMachineBootOptions and turns each value plus its ...Specified flag into
 * one nullable property. XML serialization emits such value-type fields only when the flag is
 * true.
 */
using System;
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineBootOptions: DynamicData {

    public VirtualMachineBootOptions(){
        vim = new VimApi25.VirtualMachineBootOptions();
    }

    public VirtualMachineBootOptions(VimApi25.VirtualMachineBootOptions input)
    {
          vim = input;
    }

    public Nullable<long> BootDelay {
       get {
         if (((VimApi25.VirtualMachineBootOptions)this.vim).bootDelaySpecified) {
            return ((VimApi25.VirtualMachineBootOptions)this.vim).bootDelay;
         } else {
            return null;
         }
       }
       // Example: setting 5000 sets bootDelaySpecified and stores 5000. Setting null afterwards
       // clears the flag but leaves 5000 in the field, which the getter hides by returning null.
       set {
         ((VimApi25.VirtualMachineBootOptions)this.vim).bootDelaySpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineBootOptions)this.vim).bootDelay = (long)value;
         }
       }
    }

    public Nullable<bool> EnterBIOSSetup {
       get {
         if (((VimApi25.VirtualMachineBootOptions)this.vim).enterBIOSSetupSpecified) {
            return ((VimApi25.VirtualMachineBootOptions)this.vim).enterBIOSSetup;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineBootOptions)this.vim).enterBIOSSetupSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineBootOptions)this.vim).enterBIOSSetup = (bool)value;
         }
       }
    }

}

}
