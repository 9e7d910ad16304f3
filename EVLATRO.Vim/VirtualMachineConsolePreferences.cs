/*
 * Wraps a VimApi25.VirtualMachineConsolePreferences, mapping each optional boolean and its
 * ...Specified flag onto a Nullable<bool>. Null means the field is left out when the object is
 * serialized.
 */
using System;
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineConsolePreferences: DynamicData {

    public VirtualMachineConsolePreferences(){
        vim = new VimApi25.VirtualMachineConsolePreferences();
    }

    public VirtualMachineConsolePreferences(VimApi25.VirtualMachineConsolePreferences input)
    {
          vim = input;
    }

    public Nullable<bool> CloseOnPowerOffOrSuspend {
       get {
         // The flag is read first, and when it is false the stored bool is ignored, so a leftover
         // true or false never comes out as a real setting.
         if (((VimApi25.VirtualMachineConsolePreferences)this.vim).closeOnPowerOffOrSuspendSpecified) {
            return ((VimApi25.VirtualMachineConsolePreferences)this.vim).closeOnPowerOffOrSuspend;
         } else {
            return null;
         }
       }
       // Writing null only clears the flag, while writing false sets the flag and stores false, so
       // false and unset stay distinct.
       set {
         ((VimApi25.VirtualMachineConsolePreferences)this.vim).closeOnPowerOffOrSuspendSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineConsolePreferences)this.vim).closeOnPowerOffOrSuspend = (bool)value;
         }
       }
    }

    public Nullable<bool> EnterFullScreenOnPowerOn {
       get {
         if (((VimApi25.VirtualMachineConsolePreferences)this.vim).enterFullScreenOnPowerOnSpecified) {
            return ((VimApi25.VirtualMachineConsolePreferences)this.vim).enterFullScreenOnPowerOn;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineConsolePreferences)this.vim).enterFullScreenOnPowerOnSpecified = value.HasValue;
         // The cast to bool runs only inside the HasValue check, because casting a null
         // Nullable<bool> throws InvalidOperationException.
         if (value.HasValue) {
            ((VimApi25.VirtualMachineConsolePreferences)this.vim).enterFullScreenOnPowerOn = (bool)value;
         }
       }
    }

    public Nullable<bool> PowerOnWhenOpened {
       get {
         if (((VimApi25.VirtualMachineConsolePreferences)this.vim).powerOnWhenOpenedSpecified) {
            return ((VimApi25.VirtualMachineConsolePreferences)this.vim).powerOnWhenOpened;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineConsolePreferences)this.vim).powerOnWhenOpenedSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineConsolePreferences)this.vim).powerOnWhenOpened = (bool)value;
         }
       }
    }

}

}
