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
    public class VirtualMachineNetworkShaperInfo : DynamicData {
        
        private long averageBpsField;
        
        private bool averageBpsSpecifiedField;
        
        private long burstSizeField;
        
        private bool burstSizeSpecifiedField;
        
        private bool enabledField;
        
        private bool enabledSpecifiedField;
        
        private long peakBpsField;
        
        private bool peakBpsSpecifiedField;
        
        public long averageBps {
            get {
                return this.averageBpsField;
            }
            set {
                this.averageBpsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool averageBpsSpecified {
            get {
                return this.averageBpsSpecifiedField;
            }
            set {
                this.averageBpsSpecifiedField = value;
            }
        }
        
        public long burstSize {
            get {
                return this.burstSizeField;
            }
            set {
                this.burstSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool burstSizeSpecified {
            get {
                return this.burstSizeSpecifiedField;
            }
            set {
                this.burstSizeSpecifiedField = value;
            }
        }
        
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enabledSpecified {
            get {
                return this.enabledSpecifiedField;
            }
            set {
                this.enabledSpecifiedField = value;
            }
        }
        
        public long peakBps {
            get {
                return this.peakBpsField;
            }
            set {
                this.peakBpsField = value;
            }
        }
        
        [XmlIgnore()]
        public bool peakBpsSpecified {
            get {
                return this.peakBpsSpecifiedField;
            }
            set {
                this.peakBpsSpecifiedField = value;
            }
        }
    }
}
