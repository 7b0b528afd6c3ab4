using System;
using System.Linq;

namespace ChipObjects
{
	//
	// Base class for
	// PHY chip objects
	//
    public class PHY
    {
		protected string _type;
		protected byte _typeNum;
		protected DemoInterface.Controller _controller;
		protected byte _address;
		protected int _port;

		protected int _speedSelect;
		protected UInt16 _linkStatus;

		public PHY(DemoInterface.Controller controller, string type, byte typeNum, byte address, int port)
		{
			// typeNum is accepted but never stored, so _typeNum keeps its default of 0.
			_controller = controller;
			_type = type;
			_address = address;
			_port = port;
		}

		public byte Address
		{
			get
			{
				return _address;
			}
		}

		public int Port
		{
			get
			{
				return _port;
			}
		}

		public string Type
		{
			get
			{
				return _type;
			}
		}

		public int SpeedSelect
		{
			get
			{
				return _speedSelect;
			}
			set
			{
				_speedSelect = value;
			}
		}

		public UInt16 LinkStatus
		{
			get
			{
				return _linkStatus;
			}
			set
			{
				_linkStatus = value;
			}
		}

		//
		// Read a specific register in the PHY from the controller
		//
		public UInt16 ReadRegister(byte registerAddress)
		{
			return _controller.SmiRead(_port, _address, registerAddress);
		}

		//
		// Write to a specific register in the PHY via the controller
		//
		public void WriteRegister(byte registerAddress, UInt16 value)
		{
			_controller.SmiWrite(_port, _address, registerAddress, value);
		}

		//
		// Sets or clears bits of a PHY register without modifying its un-selected bits
		//
		public void WriteBitwise(byte registerAddress, UInt16 value, UInt16 bitmask)
		{
			UInt16 originalContents = ReadRegister(registerAddress);
			// The caller's value is ORed in unshifted and unmasked, so it must already sit in the
			// mask's bit positions.
			originalContents &= (UInt16) ~bitmask;
			originalContents |= value;
			WriteRegister(registerAddress, originalContents);
		}

		public int GetSpeedSelect()
		{
			// Speed select takes bit 6 as the high bit and bit 13 as the low bit; 0 gives 10, 1
			// gives 100, 2 or 3 give 1000.
			UInt16 regVal = ReadRegister((byte) 0); // Get control register (0)

			int bit6 = (regVal >> 6) & 1;
			int bit13 = (regVal >> 13) & 1;
			int speed_select = (bit6 << 1) | bit13;
			if (speed_select == 0)
				return 10;
			else if (speed_select == 1)
				return 100;
			else
				return 1000;
		}

		public UInt16 GetLinkStatus()
		{
			UInt16 regVal = ReadRegister(1);
			// Only bit 2 of register 1 is returned, so the result is 0 or 1.
			int bit2 = (regVal >> 2) & 1;
			return (UInt16) bit2;
		}

		public int GetOUI()
		{
			int prefixA = ReadRegister(2);
			int prefixB = ReadRegister(3);
			// Only the top 6 bits of register 3 are kept and placed at bits 18 to 23; register 2
			// fills bits 2 to 17.
			prefixB >>= 10;
			prefixB <<= 18;
			prefixA <<= 2;
			int oui = prefixB | prefixA;
			return oui;
		}
	} //class PHY

} //namespace
