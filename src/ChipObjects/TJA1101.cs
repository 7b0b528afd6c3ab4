using System;
using System.Linq;

namespace ChipObjects
{
	//
	// Class for handling operations relating to
	// the TJA1101 PHY target.
	//
    public class TJA1101 : PHY
    {
		protected UInt16 _sqi;
		protected UInt16 _symbolErrorCount;

		public UInt16 SQI
		{
			get
			{
				return _sqi;
			}

			set
			{
				_sqi = value;
			}
		}

		public UInt16 SymbolErrorCount
		{
			get
			{
				return _symbolErrorCount;
			}
		}

		//
		// Constructor 1
		//
		public TJA1101(DemoInterface.Controller controller, byte address, int port) : base(controller, "TJA1101", 0x10, address, port)
		{
			_symbolErrorCount = 0;
		}

		//
		// Reset switch
		//
		public void Reset()
		{
			// Sets only bit 15 of register 0, leaving the other control bits as read.
			WriteBitwise(0, 0x8000, 0x8000);
		}

		//
		// Config enable switch
		//
		public void ConfigEnable(bool en)
		{
			if(en)
				WriteBitwise(0x11, 0x4, 0x4);
			else
				WriteBitwise(0x11, 0x0, 0x4);
		}

		//
		// Signal Quality Indicator reader
		//
		public UInt16 GetSQI()
		{
			UInt16 regVal = ReadRegister(23);
			// SQI is bits 5 to 7 of register 23, so the result ranges over 0 to 7.
			int sqi = (regVal >> 5) & 7;
			return (UInt16) sqi;
		}

		//
		// Convert SQI int value to string
		//
		public string SQItoString(UInt16 sqi)
		{
			string rtnstr;

			switch(sqi)
			{
				case 0:
					rtnstr = "worse than class A (unstable)";
					break;
				case 1:
					rtnstr = "class A (unstable)";
					break;
				case 2:
					rtnstr = "class B (unstable)";
					break;
				case 3:
					rtnstr = "class C (good)";
					break;
				case 4:
					rtnstr = "class D (good)";
					break;
				case 5:
					rtnstr = "class E (good)";
					break;
				case 6:
					rtnstr = "class F (very good)";
					break;
				case 7:
					rtnstr = "class G (very good)";
					break;
				// Unreachable from GetSQI, whose result never exceeds 7.
				default:
					rtnstr = "unknown...";
					break;
			}
			return rtnstr;
		}

		public void UpdateSymbolErrorCount()
		{
			// Grab the symbol error count and accumulate
			UInt16 upper = ReadRegister(20);
			// Accumulates into 16 bits, so a long run wraps back past zero without warning.
			_symbolErrorCount += upper;
		}

		//
		// Start counting from 0
		//
		public void ResetSymbolErrorCount()
		{
			_symbolErrorCount = 0;
		}

	} // clsss TJA1101
} //namespace
