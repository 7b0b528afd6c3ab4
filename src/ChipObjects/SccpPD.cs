namespace ChipObjects
{
	// Represents 802.3bu Simple Charge Controller Protocol request
	// and response registers within a PSE.

	public class SccpPD
	{
		//
		// Privates
		//
		protected int _port; // the ID of the machine within the PSE
		protected Chip _pse; // the chip this machine belongs to
		protected ushort _scratchpadRegister;
		protected ushort _voltInfoRegister;
		protected ushort _powerInfoRegister;
		protected ushort _powerAssignRegister;
		public bool present; // so the GUI knows if the PD is present on this port

		//
		// Publics
		//

		// Response registers
		//
		public ushort ScratchPad
		{
			get;
			set;
		}

		public ushort SccpResult
		{
			get;
			set;
		}

		public ushort DetectInfo
		{
			get;
			set;
		}

		public ushort VoltInfo
		{
			get;
			set;
		}

		public ushort PowerInfo
		{
			get;
			set;
		}

		public ushort PowerAssign
		{
			get;
			set;
		}

		public int Port
		{
			get
			{
				return _port;
			}
		}

		public Chip PSE
		{
			get
			{
				return _pse;
			}
		}

		public bool NewUpdates
		{
			get;
			set;
		}

		//
		// Constructor
		//
		public SccpPD(Chip pse, int port)
		{
			_pse = pse;
			_port = port;
			present = false;
		}

		//
		// Assign a register the data read from the chip
		//
		public void SetRegisterValue(byte cmd, ushort value)
		{
			NewUpdates = true;
			
			// If we get register values, we assume the PD's there
			present = true;
			// Any command sets present, even one not recognised below, which only clears
			// NewUpdates.
			if(cmd == 0xAA)
				ScratchPad = value;
			else if(cmd == 0xBB)
				VoltInfo = value;
			else if(cmd == 0x77)
				PowerInfo = value;
			else if(cmd == 0x81)
				PowerAssign = value;
			else
				NewUpdates = false;
		}

		//
		// Return a register value by SCCP command.
		//		
		public ushort GetRegisterValue(byte cmd)
		{
			if(cmd == 0xAA)
				return ScratchPad;
			else if(cmd == 0xBB)
				return VoltInfo;
			else if(cmd == 0x77)
				return PowerInfo;
			else if(cmd == 0x81)
				return PowerAssign;
			else
				return 0xFFFF;
		}
	} // class SccpPD

}
