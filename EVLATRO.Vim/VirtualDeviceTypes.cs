/*
 * Wraps the service's virtual hardware device objects in EVLATRO.Vim types. Each wrapper keeps its
 * service object in the inherited vim field and reaches it through casts. Every class has two
 * constructors: one creates a fresh service object, and the other adopts an existing one. In
 * subclasses the implicit base constructor call runs first, so a base object is built and then
 * replaced by the subclass's own object. Only the USB controller exposes properties, and they map
 * nullable booleans onto the service's value-plus-Specified field pairs.
 */
using System.Web;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

namespace EVLATRO.Vim {
    /// <summary>
    /// Each property casts vim to VimApi25.VirtualUSBController, so vim must hold that type or a
    /// subtype; both constructors arrange this unless null is passed in.
    /// </summary>
    public class VirtualUSBController : VirtualController {

        public VirtualUSBController()
        {
            // Runs after the implicit VirtualController base constructor call and replaces any
            // object that call assigned, so the stored object ends up being a USB controller.
            vim = new VimApi25.VirtualUSBController();
        }
        public VirtualUSBController(VimApi25.VirtualUSBController input) {
            // Adopts the given object instead of building one; a null input leaves vim null, and
            // every property access then throws NullReferenceException.
            vim = input;
        }
  
        /// <summary>
        /// Null means unset: the getter returns null whenever autoConnectDevicesSpecified is false,
        /// whatever autoConnectDevices happens to hold.
        /// </summary>
        public bool? AutoConnectDevices {
            get {
              if(((VimApi25.VirtualUSBController)vim).autoConnectDevicesSpecified) {
                return ((VimApi25.VirtualUSBController)vim).autoConnectDevices;
              }
              else {
                return null;
              }
            }
            set {
                // Setting null only clears the Specified flag and leaves the old value in place.
                // XmlSerializer omits a field whose Specified companion is false. Example: set
                // true, then null, then read; the result is null even though autoConnectDevices
                // still holds true.
                if(value == null) {
                    ((VimApi25.VirtualUSBController)vim).autoConnectDevicesSpecified = false;
                }
                else {
                    ((VimApi25.VirtualUSBController)vim).autoConnectDevicesSpecified = true;
                    ((VimApi25.VirtualUSBController)vim).autoConnectDevices = (bool)value;
                }
            }
        }
  
        /// <summary>
        /// Same value-plus-Specified mapping as AutoConnectDevices, applied to ehciEnabled and
        /// ehciEnabledSpecified.
        /// </summary>
        public bool? EhciEnabled {
            get {
              if(((VimApi25.VirtualUSBController)vim).ehciEnabledSpecified) {
                return ((VimApi25.VirtualUSBController)vim).ehciEnabled;
              }
              else {
                return null;
              }
            }
            set {
                if(value == null) {
                    ((VimApi25.VirtualUSBController)vim).ehciEnabledSpecified = false;
                }
                else {
                    ((VimApi25.VirtualUSBController)vim).ehciEnabledSpecified = true;
                    ((VimApi25.VirtualUSBController)vim).ehciEnabled = (bool)value;
                }
            }
        }
    } // End of type VirtualUSBController

    /// <summary>
    /// This and the wrappers after it add no properties; they only fix which service type vim
    /// holds, and the wrapper type follows the type passed to the input constructor.
    /// </summary>
    public class VirtualKeyboard : VirtualDevice {

        public VirtualKeyboard()
        {
            vim = new VimApi25.VirtualKeyboard();
        }
        public VirtualKeyboard(VimApi25.VirtualKeyboard input) {
            vim = input;
        }
    } // End of type VirtualKeyboard

    public class VirtualCdrom : VirtualDevice {

        public VirtualCdrom()
        {
            vim = new VimApi25.VirtualCdrom();
        }
        public VirtualCdrom(VimApi25.VirtualCdrom input) {
            vim = input;
        }
    } // End of type VirtualCdrom

    public class VirtualEthernetCard : VirtualDevice {

        public VirtualEthernetCard()
        {
            vim = new VimApi25.VirtualEthernetCard();
        }
        public VirtualEthernetCard(VimApi25.VirtualEthernetCard input) {
            vim = input;
        }
    } // End of type VirtualEthernetCard

    /// <summary>
    /// VirtualE1000() first runs VirtualEthernetCard(), which assigns a
    /// VimApi25.VirtualEthernetCard. This constructor then overwrites that object, so vim ends up
    /// holding the E1000 object.
    /// </summary>
    public class VirtualE1000 : VirtualEthernetCard {

        public VirtualE1000()
        {
            vim = new VimApi25.VirtualE1000();
        }
        public VirtualE1000(VimApi25.VirtualE1000 input) {
            // The implicit parameterless base call still runs before this line, so a
            // VimApi25.VirtualEthernetCard is created and discarded before input is stored.
            vim = input;
        }
    } // End of type VirtualE1000

