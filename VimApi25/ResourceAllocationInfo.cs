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
    public class ResourceAllocationInfo : DynamicData {
        
        private bool expandableReservationField;
        
        private bool expandableReservationSpecifiedField;
        
        private long limitField;
        
        private bool limitSpecifiedField;
        
        private long overheadLimitField;
        
        private bool overheadLimitSpecifiedField;
        
        private long reservationField;
        
        private bool reservationSpecifiedField;
        
        private SharesInfo sharesField;
        
        public bool expandableReservation {
            get {
                return this.expandableReservationField;
            }
            set {
                this.expandableReservationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool expandableReservationSpecified {
            get {
                return this.expandableReservationSpecifiedField;
            }
            set {
                this.expandableReservationSpecifiedField = value;
            }
        }
        
        public long limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        [XmlIgnore()]
        public bool limitSpecified {
            get {
                return this.limitSpecifiedField;
            }
            set {
                this.limitSpecifiedField = value;
            }
        }
        
        public long overheadLimit {
            get {
                return this.overheadLimitField;
            }
            set {
                this.overheadLimitField = value;
            }
        }
        
        [XmlIgnore()]
        public bool overheadLimitSpecified {
            get {
                return this.overheadLimitSpecifiedField;
            }
            set {
                this.overheadLimitSpecifiedField = value;
            }
        }
        
        public long reservation {
            get {
                return this.reservationField;
            }
            set {
                this.reservationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool reservationSpecified {
            get {
                return this.reservationSpecifiedField;
            }
            set {
                this.reservationSpecifiedField = value;
            }
        }
        
        public SharesInfo shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
            }
        }
    }
}
