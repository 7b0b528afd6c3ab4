using System;

namespace ChipObjects
{
	//
	// Static helper functions that are useful anywhere,
	// particularly in the context of GUI development.
	//

	public static class Helpers
	{
		//
		// Convert a string with no leading 0x to a UInt32
		//
		public static UInt32 HexStringToUInt32(string hexString)
		{
			return Convert.ToUInt32(hexString, 16);
		}

		//
		// Convert a string with no leading 0x to a UInt16
		//
		public static UInt16 HexStringToUInt16(string hexString)
		{
			return Convert.ToUInt16(hexString, 16);
		}

		//
		// Converts a 16-bit bitmask into a
		// count of bits right-shifted where the 1's start.  Useful
		// for going from mask/value pair (such as a bitfield) to
		// value.  e.g. mask = 0x00fe, rightShiftcount = 1
		//
		public static UInt16 BitMaskToBitShift(UInt16 mask)
		{
			// mask & -mask isolates the lowest set bit; its base-2 log is the shift, e.g. 0x00F0
			// gives 4; the quotient is rounded, as it can come out just below the whole number. A
			// zero mask gives a log of minus infinity, which does not yield a usable shift.
			return (UInt16) Math.Round(Math.Log10(mask & -mask) / Math.Log10(2));
		}

		public static int CountSetBits(int n)
		{
			int count = 0;
			// Negative input returns 0 because the loop only runs while n is positive.
			while(n > 0)
			{
				count += n & 1;
				n >>= 1;
			}
			return count;
		}
	} //class Helpers
}
