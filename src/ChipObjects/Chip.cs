using System;
using System.Collections;
using System.Collections.Generic;
using DemoInterface;

namespace ChipObjects
{
	//
	// Chip is the basis for all classes containing vendor-
	// specific and chip-specific data and methods
	//
    public class Chip
    {
		protected Controller _controller; // The controller this chip is hooked up to

		// Data structures
		protected List<Register> _registers; // The registers defined for the chip/program
		protected List<RegisterSet> _registerSets; // The register sets defined for the chip/program
		protected string _name;

		// PEC
		protected UInt16 _pecSeed;
		protected bool _usingPEC;

		//
		// # of ports in the chip. Everything else (that can be set in software)
		// just gets set as '1'. This gets overridden in OBDEREN4296.cs
		//
		protected int _numPorts;

		//
		// Represents the SCCP request/response registers inside the chip
		//
		public SccpPD[] sccpPDs;

		//
		// Constructor
		//
		public Chip(Controller controller, Dictionary<string, Object> chipInfo)
		{
			_controller = controller;
			_name = (string) chipInfo["chipname"];
			if(chipInfo.ContainsKey("pecseed"))
			{
				_usingPEC = true;
				_pecSeed = Helpers.HexStringToUInt16((string) chipInfo["pecseed"]);
			}
			else
			{
				_usingPEC = false;
				// Without a seed in the map, PEC stays off and the seed defaults to 0xAA.
				_pecSeed = 0xAA;
			}
			_registerSets = new List<RegisterSet>();
			_registers = new List<Register>();
			_numPorts = 1;

			//
			// Build the register sets. A set with several instances
			// gets one numbered set per instance.
			//
			ArrayList sets = (ArrayList) chipInfo["Sets"];
			foreach(Dictionary<string, Object> setInfo in sets)
			{
				ArrayList instances = (ArrayList) setInfo["instances"];
				// A single instance keeps the plain set name; several get the index appended, e.g.
				// Port0, Port1.
				if(instances.Count == 1)
				{
					string setName = (string) setInfo["name"];
					_registerSets.Add(new RegisterSet(setName, (Dictionary<string, Object>) instances[0], this));
				}
				else
				{
					for(int instance = 0; instance < instances.Count; instance++)
					{
						string setName = (string) setInfo["name"] + instance.ToString();
						_registerSets.Add(new RegisterSet(setName, (Dictionary<string, Object>) instances[instance], this));
					}
				}
			}

			//
			// Collect the registers of all sets in one list
			//
			foreach(RegisterSet registerSet in _registerSets)
			{
				// Registers from all sets go into one flat list, so lookups by address or name
				// return the first match when sets share them.
				foreach(Register reg in registerSet.Registers)
				{
					_registers.Add(reg);
				}
			}
			// Five slots are allocated but left null; callers must fill them before use.
			sccpPDs = new SccpPD[5];
		}

		// 
		// Publics
		// 
		public Controller Controller
		{
			get
			{
				return _controller;
			}
		}

		public bool GadcScan
		{
			get;
			set;
		}

		public bool UsingPEC
		{
			get
			{
				return _usingPEC;
			}
		}

		public UInt16 PECSeed
		{
			get
			{
				return _pecSeed;
			}
			set
			{
				// Only the low byte of a seed is kept.
				_pecSeed = (UInt16) (value & 0xFF);
			}
		}

		public List<Register> Registers
		{
			get
			{
				List<Register> copyOfRegisters = new List<Register>();
				foreach(Register register in _registers)
				{
					copyOfRegisters.Add(register);
				}
				return copyOfRegisters;
			}
		}

		public int NumPorts
		{
			get
			{
				return _numPorts;
			}
		}

		// Array of GADC port voltages
		public virtual double[] GadcPortV
		{
			get
			{
				return null;
			}
		}

		//
		// For ADIN1100 only
		//
		public UInt16 Revision { get; set; }

		//
		// For TJA1101 only
		//
		public UInt16 DevID { get; set; }


		// For ADIN1100 and TJA1101
		public UInt16 obderenID { get; set; }

		//
		// Virtual methods
		//

		// Returns the bit-field description of the specific bit-field
		// that's defined in the JSON register map
		public virtual string GetBitFieldDescription(string bitFieldName)
		{
			return "no description";
		}

