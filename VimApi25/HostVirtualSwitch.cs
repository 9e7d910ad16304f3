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
    public class HostVirtualSwitch : DynamicData {
        
        private string keyField;
        
        private int mtuField;
        
        private bool mtuSpecifiedField;
        
        private string nameField;
        
        private int numPortsField;
        
        private int numPortsAvailableField;
        
        private string[] pnicField;
        
        private string[] portgroupField;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public int mtu {
            get {
                return this.mtuField;
            }
            set {
                this.mtuField = value;
            }
        }
        
        [XmlIgnore()]
        public bool mtuSpecified {
            get {
                return this.mtuSpecifiedField;
            }
            set {
                this.mtuSpecifiedField = value;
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
        
        public int numPorts {
            get {
                return this.numPortsField;
            }
            set {
                this.numPortsField = value;
            }
        }
        
        public int numPortsAvailable {
            get {
                return this.numPortsAvailableField;
            }
            set {
                this.numPortsAvailableField = value;
            }
        }
        
        [XmlElement("pnic")]
        public string[] pnic {
            get {
                return this.pnicField;
            }
            set {
                this.pnicField = value;
            }
        }
        
        [XmlElement("portgroup")]
        public string[] portgroup {
            get {
                return this.portgroupField;
            }
            set {
                this.portgroupField = value;
            }
        }
    }
}
