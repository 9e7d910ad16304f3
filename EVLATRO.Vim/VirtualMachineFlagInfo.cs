/*
 * Wraps a VimApi25.VirtualMachineFlagInfo, which mixes two kinds of field: booleans guarded by a
 * companion ...Specified flag, surfaced here as Nullable<bool>, and strings passed through
 * untouched. For the booleans, null means unset, so the field is omitted when serialized; for the
 * strings, null plays that role directly. No property checks its value, so any string is stored as
 * given.
 */
using System;
using VimApi25;


namespace EVLATRO.Vim
{
public class VirtualMachineFlagInfo: DynamicData {

    public VirtualMachineFlagInfo(){
        vim = new VimApi25.VirtualMachineFlagInfo();
    }

    public VirtualMachineFlagInfo(VimApi25.VirtualMachineFlagInfo input)
    {
          vim = input;
    }

    public Nullable<bool> DisableAcceleration {
       get {
         // The flag decides the result: with disableAccelerationSpecified false, the getter
         // returns null whatever disableAcceleration holds.
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).disableAccelerationSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).disableAcceleration;
         } else {
            return null;
         }
       }
       // Example: assigning true sets the flag and the value. Assigning null afterwards clears
       // only the flag, leaving true stored but unseen.
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).disableAccelerationSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).disableAcceleration = (bool)value;
         }
       }
    }

    /// <summary>
    /// Each boolean property here follows the same shape of one flag plus one field, so adding
    /// another means copying both halves with the matching ...Specified name.
    /// </summary>
    public Nullable<bool> DiskUuidEnabled {
       get {
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).diskUuidEnabledSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).diskUuidEnabled;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).diskUuidEnabledSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).diskUuidEnabled = (bool)value;
         }
       }
    }

    public Nullable<bool> EnableLogging {
       get {
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).enableLoggingSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).enableLogging;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).enableLoggingSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).enableLogging = (bool)value;
         }
       }
    }

    /// <summary>
    /// This is a plain string with no Specified flag, so the getter returns whatever was stored,
    /// null included, and the setter accepts any text.
    /// </summary>
    public string HtSharing {
       get { return ((VimApi25.VirtualMachineFlagInfo)this.vim).htSharing; }
       set { ((VimApi25.VirtualMachineFlagInfo)this.vim).htSharing = value; }
    }

    public string MonitorType {
       get { return ((VimApi25.VirtualMachineFlagInfo)this.vim).monitorType; }
       set { ((VimApi25.VirtualMachineFlagInfo)this.vim).monitorType = value; }
    }

    public Nullable<bool> RunWithDebugInfo {
       get {
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).runWithDebugInfoSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).runWithDebugInfo;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).runWithDebugInfoSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).runWithDebugInfo = (bool)value;
         }
       }
    }

    public Nullable<bool> SnapshotDisabled {
       get {
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotDisabledSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotDisabled;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotDisabledSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotDisabled = (bool)value;
         }
       }
    }

    /// <summary>
    /// SnapshotDisabled and SnapshotLocked are separate fields with separate flags, so setting one
    /// leaves the other's flag as it was.
    /// </summary>
    public Nullable<bool> SnapshotLocked {
       get {
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotLockedSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotLocked;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotLockedSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotLocked = (bool)value;
         }
       }
    }

    /// <summary>
    /// Like HtSharing, this string is stored without any check against allowed values.
    /// </summary>
    public string SnapshotPowerOffBehavior {
       get { return ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotPowerOffBehavior; }
       set { ((VimApi25.VirtualMachineFlagInfo)this.vim).snapshotPowerOffBehavior = value; }
    }

    public Nullable<bool> UseToe {
       get {
         // Returns null until UseToe has been assigned a value, or until the wrapped object
         // arrives with useToeSpecified already true.
         if (((VimApi25.VirtualMachineFlagInfo)this.vim).useToeSpecified) {
            return ((VimApi25.VirtualMachineFlagInfo)this.vim).useToe;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.VirtualMachineFlagInfo)this.vim).useToeSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.VirtualMachineFlagInfo)this.vim).useToe = (bool)value;
         }
       }
    }

    /// <summary>
    /// This is the last of the string pass-throughs, and assigning null here removes the value
    /// rather than marking it unset through a flag.
    /// </summary>
    public string VirtualMmuUsage {
       get { return ((VimApi25.VirtualMachineFlagInfo)this.vim).virtualMmuUsage; }
       set { ((VimApi25.VirtualMachineFlagInfo)this.vim).virtualMmuUsage = value; }
    }

}

}
