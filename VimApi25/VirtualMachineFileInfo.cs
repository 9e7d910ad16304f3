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
    public class VirtualMachineFileInfo : DynamicData {
        
        private string logDirectoryField;
        
        private string snapshotDirectoryField;
        
        private string suspendDirectoryField;
        
        private string vmPathNameField;
        
        public string logDirectory {
            get {
                return this.logDirectoryField;
            }
            set {
                this.logDirectoryField = value;
            }
        }
        
        public string snapshotDirectory {
            get {
                return this.snapshotDirectoryField;
            }
            set {
                this.snapshotDirectoryField = value;
            }
        }
        
        public string suspendDirectory {
            get {
                return this.suspendDirectoryField;
            }
            set {
                this.suspendDirectoryField = value;
            }
        }
        
        public string vmPathName {
            get {
                return this.vmPathNameField;
            }
            set {
                this.vmPathNameField = value;
            }
        }
    }
}
