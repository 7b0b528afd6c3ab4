using System;
using System.Collections.Generic;

namespace ChipObjects
{
	//
	// This class models a PHY chip's bit field, and includes
	// register access functions.
	//
    public class BitField
    {
		// Privates
		private string _name;
		private string _description = "";
		private Register _register;
		private Chip _chip;
		private UInt16 _bitMask;
		private UInt16 _bitShift;
		private string _display; // button or selector

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}
		}

		public Register Register
		{
			get
			{
				return _register;
			}
		}

		public Chip Chip
		{
			get
			{
				return _chip;
			}
		}

		public UInt16 BitMask
		{
			get
			{
				return _bitMask;
			}
		}

		public UInt16 BitShift
		{
			get
			{
				return _bitShift;
			}
		}

		public string DisplayMode
		{
			get
			{
				return _display;
			}
		}

		//
		// The current value, which must be shifted
		// right by _bitShift to get the bitfield value.
		//
		public UInt16 Value
		{
			get
			{
				// Uses the cached register value, so it shows the last value stored, not a fresh
				// chip read.
				return (UInt16) ((_register.Value & _bitMask) >> _bitShift);
			}
		}

		public BitField(Dictionary<string, Object> info, Register parentRegister)
		{
			_register = parentRegister;
			_chip = parentRegister.Chip;

			_name = (string) info["name"];
			// The bitmask is a hex string without 0x, and the shift is derived once from its
			// lowest set bit.
			_bitMask = Helpers.HexStringToUInt16((string) info["bitmask"]);
			_bitShift = Helpers.BitMaskToBitShift(_bitMask);
			if(info.ContainsKey("display"))
				_display = (string) info["display"];
			else
				_display = "";

			// A description in the map wins; otherwise the chip is asked, which may return null.
			if(info.ContainsKey("description"))
				_description = (string) info["description"];
			else
				_description = parentRegister.Chip.GetBitFieldDescription(_name);
		}

		//
		// Writes the provided value to the chip,
		// shifting left by _bitShift first.
		//
		public void Write(UInt16 value)
		{
			// Chip.WriteBitwise shifts value left by the mask's shift, so callers pass the
			// unshifted field value.
			_chip.WriteBitwise(_register.Address, _bitMask, value);
		}

		public UInt16 Read()
		{
			// The value read is discarded and the cached Value is not updated, so the result
			// reflects the cache.
			_register.Read();
			return this.Value;
		}
	}
}