		//
		// EE-ODIN PEC
		//
		public UInt16 GetPEC(UInt16 data, UInt16 init)
		{
			UInt16 pec = init;
			
			// Only the low 8 bits of data enter the PEC, most significant first; the high byte is
			// ignored.
			for(int byteIndex = 7; byteIndex >= 0; byteIndex--)
			{
				UInt16 din = (UInt16) ((data >> byteIndex) & 1);
				UInt16 inv = (UInt16) (din ^ ((pec >> 7) & 1));
				UInt16 cr0 = (UInt16) (inv ^ (pec & 1));
				UInt16 cr1 = (UInt16) (inv ^ ((pec >> 1) & 1));
				pec = (UInt16) (pec << 1);
				pec = (UInt16) (pec & ~7); // Mask off 3 LSBs
				// Each step shifts the 8-bit PEC left and feeds the inverted input into bits 0, 1
				// and 2, giving the polynomial x^8 + x^2 + x + 1.
				pec |= (UInt16) (inv | cr0 << 1 | cr1 << 2); // OR in last 3 bits
			}
			return (UInt16) (pec & 0xFF); // Keep the low byte
		}

		//
		// For a given address return the corresponding register
		//
		public Register GetRegisterByAddress(UInt16 address)
		{
			foreach(Register reg in _registers)
			{
				if(reg.Address == address)
				{
					return reg;
				}
			}
			System.Diagnostics.Debug.WriteLine("Invalid address (0x{0:X} passed to Chip.GetRegisterByAddress()", address);
			return null;
		}

		//
		// For a given register name (e.g. pnc) return the corresponding register.
		//
		public Register GetRegisterByName(string name)
		{
			foreach(Register reg in _registers)
			{
				if(reg.Name == name)
				{
					return reg;
				}
			}
			System.Diagnostics.Debug.WriteLine("Invalid reg name '" + name + "' passed to Chip.GetRegisterByName()");
			return null;
		}

		//
		// Gets the register set for the chip
		//
		public virtual RegisterSet GetRegisterSet(string name)
		{
			foreach(RegisterSet registerSet in _registerSets)
			{
				if(registerSet.Name == name)
				{
					return registerSet;
				}
			}
			return null;
		}

		//
		// Returns a copy of the registers that needs to be
		// polled and their length in words
		//
		public virtual UInt16[,] GetPollRegisterSets()
		{
			return null;
		}

		//
		// Passthrough functions
		//
		public void WriteRegister(UInt16 address, UInt16 value)
		{
			_controller.WriteRegister(address, value);
		}

		public void WriteBitwise(UInt16 address, UInt16 mask, UInt16 val)
		{
			// The caller's value is shifted into the mask's position here, e.g. mask 0x0030 with
			// value 2 sends 0x0020.
			val <<=  Helpers.BitMaskToBitShift(mask);
			_controller.WriteBitwise(address, mask, val);
		}

		public UInt16 ReadRegister(UInt16 address)
		{
			Register reg = this.GetRegisterByAddress(address);
			// Addresses missing from the register map return 0 without touching the controller.
			if(reg == null)
			{
				System.Diagnostics.Debug.WriteLine("Attempted to read register with invalid address (0x{0:X})", address);
				return 0;
			}
			else
			{
				return _controller.ReadRegister(address);
			}
		}

		public UInt16[] ReadRegisters(UInt16 startAddress, int numRegisters)
		{
			// Unlike ReadRegister, this does not check addresses against the register map.
			return _controller.ReadRegisters(startAddress, numRegisters);
		}

		//
		// Returns a Dictionary where the key is the name of the register set
		// (such as 'Port') and the value is another dictionary that describes
		// the number of rows and columns in the grid, as well as the grid layout
		// of the given register.  Dimensions, row, col are reserved key names
		// so names of registers shouldn't overlap with those names.
		//
		public virtual Dictionary<string, Dictionary<string, int>> LayoutKey(string setName)
		{
			return null;
		}

		//
		// For a given field name, returns a 'friendly' name for GUI display
		//
		public virtual string BitFieldNameToFriendly(string fieldName)
		{
			return null;
		}

		//
		// For a given field name, returns a helpful explanation in tooltip form.
		//
		public virtual string BitFieldToolTip(string fieldName)
		{
			return null;
		}

		//
		// For a given PSE status return its explanation
		//
		public virtual string StatusDecode(int pse_status)
		{
			return null;
		}

	} //class Chip
}
