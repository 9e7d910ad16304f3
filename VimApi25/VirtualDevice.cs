using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(VirtualCdrom))]
    [XmlInclude(typeof(VirtualController))]
    [XmlInclude(typeof(VirtualDisk))]
    [XmlInclude(typeof(VirtualEthernetCard))]
    [XmlInclude(typeof(VirtualFloppy))]
    [XmlInclude(typeof(VirtualKeyboard))]
    [XmlInclude(typeof(VirtualMachineVMCIDevice))]
    [XmlInclude(typeof(VirtualMachineVMIROM))]
    [XmlInclude(typeof(VirtualMachineVideoCard))]
    [XmlInclude(typeof(VirtualPCIPassthrough))]
    [XmlInclude(typeof(VirtualParallelPort))]
    [XmlInclude(typeof(VirtualPointingDevice))]
    [XmlInclude(typeof(VirtualSCSIPassthrough))]
    [XmlInclude(typeof(VirtualSerialPort))]
    [XmlInclude(typeof(VirtualSoundCard))]
    [XmlInclude(typeof(VirtualUSB))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class VirtualDevice : DynamicData {
        
        private VirtualDeviceBackingInfo backingField;
        
        private VirtualDeviceConnectInfo connectableField;
        
        private int controllerKeyField;
        
        private bool controllerKeySpecifiedField;
        
        private Description deviceInfoField;
        
        private int keyField;
        
        private int unitNumberField;
        
        private bool unitNumberSpecifiedField;
        
        public VirtualDeviceBackingInfo backing {
            get {
                return this.backingField;
            }
            set {
                this.backingField = value;
            }
        }
        
        public VirtualDeviceConnectInfo connectable {
            get {
                return this.connectableField;
            }
            set {
                this.connectableField = value;
            }
        }
        
        public int controllerKey {
            get {
                return this.controllerKeyField;
            }
            set {
                this.controllerKeyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool controllerKeySpecified {
            get {
                return this.controllerKeySpecifiedField;
            }
            set {
                this.controllerKeySpecifiedField = value;
            }
        }
        
        public Description deviceInfo {
            get {
                return this.deviceInfoField;
            }
            set {
                this.deviceInfoField = value;
            }
        }
        
        public int key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public int unitNumber {
            get {
                return this.unitNumberField;
            }
            set {
                this.unitNumberField = value;
            }
        }
        
        [XmlIgnore()]
        public bool unitNumberSpecified {
            get {
                return this.unitNumberSpecifiedField;
            }
            set {
                this.unitNumberSpecifiedField = value;
            }
        }
    }
}
