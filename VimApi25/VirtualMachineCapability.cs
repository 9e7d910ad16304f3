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
    public class VirtualMachineCapability : DynamicData {
        
        private bool memorySnapshotsSupportedField;
        
        private bool quiescedSnapshotsSupportedField;
        
        private bool snapshotOperationsSupportedField;
        
        public bool memorySnapshotsSupported {
            get {
                return this.memorySnapshotsSupportedField;
            }
            set {
                this.memorySnapshotsSupportedField = value;
            }
        }
        
        public bool quiescedSnapshotsSupported {
            get {
                return this.quiescedSnapshotsSupportedField;
            }
            set {
                this.quiescedSnapshotsSupportedField = value;
            }
        }
        
        public bool snapshotOperationsSupported {
            get {
                return this.snapshotOperationsSupportedField;
            }
            set {
                this.snapshotOperationsSupportedField = value;
            }
        }
    }
}
