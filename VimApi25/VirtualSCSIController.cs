using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(ParaVirtualSCSIController))]
    [XmlInclude(typeof(VirtualLsiLogicController))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class VirtualSCSIController : VirtualController {
        
        private bool hotAddRemoveField;
        
        private bool hotAddRemoveSpecifiedField;
        
        private int scsiCtlrUnitNumberField;
        
        private bool scsiCtlrUnitNumberSpecifiedField;
        
        private VirtualSCSISharing sharedBusField;
        
        public bool hotAddRemove {
            get {
                return this.hotAddRemoveField;
            }
            set {
                this.hotAddRemoveField = value;
            }
        }
        
        [XmlIgnore()]
        public bool hotAddRemoveSpecified {
            get {
                return this.hotAddRemoveSpecifiedField;
            }
            set {
                this.hotAddRemoveSpecifiedField = value;
            }
        }
        
        public int scsiCtlrUnitNumber {
            get {
                return this.scsiCtlrUnitNumberField;
            }
            set {
                this.scsiCtlrUnitNumberField = value;
            }
        }
        
        [XmlIgnore()]
        public bool scsiCtlrUnitNumberSpecified {
            get {
                return this.scsiCtlrUnitNumberSpecifiedField;
            }
            set {
                this.scsiCtlrUnitNumberSpecifiedField = value;
            }
        }
        
        public VirtualSCSISharing sharedBus {
            get {
                return this.sharedBusField;
            }
            set {
                this.sharedBusField = value;
            }
        }
    }
}
