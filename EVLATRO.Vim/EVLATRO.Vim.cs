/*
 * Wraps the service's proxy objects in classes that keep the proxy object in the inherited vim
 * field and expose its fields as properties. Nested objects are converted on every access through
 * Utils.VimToEVLATRO and Utils.EVLATROToVim. VirtualMachine and Task are views built from a client
 * and a managed object reference. Their data properties fetch one server property through
 * Utils.GetMoProperty and keep it. The VirtualMachine task methods call the client's Service and
 * return the task reference wrapped, or null; only ReconfigVM waits, polling fresh Task views
 * until the task leaves queued and running.
 */
namespace EVLATRO.Vim
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// Read and write view over the proxy's snapshot capability flags; the wrapped proxy object is
    /// the only state, so a write changes that object directly.
    /// </summary>
    public class VirtualMachineCapability : DynamicData
    {
        /// <summary>
        /// Starts from an empty proxy object so every property can be read or set without vim being
        /// null.
        /// </summary>
        public VirtualMachineCapability()
            : base()
        {
            vim  = new VimApi25.VirtualMachineCapability();
        }

        /// <summary>
        /// Holds the given proxy object itself, so setters write into the caller's object; passing
        /// null leaves vim null, and each property access then throws NullReferenceException.
        /// </summary>
        public VirtualMachineCapability(VimApi25.VirtualMachineCapability input)
            : base()
        {
            vim = input;
        }

        public bool MemorySnapshotsSupported
        {
            // Each accessor casts vim back to the proxy type, and that cast throws
            // InvalidCastException if vim holds any other type.
            get { return ((VimApi25.VirtualMachineCapability)vim).memorySnapshotsSupported; }
            set { ((VimApi25.VirtualMachineCapability)vim).memorySnapshotsSupported = value; }
        }

        public bool QuiescedSnapshotsSupported
        {
            get { return ((VimApi25.VirtualMachineCapability)vim).quiescedSnapshotsSupported; }
            set { ((VimApi25.VirtualMachineCapability)vim).quiescedSnapshotsSupported = value; }
        }

        public bool SnapshotOperationsSupported
        {
            get { return ((VimApi25.VirtualMachineCapability)vim).snapshotOperationsSupported; }
            set { ((VimApi25.VirtualMachineCapability)vim).snapshotOperationsSupported = value; }
        }
    }

    /// <summary>
    /// Exposes only the power state of the proxy's runtime info, which is reached through
    /// VirtualMachineSummary.Runtime.
    /// </summary>
    public class VirtualMachineRuntimeInfo : DynamicData
    {
        public VirtualMachineRuntimeInfo()
            : base()
        {
            // An empty proxy object keeps the PowerState accessors usable before any data is
            // assigned.
            vim  = new VimApi25.VirtualMachineRuntimeInfo();
        }

        public VirtualMachineRuntimeInfo(VimApi25.VirtualMachineRuntimeInfo input)
            : base()
        {
            vim = input;
        }

        public VirtualMachinePowerState PowerState
        {
            get { return (VirtualMachinePowerState)((VimApi25.VirtualMachineRuntimeInfo)vim).powerState; }
            set { ((VimApi25.VirtualMachineRuntimeInfo)vim).powerState = (VimApi25.VirtualMachinePowerState)value; }
        }
    }

    /// <summary>
    /// Exposes the guest name fields of the proxy's guest summary, which is reached through
    /// VirtualMachineSummary.Guest.
    /// </summary>
    public class VirtualMachineGuestSummary : DynamicData
    {
        public VirtualMachineGuestSummary()
            : base()
        {
            vim  = new VimApi25.VirtualMachineGuestSummary();
        }

        public VirtualMachineGuestSummary(VimApi25.VirtualMachineGuestSummary input)
            : base()
        {
            vim = input;
        }

        public string GuestFullName
        {
            get { return ((VimApi25.VirtualMachineGuestSummary)vim).guestFullName; }
            set { ((VimApi25.VirtualMachineGuestSummary)vim).guestFullName = value; }

        }

        public string HostName
        {
            get { return ((VimApi25.VirtualMachineGuestSummary)vim).hostName; }
            set { ((VimApi25.VirtualMachineGuestSummary)vim).hostName = value; }
        }
    }

    /// <summary>
    /// Connects the guest and runtime wrappers to one proxy summary object, which is the shape
    /// returned for the virtual machine's summary property.
    /// </summary>
    public class VirtualMachineSummary : DynamicData
    {
        public VirtualMachineSummary()
            : base()
        {
            vim  = new VimApi25.VirtualMachineSummary();
        }

        public VirtualMachineSummary(VimApi25.VirtualMachineSummary input)
            : base()
        {
            vim = input;
        }

        public VirtualMachineGuestSummary Guest
        {
            // Each read converts the stored proxy guest object into a wrapper, and each write
            // unwraps the given wrapper into the proxy field, so no wrapper is kept here.
            get { return (VirtualMachineGuestSummary)Utils.VimToEVLATRO(((VimApi25.VirtualMachineSummary)vim).guest); }
            set { ((VimApi25.VirtualMachineSummary)vim).guest = (VimApi25.VirtualMachineGuestSummary)Utils.EVLATROToVim(value); }
        }

        public VirtualMachineRuntimeInfo Runtime
        {
            // Converted on each read like Guest, so changes made through the returned wrapper
            // reach the summary only as far as that conversion shares the proxy object.
            get { return (VirtualMachineRuntimeInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineSummary)vim).runtime); }
            set { ((VimApi25.VirtualMachineSummary)vim).runtime = (VimApi25.VirtualMachineRuntimeInfo)Utils.EVLATROToVim(value); }
        }
    }

    /// <summary>
    /// Server-side view of one virtual machine, holding the client and reference passed to the base
    /// constructor; its properties fetch data and its methods start tasks through _client.Service.
    /// </summary>
    public class VirtualMachine : ManagedEntity
    {
        /// <summary>
        /// Fetched property values, each null until its getter first runs; nothing in this class
        /// clears them.
        /// </summary>
        protected VirtualMachineSnapshotInfo _snapshot;
        protected VirtualMachineConfigInfo _config;
        protected VirtualMachineSummary _summary;
        protected VirtualMachineCapability _capability;

        public VirtualMachine(VimClient client, ManagedObjectReference mor)
            : base(client, mor)
        {
        }

        public VirtualMachineSnapshotInfo Snapshot
        {
            get
            {
                // Fetches only on first access, and later reads return the same object even if the
                // server's value changes, so a new VirtualMachine is needed to see fresh data; a
                // null result is fetched again on the next read.
                if (_snapshot == null)
                {
                    _snapshot = (VirtualMachineSnapshotInfo)Utils.GetMoProperty("snapshot", _mor, _client);
                }
                return _snapshot;
            }
        }

        public VirtualMachineConfigInfo Config
        {
            get
            {
                if (_config == null)
                {
                    // Same fetch-once rule as Snapshot, using the server property name "config".
                    _config = (VirtualMachineConfigInfo)Utils.GetMoProperty("config", _mor, _client);
                }
                return _config;
            }
        }

        public VirtualMachineSummary Summary
        {
            get
            {
 	            // The "summary" property supplies the guest and runtime data wrapped by
 	            // VirtualMachineSummary.
 	            if (_summary == null)
                {
                    _summary = (VirtualMachineSummary)Utils.GetMoProperty("summary", _mor, _client);
                }
                return _summary;
            }
        }

        public VirtualMachineCapability Capability
        {
            get
            {
                if (_capability == null)
                {
                    // The "capability" property supplies the snapshot flags read through
                    // VirtualMachineCapability.
                    _capability = (VirtualMachineCapability)Utils.GetMoProperty("capability", _mor, _client);
                }
                return _capability;
            }
        }

        //
        // Create a Snapshot
        //
        public ManagedObjectReference CreateSnapshot_Task(string name, string description, bool memory, bool quiesce)
        {
            // Returns as soon as the service answers, without waiting; callers must poll the task,
            // as ReconfigVM does, to learn the outcome.
            VimApi25.ManagedObjectReference moRef = _client.Service.CreateSnapshot_Task(_mor, name, description, memory, quiesce);
            // A null reply passes through as null instead of being wrapped, so callers check for
            // null before using the result.
            if (moRef == null)
            {
                return null;
            }
            return new ManagedObjectReference(moRef);
        }

        //
        // Reconfigures the VM based on the spec provided
        //
        public ManagedObjectReference ReconfigVM_Task(VirtualMachineConfigSpec spec)
        {
            // The spec wrapper is unwrapped into its proxy object before the call, so the service
            // receives exactly the fields set on the spec.
            VimApi25.ManagedObjectReference moRef = _client.Service.ReconfigVM_Task(_mor, (VimApi25.VirtualMachineConfigSpec)Utils.EVLATROToVim(spec));
            if (moRef == null)
            {
                return null;
            }
            return new ManagedObjectReference(moRef);
        }

        //
        // Reconfigures the VM based on the spec provided.
        // Test for spec success or failure
        //
        public bool ReconfigVM(VirtualMachineConfigSpec spec)
        {
            // Makes the same service call as ReconfigVM_Task, then blocks the calling thread until
            // the task finishes.
            VimApi25.ManagedObjectReference taskRef = _client.Service.ReconfigVM_Task(_mor, (VimApi25.VirtualMachineConfigSpec)Utils.EVLATROToVim(spec));
            if (taskRef != null)
            {
                // A new Task view is fetched for every check because Task.Info keeps its first
                // result; reusing t would keep returning the first state.
                Task t = (Task)_client.GetView(new ManagedObjectReference(taskRef), null);
                // queued and running count as unfinished, and any other state ends the loop.
                // Example: states queued, running, running, success give three refetches, each
                // followed by a 250 ms sleep, about 750 ms in total.
                while (t.Info.State == TaskInfoState.running || t.Info.State == TaskInfoState.queued)
                {
                    t = (Task)_client.GetView(new ManagedObjectReference(taskRef), null);
                    System.Threading.Thread.Sleep(250);
                }
                // An error state is logged with the fault's localized message and reported as
                // false.
                if (t.Info.State == TaskInfoState.error)
                {
                    VimClient.LogError("ReconfigVM Error " + t.Info.Error.LocalizedMessage);
                    return false;
                }
                // Any finished state other than error, which in TaskInfoState leaves only success,
                // is reported as true.
                return true;
            }
            // No task...
            VimClient.LogError("ReconfigVM Task Error - missing reference.");
            // A missing task reference is logged and returns false, the same value as a failed
            // task, so the return value alone can't tell the two cases apart.
            return false;
        }
    
        //
        // Power off the VM
        //
        public ManagedObjectReference PowerOffVM_Task()
        {
            // Starts the power-off task and returns its reference without waiting; null from the
            // service is returned as null.
            VimApi25.ManagedObjectReference moRef = _client.Service.PowerOffVM_Task(_mor);
            if (moRef == null)
            {
                return null;
            }
            return new ManagedObjectReference(moRef);
        }

        //
        // Power on the VM
        //
        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference host)
        {
            // The host wrapper is unwrapped before the call; the result follows the same
            // null-or-wrapped rule as the other task methods.
            VimApi25.ManagedObjectReference moRef = _client.Service.PowerOnVM_Task(_mor, (VimApi25.ManagedObjectReference)Utils.EVLATROToVim(host));
            if (moRef == null)
            {
                return null;
            }
            return new ManagedObjectReference(moRef);
        }

        //
        // Powers off the virtual machine and destroys it (erases VM disk files)
        //
        public ManagedObjectReference Destroy_Task()
        {
            // Starts the destroy task without waiting; completion must be read from the returned
            // task reference.
            VimApi25.ManagedObjectReference moRef = _client.Service.Destroy_Task(_mor);
            if (moRef == null)
            {
                return null;
            }
            return new ManagedObjectReference(moRef);
        }
    }

    /// <summary>
    /// Builds the proxy spec that ReconfigVM and ReconfigVM_Task unwrap and send; only the fields a
    /// caller sets carry values, and the rest stay at their defaults.
    /// </summary>
    public class VirtualMachineConfigSpec : DynamicData
    {
        public VirtualMachineConfigSpec()
            : base()
        {
            // A new spec begins as an empty proxy object, so reference fields start null and the
            // two numeric fields start unspecified.
            vim = new VimApi25.VirtualMachineConfigSpec();
        }

        public VirtualMachineConfigSpec(VimApi25.VirtualMachineConfigSpec input)
            : base()
        {
            vim = input;
        }

        public string AlternateGuestName
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).alternateGuestName; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).alternateGuestName = value; }
        }

        public string Annotation
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).annotation; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).annotation = value; }
        }

        public VirtualMachineBootOptions BootOptions
        {
            get { return (VirtualMachineBootOptions)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).bootOptions); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).bootOptions = (VimApi25.VirtualMachineBootOptions)Utils.EVLATROToVim(value); }
        }

        public string ChangeVersion
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).changeVersion; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).changeVersion = value; }
        }

        public VirtualMachineConsolePreferences ConsolePreferences
        {
            get { return (VirtualMachineConsolePreferences)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).consolePreferences); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).consolePreferences = (VimApi25.VirtualMachineConsolePreferences)Utils.EVLATROToVim(value); }
        }

        public VirtualMachineAffinityInfo CpuAffinity
        {
            get { return (VirtualMachineAffinityInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).cpuAffinity); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).cpuAffinity = (VimApi25.VirtualMachineAffinityInfo)Utils.EVLATROToVim(value); }
        }

        public ResourceAllocationInfo CpuAllocation
        {
            get { return (ResourceAllocationInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).cpuAllocation); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).cpuAllocation = (VimApi25.ResourceAllocationInfo)Utils.EVLATROToVim(value); }
        }

        /// <summary>
        /// Arrays are converted as a whole in both directions, once per access.
        /// </summary>
        public VirtualMachineCpuIdInfoSpec[] CpuFeatureMask
        {
            get { return (VirtualMachineCpuIdInfoSpec[])Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).cpuFeatureMask); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).cpuFeatureMask = (VimApi25.VirtualMachineCpuIdInfoSpec[])Utils.EVLATROToVim(value); }
        }

        /// <summary>
        /// Device changes pass through the same array conversion; a null array stays in the proxy
        /// field as whatever EVLATROToVim returns for null.
        /// </summary>
        public VirtualDeviceConfigSpec[] DeviceChange
        {
            get { return (VirtualDeviceConfigSpec[])Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).deviceChange); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).deviceChange = (VimApi25.VirtualDeviceConfigSpec[])Utils.EVLATROToVim(value); }
        }

        public OptionValue[] ExtraConfig
        {
            get { return (OptionValue[])Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).extraConfig); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).extraConfig = (VimApi25.OptionValue[])Utils.EVLATROToVim(value); }
        }

        public VirtualMachineFileInfo Files
        {
            get { return (VirtualMachineFileInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).files); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).files = (VimApi25.VirtualMachineFileInfo)Utils.EVLATROToVim(value); }
        }

        public VirtualMachineFlagInfo Flags
        {
            get { return (VirtualMachineFlagInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).flags); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).flags = (VimApi25.VirtualMachineFlagInfo)Utils.EVLATROToVim(value); }
        }

        public string GuestId
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).guestId; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).guestId = value; }
        }

        public string LocationId
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).locationId; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).locationId = value; }
        }

        public VirtualMachineAffinityInfo MemoryAffinity
        {
            get { return (VirtualMachineAffinityInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).memoryAffinity); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).memoryAffinity = (VimApi25.VirtualMachineAffinityInfo)Utils.EVLATROToVim(value); }
        }

        public ResourceAllocationInfo MemoryAllocation
        {
            get { return (ResourceAllocationInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).memoryAllocation); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).memoryAllocation = (VimApi25.ResourceAllocationInfo)Utils.EVLATROToVim(value); }
        }

        public Nullable<long> MemoryMB
        {
            get
            {
                // The proxy keeps a separate flag for value-type fields because XmlSerializer
                // writes such a field only when its matching Specified flag is true; the getter
                // maps an unset flag to null.
                if (((VimApi25.VirtualMachineConfigSpec)vim).memoryMBSpecified)
                {
                    return ((VimApi25.VirtualMachineConfigSpec)vim).memoryMB;
                }
                return null;
            }
            // Example: MemoryMB = 2048 sets the flag to true and the number to 2048; a later
            // MemoryMB = null clears the flag and leaves 2048 stored but unsent, and the getter
            // then returns null.
            set
            {
                ((VimApi25.VirtualMachineConfigSpec)vim).memoryMBSpecified = value.HasValue;
                if (value.HasValue)
                {
                    ((VimApi25.VirtualMachineConfigSpec)vim).memoryMB = value.Value;
                }
            }
        }

        public string Name
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).name; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).name = value; }
        }

        public VirtualMachineNetworkShaperInfo NetworkShaper
        {
            get { return (VirtualMachineNetworkShaperInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).networkShaper); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).networkShaper = (VimApi25.VirtualMachineNetworkShaperInfo)Utils.EVLATROToVim(value); }
        }

        /// <summary>
        /// Long arrays are passed through unchanged, with no conversion.
        /// </summary>
        public long[] NpivNodeWorldWideName
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).npivNodeWorldWideName; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).npivNodeWorldWideName = value; }
        }

        public long[] NpivPortWorldWideName
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).npivPortWorldWideName; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).npivPortWorldWideName = value; }
        }

        public string NpivWorldWideNameOp
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).npivWorldWideNameOp; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).npivWorldWideNameOp = value; }
        }

        /// <summary>
        /// Reads and writes the proxy's npivWorldWideNameType field under this property name.
        /// </summary>
        public string NivWorldWideNameType
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).npivWorldWideNameType; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).npivWorldWideNameType = value; }
        }

        /// <summary>
        /// Same Specified-flag pattern as MemoryMB: null means "leave unchanged", and the old count
        /// stays stored but unsent.
        /// </summary>
        public Nullable<int> NumCPUs
        {
            get
            {
                if (((VimApi25.VirtualMachineConfigSpec)vim).numCPUsSpecified)
                {
                    return ((VimApi25.VirtualMachineConfigSpec)vim).numCPUs;
                }
                return null;
            }
            set
            {
                ((VimApi25.VirtualMachineConfigSpec)vim).numCPUsSpecified = value.HasValue;
                if (value.HasValue)
                {
                    ((VimApi25.VirtualMachineConfigSpec)vim).numCPUs = value.Value;
                }
            }
        }

        public VirtualMachineDefaultPowerOpInfo PowerOpInfo
        {
            get { return (VirtualMachineDefaultPowerOpInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).powerOpInfo); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).powerOpInfo = (VimApi25.VirtualMachineDefaultPowerOpInfo)Utils.EVLATROToVim(value); }
        }

        public string SwapPlacement
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).swapPlacement; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).swapPlacement = value; }
        }

        public ToolsConfigInfo Tools
        {
            get { return (ToolsConfigInfo)Utils.VimToEVLATRO(((VimApi25.VirtualMachineConfigSpec)vim).tools); }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).tools = (VimApi25.ToolsConfigInfo)Utils.EVLATROToVim(value); }
        }

        public string Uuid
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).uuid; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).uuid = value; }
        }

        public string Version
        {
            get { return ((VimApi25.VirtualMachineConfigSpec)vim).version; }
            set { ((VimApi25.VirtualMachineConfigSpec)vim).version = value; }
        }
    }

    /// <summary>
    /// The fault object that ReconfigVM reads from TaskInfo.Error to build its log message.
    /// </summary>
    public class LocalizedMethodFault : DynamicData
    {
        public LocalizedMethodFault()
            : base()
        {
            vim = new VimApi25.LocalizedMethodFault();
        }

        public LocalizedMethodFault(VimApi25.LocalizedMethodFault input)
            : base()
        {
            vim = input;
        }

        public string LocalizedMessage
        {
            get { return ((VimApi25.LocalizedMethodFault)vim).localizedMessage; }
            set { ((VimApi25.LocalizedMethodFault)vim).localizedMessage = value; }
        }
    }

    /// <summary>
    /// Proxy task status read through Task.Info; State is what ReconfigVM polls.
    /// </summary>
    public class TaskInfo : DynamicData
    {
        public TaskInfo()
            : base()
        {
            vim = new VimApi25.TaskInfo();
        }

        public TaskInfo(VimApi25.TaskInfo input)
            : base()
        {
            vim = input;
        }

        public bool Cancelable
        {
            get { return ((VimApi25.TaskInfo)vim).cancelable; }
            set { ((VimApi25.TaskInfo)vim).cancelable = value; }
        }

        /// <summary>
        /// The state enum is returned directly from the proxy field, without the conversion used
        /// for object-valued properties.
        /// </summary>
        public TaskInfoState State
        {
            get { return (TaskInfoState)((VimApi25.TaskInfo)vim).state; }
            set { ((VimApi25.TaskInfo)vim).state = (VimApi25.TaskInfoState)value; }
        }

        public Nullable<int> Progress
        {
            get { return ((VimApi25.TaskInfo)vim).progress; }
            set { ((VimApi25.TaskInfo)vim).progress = value.GetValueOrDefault(); }
        }

        public LocalizedMethodFault Error
        {
            // Converted from the proxy fault on each read; ReconfigVM reads LocalizedMessage from
            // the result when the state is error.
            get { return (LocalizedMethodFault)Utils.VimToEVLATRO(((VimApi25.TaskInfo)vim).error); }
            set { ((VimApi25.TaskInfo)vim).error = (VimApi25.LocalizedMethodFault)Utils.EVLATROToVim(value); }
        }

        public object Result
        {
            // Reads convert the result through VimToEVLATRO, while the setter stores the given
            // value unconverted.
            get { return Utils.VimToEVLATRO(((VimApi25.TaskInfo)vim).result); }
            set { ((VimApi25.TaskInfo)vim).result = value; }
        }
    }

    /// <summary>
    /// Managed-object view of a server task; ReconfigVM builds a new one for each poll.
    /// </summary>
    public class Task : ExtensibleManagedObject
    {
         /// <summary>
         /// Fetched once and reused for the life of this Task, which is why a poll needs a new Task
         /// to see a changed state.
         /// </summary>
         protected TaskInfo _info;

        public Task(VimClient client, ManagedObjectReference moRef)
            : base(client, moRef)
        {
        }

        public TaskInfo Info
        {
            get
            {
                // Fetches the "info" property only when nothing is cached yet; a null result is
                // fetched again on the next read.
                if (_info == null)
                {
                    _info = (TaskInfo)(Utils.GetMoProperty("info", _mor, _client));
                }
                return _info;
            }
        }
    }

    /// <summary>
    /// Explicit values fix the numbers 0, 1 and 2 regardless of member order.
    /// </summary>
    public enum ArrayUpdateOperation
    {
        //
        // Summary:
        //     Adds a new element.
        add = 0, 
        //
        // Summary:
        //     Deletes an existing element identified by an index or key expression.
        remove = 1, 
        //
        // Summary:
        //     Replaces an existing element.
        edit = 2,
    }

    /// <summary>
    /// Members without explicit values are numbered from 0 in declaration order, as in every enum
    /// below.
    /// </summary>
    public enum CommunicationProtocol
    {
        Http,

        Https,
    }

    public enum FibreChannelPortType
    {
        fabric,
        loop,
        pointToPoint,
        unknown,
    }

    public enum HostSystemConnectionState
    {
        connected,
        notResponding,
        disconnected,
    }

    public enum HostSystemPowerState
    {
        poweredOn,
        poweredOff,
        standBy,
        unknown,
    }

    public enum HttpNfcLeaseState
    {
        done,
        error,
        initializing,
        ready,
    }

    /// <summary>
    /// gray is 0 and red is 3, following declaration order.
    /// </summary>
    public enum ManagedEntityStatus
    {
        gray,

        green,

        yellow,

        red,
    }

    public enum SharesLevel
    {
        low,

        normal,

        high,

        custom,
    }

    /// <summary>
    /// ReconfigVM waits while the state is queued or running and treats error as failure; success
    /// is the only other outcome.
    /// </summary>
    public enum TaskInfoState
    {
        queued,
        running,
        success,
        error,
    }

    public enum VirtualDeviceConfigSpecFileOperation
    {
        create,

        destroy,

        replace,
    }

    public enum VirtualDeviceConfigSpecOperation
    {
        add,

        /// <summary>
        /// The @ prefix only marks a verbatim identifier; the member's name is still remove.
        /// </summary>
        @remove,

        edit,
    }

    /// <summary>
    /// The value returned by VirtualMachineRuntimeInfo.PowerState.
    /// </summary>
    public enum VirtualMachinePowerState
    {
        poweredOff,

        poweredOn,

        suspended,
    }

    public enum VirtualSCSISharing
    {
        noSharing,

        virtualSharing,

        physicalSharing,
    }
}
