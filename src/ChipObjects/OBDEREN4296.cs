/*
 * Specializes Chip for a five-port PSE. The base constructor first parses the chip map into
 * register sets; this constructor then raises the port count from 1 to 5 and sizes the GADC
 * voltage array from it, so the array has one slot per port. The remaining overrides return fixed
 * data for the GUI and poller: grid positions for the "Port" and "Global" register sets, text for
 * status codes and bit-field names, and the address blocks to read on each poll.
 */
using System;
using System.Collections.Generic;
using DemoInterface;
using System.Threading;

namespace ChipObjects
{
	//
	// Class for handling generic and special OBDEREN4296 chip operations.
	//

    public class OBDEREN4296 : Chip
    {
		// Internals
		protected double[] _gadcPortV;
		protected Thread _gadcPollThread;
		protected bool _gadcScanning;

		public override double[] GadcPortV
		{
			get
			{
				return _gadcPortV;
			}
		}

		//
		// Constructor
		//
		public OBDEREN4296(Controller controller, Dictionary<string, Object> chipInfo) : 
					   base(controller, chipInfo)
		{
			// Must come before the next line, which sizes the voltage array from it; the base
			// constructor has already set it to 1.
			_numPorts = 5;
			_gadcPortV = new double[_numPorts];
			// Sets the base's auto property, which otherwise defaults to false, so GADC monitoring
			// is on from construction.
			this.GadcScan = true; // monitor gadc
		}

		//
		// For a given register set, returns the grid layout
		// as a list of lists
		//
		public override Dictionary<string, Dictionary<string, int>> LayoutKey(string setName)
		{
			// Port Register Set
			// This isn't a 'real' register set. Just what we're using in the GUI.
			if(setName == "Port")
			{
				// Each entry but "dimensions" maps a register name to its grid cell, with an
				// optional "rowspan"; "dimensions" holds the grid's row and column counts, so no
				// register may use that name.
				Dictionary<string, Dictionary<string, int>> pl = new Dictionary<string, Dictionary<string, int>>()
				{
					{ "dimensions", new Dictionary<string, int>() { { "rows", 4 }, { "cols", 3 } } },
					{ "pnev",		new Dictionary<string, int>() { { "row", 0  }, { "col", 0 } } },
					{ "pnmsk",		new Dictionary<string, int>() { { "row", 0  }, { "col", 1 } } },
					{ "pnst",		new Dictionary<string, int>() { { "row", 0  }, { "col", 1 } } },
					{ "pncfg0",		new Dictionary<string, int>() { { "row", 0  }, { "col", 2 } } },
					{ "pncfg1",		new Dictionary<string, int>() { { "row", 1  }, { "col", 0 }, { "rowspan", 2 } } },
					{ "pnadcdat",	new Dictionary<string, int>() { { "row", 2  }, { "col", 1 } } },
					{ "pnadccfg",	new Dictionary<string, int>() { { "row", 1  }, { "col", 1 } } },
					{ "pnselftest", new Dictionary<string, int>() { { "row", 1  }, { "col", 2 } } },
					{ "pndbg0",		new Dictionary<string, int>() { { "row", 3  }, { "col", 0 } } },
					{ "pnacc0",		new Dictionary<string, int>() { { "row", 3  }, { "col", 1 } } },
					{ "pnacc1",		new Dictionary<string, int>() { { "row", 3  }, { "col", 2 } } },
					{ "pndbgst",	new Dictionary<string, int>() { { "row", 4  }, { "col", 0 } } },
					{ "pndbgctrl",	new Dictionary<string, int>() { { "row", 4  }, { "col", 1 } } },
				};
				// A fresh dictionary is built on each call, so a caller can change the returned
				// layout without affecting later calls.
				return pl;
			}

			// Global register set
			else if(setName == "Global")
			{
				Dictionary<string, Dictionary<string, int>> gl = new Dictionary<string, Dictionary<string, int>>()
				{
					{ "dimensions", new Dictionary<string, int>() { { "rows", 6	}, { "cols", 2 } } },
					{ "gfltst",		new Dictionary<string, int>() { { "row", 0	}, { "col", 0 } } },
					{ "gfltev",		new Dictionary<string, int>() { { "row", 0	}, { "col", 0 } } },
					{ "gid",		new Dictionary<string, int>() { { "row", 1	}, { "col", 0 } } },
					{ "grev",		new Dictionary<string, int>() { { "row", 1	}, { "col", 1 } } },
					{ "gfltmsk",	new Dictionary<string, int>() { { "row", 0	}, { "col", 1 } } },
					{ "giost",		new Dictionary<string, int>() { { "row", 3	}, { "col", 0 } } },
					{ "gcap",		new Dictionary<string, int>() { { "row", 2	}, { "col", 0 } } },
					{ "gcmd",		new Dictionary<string, int>() { { "row", 2	}, { "col", 1 } } },
					{ "gcfg",		new Dictionary<string, int>() { { "row", 3	}, { "col", 1 } } },
					{ "gadccfg",	new Dictionary<string, int>() { { "row", 4	}, { "col", 0 } } },
					{ "gadcdat",	new Dictionary<string, int>() { { "row", 4	}, { "col", 1 } } },
					{ "gacc0",		new Dictionary<string, int>() { { "row", 7	}, { "col", 0 } } },
					{ "gacc1",		new Dictionary<string, int>() { { "row", 8	}, { "col", 0 } } },
					{ "gdbgst",		new Dictionary<string, int>() { { "row", 9	}, { "col", 0 } } },
					{ "gdbgctrl",	new Dictionary<string, int>() { { "row", 6	}, { "col", 1 }, { "rowspan", 4 } } },
				};
				return gl;
			}

			// Don't know
			else
			{
				// Any other set name, null included, gets no layout, as in the base class.
				return null;
			}
		}

