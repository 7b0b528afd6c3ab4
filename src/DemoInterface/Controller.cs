/*
 * Drives a chip evaluation board over a serial port in one of two modes: "DC590" sends ASCII
 * command strings and reads the reply inline, while "OBUC" exchanges framed Packet objects that a
 * background receive thread decodes. Request methods such as ReadRegister, SmiRead and SccpRead
 * send a packet, mark a pending flag or object, and then sleep-poll until PacketRXThread clears it
 * or a timeout expires. Replies are written into the shared Chip register model, the SmiResponse
 * list or the per-port SCCP objects. A second background thread walks the detected PHYs port by
 * port and refreshes their status. All outgoing traffic is serialized through SendPacket's lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using ChipObjects;

namespace DemoInterface
{
    /// <summary>
    /// Owns the serial link, the Chip model, the list of detected PHYs and two worker threads. The
    /// poll thread starts in the constructor, but the receive thread starts only when StartRxThread
    /// is called, and every blocking request depends on that thread to see its reply.
    /// </summary>
    public class Controller
    {
        // holds the port object passed to the constructor
        SerialPort _serialPort;

        // type of controller, e.g "DC590" or "OBUC"
        string _type;

        /// <summary>
        /// Stored as given and only exposed through the DemoBoard property.
        /// </summary>
        string _demoBoardName;

        /// <summary>
        /// Stored as given and only exposed through the Product property.
        /// </summary>
        string _productName;

        // expecting write calls to/from GUI and read calls to first threaded event handler
        readonly object _serialTxLock = new object();
        /// <summary>
        /// Held for the whole request-and-wait cycle of SmiRead and SmiClause45Read, so at most one
        /// SMI read waits for a reply at a time; _pendingSmiResponses has its own lock because the
        /// receive thread also touches it.
        /// </summary>
        readonly object _smiReadLock = new object();

        /// <summary>
        /// Register model that both worker threads read and write; it stays null until the Chip
        /// setter is called, and PollCommandThread waits for that before doing anything.
        /// </summary>
        Chip _chip;
        /// <summary>
        /// Last value given to the Poll setter; it is not changed by any reply from the board.
        /// </summary>
        bool _polling;
        /// <summary>
        /// Timeout per attempt for WaitForReady, ReadRegister and ReadRegisters; each resends its
        /// request when this much time passes without a reply.
        /// </summary>
        protected long _interfaceResponseTimeout_MS = 2000;
        /// <summary>
        /// Runs PacketRXThread; it is created here but only started by StartRxThread.
        /// </summary>
        Thread _rxThread;

        /// <summary>
        /// Thread to poll statuses of various components.
        /// </summary>
        Thread _pollThread;

        /// <summary>
        /// Time in milliseconds between the two most recent "rrm" packets, set by the receive
        /// thread.
        /// </summary>
        public long pollTime = 0;

        /// <summary>
        /// Object managing the interface between a vector map describing what registers are present on
        /// the chip. Methods depend on the interface being connected.
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="controllerType">either "DC590" or "OBUC"</param>
        /// <param name="demoBoardName"></param>
        /// <param name="productName"></param>
        public Controller(SerialPort serialPort, string controllerType, string demoBoardName, string productName)
        {
            // Only the two exact strings "DC590" and "OBUC" set _type; any other value leaves it
            // null, and then the register methods fall through to their default returns (0, null,
            // or no action).
            _serialPort = serialPort;
            if (controllerType == "DC590")
            {
                _type = "DC590";
                // The DC590 mode writes this raw ASCII string straight to the port, bypassing
                // SendPacket and its lock, before any thread exists.
                _serialPort.Write("MS");
            }
            else if (controllerType == "OBUC")
            {
                _type = "OBUC";
            }

            _demoBoardName = demoBoardName;

            _productName = productName;

            _chip = null;
            _polling = false;
            _pendingSmiResponses = new List<SmiResponse>();
            _pendingRegMapRead = false;
            _pendingReadyResponse = false;

            _rxThread = new Thread(PacketRXThread);
            _pollThread = new Thread(PollCommandThread);
            _rxThread.IsBackground = true; // neither loop keeps the process alive once the window has closed
            _pollThread.IsBackground = true;
            // The poll thread starts before the PHY arrays below are assigned. It touches them
            // only after Chip becomes non-null, and Chip can only be set after the constructor
            // returns.
            _pollThread.Start();

            _connectedPHYs = new List<PHY>();
            _numPorts = 5;
            // One slot per port for the PHY that polling uses; slots stay null until SmiScan
            // recognizes a device on that port.
            _T1PHYs = new PHY[_numPorts];

            sccpConfigs = new SccpConfig[_numPorts];
            // Each config is built with its own index as the port number, so sccpConfigs[i]
            // describes port i.
            for (byte i = 0; i < _numPorts; i++)
                sccpConfigs[i] = new SccpConfig(i);

            needsRestart = false;
        }
        public string Type
        {
            get { return _type; }
        }

        public string DemoBoard
        {
            get { return _demoBoardName; }
        }

        public string Product
        {
            get { return _productName; }
        }

        public SerialPort Port
        {
            get { return _serialPort; }
        }

        public Chip Chip
        {
            get { return _chip; }
            set { _chip = value; }
        }

        /// <summary>
        /// Updated only by the receive thread when an "aps" reply arrives; the setter below does
        /// not write it, so the getter reflects what the board last reported.
        /// </summary>
        protected bool _autoPinDriveState;
        public bool AutoPinDrive
        {
            get { return _autoPinDriveState; }
            set
            {
                byte arg;
                if (value)
                    arg = 1;
                else
                    arg = 0;
                // Sends "sap" with a single byte, 1 for on and 0 for off, and does not wait for
                // the "aps" reply.
                Packet p = new Packet("sap");
                p.Add(arg);
                SendPacket(p);
                System.Diagnostics.Debug.WriteLine("auto pin drive to" + arg.ToString());
            }
        }

        /// <summary>
        /// Records the requested state locally before sending, unlike AutoPinDrive.
        /// </summary>
        protected bool _scanMode;
        public bool ScanMode
        {
            get { return _scanMode; }
            set
            {
                _scanMode = value;
                // Uses the same "esm" descriptor as the Poll setter. The two properties send the
                // same command but keep separate local flags.
                Packet p = new Packet("esm");
                if (value)
                    p.Add((byte)1);
                else
                    p.Add((byte)0);
                SendPacket(p);
            }
        }

        /// <summary>
        /// Set by WaitForReady and cleared by the receive thread when a "rdy" packet arrives.
        /// </summary>
        bool _pendingReadyResponse;
        public bool needsRestart;

        /// <summary>
        /// Sends a packet and waits for a response.
        /// Useful for getting the interface in sync of it has stopped checking for SMI reads or polling.
        /// </summary>
        public void WaitForReady()
        {
            // Blocks the caller with no overall limit: it resends "rdy" every
            // _interfaceResponseTimeout_MS until the receive thread clears the flag. If the
            // receive thread has not been started, it never returns.
            Packet readyPacket = new Packet("rdy");
            readyPacket.Add((byte)0xAA); // just get a response, not a specific number
            // The flag is raised before sending so that a fast reply cannot be cleared before it
            // is set.
            _pendingReadyResponse = true;
            SendPacket(readyPacket);
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (_pendingReadyResponse)
            {
                if (sw.ElapsedMilliseconds >= _interfaceResponseTimeout_MS)
                {
                    SendPacket(readyPacket);
                    sw.Restart();
                    System.Diagnostics.Debug.WriteLine("retry on WaitForReady()");
                }
            }
        }

        /// <summary>
        /// Consists only of resending every SCCP port configuration.
        /// </summary>
        public void ResetController()
        {
            PushSccpConfig();
        }

        public SccpConfig[] sccpConfigs;

        /// <summary>
        /// For each port, sends two "cfg" packets: one tagged 'c' carrying the 16-bit pseClass high
        /// byte first, and one tagged 't' carrying pseType. For example, pseClass 0x0102 is sent as
        /// 0x01 then 0x02. The first packet of each port is followed by a 10 ms sleep and a
        /// WaitForReady round trip before the second is sent.
        /// </summary>
        public void PushSccpConfig()
        {
            foreach (SccpConfig sc in sccpConfigs)
            {
                Packet sccpPacket = new Packet("cfg");
                sccpPacket.Add(sc.port);
                sccpPacket.Add(sc.isEnabled);
                sccpPacket.Add(0x63); // ('c')
                sccpPacket.Add((byte)(sc.pseClass >> 8));
                sccpPacket.Add((byte)(sc.pseClass & 0xFF));
                Packet sccpPacket2 = new Packet("cfg");
                sccpPacket2.Add(sc.port);
                sccpPacket2.Add(sc.isEnabled);
                sccpPacket2.Add(0x74); // ('t')
                sccpPacket2.Add(sc.pseType);
                SendPacket(sccpPacket);
                Thread.Sleep(10); // give the controller a chance to clear things up
                WaitForReady();
                SendPacket(sccpPacket2);
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Holds "?" until the receive thread stores the ASCII payload of an "fwv" reply.
        /// </summary>
        public string FirmwareVersion = "?";

        /// <summary>
        /// Fire-and-forget: the answer arrives asynchronously as an "fwv" packet, so
        /// FirmwareVersion may still be "?" right after this returns.
        /// </summary>
        public void QueryFirmwareVersion()
        {
            Packet packet = new Packet("fwv");
            packet.Add(1);
            SendPacket(packet);
        }

        /// <summary>
        /// Sends a command to the DC590B to read a particular register. Blocks until a response is recieved.
        /// </summary>
        /// <param name="address">
        /// The 13 MSB bits of the command. The least significant bit is the read/write
        /// flag, and so is not represented here.
        /// </param>
        /// <returns>
        /// A 16 bit value, the data contained in the register.
        /// </returns>
        public ushort ReadRegister(ushort address)
        {
            // The DC590 branch builds an ASCII command. For address 0x05 the address byte is (0x05
            // << 1) | 1 = 0x0B, giving "xS0BS" followed by the PEC in two hex digits and then
            // "RRRX".
            if (Type == "DC590")
            {
                // build command
                string command = "x";
                byte addressByte = (byte)((address << 1) | 1); // register address + r/w flag (1) = read
                command += string.Format("S{0:X2}", addressByte); // make it an ASCII hex string
                byte pec = (byte)Chip.GetPEC(addressByte, Chip.PECSeed);
                command += string.Format("S{0:X2}", pec); // add check bits
                command += "RRR"; // space for data to return from board
                command += "X"; // send STOP condition

                // Clearing the input buffer first ensures the six characters read next belong to
                // this command's reply and not to earlier traffic.
                _serialPort.DiscardInBuffer(); // don't need what's in there
                _serialPort.Write(command); // send it out

                // now read the data
                char[] response = new char[6];
                // Blocks on the port for six characters and decodes only the first four as two hex
                // bytes, high byte first. For example, "12AB" followed by two more characters
                // yields 0x12AB.
                for (int i = 0; i < 6; i++)
                    response[i] = (char)_serialPort.ReadChar();
                string hexMSB = "0x" + response[0].ToString() + response[1].ToString();
                ushort dataMSB = Helpers.HexStringToUInt16(hexMSB);
                string hexLSB = "0x" + response[2].ToString() + response[3].ToString();
                ushort dataLSB = Helpers.HexStringToUInt16(hexLSB);
                ushort returnValue = (ushort)((dataMSB << 8) | dataLSB);
                Chip.GetRegisterByAddress(address).Value = returnValue; // and update the model
                System.Diagnostics.Debug.WriteLine(String.Format(
                    "Register {0} = 0x{1:X4}", Chip.GetRegisterByAddress(address).Name, returnValue));
                return returnValue;
            }
            else if (Type == "OBUC")
            {
                // The OBUC branch marks the model register stale, requests it with "rdr" (low
                // address byte plus a length of 2 bytes) and waits for the stale flag to clear.
                // Only the low 8 bits of the address are sent.
                Register r = Chip.GetRegisterByAddress(address);

                r.Stale = true;

                // send packet
                Packet p = new Packet("rdr");
                p.Add((byte)(address & 0xFF));
                p.Add(2);
                SendPacket(p);

                // blocked wait on update, watchdog timeout 2s
                Stopwatch sw = new Stopwatch();
                sw.Start();
                int retry = 0;

                // With the 2000 ms timeout, a silent board causes a resend at about 2 s and again
                // at about 4 s. At about 6 s the method gives up and returns the model's old
                // value, so the caller cannot tell a fresh value from a stale one.
                while (r.Stale)
                {
                    Thread.Sleep(10);
                    if (sw.ElapsedMilliseconds >= _interfaceResponseTimeout_MS)
                    {
                        if (retry == 2)
                        {
                            // don't know what to do here, can't rethrow exception because of threading
                            // just return the stale value
                            System.Diagnostics.Debug.WriteLine("interface not responding to read reg request. returning stale value.");

                            return r.Value;
                        }
                        else
                        {
                            SendPacket(p);
                            sw.Restart();
                            retry++;
                        }
                    }
                }
                System.Diagnostics.Debug.WriteLine("reg read latency: {0:d}", sw.ElapsedMilliseconds);

                sw.Stop();
                return r.Value;
            }
            // Reached when _type is neither known string, or is null.
            return 0;
        }

        /// <summary>
        /// One flag shared by all ports; SccpRead sets it and the "cls" handler clears it, so only
        /// one SCCP read can be tracked at a time.
        /// </summary>
        bool _pendingSccpResponse;

        /// <summary>
        /// OBUC only; any other type returns null. The packet carries the low byte of startAddress
        /// and a byte count of 2 * numRegisters, so 4 registers request 8 bytes, and the count must
        /// fit in a byte.
        /// </summary>
        public ushort[] ReadRegisters(ushort startAddress, int numRegisters)
        {
            if (Type == "OBUC")
            {
                // mark them stale
                for (ushort i = startAddress; i < startAddress + numRegisters; i++)
                {
                    Chip.GetRegisterByAddress(i).Stale = true;
                }

                // send packet
                Packet p = new Packet("rdr");
                p.Add((byte)(startAddress & 0xFF));
                p.Add((byte)(2 * numRegisters));
                SendPacket(p);

                // blocked wait on update, watchdog timeout 2s
                Stopwatch sw = new Stopwatch();
                sw.Start();
                int retry = 0;

                // wait on last one maybe
                Register last = Chip.GetRegisterByAddress((ushort)(startAddress + numRegisters - 1));

                // Only the last register is watched, which assumes the reply fills the range in
                // order. After three timeouts the loop breaks and the values already in the model
                // are returned, possibly stale.
                while (last.Stale)
                {
                    Thread.Sleep(10);
                    if (sw.ElapsedMilliseconds >= _interfaceResponseTimeout_MS)
                    {
                        if (retry == 2)
                        {
                            System.Diagnostics.Debug.WriteLine("interface not responding to burst read reg request. returning stale value.");
                            break;
                        }
                        else
                        {
                            SendPacket(p);
                            sw.Restart();
                            retry++;
                        }
                    }
                }

                // Values are always read back from the Chip model, not from the reply, so fresh
                // and stale entries look the same to the caller.
                ushort[] values = new ushort[numRegisters];
                for (int i = 0; i < numRegisters; i++)
                    values[i] = Chip.GetRegisterByAddress((ushort)(startAddress + i)).Value;

                return values;
            }
            return null;
        }

        /// <summary>
        /// Sends a command to the DC590B to write to a particular register.
        /// </summary>
        /// <param name="address">
        /// The 13 MSB bits of the command. The least significant bit is the read/write
        /// flag, and so is not represented here.
        /// </param>
        /// <param name="value">
        /// A 16 bit value, the data intended to be written to the register.
        /// </param>
        public void WriteRegister(ushort address, ushort value)
        {
            // The DC590 branch sends the address byte with the write flag clear, followed by the
            // data high byte and then the low byte, each as an "S" hex pair with check bytes
            // computed through Chip.GetPEC.
            if (Type == "DC590")
            {
                // build command
                Byte ackByte; // needed for calculating the PEC
                string command = "x";
                byte addressByte = (byte)(address << 1); // register address + r/w flag (0) = write
                command += string.Format("S{0:X2}", addressByte); // make it an ASCII hex string
                ackByte = (byte)Chip.GetPEC(addressByte, Chip.PECSeed);
                command += string.Format("S{0:X2}", ackByte);

                command += string.Format("S{0:X2}", ((value & 0xFF00) >> 8));
                ackByte = (byte)Chip.GetPEC((byte)((value & 0xFF00) >> 8), Chip.PECSeed);
                command += string.Format("S{0:X2}", ((value & 0xFF)));
                ackByte = (byte)Chip.GetPEC((byte)(value & 0xFF), ackByte);
                command += string.Format("S{0:X2}", ackByte);

                command += "X"; // send STOP condition

                _serialPort.Write(command); // send it out
                // The raw write gets no reply, so reading the register back is what brings the
                // Chip model up to date in this mode.
                ReadRegister(address); // works well to update the model
            }
            else if (Type == "OBUC")
            {
                // OBUC sends "wdr" with the low address byte and the value high byte first. The
                // model is not refreshed here; it changes only when a later read reply arrives.
                Packet p = new Packet("wdr");
                p.Add((byte)(address & 0xFF));
                p.Add((byte)(value >> 8));
                p.Add((byte)(value & 0xFF));
                SendPacket(p);
            }

            return;
        }

        /// <summary>
        /// Changes only the bits selected by mask. In DC590 mode this is a read-modify-write:
        /// current 0xABCD, mask 0x00F0 and value 0x0030 give 0xAB0D | 0x0030 = 0xAB3D. Bits of
        /// value outside the mask are OR-ed in unchanged in that mode.
        /// </summary>
        public void WriteBitwise(ushort address, ushort mask, ushort value)
        {
            if (Type == "DC590")
            {
                ushort currentValue = ReadRegister(address);
                // clear masked bits, presumably the ones to be changed
                currentValue &= (ushort)~mask;
                // now OR in the given value
                currentValue |= value;
                // now write it back out
                WriteRegister(address, currentValue);
            }
            else if (Type == "OBUC")
            {
                // OBUC leaves the read-modify-write to the board: "wdb" carries the low address
                // byte, the 16-bit mask and the masked value, each high byte first.
                Packet p = new Packet("wdb");
                p.Add((byte)(address & 0xFF));
                p.Add((byte)(mask >> 8));
                p.Add((byte)(mask & 0xFF));
                // strip off bits that don't affect the mask just to have
                // a cleaner packet
                UInt16 strippedValue = (UInt16)(mask & value);
                p.Add((byte)(strippedValue >> 8));
                p.Add((byte)(strippedValue & 0xFF));
                SendPacket(p);
            }
        }

        /// <summary>
        /// Clause-22 read. It registers an SmiResponse with device address 0, sends "smi", then
        /// waits in 500 ms windows and resends up to three times. The receive thread completes the
        /// request by matching the reply against the pending list.
        /// </summary>
        public ushort SmiRead(int port, byte phyAddress, byte regAddress)
        {
            SmiResponse currentSmi;
            ushort returnValue;
            lock (_smiReadLock) // so only one thread has a response outstanding at any time
            {
                Packet p = new Packet("smi");
                p.Add((byte)(port & 0xFF));
                p.Add(phyAddress);
                p.Add(regAddress);
                // The read request carries a trailing zero byte, while SmiWrite sends a five-byte
                // payload with the value instead.
                p.Add(0x0);

                // call a constructor to create a SmiResponse object used to resolve the reply which p will recieve
                currentSmi = new SmiResponse((byte)port, phyAddress, 0, regAddress);
                // there should be only 1 element, the current smiresponse object
                // this list just holds them in case of interrupt handling issues
                lock (_pendingSmiResponses) _pendingSmiResponses.Add(currentSmi); // the receive thread searches the list

                SendPacket(p); // send the read request
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // if there is no response, retry up to 3 times
                int retry = 0;
                bool success = false;
                while (retry < 3)
                {
                    while (currentSmi.pending && sw.ElapsedMilliseconds < 500)
                        Thread.Sleep(10); // wait 500 ms times 3 retries = wait max 1.5 s total for a reply

                    if (currentSmi.pending) // ie the reply has not been rx'd
                    {
                        SendPacket(p);
                        sw.Restart();
                        retry++;
                    }
                    else
                    {
                        success = true;
                        break;
                    }
                }
                sw.Stop();

                // On failure the method still returns currentSmi.value, which no reply has set,
                // and only a debug line records the failure.
                if (success == false)
                {
                    System.Diagnostics.Debug.WriteLine("{0:d} retries for smi read, still failed", retry);
                }
                else
                {
                    if (retry > 0)
                        System.Diagnostics.Debug.WriteLine("{0:d} retries for smi read, success", retry);
                }

            }
            returnValue = currentSmi.value; // hold off on deleting the response in case an interrupt fires
            lock (_pendingSmiResponses) _pendingSmiResponses.Remove(currentSmi); // AFAICT the interrupts only hold onto a reference during
            return currentSmi.value;                 // this thread, so it's safe to delete them since we have the value safe
        }

        /// <summary>
        /// Fire-and-forget clause-22 write with the value sent high byte first. It does not take
        /// _smiReadLock and waits for no reply.
        /// </summary>
        public void SmiWrite(int port, byte phyAddress, byte regAddress, ushort value)
        {
            Packet p = new Packet("smi");
            p.Add((byte)(port & 0xFF)); // value can be 0 to 15
            p.Add(phyAddress);
            p.Add(regAddress);
            byte valueMSB = (byte)(value >> 8);
            byte valueLSB = (byte)(value);
            p.Add(valueMSB);
            p.Add(valueLSB);

            SendPacket(p); // send
        }
        /// <summary>
        /// Clause-45 counterpart of SmiRead. The request adds a device address and a 16-bit
        /// register address (high byte first) plus a read flag of 0, and the retry and timeout
        /// rules match SmiRead's.
        /// </summary>
        public ushort SmiClause45Read(int port, byte phyAddress, byte deviceAddress, ushort regAddress)
        {
            SmiResponse currentSmi;
            ushort returnValue;
            lock (_smiReadLock) // so only one thread has a response outstanding at any time
            {

                Packet p = new Packet("c45");
                p.Add((byte)(port & 0xFF));
                p.Add(phyAddress);
                p.Add(deviceAddress);
                p.Add((byte)(regAddress >> 8));
                p.Add((byte)(regAddress & 0xFF));
                p.Add(0x0); // r/w flag = 0

                // The response key includes deviceAddress and the full 16-bit register, so the
                // matching "c45" reply must echo all four fields.
                currentSmi = new SmiResponse((byte)port, phyAddress, deviceAddress, regAddress);
                lock (_pendingSmiResponses) _pendingSmiResponses.Add(currentSmi); // the receive thread searches the list

                SendPacket(p); // send the request
                Stopwatch sw = new Stopwatch();
                sw.Start();
                int retry = 0;
                bool success = false;
                while (retry < 3)
                {

                    while (currentSmi.pending && sw.ElapsedMilliseconds < 500)
                        Thread.Sleep(10);

                    if (currentSmi.pending)
                    {
                        SendPacket(p);
                        sw.Restart();
                        retry++;
                    }
                    else
                    {
                        success = true;
                        break;
                    }
                }
                sw.Stop();

                if (success == false)
                {
                    System.Diagnostics.Debug.WriteLine("{0:d} retries for smi read, still failed", retry);
                }
                else
                {
                    if (retry > 0)
                        System.Diagnostics.Debug.WriteLine("{0:d} retries for smi read, success", retry);
                }

            }
            returnValue = currentSmi.value; // hold off on deleting the response in case an interrupt fires
            lock (_pendingSmiResponses) _pendingSmiResponses.Remove(currentSmi);
            return returnValue;
        }
        /// <summary>
        /// Fire-and-forget clause-45 write: r/w flag 1 followed by the value high byte first, with
        /// no reply awaited and no lock beyond SendPacket's.
        /// </summary>
        public void SmiClause45Write(int port, byte phyAddress, byte deviceAddress, ushort regAddress, ushort value)
        {
            Packet p = new Packet("c45");
            p.Add((byte)(port & 0xFF));
            p.Add(phyAddress);
            p.Add(deviceAddress);
            p.Add((byte)(regAddress >> 8));
            p.Add((byte)(regAddress & 0xFF));
            p.Add((byte)0x01); // r/w flag  1
            byte valueMSB = (byte)(value >> 8);
            byte valueLSB = (byte)(value);
            p.Add(valueMSB);
            p.Add(valueLSB);

            SendPacket(p);
        }
        /// <summary>
        /// Concatenates the OUI from the clause 22 regs. 
        /// </summary>
        public uint SmiGetOUI(int port, byte phyAddress, bool clause45flag)
        {
            // Reads PHY ID registers 2 and 3 (device 30 in clause 45). It keeps all 16 bits of
            // register 2 in bits 17..2 and the top 6 bits of register 3 in bits 23..18. For
            // example, 0x1234 and 0x5678 give (0x15 << 18) | (0x1234 << 2) = 0x540000 | 0x48D0 =
            // 0x5448D0.
            uint PhyIdh;
            uint PhyIdl;
            if (clause45flag)
            {
                PhyIdh = SmiClause45Read(port, phyAddress, 30, 2);
                PhyIdl = SmiClause45Read(port, phyAddress, 30, 3);
            }
            else
            {
                PhyIdh = SmiRead(port, phyAddress, 2);
                PhyIdl = SmiRead(port, phyAddress, 3);
            }
            PhyIdl = PhyIdl >> 10;
            PhyIdl = PhyIdl << (2+16); 
            PhyIdh = PhyIdh << 2;
            uint retVal = PhyIdl | PhyIdh;
            return retVal;
        }

        /// <summary>
        /// Takes bits 9..4 of PHY ID register 3. For example, 0x5678 gives (0x5678 &gt;&gt; 4)
        /// &amp; 0x3F = 0x567 &amp; 0x3F = 0x27. The final &amp; 0xFF has no effect because the
        /// value is already at most 0x3F.
        /// </summary>
        public byte SmiGetTypeNumber(int port, byte phyAddress, bool clause45flag)
        {
            int PhyIdl;
            if (clause45flag)
            {
                PhyIdl = SmiClause45Read(port, phyAddress, 30, 3);
            }
            else
            {
                PhyIdl = SmiRead(port, phyAddress, 3);
            }
            int retVal = (PhyIdl >> 4) & 0x3F; // shift the revision info out of the picture
            return (byte)(retVal & 0xFF);
        }

        /// <summary>
        /// Every PHY SmiScan recognized, across all ports; several may share a port.
        /// </summary>
        protected List<PHY> _connectedPHYs;
        /// <summary>
        /// Index is the port number; holds the last recognized PHY per port, and PollCommandThread
        /// reads it without a lock.
        /// </summary>
        protected PHY[] _T1PHYs;
        int _numPorts;
        /// <summary>
        /// Linear search on the port and address pair; returns false when the list is empty.
        /// </summary>
        protected bool IsPhyConnected(int port, byte address)
        {
            foreach (PHY p in _connectedPHYs)
                if (p.Port == port && p.Address == address)
                    return true;

            return false;
        }


        /// <summary>
        /// Probes 5 ports by 32 addresses with a clause-22 read of register 3, which makes 160
        /// blocking SMI reads, each able to take up to 1.5 s if unanswered. A reply of 0xFFFF skips
        /// the address, and a reply of 0 switches that address to clause-45 access.
        /// </summary>
        public void SmiScan()
        {
            // for ports
            for (int portNum = 0; portNum < _numPorts; portNum++)
            {
                // for addresses
                for (byte addr = 0; addr < 32; addr++)
                {
                    int IDl = SmiRead(portNum, addr, 3);
                    if (IDl == 0xFFFF)
                        continue; // nothing answered at this address
                    bool clause45 = false;
                    if (IDl == 0x0)
                        clause45 = true; // can't do this check with IDh because the device might only implement clause 22 regs and not IDh
                    uint readOUI = SmiGetOUI(portNum, addr, clause45);
                    byte readType = SmiGetTypeNumber(portNum, addr, clause45);
                   
                     
                    // Only known OUI and type pairs create a PHY object. A later match on the same
                    // port replaces the _T1PHYs slot, but the earlier object stays in
                    // _connectedPHYs.
                    switch (readOUI)
                    {
                        case 0xDC0600:
                            if (readType == 0x04)
                            {
                                string partNumber = "TJA1100";
                                _T1PHYs[portNum] = new PHY(this, partNumber, readType, addr, portNum);
                                _connectedPHYs.Add(_T1PHYs[portNum]);
                            }
                            else if(readType == 0x10)
                            {
                                string partNumber = "TJA1101";
                                _T1PHYs[portNum] = new TJA1101(this, addr, portNum);
                                _connectedPHYs.Add(_T1PHYs[portNum]);
                            }
                            else
                            {
                                string partNumber = "???"; // unrecognized board reply
                            }
                            break;
                        // This branch reads ID register 3 again through clause 45, even when the
                        // address was detected as clause 22, and keeps its low 4 bits as the
                        // revision.
                        case 0xBC0A0C:
                            if(readType == 0x08)
                            { // chip revision is held in the low bits of PHY ID register 3
                                string partNumber = "ADIN1100";
                                ushort chipRev = SmiClause45Read(portNum, addr, 30, 3);
                                chipRev &= 0xF;
                                _T1PHYs[portNum] = new ADIN1100(this, addr, portNum, chipRev);
                                _connectedPHYs.Add(_T1PHYs[portNum]);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list, so callers can change it without affecting _connectedPHYs; a port
        /// with no PHYs gives an empty list.
        /// </summary>
        public List<PHY> GetConnectedPHYs(int port)
        {
            List<PHY> retVal = new List<PHY>();
            foreach (PHY p in _connectedPHYs)
                if (p.Port == port)
                    retVal.Add(p);
            return retVal;
        }

        /// <summary>
        /// Returns null for ports outside 0..4 and for ports where SmiScan found no recognized PHY.
        /// </summary>
        public PHY GetT1PHY(int port)
        {
            if ((port > (_numPorts - 1)) || (port < 0))
                return null;
            return _T1PHYs[port];
        }

        /// <summary>
        /// The getter returns the last value set. The setter stores the flag and sends "esm" with 1
        /// or 0, without waiting for an acknowledgement.
        /// </summary>
        public bool Poll
        {
            get { return _polling; }
            set
            {
                _polling = value;
                Packet p = new Packet("esm");
                if (value)
                {
                    p.Add(1);
                }
                else
                {
                    p.Add(0);
                }
                SendPacket(p);
            }
        }

        /// <summary>
        /// All packet writes from the GUI and both worker threads go through this lock, so the
        /// bytes of two packets never interleave on the wire. If the port is closed, the packet is
        /// dropped silently.
        /// </summary>
        public void SendPacket(Packet packet)
        {
            lock (_serialTxLock)
            {
                byte[] packetBytes = packet.Serialize();

                // the window closes the port while the poll thread may still be sending
                if (_serialPort.IsOpen)
                    _serialPort.Write(packetBytes, 0, packetBytes.Length);
            }
        }
        /// <summary>
        /// Scratch buffer for the five data bytes of the last product-detect "cls" reply; only the
        /// receive thread writes it.
        /// </summary>
        ushort[] sccpReadBytes = new ushort[5];

        /// <summary>
        /// Returns 0xFFFF without sending anything for ports at or above 5. Otherwise it sends
        /// "cls" and polls every 20 ms for up to 1000 ms. On success it returns the value the
        /// receive thread stored in _chip.sccpPDs for this port and command; on timeout it returns
        /// 0xFFFF.
        /// </summary>
        public ushort SccpRead(int portNum, byte cmd)
        {
            if (portNum >= _numPorts)
            {
                return 0xFFFF;
            }
            Packet p = new Packet("cls");
            p.Add((byte)portNum);
            p.Add(cmd);

            _pendingSccpResponse = true;
            SendPacket(p);

            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (_pendingSccpResponse & sw.ElapsedMilliseconds < 1000)
            {
                Thread.Sleep(20);
            }
            // now when the response comes it will flip _pendingSccpResponse = false and we can update the whole
            // port + device for future refs
            // if we get stuck longer than a second we don't really have an option but to call off the package,
            // NPD response should have been sent so it shouldn't hang too long
            if (_pendingSccpResponse == true)
            {
                return 0xFFFF;
            }
            else
            {
                // _chip is not initialized when the board is started up in DC590 mode
                // in OBUC mode ReadRegister is checked before another SCCP read is allowed
                return _chip.sccpPDs[portNum].GetRegisterValue(cmd);
            }
        }

        /// <summary>
        /// Invalid ports are ignored silently; the value is sent high byte first and no reply is
        /// awaited.
        /// </summary>
        public void SccpWrite(int portNum, byte cmd, ushort val)
        {
            if (portNum >= _numPorts)
            {
                return;
            }
            Packet p = new Packet("cls");
            p.Add((byte)portNum);
            p.Add(cmd);
            p.Add((byte)(val >> 8));
            p.Add((byte)(val & 0xFF));
            SendPacket(p);
        }

        /// <summary>
        /// Must be called exactly once after construction; Thread.Start throws if the thread has
        /// already been started.
        /// </summary>
        public void StartRxThread()
        {
            _rxThread.Start();
        }

        /// <summary>
        /// Callback thread method to poll statuses of various components.
        /// </summary>
        void PollCommandThread()
        {
            // Nothing is polled until the Chip property has been assigned.
            while (Chip == null) // wait for things to be initialized
                Thread.Sleep(100);
            ushort[,] pollRegSets = Chip.GetPollRegisterSets();
            int portIdx = 0;
            int linkStatusReqIdx = 0;

            // per-port MSE calculation timers
            int[] mseCalcTimer = new int[_numPorts];
            Stopwatch[] watch = new Stopwatch[_numPorts];
            for (int i = 0; i < _numPorts; i++)
            {
                watch[i] = new Stopwatch();
                mseCalcTimer[i] = 0;
            }

            // Each 50 ms tick performs one step on the current port. A TJA1101 port cycles through
            // link status, speed, SQI and symbol errors over four ticks (about 200 ms). An
            // ADIN1100 port takes one tick. An empty port still waits four ticks before the next
            // port, so five TJA1101 ports take about 1 s per round.
            while (true)
            {
                Thread.Sleep(50);
                // poll PHY statuses

                int nextPorttoPoll = portIdx;

                if(_T1PHYs[nextPorttoPoll] != null)
                {
                    if (_T1PHYs[nextPorttoPoll].Type == "TJA1101")
                    {
                        TJA1101 T1P = (TJA1101)_T1PHYs[nextPorttoPoll];
                        if (linkStatusReqIdx == 0)
                            T1P.LinkStatus = T1P.GetLinkStatus();
                        else if (linkStatusReqIdx == 1)
                            T1P.SpeedSelect = T1P.GetSpeedSelect();
                        else if (linkStatusReqIdx == 2)
                            T1P.SQI = T1P.GetSQI();
                        else if (linkStatusReqIdx == 3)
                            T1P.UpdateSymbolErrorCount();
                    }
                    else if (_T1PHYs[nextPorttoPoll].Type == "ADIN1100")
                    {
                        ADIN1100 T1P = (ADIN1100)_T1PHYs[nextPorttoPoll];
                        T1P.LinkStatus = T1P.GetLinkStatus();
                        // The MSE measurement runs only when a caller has set
                        // StatusUpdateRequested and the link status is non-zero. Poll is switched
                        // off for the whole measurement and back on at the end.
                        if (T1P.StatusUpdateRequested && T1P.LinkStatus != 0)
                        {

                            Poll = false;
                            if (T1P.Revision == 0x0)
                            { // this revision needs the MSE computed through the signal analyzer
                                // try up to three times

                                int i = 0;
                                // Up to three attempts. Each attempt enables the analyzer, sets
                                // its window and selection, and echoes each register back through
                                // a read with a WaitForReady between steps. It then polls the
                                // valid register every 100 ms until the per-port stopwatch reaches
                                // 3000 ms.
                                while (i < 3)
                                {
                                    // these writes seem to have a huge effect, I don't know why... including the delays
                                    watch[nextPorttoPoll].Start();
                                    SmiClause45Write(nextPorttoPoll, T1P.Address, 30, 37888, 1); // SigAnlEn = 1 -- turn on (intermittently missing a lot of details)
                                    WaitForReady();
                                    ushort val = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 37888);
                                    Debug.WriteLine("SigAnlEn = {0:d}", val);
                                    SmiClause45Write(nextPorttoPoll, T1P.Address, 30, 37926, 0x1FFF); // SigAnlMathWinLenm1 = 8191
                                    WaitForReady();
                                    val = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 37926);
                                    Debug.WriteLine("SigAnlMathWinLenm1 = {0:d}", val);
                                    SmiClause45Write(nextPorttoPoll, T1P.Address, 30, 0x9402, 15); // SigAnlSel0 = 15  then read valid bit and accumulator values
                                    WaitForReady();
                                    val = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 0x9402);
                                    Debug.WriteLine("SigAnlSel0 = {0:d}", val);
                                    
                                    bool valid = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 0x9427) != 0;
                                    // look for a maximum completion time of 3000 ms for getting the averages to run, if it doesn't complete then just set
                                    // the value as invalid and be done with it.
                                    while (!valid && watch[nextPorttoPoll].ElapsedMilliseconds < 3000)
                                    {
                                        valid = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 0x9427) != 0;
                                        Debug.WriteLine("mse not ready");
                                        Thread.Sleep(100);
                                    }
                                    if (valid)
                                    {
                                        // read all 48 bits & scale

                                        UInt64 accLo = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 0x942A);
                                        UInt64 accMd = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 0x9429);
                                        UInt64 accHi = SmiClause45Read(nextPorttoPoll, T1P.Address, 30, 0x9428);

                                        // The three 16-bit reads form one 48-bit accumulator with
                                        // 0x9428 as the high word. For example, an accumulator of
                                        // 2^37 scales to 2^37 / 8192 / 2^24 = 1, giving MSE = 10 *
                                        // log10(1 / 0.64423), about 1.91 dB.
                                        UInt64 prod_acc = accLo + (accMd << 16) + (accHi << 32);
                                        double prod_acc_f = prod_acc / 8192.0 / Math.Pow(2, 24);

                                        Debug.WriteLine("prod_acc = 0x{0:X}", prod_acc);

                                        double MSE = 10 * Math.Log10(prod_acc_f / 0.64423);

                                        T1P.MSE = MSE;
                                        watch[nextPorttoPoll].Stop();
                                        watch[nextPorttoPoll].Reset();
                                        mseCalcTimer[nextPorttoPoll] = 0;
                                        i = 3; // end loop
                                    }
                                    else
                                    {
                                        // retry the whole thing
                                        i++;
                                        // Before retrying, the analyzer is disabled and its window
                                        // and selection registers are set to other values, so the
                                        // next attempt starts from the same writes.
                                        SmiClause45Write(nextPorttoPoll, T1P.Address, 30, 37888, 0);
                                        WaitForReady();
                                        SmiClause45Write(nextPorttoPoll, T1P.Address, 30, 37926, 0xFFFF);
                                        WaitForReady();
                                        SmiClause45Write(nextPorttoPoll, T1P.Address, 30, 0x9402, 14);
                                        WaitForReady();
                                    }
                                    watch[nextPorttoPoll].Stop();
                                    watch[nextPorttoPoll].Reset();
                                    if (valid)
                                    {
                                        Debug.WriteLine("port{0:d} mse calc successful", nextPorttoPoll);
                                    }
                                    else
                                    {
                                        Debug.WriteLine("port{0:d} mse calc failed", nextPorttoPoll);
                                    }
                                }
                            }
                            else
                            {
                                // read out mse

                                ushort MSE_RAW = SmiClause45Read(nextPorttoPoll, T1P.Address, 1, 33547);
                                // Scales the raw register to a ratio and then to dB. For example,
                                // 16384 gives 16384 * 1.5523 / 262144 = 0.097, about -10.1 dB. A
                                // raw value of 0 gives negative infinity from Math.Log10.
                                double MSE_FINAL = MSE_RAW * 1.5523 / 262144.0;  // convert to 1.0 scaled values
                                double MSE_FINAL_DB = 10 * Math.Log10(MSE_FINAL);   // convert to dB
                                T1P.MSE = MSE_FINAL_DB;
  
                            }
                            T1P.StatusUpdateRequested = false;
                            Poll = true;
                        }

                        // Setting the index to 3 makes the shared increment below wrap it to 0,
                        // which advances portIdx, so an ADIN1100 port uses one tick per visit.
                        linkStatusReqIdx = 3; // the loop end moves on to the next port at step 0
                    }
                }
                // The port changes only when the step counter wraps from 3 back to 0.
                linkStatusReqIdx = (linkStatusReqIdx + 1)%4;
                if (linkStatusReqIdx == 0)
                    portIdx = (portIdx + 1) % _numPorts;
            }
        }

        /// <summary>
        /// Cleared by the "rrm" handler.
        /// </summary>
        bool _pendingRegMapRead;

        /// <summary>
        /// Runs forever, reading one packet at a time and dispatching on its descriptor. Each reply
        /// updates the shared state that the blocking request methods are sleep-polling. The
        /// handlers index the payload directly and assume each reply has the length its descriptor
        /// implies.
        /// </summary>
        void PacketRXThread()
        {
            // Never started before the first "rrm" packet, so the first pollTime is 0; after that,
            // pollTime is the interval between consecutive "rrm" packets.
            Stopwatch runTimeWatch = new Stopwatch();

            while (true)
            {
                Packet rxPacket = Packet.Receive(_serialPort, -1);

                if (rxPacket == null)
                    continue;

                byte[] p = rxPacket.Payload;
                int payloadIdx = 0;

                switch (rxPacket.Descriptor)
                {
                    case "rdy":
                        _pendingReadyResponse = false;
                        break;
                    // Payload is a start address byte followed by 16-bit big-endian values for
                    // consecutive registers. A 7-byte payload gives (7 - 1) / 2 = 3 values stored
                    // at address, address + 1 and address + 2. An unknown address is logged and
                    // skipped, but the address still advances.
                    case "drv":
                        // number of RDR quartets, including terminator,  rounded down
                        int numReads = (rxPacket.Payload.Length - 1) / 2;

                        //shouldn't be more then total size of map
                        UInt16 address = p[0];
                        payloadIdx = 1;

                        // since ChipRev changes the decode rules for GADCCFG and GADC register values,
                        // ChipRev needs to be handled first in the following loop!
                        int thisPort = 0;
                        // These are reset for each packet, so temperature conversion happens only
                        // when gadccfg comes earlier in the same packet than gadcdat.
                        bool processGadcTemperature = false;

                        for (; numReads > 0; numReads--)
                        {
                            UInt16 value = (UInt16)(((p[payloadIdx]) << 8) | (p[payloadIdx + 1]));

                            // set register value
                            Register r = Chip.GetRegisterByAddress(address);
                            if (r != null)
                                r.Value = value;
                            else
                            {
                                System.Diagnostics.Debug.WriteLine("invalid register address in rx thread");
                            }


                            if (r == Chip.GetRegisterByName("gadccfg"))
                            {
                                processGadcTemperature = r.GetBitField("gadc_sample_mode").Value == 2;
                                // Maps the selector to a port index; for example, gadc_sel 8 gives
                                // (8 - 4) / 2 = 2.
                                thisPort = (r.GetBitField("gadc_sel").Value - 4) / 2;
                            }
                            else if (r == Chip.GetRegisterByName("gadcdat"))
                            {
                                if (processGadcTemperature)
                                {
                                    float slope = 35.2f;
                                    UInt16 GDAC_val = r.GetBitField("gadc").Value;
                                    // Converts around a midpoint of 2048; for example, a gadc
                                    // field of 3048 gives (3048 - 2048) * 35.2 / 1000 = 35.2.
                                    Chip.GadcPortV[thisPort] = ((GDAC_val - 2048.0) * slope) / 1000.0;
                                }
                            }

                            address += 1;
                            payloadIdx += 2;
                        } // iterate through bytes of packet
                        break;
                    case "aps":
                        // single value in payload
                        _autoPinDriveState = (p[0] != 0);
                        break;
                    // Payload is port, PHY address, register, then the value high byte first. The
                    // reply is matched against the first pending request with device 0. Unmatched
                    // replies, such as late answers to requests that already timed out and were
                    // removed, are only logged.
                    case "smi":
                        SmiResponse tempResponse;
                        byte port = p[0];
                        byte address2 = p[1];
                        byte reg = p[2];
                        byte valueMSB = p[3];
                        byte valueLSB = p[4];
                        ushort value2 = valueMSB;
                        value2 <<= 8;
                        value2 |= valueLSB;
                        _smiReadValue = value2; // if we should base on request object
                        tempResponse = new SmiResponse(port, address2, 0, reg);
                        // pattern match a response
                        SmiResponse match;
                        lock (_pendingSmiResponses) match = _pendingSmiResponses.Find(
                            // anonymous function that takes a SmiResponse object from the pending list
                            // and returns whether the .Matches() function returned true for that object
                            delegate (SmiResponse r)
                            {
                                return r.Matches(tempResponse);
                            }
                        );
                        if (match == null)
                        {
                            System.Diagnostics.Debug.WriteLine("unexpected smi response:");
                            System.Diagnostics.Debug.WriteLine(tempResponse);
                        }
                        else
                        {
                            // The value is stored before pending is cleared, because the waiting
                            // reader returns value as soon as it sees pending false.
                            match.value = value2;
                            match.pending = false;
                        }
                        break;
                    // Seven-byte payload: port, PHY address, device address, 16-bit register and
                    // 16-bit value, both high byte first, matched against the pending list the
                    // same way as "smi".
                    case "c45":
                        // like smi, with a device address and a 16 bit register address
                        byte _port = p[0];
                        byte phyAddress = p[1];
                        byte deviceAddress = p[2];
                        ushort reg2 = p[3];
                        reg2 <<= 8;
                        reg2 |= p[4];
                        byte _valueMSB = p[5];
                        byte _valueLSB = p[6];
                        ushort _value = _valueMSB;
                        _value <<= 8;
                        _value |= _valueLSB;
                        _smiReadValue = _value;

                        SmiResponse _tempResponse = new SmiResponse(_port, phyAddress, deviceAddress, reg2);
                        SmiResponse _match;
                        lock (_pendingSmiResponses) _match = _pendingSmiResponses.Find(
                            // anonymous function that takes a SmiResponse object from the pending list
                            // and returns whether the .Matches() function returned true for that object
                            delegate (SmiResponse r)
                            {
                                return r.Matches(_tempResponse);
                            }
                        );
                        if (_match == null)
                        {
                            Debug.WriteLine("unexpected smi response:");
                            Debug.WriteLine(_tempResponse);
                        }
                        else
                        {
                            _match.value = _value;
                            _match.pending = false;
                        }
                        break;
                    // Only updates pollTime and the register-map flag; the register values
                    // themselves arrive in "drv" packets.
                    case "rrm":
                        pollTime = runTimeWatch.ElapsedMilliseconds;
                        runTimeWatch.Restart();
                        _pendingRegMapRead = false;
                        break;
                    // Payload starts with the port and command. A payload shorter than 3 bytes
                    // leaves _pendingSccpResponse set, so the waiting SccpRead times out.
                    case "cls":
                        int portNum = p[0];
                        if (portNum >= _numPorts)
                        {
                            break;
                        }
                        byte cmd = p[1];
                        if (rxPacket.Payload.Length < 3)
                        {
                            // connect error, nothing to copy
                            break;
                        }

                        // For these product-detect commands the next five bytes are copied. The
                        // register value is little-endian in the first two, so bytes 0x34 and 0x12
                        // give 0x1234. The fourth byte becomes SccpResult and the fifth
                        // DetectInfo.
                        if (cmd == 0xAA || cmd == 0xBB || cmd == 0x77 || cmd == 0x81)
                        {
                            //we have the product detect response
                            //Copy the last ProductDetectResponse packet's PD data to
                            //product detect specific regs

                            for(int i = 0; i < 5; i++)
                            {
                                sccpReadBytes[i] = p[i + 2];
                            }
                            ushort retval = sccpReadBytes[1];
                            retval <<= 8;
                            retval |= sccpReadBytes[0];
                            _chip.sccpPDs[portNum].SetRegisterValue(cmd, retval);
                            _chip.sccpPDs[portNum].SccpResult = sccpReadBytes[3];
                            _chip.sccpPDs[portNum].DetectInfo = sccpReadBytes[4];
                        }


                        // A refusal carries three ASCII characters after the command; only "npd"
                        // changes state, by marking the port's device as not present.
                        if(cmd == 0x99) // NPD response
                        {
                            string resp = "";
                            for(int i = 0; i < 3; i++)
                            {
                                resp += (char)p[2 + i];
                            }
                            Debug.WriteLine("SCCP R/W refused. Reason: " + resp);
                            if(resp.Equals("npd"))
                            {
                                _chip.sccpPDs[portNum].present = false;
                            }
                        }
                        
                        // Cleared for every accepted "cls" reply, whether or not it carried data,
                        // which is what ends the SccpRead wait.
                        _pendingSccpResponse = false;
                        break;
                    // Stores the whole payload as ASCII text, reached through the Chip model's
                    // controller reference.
                    case "fwv":
                        {
                            // in the future, to unify the api, a method to set a regular register by name would be good for this
                            // as of now this is fine considering we only have firmware version and unique names through the model
                            _chip.Controller.FirmwareVersion = System.Text.Encoding.ASCII.GetString(rxPacket.Payload);
                            break;
                        }
                    case "err":
                        // Only the first payload byte is shown, as an ASCII character.
                        System.Diagnostics.Debug.WriteLine("MCU error code: " + System.Text.Encoding.ASCII.GetString(new byte[] { p[0] }));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Outstanding SMI read requests, used for response matching
        /// </summary>
        List<SmiResponse> _pendingSmiResponses; // could make this a dict but it may be overkill

        /// <summary>
        /// Overwritten with the value of every "smi" or "c45" reply, matched or not; the request
        /// methods read their results from the matching SmiResponse instead.
        /// </summary>
        ushort _smiReadValue;
    }
}