    public class VirtualPCNet32 : VirtualEthernetCard {

        public VirtualPCNet32()
        {
            vim = new VimApi25.VirtualPCNet32();
        }
        public VirtualPCNet32(VimApi25.VirtualPCNet32 input) {
            vim = input;
        }
    } // End of type VirtualPCNet32

    public class VirtualFloppy : VirtualDevice {

        public VirtualFloppy()
        {
            vim = new VimApi25.VirtualFloppy();
        }
        public VirtualFloppy(VimApi25.VirtualFloppy input) {
            vim = input;
        }
    } // End of type VirtualFloppy

    public class VirtualMachineVideoCard : VirtualDevice {

        public VirtualMachineVideoCard()
        {
            vim = new VimApi25.VirtualMachineVideoCard();
        }
        public VirtualMachineVideoCard(VimApi25.VirtualMachineVideoCard input) {
            vim = input;
        }
    } // End of type VirtualMachineVideoCard

    public class VirtualMachineVMCIDevice : VirtualDevice {

        public VirtualMachineVMCIDevice()
        {
            vim = new VimApi25.VirtualMachineVMCIDevice();
        }
        public VirtualMachineVMCIDevice(VimApi25.VirtualMachineVMCIDevice input) {
            vim = input;
        }
    } // End of type VirtualMachineVMCIDevice

    public class VirtualMachineVMIROM : VirtualDevice {

        public VirtualMachineVMIROM()
        {
            vim = new VimApi25.VirtualMachineVMIROM();
        }
        public VirtualMachineVMIROM(VimApi25.VirtualMachineVMIROM input) {
            vim = input;
        }
    } // End of type VirtualMachineVMIROM

    public class VirtualParallelPort : VirtualDevice {

        public VirtualParallelPort()
        {
            vim = new VimApi25.VirtualParallelPort();
        }
        public VirtualParallelPort(VimApi25.VirtualParallelPort input) {
            vim = input;
        }
    } // End of type VirtualParallelPort

    public class VirtualPCIPassthrough : VirtualDevice {

        public VirtualPCIPassthrough()
        {
            vim = new VimApi25.VirtualPCIPassthrough();
        }
        public VirtualPCIPassthrough(VimApi25.VirtualPCIPassthrough input) {
            vim = input;
        }
    } // End of type VirtualPCIPassthrough

    public class VirtualPointingDevice : VirtualDevice {

        public VirtualPointingDevice()
        {
            vim = new VimApi25.VirtualPointingDevice();
        }
        public VirtualPointingDevice(VimApi25.VirtualPointingDevice input) {
            vim = input;
        }
    } // End of type VirtualPointingDevice

    public class VirtualSCSIPassthrough : VirtualDevice {

        public VirtualSCSIPassthrough()
        {
            vim = new VimApi25.VirtualSCSIPassthrough();
        }
        public VirtualSCSIPassthrough(VimApi25.VirtualSCSIPassthrough input) {
            vim = input;
        }
    } // End of type VirtualSCSIPassthrough

    public class VirtualSerialPort : VirtualDevice {

        public VirtualSerialPort()
        {
            vim = new VimApi25.VirtualSerialPort();
        }
        public VirtualSerialPort(VimApi25.VirtualSerialPort input) {
            vim = input;
        }
    } // End of type VirtualSerialPort

    public class VirtualSoundCard : VirtualDevice {

        public VirtualSoundCard()
        {
            vim = new VimApi25.VirtualSoundCard();
        }
        public VirtualSoundCard(VimApi25.VirtualSoundCard input) {
            vim = input;
        }
    } // End of type VirtualSoundCard

    /// <summary>
    /// Derives from VirtualSoundCard, so constructing it runs VirtualSoundCard() first, and that
    /// constructor's object is replaced here.
    /// </summary>
    public class VirtualEnsoniq1371 : VirtualSoundCard {

        public VirtualEnsoniq1371()
        {
            vim = new VimApi25.VirtualEnsoniq1371();
        }
        public VirtualEnsoniq1371(VimApi25.VirtualEnsoniq1371 input) {
            vim = input;
        }
    } // End of type VirtualEnsoniq1371

    public class VirtualSoundBlaster16 : VirtualSoundCard {

        public VirtualSoundBlaster16()
        {
            vim = new VimApi25.VirtualSoundBlaster16();
        }
        public VirtualSoundBlaster16(VimApi25.VirtualSoundBlaster16 input) {
            vim = input;
        }
    } // End of type VirtualSoundBlaster16

    /// <summary>
    /// Wraps the VimApi25.VirtualUSB type, which is separate from VirtualUSBController above, and
    /// exposes no properties.
    /// </summary>
    public class VirtualUSB : VirtualDevice {

        public VirtualUSB()
        {
            vim = new VimApi25.VirtualUSB();
        }
        public VirtualUSB(VimApi25.VirtualUSB input) {
            vim = input;
        }
    } // End of type VirtualUSB
}
