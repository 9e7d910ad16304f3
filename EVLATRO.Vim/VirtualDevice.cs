/*
 * Wrappers over VimApi25 virtual device data, forming a chain from a generic device through
 * controllers down to the SCSI, IDE, PS2, PCI and SIO kinds. Each property reads or writes the one
 * wrapped VimApi25 object. Nested descriptions are converted through Utils, and optional numbers
 * and flags become nullable values tied to the serializer's Specified fields. Every constructor is
 * paired with the matching VimApi25 type, so the casts in inherited properties find the type they
 * expect.
 */
using System;
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
	public class VirtualDevice : DynamicData
	{
		/// <summary>
		/// Each level of a parameterless constructor chain assigns vim again. For example, new
		/// VirtualLsiLogicController() sets a DynamicData, then a VirtualDevice, a
		/// VirtualController and a VirtualSCSIController, and finally the
		/// VirtualLsiLogicController, which is the one kept.
		/// </summary>
		public VirtualDevice() : base()
		{
			vim = new VimApi25.VirtualDevice();
		}

		/// <summary>
		/// Typed to VimApi25.VirtualDevice so every cast in this class holds; subclasses narrow the
		/// parameter further.
		/// </summary>
		public VirtualDevice(VimApi25.VirtualDevice input) : base(input)
		{
		}

		public VirtualDeviceBackingInfo Backing
		{
			// Converted through Utils on every read and write, so the result is a wrapper, not the
			// VimApi25 backing object.
			get { return (VirtualDeviceBackingInfo) Utils.VimToEVLATRO(((VimApi25.VirtualDevice)vim).backing); }
			set { ((VimApi25.VirtualDevice)vim).backing = (VimApi25.VirtualDeviceBackingInfo) Utils.EVLATROToVim(value); }
		}

		public VirtualDeviceConnectInfo Connectable
		{
			get { return (VirtualDeviceConnectInfo) Utils.VimToEVLATRO(((VimApi25.VirtualDevice)vim).connectable); }
			set { ((VimApi25.VirtualDevice)vim).connectable = (VimApi25.VirtualDeviceConnectInfo) Utils.EVLATROToVim(value); }
		}

		/// <summary>
		/// Null means controllerKeySpecified is false. Setting null clears that flag but leaves the
		/// old key in the field, where the serializer leaves it out.
		/// </summary>
		public System.Nullable<Int32> ControllerKey
		{
			get
			{
				if (((VimApi25.VirtualDevice)vim).controllerKeySpecified)
				{
					return ((VimApi25.VirtualDevice)vim).controllerKey;
				}

				return null;
			}

			set
			{
				((VimApi25.VirtualDevice)vim).controllerKeySpecified = value.HasValue;

				if (value.HasValue)
				{
					((VimApi25.VirtualDevice)vim).controllerKey = value.Value;
				}
			}
		}

		public Description DeviceInfo
		{
			get { return (Description) Utils.VimToEVLATRO(((VimApi25.VirtualDevice)vim).deviceInfo); }
			set { ((VimApi25.VirtualDevice)vim).deviceInfo = (VimApi25.Description) Utils.EVLATROToVim(value); }
		}

		/// <summary>
		/// Read without any Specified check, so a newly built device reads 0 until a key is set.
		/// </summary>
		public Int32 Key
		{
			get { return ((VimApi25.VirtualDevice)vim).key; }
			set { ((VimApi25.VirtualDevice)vim).key = value; }
		}

		/// <summary>
		/// Same nullable pattern as ControllerKey, backed by unitNumberSpecified.
		/// </summary>
		public System.Nullable<Int32> UnitNumber
		{
			get
			{
				if (((VimApi25.VirtualDevice)vim).unitNumberSpecified)
				{
					return ((VimApi25.VirtualDevice)vim).unitNumber;
				}

				return null;
			}

			set
			{
				((VimApi25.VirtualDevice)vim).unitNumberSpecified = value.HasValue;

				if (value.HasValue)
				{
					((VimApi25.VirtualDevice)vim).unitNumber = value.Value;
				}
			}
		}
	}

	public class VirtualController : VirtualDevice
	{
		public VirtualController() : base()
		{
			vim = new VimApi25.VirtualController();
		}

		public VirtualController(VimApi25.VirtualController input) : base(input)
		{
		}

		public Int32 BusNumber
		{
			get { return ((VimApi25.VirtualController)vim).busNumber; }
			set { ((VimApi25.VirtualController)vim).busNumber = value; }
		}

		/// <summary>
		/// Returns the stored array itself, so editing its elements changes the wrapped controller.
		/// </summary>
		public Int32[] Device
		{
			get { return ((VimApi25.VirtualController)vim).device; }
			set { ((VimApi25.VirtualController)vim).device = value; }
		}
	}

	public class VirtualSCSIController : VirtualController
	{
		public VirtualSCSIController() : base()
		{
			vim = new VimApi25.VirtualSCSIController();
		}

		public VirtualSCSIController(VimApi25.VirtualSCSIController input) : base(input)
		{
		}

		/// <summary>
		/// Nullable Boolean over hotAddRemoveSpecified: null means the flag was not sent, which
		/// differs from false.
		/// </summary>
		public System.Nullable<Boolean> HotAddRemove
		{
			get
			{
				if (((VimApi25.VirtualSCSIController)vim).hotAddRemoveSpecified)
				{
					return ((VimApi25.VirtualSCSIController)vim).hotAddRemove;
				}

				return null;
			}

			set
			{
				((VimApi25.VirtualSCSIController)vim).hotAddRemoveSpecified = value.HasValue;

				if (value.HasValue)
				{
					((VimApi25.VirtualSCSIController)vim).hotAddRemove = value.Value;
				}
			}
		}

		public System.Nullable<Int32> ScsiCtlrUnitNumber
		{
			get
			{
				if (((VimApi25.VirtualSCSIController)vim).scsiCtlrUnitNumberSpecified)
				{
					return ((VimApi25.VirtualSCSIController)vim).scsiCtlrUnitNumber;
				}

				return null;
			}

			set
			{
				((VimApi25.VirtualSCSIController)vim).scsiCtlrUnitNumberSpecified = value.HasValue;

				if (value.HasValue)
				{
					((VimApi25.VirtualSCSIController)vim).scsiCtlrUnitNumber = value.Value;
				}
			}
		}

		/// <summary>
		/// Passes the VimApi25 enum through as it is; no wrapper type is involved.
		/// </summary>
		public VirtualSCSISharing SharedBus
		{
			get { return (VirtualSCSISharing)((VimApi25.VirtualSCSIController)vim).sharedBus; }
			set { ((VimApi25.VirtualSCSIController)vim).sharedBus = (VimApi25.VirtualSCSISharing)value; }
		}
	}

	/// <summary>
	/// Adds no members; it only fixes the wrapped type for this controller kind.
	/// </summary>
	public class VirtualLsiLogicController : VirtualSCSIController
	{
		public VirtualLsiLogicController() : base()
		{
			vim = new VimApi25.VirtualLsiLogicController();
		}

		public VirtualLsiLogicController(VimApi25.VirtualLsiLogicController input) : base(input)
		{
		}
	}

	public class ParaVirtualSCSIController : VirtualSCSIController
	{
		public ParaVirtualSCSIController() : base()
		{
			vim = new VimApi25.ParaVirtualSCSIController();
		}

		public ParaVirtualSCSIController(VimApi25.ParaVirtualSCSIController input) : base(input)
		{
		}
	}

	public class VirtualIDEController : VirtualController
	{
		public VirtualIDEController() : base()
		{
			vim = new VimApi25.VirtualIDEController();
		}

		public VirtualIDEController(VimApi25.VirtualIDEController input) : base(input)
		{
		}
	}

	public class VirtualPS2Controller : VirtualController
	{
		public VirtualPS2Controller() : base()
		{
			vim = new VimApi25.VirtualPS2Controller();
		}

		public VirtualPS2Controller(VimApi25.VirtualPS2Controller input) : base(input)
		{
		}
	}

	public class VirtualPCIController : VirtualController
	{
		public VirtualPCIController() : base()
		{
			vim = new VimApi25.VirtualPCIController();
		}

		public VirtualPCIController(VimApi25.VirtualPCIController input) : base(input)
		{
		}
	}

	public class VirtualSIOController : VirtualController
	{
		public VirtualSIOController() : base()
		{
			vim = new VimApi25.VirtualSIOController();
		}

		public VirtualSIOController(VimApi25.VirtualSIOController input) : base(input)
		{
		}
	}
}
