using System;
using System.Collections;
using System.Collections.Generic;

namespace ChipObjects
{
	// A register set is a collection of registers that may be instantiated on-chip
	// a number of times.
	public class RegisterSet : ICloneable
	{
		//
		// Privates
		//
		private string _name;
		private List<Register> _registers;
		private Chip _chip;

		//
		// Publics
		//
		public string Name
		{
			get
			{
				return _name;
			}
		}
		public List<Register> Registers
		{
			get
			{
				// Returns a new list so callers cannot add or remove registers; the Register
				// objects are shared.
				List<Register> copyOfRegisters = new List<Register>();
				foreach(Register register in _registers)
				{
					copyOfRegisters.Add(register);
				}
				return copyOfRegisters;
			}
		}

		public RegisterSet(string name, Dictionary<string, Object> info, Chip parentChip)
		{
			_name = name;
			_chip = parentChip;
			_registers = new List<Register>();

			//
			// Now parse all the registers that belong in the set
			//
			ArrayList regs = (ArrayList) info["registers"];
			foreach(Dictionary<string, Object> regInfo in regs)
			{
				_registers.Add(new Register(regInfo, _chip));
			}
		}

		public Object Clone()
		{
			// Shallow copy: the clone shares the same register list and chip.
			return this.MemberwiseClone();
		}
	}
}
