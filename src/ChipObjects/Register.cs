using System;
using System.Collections;
using System.Collections.Generic;

namespace ChipObjects
{
	//
	// This class holds registers, which have addresses and may contain BitFields.
	//
	public class Register
	{
		// Object-level private fields
		private string _name;
		private Chip _chip;
		private UInt16 _address;
		private string _rwMode;
		private List<BitField> _bitFields;
		private UInt16 _value;
		private bool _stale; // tells the controller to read this register

		// Private concurrency guards
		private readonly Object _valueLock = new Object();
		private readonly Object _staleLock = new Object();

		public string Name
		{
			get
			{
				return _name;
			}
		}

		public UInt16 Value
		{
			get
			{
				UInt16 val;
				lock(_valueLock)
				{
					val = _value;
				}
				return val;
			}
			set
			{
				lock(_valueLock)
				{
					_value = value;
					// Storing a value clears Stale while the value lock is held, so readers never
					// see a new value still marked stale.
					this.Stale = false;
				}
			}
		}

		public List<BitField> BitFields
		{
			get
			{
				return _bitFields;
			}
		}

		public bool Stale
		{
			get
			{
				lock(_staleLock)
				{
					return _stale;
				}
			}
			set
			{
				lock(_staleLock)
				{
					_stale = value;
				}
			}
		}

		public UInt16 Address
		{
			get
			{
				return _address;
			}
		}

		public string ReadWriteMode
		{
			get
			{
				return _rwMode;
			}
		}

		public Chip Chip
		{
			get
			{
				return _chip;
			}
		}

		public Register(Dictionary<string, Object> info, Chip parentChip)
		{
			_chip = parentChip;

			_name = (string) info["name"];
			_rwMode = (string) info["rwmode"];
			_address = Helpers.HexStringToUInt16((string) info["address"]);
			// The cached value starts at the map's reset value and is not read from the chip here.
			this.Value = Helpers.HexStringToUInt16((string) info["resetvalue"]);
			this.Stale = false;

			_bitFields = new List<BitField>();
			if(info.ContainsKey("bitfields"))
			{
				ArrayList bitFields = (ArrayList) info["bitfields"];
				// Every entry under bitfields must be a dictionary, or the cast throws.
				foreach(Dictionary<string, Object> fieldInfo in bitFields)
				{
					_bitFields.Add(new BitField(fieldInfo, this));
				}
			}
		}

		//
		// Write to this register within the chip.
		//
		public void Write(UInt16 value)
		{
			this.Chip.WriteRegister(this.Address, value);
		}

		//
		// Read from the register within the chip.
		//
		public UInt16 Read()
		{
			return this.Chip.ReadRegister(this.Address);
		}

		//
		// Finds the field in this register with the specified name
		//
		public BitField GetBitField(string name)
		{
			foreach(BitField field in _bitFields)
			{
				if(field.Name == name)
				{
					return field;
				}
			}
			return null;
		}
	}

}
