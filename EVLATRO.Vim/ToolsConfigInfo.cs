/*
 * Wraps a VimApi25.ToolsConfigInfo: five boolean settings and an int version, each paired with a
 * ...Specified flag and shown as a nullable, plus two strings passed straight through. Null on a
 * nullable property means the field is left out when the object is serialized.
 */
using System;
using VimApi25;


namespace EVLATRO.Vim
{
public class ToolsConfigInfo: DynamicData {

    public ToolsConfigInfo(){
        vim = new VimApi25.ToolsConfigInfo();
    }

    public ToolsConfigInfo(VimApi25.ToolsConfigInfo input)
    {
          vim = input;
    }

    public Nullable<bool> AfterPowerOn {
       get {
         // A false afterPowerOnSpecified makes the getter return null no matter what afterPowerOn
         // holds.
         if (((VimApi25.ToolsConfigInfo)this.vim).afterPowerOnSpecified) {
            return ((VimApi25.ToolsConfigInfo)this.vim).afterPowerOn;
         } else {
            return null;
         }
       }
       // Setting null clears only the flag, so the previous afterPowerOn value stays in the field
       // but no longer reaches the getter or the serialized output.
       set {
         ((VimApi25.ToolsConfigInfo)this.vim).afterPowerOnSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.ToolsConfigInfo)this.vim).afterPowerOn = (bool)value;
         }
       }
    }

    public Nullable<bool> AfterResume {
       get {
         if (((VimApi25.ToolsConfigInfo)this.vim).afterResumeSpecified) {
            return ((VimApi25.ToolsConfigInfo)this.vim).afterResume;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.ToolsConfigInfo)this.vim).afterResumeSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.ToolsConfigInfo)this.vim).afterResume = (bool)value;
         }
       }
    }

    /// <summary>
    /// BeforeGuestReboot and BeforeGuestShutdown each have their own flag, so setting one does not
    /// affect the other.
    /// </summary>
    public Nullable<bool> BeforeGuestReboot {
       get {
         if (((VimApi25.ToolsConfigInfo)this.vim).beforeGuestRebootSpecified) {
            return ((VimApi25.ToolsConfigInfo)this.vim).beforeGuestReboot;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.ToolsConfigInfo)this.vim).beforeGuestRebootSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.ToolsConfigInfo)this.vim).beforeGuestReboot = (bool)value;
         }
       }
    }

    public Nullable<bool> BeforeGuestShutdown {
       get {
         if (((VimApi25.ToolsConfigInfo)this.vim).beforeGuestShutdownSpecified) {
            return ((VimApi25.ToolsConfigInfo)this.vim).beforeGuestShutdown;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.ToolsConfigInfo)this.vim).beforeGuestShutdownSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.ToolsConfigInfo)this.vim).beforeGuestShutdown = (bool)value;
         }
       }
    }

    /// <summary>
    /// A string needs no Specified flag, so null is stored and returned directly as the unset
    /// state.
    /// </summary>
    public string PendingCustomization {
       get { return ((VimApi25.ToolsConfigInfo)this.vim).pendingCustomization; }
       set { ((VimApi25.ToolsConfigInfo)this.vim).pendingCustomization = value; }
    }

    public Nullable<bool> SyncTimeWithHost {
       get {
         if (((VimApi25.ToolsConfigInfo)this.vim).syncTimeWithHostSpecified) {
            return ((VimApi25.ToolsConfigInfo)this.vim).syncTimeWithHost;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.ToolsConfigInfo)this.vim).syncTimeWithHostSpecified = value.HasValue;
         if (value.HasValue) {
            ((VimApi25.ToolsConfigInfo)this.vim).syncTimeWithHost = (bool)value;
         }
       }
    }

    /// <summary>
    /// Stored without checking the text against any set of allowed policies.
    /// </summary>
    public string ToolsUpgradePolicy {
       get { return ((VimApi25.ToolsConfigInfo)this.vim).toolsUpgradePolicy; }
       set { ((VimApi25.ToolsConfigInfo)this.vim).toolsUpgradePolicy = value; }
    }

    /// <summary>
    /// The same pattern applies with an int. For example, ToolsVersion = 7 sets
    /// toolsVersionSpecified and stores 7, while reading null means the flag is false, not that the
    /// version is 0.
    /// </summary>
    public Nullable<int> ToolsVersion {
       get {
         if (((VimApi25.ToolsConfigInfo)this.vim).toolsVersionSpecified) {
            return ((VimApi25.ToolsConfigInfo)this.vim).toolsVersion;
         } else {
            return null;
         }
       }
       set {
         ((VimApi25.ToolsConfigInfo)this.vim).toolsVersionSpecified = value.HasValue;
         // The (int) cast unwraps the nullable only inside the HasValue check, so assigning null
         // never throws.
         if (value.HasValue) {
            ((VimApi25.ToolsConfigInfo)this.vim).toolsVersion = (int)value;
         }
       }
    }

}

}
