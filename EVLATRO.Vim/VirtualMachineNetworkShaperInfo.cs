/*
 * Wraps a VimApi25.VirtualMachineNetworkShaperInfo, exposing three long settings and one boolean
 * as nullable properties. Each is tied to its ...Specified flag, so null leaves the field out of
 * the serialized object.
 */
using System;
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineNetworkShaperInfo: DynamicData {

    public VirtualMachineNetworkShaperInfo(){
        vim = new VimApi25.VirtualMachineNetworkShaperInfo();
    }

    public VirtualMachineNetworkShaperInfo(VimApi25.VirtualMachineNetworkShaperInfo input)
    {
          vim = input;
    }

    /// <summary>
    /// No relation between the rate values is checked, and each property reads and writes only its
    /// own field and flag.
    /// </summary>
    public Nullable<long> AverageBps {
       get {
         if (((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).averageBpsSpecified) {
            return ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).averageBps;
         } else {
            return null;
         }
       }
       // Example: AverageBps = 1000 sets averageBpsSpecified true and stores 1000. AverageBps =
       // null then clears the flag, and the getter returns null although 1000 stays in averageBps.
       set {
         ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).averageBpsSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).averageBps = (long)value;
         }
       }
    }

    public Nullable<long> BurstSize {
       get {
         if (((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).burstSizeSpecified) {
            return ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).burstSize;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).burstSizeSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).burstSize = (long)value;
         }
       }
    }

    public Nullable<bool> Enabled {
       get {
         // Enabled is independent of the rates, so setting it to false leaves the rate fields and
         // their flags unchanged.
         if (((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).enabledSpecified) {
            return ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).enabled;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).enabledSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).enabled = (bool)value;
         }
       }
    }

    public Nullable<long> PeakBps {
       get {
         if (((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).peakBpsSpecified) {
            return ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).peakBps;
         } else {
            return null;
         }
       }
       // The (long) cast unwraps the nullable and runs only when HasValue is true, so a null
       // assignment never throws.
       set {
         ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).peakBpsSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineNetworkShaperInfo)this.vim).peakBps = (long)value;
         }
       }
    }

}

}
