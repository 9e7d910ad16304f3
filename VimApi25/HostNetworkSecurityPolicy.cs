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
    public class HostNetworkSecurityPolicy : DynamicData {
        
        private bool allowPromiscuousField;
        
        private bool allowPromiscuousFieldSpecified;
        
        private bool macChangesField;
        
        private bool macChangesFieldSpecified;
        
        private bool forgedTransmitsField;
        
        private bool forgedTransmitsFieldSpecified;
        
        public bool allowPromiscuous {
            get {
                return this.allowPromiscuousField;
            }
            set {
                this.allowPromiscuousField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allowPromiscuousSpecified {
            get {
                return this.allowPromiscuousFieldSpecified;
            }
            set {
                this.allowPromiscuousFieldSpecified = value;
            }
        }
        
        public bool macChanges {
            get {
                return this.macChangesField;
            }
            set {
                this.macChangesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool macChangesSpecified {
            get {
                return this.macChangesFieldSpecified;
            }
            set {
                this.macChangesFieldSpecified = value;
            }
        }
        
        public bool forgedTransmits {
            get {
                return this.forgedTransmitsField;
            }
            set {
                this.forgedTransmitsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool forgedTransmitsSpecified {
            get {
                return this.forgedTransmitsFieldSpecified;
            }
            set {
                this.forgedTransmitsFieldSpecified = value;
            }
        }
    }
}
