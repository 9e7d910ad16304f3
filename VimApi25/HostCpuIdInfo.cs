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
    public class HostCpuIdInfo : DynamicData {
        
        private string eaxField;
        
        private string ebxField;
        
        private string ecxField;
        
        private string edxField;
        
        private int levelField;
        
        private string vendorField;
        
        public string eax {
            get {
                return this.eaxField;
            }
            set {
                this.eaxField = value;
            }
        }
        
        public string ebx {
            get {
                return this.ebxField;
            }
            set {
                this.ebxField = value;
            }
        }
        
        public string ecx {
            get {
                return this.ecxField;
            }
            set {
                this.ecxField = value;
            }
        }
        
        public string edx {
            get {
                return this.edxField;
            }
            set {
                this.edxField = value;
            }
        }
        
        public int level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
    }
}
