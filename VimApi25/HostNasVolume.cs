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
    public class HostNasVolume : HostFileSystemVolume {
        
        private string remoteHostField;
        
        private string remotePathField;
        
        private string userNameField;
        
        public string remoteHost {
            get {
                return this.remoteHostField;
            }
            set {
                this.remoteHostField = value;
            }
        }
        
        public string remotePath {
            get {
                return this.remotePathField;
            }
            set {
                this.remotePathField = value;
            }
        }
        
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
}
