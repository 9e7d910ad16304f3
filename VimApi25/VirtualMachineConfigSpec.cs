using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class VirtualMachineConfigSpec : DynamicData {
        
        private string alternateGuestNameField;
        
        private string annotationField;
        
        private VirtualMachineBootOptions bootOptionsField;
        
        private string changeVersionField;
        
        private VirtualMachineConsolePreferences consolePreferencesField;
        
        private VirtualMachineAffinityInfo cpuAffinityField;
        
        private ResourceAllocationInfo cpuAllocationField;
        
        private VirtualMachineCpuIdInfoSpec[] cpuFeatureMaskField;
        
        private VirtualDeviceConfigSpec[] deviceChangeField;
        
        private OptionValue[] extraConfigField;
        
        private VirtualMachineFileInfo filesField;
        
        private VirtualMachineFlagInfo flagsField;
        
        private string guestIdField;
        
        private string locationIdField;
        
        private VirtualMachineAffinityInfo memoryAffinityField;
        
        private ResourceAllocationInfo memoryAllocationField;
        
        private long memoryMBField;
        
        private bool memoryMBSpecifiedField;
        
        private string nameField;
        
        private VirtualMachineNetworkShaperInfo networkShaperField;
        
        private long[] npivNodeWorldWideNameField;
        
        private long[] npivPortWorldWideNameField;
        
        private string npivWorldWideNameOpField;
        
        private string npivWorldWideNameTypeField;
        
        private int numCPUsField;
        
        private bool numCPUsSpecifiedField;
        
        private VirtualMachineDefaultPowerOpInfo powerOpInfoField;
        
        private string swapPlacementField;
        
        private ToolsConfigInfo toolsField;
        
        private string uuidField;
        
        private string versionField;
        
        public string alternateGuestName {
            get {
                return this.alternateGuestNameField;
            }
            set {
                this.alternateGuestNameField = value;
            }
        }
        
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        public VirtualMachineBootOptions bootOptions {
            get {
                return this.bootOptionsField;
            }
            set {
                this.bootOptionsField = value;
            }
        }
        
        public string changeVersion {
            get {
                return this.changeVersionField;
            }
            set {
                this.changeVersionField = value;
            }
        }
        
        public VirtualMachineConsolePreferences consolePreferences {
            get {
                return this.consolePreferencesField;
            }
            set {
                this.consolePreferencesField = value;
            }
        }
        
        public VirtualMachineAffinityInfo cpuAffinity {
            get {
                return this.cpuAffinityField;
            }
            set {
                this.cpuAffinityField = value;
            }
        }
        
        public ResourceAllocationInfo cpuAllocation {
            get {
                return this.cpuAllocationField;
            }
            set {
                this.cpuAllocationField = value;
            }
        }
        
        [XmlElement("cpuFeatureMask")]
        public VirtualMachineCpuIdInfoSpec[] cpuFeatureMask {
            get {
                return this.cpuFeatureMaskField;
            }
            set {
                this.cpuFeatureMaskField = value;
            }
        }
        
        [XmlElement("deviceChange")]
        public VirtualDeviceConfigSpec[] deviceChange {
            get {
                return this.deviceChangeField;
            }
            set {
                this.deviceChangeField = value;
            }
        }
        
        [XmlElement("extraConfig")]
        public OptionValue[] extraConfig {
            get {
                return this.extraConfigField;
            }
            set {
                this.extraConfigField = value;
            }
        }
        
        public VirtualMachineFileInfo files {
            get {
                return this.filesField;
            }
            set {
                this.filesField = value;
            }
        }
        
        public VirtualMachineFlagInfo flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        public string guestId {
            get {
                return this.guestIdField;
            }
            set {
                this.guestIdField = value;
            }
        }
        
        public string locationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
        
        public VirtualMachineAffinityInfo memoryAffinity {
            get {
                return this.memoryAffinityField;
            }
            set {
                this.memoryAffinityField = value;
            }
        }
        
        public ResourceAllocationInfo memoryAllocation {
            get {
                return this.memoryAllocationField;
            }
            set {
                this.memoryAllocationField = value;
            }
        }
        
        public long memoryMB {
            get {
                return this.memoryMBField;
            }
            set {
                this.memoryMBField = value;
            }
        }
        
        [XmlIgnore()]
        public bool memoryMBSpecified {
            get {
                return this.memoryMBSpecifiedField;
            }
            set {
                this.memoryMBSpecifiedField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public VirtualMachineNetworkShaperInfo networkShaper {
            get {
                return this.networkShaperField;
            }
            set {
                this.networkShaperField = value;
            }
        }
        
        [XmlElement("npivNodeWorldWideName")]
        public long[] npivNodeWorldWideName {
            get {
                return this.npivNodeWorldWideNameField;
            }
            set {
                this.npivNodeWorldWideNameField = value;
            }
        }
        
        [XmlElement("npivPortWorldWideName")]
        public long[] npivPortWorldWideName {
            get {
                return this.npivPortWorldWideNameField;
            }
            set {
                this.npivPortWorldWideNameField = value;
            }
        }
        
        public string npivWorldWideNameOp {
            get {
                return this.npivWorldWideNameOpField;
            }
            set {
                this.npivWorldWideNameOpField = value;
            }
        }
        
        public string npivWorldWideNameType {
            get {
                return this.npivWorldWideNameTypeField;
            }
            set {
                this.npivWorldWideNameTypeField = value;
            }
        }
        
        public int numCPUs {
            get {
                return this.numCPUsField;
            }
            set {
                this.numCPUsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool numCPUsSpecified {
            get {
                return this.numCPUsSpecifiedField;
            }
            set {
                this.numCPUsSpecifiedField = value;
            }
        }
        
        public VirtualMachineDefaultPowerOpInfo powerOpInfo {
            get {
                return this.powerOpInfoField;
            }
            set {
                this.powerOpInfoField = value;
            }
        }
        
        public string swapPlacement {
            get {
                return this.swapPlacementField;
            }
            set {
                this.swapPlacementField = value;
            }
        }
        
        public ToolsConfigInfo tools {
            get {
                return this.toolsField;
            }
            set {
                this.toolsField = value;
            }
        }
        
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
