using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace DemoInterface
{
    //We gotta make a buncha packet functions now
    public class Packet
    {

        //Variables
        private static byte[] _SOF = { 0xAA, 0xAB, 0xAC, 0xAD, 0xAE };
        private static byte[] _EOF = { 0xBA, 0xBB, 0xBC, 0xBD, 0xBE };
        private static int _DESCR_LEN = 3;

        //RX stuff
        private static int _RX_DESCR_LEN = 4; //i.e. the descriptor lengths configured in the firmware are slightly different

        //Packet "Members"
        private List<byte> _payload;
        private string _descriptor = "";
        private byte _payloadLength = 0x00;

        //Constructor
        public Packet(string descriptor)
        {
            // Only the first three characters are kept, and a descriptor shorter than three
            // characters throws IndexOutOfRangeException.
            for (int i = 0; i < _DESCR_LEN; i++)
            {
                _descriptor += descriptor[i];
            }
            
            _payload = new List<byte>();
            _payloadLength = 0x00;
        }

        public Packet(string descriptor, byte[] payload)
        {
            for (int i = 0; i < _DESCR_LEN; i++)
            {
                _descriptor += descriptor[i];
            }
            
            _payload =  new List<byte>();
            _payloadLength = 0x00;

            // Adding one byte at a time keeps _payloadLength in step with _payload.
            foreach (byte b in payload) //we wanna use the Add routine so that we can keep the length variables straight
            {
                Add(b);
            }
        }

        //The variables shouldn't be freely accessible but we should write some getters
        public byte[] Payload { get { return _payload.ToArray(); } }
        public string Descriptor { get { return _descriptor; } }

        //Methods
        public void Add(byte b) //Adds a single byte to the payload
        {
            _payload.Add(b);
            // The length is a single byte, matching the one-byte length field in the serialized
            // packet.
            _payloadLength++;
        }

        public void Add(byte[] bArray) //Adds an array of bytes to the payload
        {
            foreach (byte b in bArray)
            {
                Add(b);
            }
        }

        public void Add(List<byte> bList)
        {
            Add(bList.ToArray());
        }

        //Serialize - Process of turning packet structure into set of bytes for TX to the device
        public byte[] Serialize()
        {
            //first, create the byte array that we want to return
            List<byte> packetBytes = new List<byte>();

            foreach (byte b in _SOF)
            {
                packetBytes.Add(b);
            }

            // ASCII encoding turns each non-ASCII character into '?', so the descriptor is still
            // three bytes.
            byte[] descriptorBytes = Encoding.ASCII.GetBytes(_descriptor); //Convert the descriptor into a byte array
            foreach (byte b in descriptorBytes)
            {
                packetBytes.Add(b);
            }
            
            // The wire layout is marker(5) + descriptor(3) + length(1) + payload + marker(5); for
            // "ABC" with a 2-byte payload that comes to 16 bytes.
            packetBytes.Add(_payloadLength);
            foreach (byte b in _payload)
            {
                packetBytes.Add(b);
            }

            foreach (byte b in _EOF)
            {
                packetBytes.Add(b);
            }

            byte[] output = packetBytes.ToArray();
            return output;
        }

        //Deserialize - We basically wanna take a serialized packet and throw it in the packet format
        //generally speaking I'm assuming we're given a byte array of what is to be a full packet
        public static Packet Deserialize(byte[] packetBytes)
        {
            //first, we need to strip the descriptor out and convert it to a string
            string descriptor = Encoding.ASCII.GetString(packetBytes.Skip(_SOF.Length).Take(_DESCR_LEN).ToArray());
            
            //now we can operate with the indexes the same - the next byte is the length - I'll assume it's exactly the right length
            //also assume this is the right payload length, then we lost - but we're just R&Ding
            int len = packetBytes.Skip(_SOF.Length).Skip(_RX_DESCR_LEN).Take(1).ToArray()[0];

            //our payload bytes then start after this guy
            byte[] payloadBytes = packetBytes.Skip(_SOF.Length).Skip(_RX_DESCR_LEN).Skip(1).Take(len).ToArray(); //theoretically speaking this should exactly grab all the bytes we need

            //at this point we fuckin made it bois
            return new Packet(descriptor, payloadBytes);
        }

        //High-Level Function that waits for a modicum of serial data and then throws it into a Packet Class structure
        public static Packet Receive(SerialPort port, int timeout_ms)
        {
            // Each ReadByte below waits up to this long on its own, so a whole packet can take
            // longer than timeout_ms in total.
            port.ReadTimeout = timeout_ms; //don't fuckin wait forever my dude, we also wanna catch any errors that arise

            //debug - breathing motherfucker and future me hate you
            char stateDebug = 's';

            if (port.IsOpen)
            {
                try
                {
                    //we wanna check each byte at a time to see if it is the SOF - ideally because it's not wired, it should be the first SOF we get
                    //but it will take like, several hundred ms to spit out on our end - we can check individually by using the following array
                    bool SOF_received = false;
                    // The window starts as all zeros, so it cannot match the marker until five
                    // real bytes have been shifted in.
                    byte[] byte_buffer = new byte[_SOF.Length]; //idk why 'var' was being a dumbass
                    while (!SOF_received)
                    {
                        //grab the next byte
                        for (int i = 0; i < _SOF.Length - 1; i++) //move all the bytes over 1
                        {
                            byte_buffer[i] = byte_buffer[i + 1];
                        }
                        // The buffer is a sliding window over the last five bytes read, so any
                        // junk before the start marker is skipped, and a marker split across reads
                        // is still found.
                        byte_buffer[_SOF.Length - 1] = (byte)port.ReadByte(); //read in the next byte

                        //did we receive the SOF?
                        SOF_received = byte_buffer.SequenceEqual(_SOF);
                    }

                    // stateDebug records how far the read got: 's' while hunting for the start
                    // marker, then 'd' for the descriptor, 'p' for the payload and 'e' for the end
                    // marker.
                    stateDebug = 'd';

                    //now we can grab all of our bytes
                    //after that the bytes come in in a pattern that we can expect
                    //first, take a descriptor
                    byte[] descriptorBytes = new byte[_DESCR_LEN];
                    for (int i = 0; i < _DESCR_LEN; i++)
                    {
                        descriptorBytes[i] = (byte)port.ReadByte();
                    }
                    string descriptor = Encoding.ASCII.GetString(descriptorBytes, 0, _DESCR_LEN);
                    // The device sends a four-byte descriptor field, one more than we send; only
                    // the first three bytes become the descriptor and this fourth byte is read and
                    // dropped so the length byte lines up.
                    port.ReadByte(); //ignores the extra byte
                    
                    stateDebug = 'p';

                    //next, we wait for the length which tells us how many more bytes to retreive
                    int len = port.ReadByte();
                    // A length of zero gives an empty payload and the code goes straight on to the
                    // end marker.
                    byte[] payloadBytes = new byte[len];
                    for (int i = 0; i < len; i++)
                    {
                        payloadBytes[i] = (byte)port.ReadByte();
                    }

                    stateDebug = 'e';

                    //now that we have the data - need to make sure to eat up those EOFs bois
                    bool EOF_Received = false;
                    // Bytes between the payload and the end marker are read and thrown away by the
                    // same sliding window used for the start marker.
                    byte[] eofBytes = new byte[_EOF.Length];
                    while(!EOF_Received)
                    {
                        //grab the next byte
                        for (int i = 0; i < _EOF.Length - 1; i++) //move all the bytes over 1
                        {
                            eofBytes[i] = eofBytes[i + 1];
                        }
                        eofBytes[_EOF.Length - 1] = (byte)port.ReadByte(); //read in the next byte

                        //did we receive the EOF?
                        EOF_Received = eofBytes.SequenceEqual(_EOF);
                    }
                    
                    return new Packet(descriptor, payloadBytes);
                }
                catch (TimeoutException)
                {
                    //print timeouts only if we were partway through a packet
                    if (stateDebug != 's')
                    {
                        // A timeout while still hunting for the start marker just means nothing
                        // was sent, so only timeouts after it are logged.
                        System.Diagnostics.Debug.WriteLine("RX Timeout during state " + stateDebug);
                    }
                    // A timeout anywhere returns null and drops the bytes consumed so far, so the
                    // next call starts by hunting for a fresh start marker.
                    return null;
                }
            }
            else
            {
                // A closed port also returns null, the same as a timeout, so callers cannot tell
                // the two apart.
                return null;
            }
        }
    }
}
