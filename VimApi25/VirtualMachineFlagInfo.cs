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
    public class VirtualMachineFlagInfo : DynamicData {
        
        private bool disableAccelerationField;
        
        private bool disableAccelerationSpecifiedField;
        
        private bool diskUuidEnabledField;
        
        private bool diskUuidEnabledSpecifiedField;
        
        private bool enableLoggingField;
        
        private bool enableLoggingSpecifiedField;
        
        private string htSharingField;
        
        private string monitorTypeField;
        
        private bool runWithDebugInfoField;
        
        private bool runWithDebugInfoSpecifiedField;
        
        private bool snapshotDisabledField;
        
        private bool snapshotDisabledSpecifiedField;
        
        private bool snapshotLockedField;
        
        private bool snapshotLockedSpecifiedField;
        
        private string snapshotPowerOffBehaviorField;
        
        private bool useToeField;
        
        private bool useToeSpecifiedField;
        
        private string virtualMmuUsageField;
        
        public bool disableAcceleration {
            get {
                return this.disableAccelerationField;
            }
            set {
                this.disableAccelerationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool disableAccelerationSpecified {
            get {
                return this.disableAccelerationSpecifiedField;
            }
            set {
                this.disableAccelerationSpecifiedField = value;
            }
        }
        
        public bool diskUuidEnabled {
            get {
                return this.diskUuidEnabledField;
            }
            set {
                this.diskUuidEnabledField = value;
            }
        }
        
        [XmlIgnore()]
        public bool diskUuidEnabledSpecified {
            get {
                return this.diskUuidEnabledSpecifiedField;
            }
            set {
                this.diskUuidEnabledSpecifiedField = value;
            }
        }
        
        public bool enableLogging {
            get {
                return this.enableLoggingField;
            }
            set {
                this.enableLoggingField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enableLoggingSpecified {
            get {
                return this.enableLoggingSpecifiedField;
            }
            set {
                this.enableLoggingSpecifiedField = value;
            }
        }
        
        public string htSharing {
            get {
                return this.htSharingField;
            }
            set {
                this.htSharingField = value;
            }
        }
        
        public string monitorType {
            get {
                return this.monitorTypeField;
            }
            set {
                this.monitorTypeField = value;
            }
        }
        
        public bool runWithDebugInfo {
            get {
                return this.runWithDebugInfoField;
            }
            set {
                this.runWithDebugInfoField = value;
            }
        }
        
        [XmlIgnore()]
        public bool runWithDebugInfoSpecified {
            get {
                return this.runWithDebugInfoSpecifiedField;
            }
            set {
                this.runWithDebugInfoSpecifiedField = value;
            }
        }
        
        public bool snapshotDisabled {
            get {
                return this.snapshotDisabledField;
            }
            set {
                this.snapshotDisabledField = value;
            }
        }
        
        [XmlIgnore()]
        public bool snapshotDisabledSpecified {
            get {
                return this.snapshotDisabledSpecifiedField;
            }
            set {
                this.snapshotDisabledSpecifiedField = value;
            }
        }
        
        public bool snapshotLocked {
            get {
                return this.snapshotLockedField;
            }
            set {
                this.snapshotLockedField = value;
            }
        }
        
        [XmlIgnore()]
        public bool snapshotLockedSpecified {
            get {
                return this.snapshotLockedSpecifiedField;
            }
            set {
                this.snapshotLockedSpecifiedField = value;
            }
        }
        
        public string snapshotPowerOffBehavior {
            get {
                return this.snapshotPowerOffBehaviorField;
            }
            set {
                this.snapshotPowerOffBehaviorField = value;
            }
        }
        
        public bool useToe {
            get {
                return this.useToeField;
            }
            set {
                this.useToeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool useToeSpecified {
            get {
                return this.useToeSpecifiedField;
            }
            set {
                this.useToeSpecifiedField = value;
            }
        }
        
        public string virtualMmuUsage {
            get {
                return this.virtualMmuUsageField;
            }
            set {
                this.virtualMmuUsageField = value;
            }
        }
    }
}
