/*
 * Drives a PHY through clause 45 SMI transfers, where each register is picked by a device address
 * plus a register address. Its methods hide the PHY versions with new rather than overriding them,
 * so a call made through a PHY-typed reference still runs the base SmiRead/SmiWrite code.
 */
using System;

namespace ChipObjects
{
	//
	// Class for handling operations relating to
	// the ADIN1100 PHY target.
	//
    public class ADIN1100 : PHY
    {
		protected UInt16 _symbolErrorCount;

		public double MSE { get; set; }

		public UInt16 SQI { get; set; }

		public Boolean StatusUpdateRequested { get; set; }

		public UInt16 Revision { get; set; }

		public ADIN1100(DemoInterface.Controller controller, byte address, int port, UInt16 revision) : base(controller, "ADIN1100", 0, address, port)
		{
			MSE = 0.0;
			// Fixed at 10, matching GetSpeedSelect, which returns 10 without reading the chip.
			_speedSelect = 10;
			Revision = revision;
			SQI = 0;
		}

		//
		// Overload, for device address
		//
		public new UInt16 ReadRegister(byte deviceAddress, UInt16 registerAddress)
		{
			return _controller.SmiClause45Read(_port, _address, deviceAddress, registerAddress);
		}

		//
		// Overload, for device address
		//
		public new void WriteRegister(byte deviceAddress, UInt16 registerAddress, UInt16 value)
		{
			_controller.SmiClause45Write(_port, _address, deviceAddress, registerAddress, value);
		}

		//
		// Overload, for device address
		//
		public void WriteBitwise(byte deviceAddress, UInt16 registerAddress, UInt16 value, UInt16 bitmask)
		{
			UInt16 originalContents = ReadRegister(deviceAddress, registerAddress);
			// Bits inside bitmask are cleared and value is ORed in unshifted, so value must
			// already sit at the mask's position: contents 0x00FF, mask 0x00F0 and value 0x0050
			// give 0x005F.
			originalContents &= (UInt16) ~bitmask;
			originalContents |= value;
			WriteRegister(deviceAddress, registerAddress, originalContents);
		}

		public new int GetOUI()
		{
			int prefixA = ReadRegister((byte) 30, (UInt16) 2);
			int prefixB = ReadRegister((byte) 30, (UInt16) 3);
			prefixB >>= 10;
			prefixB <<= 18;
			prefixA <<= 2;
			int oui = prefixB | prefixA;
			return oui;
		}

		//
		// Overload
		//
		public new int GetSpeedSelect()
		{
			return 10;
		}

		//
		// Overload
		//
		public new UInt16 GetLinkStatus()
		{
			UInt16 regVal = this.ReadRegister((byte) 1, (UInt16) 0x8302);
			return (UInt16) (regVal & 1);
		}
	}
}
