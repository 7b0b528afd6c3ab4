/*
 * Holds data records for a port's SCCP settings and for one SMI register read, whose reply is
 * paired with its request by address fields.
 */
using System;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace DemoInterface
{
    public class SccpConfig
    {
        public byte port;
        public byte isEnabled;
        public ushort pseClass;
        public byte pseType;
        public byte SccpRequest;

        /// <summary>
        /// Only the port is set here; all other fields stay 0 until assigned.
        /// </summary>
        public SccpConfig(byte port)
        {
            this.port = port;
        }
    }

    public class SmiResponse
    {
        public byte port;
        public byte phyAddress;
        public byte deviceAddress;
        public ushort registerAddress;
        public ushort value;
        public bool pending;

        /// <summary>
        /// A new response starts with value 0 and pending true; nothing in this class clears
        /// pending.
        /// </summary>
        public SmiResponse(byte port, byte phyAddress, byte deviceAddress, ushort registerAddress)
        {
            this.port = port;
            this.phyAddress = phyAddress;
            this.deviceAddress = deviceAddress;
            this.registerAddress = registerAddress;
            this.value = 0;
            this.pending = true;
        }

        /// <summary>
        /// Compares port, PHY, device and register addresses only, ignoring value and pending, so a
        /// request and its reply match whatever value the reply holds.
        /// </summary>
        public bool Matches(SmiResponse response)
        {
            if (this.port != response.port) return false;
            if (this.phyAddress != response.phyAddress) return false;
            if (this.deviceAddress != response.deviceAddress) return false;
            if (this.registerAddress != response.registerAddress) return false;
            return true;
        }

        /// <summary>
        /// Prints hex without zero padding, e.g. register 0x1F shows "Reg Address : 0x1F"; port and
        /// pending are left out.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            result += String.Format("Phy Address : 0x{0:X}\n", this.phyAddress);
            result += String.Format("Dev Address : 0x{0:X}\n", this.deviceAddress);
            result += String.Format("Reg Address : 0x{0:X}\n", this.registerAddress);
            result += String.Format("Reg Value   : 0x{0:X}\n", this.value);
            return result;
        }
    }
}