		//
		// Translates PSE status integer codes into the official vendor meaning codes.
		//
		public override string StatusDecode(int pse_status)
		{
			string retStr = "";
			// Codes 0 through 6 have names; anything else, negative values included, decodes as
			// "unknown", so the result is never null.
			switch(pse_status)
			{
				case 0: retStr = "disabled";
						break;
				case 1: retStr = "sleeping";
						break;
				case 2: retStr = "delivering";
						break;
				case 3: retStr = "searching";
						break;
				case 4: retStr = "error";
						break;
				case 5: retStr = "idle";
						break;
				case 6: retStr = "prepdet";
						break;
				default: retStr = "unknown";
						break;
			}
			return retStr;
		}

		//
		// Tooltip to display on a bit field
		//
		public override string BitFieldToolTip(string fieldName)
		{
			// No field has a tooltip; every name gives null, as in the base.
			return null;
		}

		//
		// Friendly name to display on a bit field.
		//
		public override string BitFieldNameToFriendly(string fieldName)
		{
			// Unlisted names come back unchanged, so the GUI gets a label for each field even
			// without a friendly name; "pad_auto" gives "AUTO", while an unlisted name returns
			// itself.
			switch(fieldName)
			{
				// pnev
				case "valid_signature": return "Valid PD";
				case "invalid_signature": return "Invalid PD";
				case "toff_timer_done": return "Toff Tmr Exp";
				case "overload_detected_isleep": return "Sleep Ovrld";
				case "overload_detected_ipowered": return "Pwrd Ovrld";
				case "mfvs_timeout": return "MFVS Timeout";
				case "tinrush_timer_done": return "Tinrush Tmr Exp";
				case "pd_wakeup": return "PD Wakeup";
				case "lsns_forward_fault": return "Lsns Fwd Fault";
				case "lsns_reverse_fault": return "Lsns Rev Fault";

				// gfltev
				case "uvlo_digital": return "UVLO";
				case "command_fault": return "Command";
				case "pec_fault": return "PEC";
				case "memory_fault": return "Memory";
				case "low_ckt_brk_fault": return "Low Ckt Brk";

				case "global_fault": return "Global";
				case "port4_fault": return "Port 4";
				case "port3_fault": return "Port 3";
				case "port2_fault": return "Port 2";
				case "port1_fault": return "Port 1";
				case "port0_fault": return "Port 0";

				// io

				case "pg_out4": return "PGOOD4";
				case "pg_out3": return "PGOOD3";
				case "pg_out2": return "PGOOD2";
				case "pg_out1": return "PGOOD1";
				case "pg_out0": return "PGOOD0";

				case "pad_auto": return "AUTO";
				case "pad_wakeup": return "WAKEUP IN";
				case "pad_wakeup_drive": return "WAKEUP OUT";
				case "pad_faultb_drive": return "FAULT# OUT";

				default: return fieldName;
			}
		}

		//
		// Returns an array of registers that's needed in the polling thread
		// for the specific chip, as start addresses and lengths in words
		//
		public override UInt16[,] GetPollRegisterSets()
		{
			// Each row is {start address, word count}: the first reads 11 words at 0x01 through
			// 0x0B, the second 7 words at 0x10 through 0x16, and the other four 8 words each from
			// 0x20, 0x30, 0x40 and 0x50.
			return new UInt16[,] { { 0x01, 11 },
								   { 0x10, 7 },
								   { 0x20, 8 },
								   { 0x30, 8 },
								   { 0x40, 8 },
								   { 0x50, 8 }, };
		}

		//
		// Returns a bit-field description
		//
		public override string GetBitFieldDescription(string bitFieldName)
		{
			// Returning null replaces the base's "no description", so a BitField built without a
			// "description" key ends up with a null Description.
			return null;
		}
    }
}
