/*
 * Finds a demo board on a serial port, builds a chip object from an embedded JSON description of
 * the board's product, and then fills the window with per-port HUD panels and generated register
 * controls. Form1_Load does all of this in one pass while a splash screen shows progress.
 * GenerateGlobalSet and GeneratePortSets call CreateRegisterTable for each register, and then
 * ArrangeSetLayout, which places the tables using the chip's layout key. Every bit-field control
 * that is created goes into _bitFieldControls, which a 50 ms timer walks through in
 * UpdateAllIndicators. Closing the form stops polling, closes the port and ends the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ChipObjects;
using DemoInterface;
using JsonParser;

namespace CustomControls
{
    public class Form1 : Form
    {
        /// <summary>
        /// Created in Form1_Load as an OBDEREN4296 and shared with the controller through
        /// controller.Chip, so both refer to the same object.
        /// </summary>
        public ChipObjects.Chip chip; // the chip under demonstration and test
        /// <summary>
        /// Set only when a port answers the probe in Form1_Load; the rest of the form assumes it is
        /// non-null, because Load exits the process when no board is found.
        /// </summary>
        public DemoInterface.Controller controller;
        /// <summary>
        /// Replaced by a new SerialPort for each port tried in the scan, so after the scan it
        /// refers to the last port opened.
        /// </summary>
        public SerialPort serialPort = new SerialPort(); // instantiate to appease intellisense
        public string[] demoboardNames = { "DC2998" };
        /// <summary>
        /// One entry per chip port, filled in port order by Form1_Load; UpdateSenseResistors
        /// indexes it by port number.
        /// </summary>
        private PortHUD[] _portHUDS;
        /// <summary>
        /// Holds every SingleBitControl and MultiBitControl that CreateRegisterTable builds, across
        /// the global table and all port tabs; UpdateAllIndicators refreshes each of them on every
        /// timer tick.
        /// </summary>
        private List<Control> _bitFieldControls;
        /// <summary>
        /// searchingSplashScreen stays up through the whole synchronous load and is closed by
        /// OnLoaded; restartScreen is built only when the controller reports that it needs a
        /// restart.
        /// </summary>
        protected SpashScreen searchingSplashScreen, restartScreen;
        /// <summary>
        /// Cleared at the end of a successful load and set when the restart screen is shown, so
        /// that screen appears at most once per run.
        /// </summary>
        protected bool restartScreenHasShown;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl_Top;
        private System.Windows.Forms.TabPage tabPage_HUD;
        private System.Windows.Forms.TabPage tabPage_Registers;
        private System.Windows.Forms.TabControl tabControl_Ports;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox_Global;
        private NorreVo.GlobalRegisterSet globalRegisterSet;
        private PortHUD portHUD0;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_PortHUDs;
        private NorreVo.GlobalHUD globalHUD;

        public Form1()
        {
            InitializeComponent();
            // Load is wired up in InitializeComponent; closing is hooked here so the port and
            // process are shut down together.
            this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            searchingSplashScreen = new SpashScreen();
            searchingSplashScreen.SetMessage("Searching for compatible interface.");
            searchingSplashScreen.TopMost = true;
            searchingSplashScreen.StartPosition = FormStartPosition.CenterScreen;
            searchingSplashScreen.Show();
            searchingSplashScreen.Refresh();
            // Idle is raised once the message loop has no work, which is after Load returns;
            // OnLoaded then unhooks itself and closes the splash.
            Application.Idle += OnLoaded;

            // scan for connected boards
            String[] ports = SerialPort.GetPortNames();
            // The scan tries the names in the reverse of the order GetPortNames returned them.
            Array.Reverse(ports);
            bool connected = false;
            String message;

            // With no ports, connected stays false and the not-found branch below ends the
            // process.
            if (ports.Length == 0)
            {
                Debug.Print("No serial ports connected\n");
            }
            else
            {
                

                // The loop stops at the first port that answers with a board name and product.
                foreach (String port in ports)
                {
                    // Each candidate is opened at 115200 baud, 8 data bits, no parity, one stop
                    // bit; a port that fails to answer is closed before the next one is tried.
                    serialPort = new SerialPort(port, 115200, Parity.None, 8, StopBits.One);
                    serialPort.ReadTimeout = 200;
                    serialPort.WriteTimeout = 500;
                    if (!serialPort.IsOpen)
                    {
                        try
                        {
                            // test if any recognizable interface is connected
                            serialPort.Open();
                            // The probe is a "tsc" packet whose payload is the single byte 1.
                            Packet testConnPacket = new Packet("tsc");
                            testConnPacket.Add(((byte)1)); // dummy get demo board name payload
                            byte[] testBytes = testConnPacket.Serialize();
                            // Stale input is dropped before writing, so the two packets read next
                            // are replies to this probe.
                            serialPort.DiscardInBuffer();
                            serialPort.Write(testBytes, 0, testBytes.Length);
                            // Two packets are expected: first the test-connection reply, then the
                            // firmware info. A null from Receive after the 200 ms wait skips to
                            // the next port.
                            Packet response = Packet.Receive(serialPort, 200);
                            if (response == null) { serialPort.Close(); continue; } //timeouts on open com can be caught here 
                            Debug.WriteLine("Test Connection Packet Response: " + Encoding.ASCII.GetString(response.Payload));
                            //get the demo controller's firmware signature
                            Packet firmwareQueryResponse = Packet.Receive(serialPort, 200);
                            if (firmwareQueryResponse == null) { serialPort.Close(); continue; }
                            Debug.WriteLine("Demo Board info:\n" + Encoding.ASCII.GetString(firmwareQueryResponse.Payload));
                            string demoBoardString = Encoding.ASCII.GetString(firmwareQueryResponse.Payload);
                            char[] delimiterCharacters = { '\n' };
                            // The payload is split on '\n': the first line is the board name and
                            // the second is the product, so "DC2998\nOBDEREN4296" gives "DC2998"
                            // and "OBDEREN4296". A payload with no newline throws here, the bare
                            // catch closes the port, and the next port is tried.
                            string demoBoardName = demoBoardString.Split(delimiterCharacters)[0];
                            string product = demoBoardString.Split(delimiterCharacters)[1];
                            // The open port is handed to the Controller, which reads and writes
                            // through it from here on.
                            controller = new Controller(serialPort, "OBUC", demoBoardName, product);
                            connected = true;
                            break;
                        }
                        catch (TimeoutException)
                        {
                            Debug.WriteLine("timeout on " + port);
                            serialPort.Close(); // or let controller do it
                        }
                        catch
                        {
                            serialPort.Close(); // or let controller close it
                        }
                    }
                } // end foreach port

            } // end else 

            // search results
            if (connected)
            {
                Debug.WriteLine("Connected to a " + controller.Product + " on demo board " + controller.DemoBoard + " thru port " + controller.Port.PortName);
            }
            else
            {
                // When no board is found the message stays visible for two seconds, and the
                // process then exits with code 1, so the rest of Load never runs.
                searchingSplashScreen.SetMessage("No compatible demo controller found.\nCheck serial connections then try again.\nApplication will now close.");
                searchingSplashScreen.Refresh();
                Debug.WriteLine("No demo controller found");
                System.Threading.Thread.Sleep(2000);
                System.Environment.Exit(1);
            }

            // if routine reaches this point splash screen can change to load the application
            message = "Connected to compatible interface. Loading application...";
            searchingSplashScreen.SetMessage(message);
            searchingSplashScreen.Refresh();

            // Load the chip object based on the product string read from the demo board
            var AssemblyEntryPoint = System.Reflection.Assembly.GetExecutingAssembly();
            String jsonString;
            // The resource name is built from the assembly name and the lower-cased product, so
            // product "OBDEREN4296" gives "<assembly>.Properties.res.obderen4296.json". If no
            // resource has that name, the stream is null and the StreamReader constructor throws.
            String jsonPath = AssemblyEntryPoint.GetName().Name + ".Properties.res." + controller.Product.ToLower() + ".json"; // e.g. res/obderen4296.json
            // GetManifestResourceStream returns null for a name that is not embedded, and the
            // exception that follows is not caught here.
            using (Stream stream = AssemblyEntryPoint.GetManifestResourceStream(jsonPath))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    jsonString = reader.ReadToEnd();
                }
            }

            
            // The parsed JSON dictionary is the chip's register description and is passed straight
            // to the chip constructor.
            Dictionary<string, object> myObject = Deserialize.deserializeJson(jsonString);

            // The chip class is fixed; only the JSON resource that is loaded depends on the
            // product string.
            chip = new ChipObjects.OBDEREN4296(controller, myObject);
            // The chip is attached to the controller before the receive thread starts and before
            // any register access below.
            controller.Chip = chip;

            controller.StartRxThread();
            controller.QueryFirmwareVersion();//chip init needs to know how many ports - qfv reports lsb is port count

            // Register 4 holds two IDs: the low byte is DevID and the high byte is obderenID, so
            // 0x1234 gives DevID 0x34 and obderenID 0x12.
            UInt16 val = chip.ReadRegister(4);
            chip.DevID = (ushort)(val & 0xFF);
            val >>= 8;
            chip.obderenID = (ushort)(val & 0xFF);

            //revision is one byte
            UInt16 revisionVal = chip.ReadRegister(5);
            // The full 16-bit register value is stored as the revision, without masking.
            chip.Revision = revisionVal;
            Debug.WriteLine("chip revision: " + revisionVal.ToString());


            // The SMI scan and the write of 5 to register 8 both happen before polling is switched
            // on.
            controller.SmiScan();
            chip.WriteRegister(8, 5); // support post-buit 1-pair ADC status with over-writing 4-pair ADC status
            // While Poll is true, RegisterLabel_Click ignores clicks, so manual register reads are
            // possible only after polling stops.
            controller.Poll = true; // connection process is complete, start the poll
            restartScreenHasShown = false;

            // A dot is added at each stage as a progress cue, so the message ends "Loading
            // application...." after this step and gains one more dot per stage.
            message = message + ".";
            searchingSplashScreen.SetMessage(message);
            searchingSplashScreen.Refresh();
            // init hud display (display does not exist until loaded)
            _portHUDS = new PortHUD[chip.NumPorts];

            // The global HUD is given this form, as well as the chip.
            globalHUD.Configure((OBDEREN4296)chip, this);

            message = message + ".";
            searchingSplashScreen.SetMessage(message);
            searchingSplashScreen.Refresh();
            // prepare port hud displays
            flowLayoutPanel_PortHUDs.Controls.Clear();
            for (int p = 0; p < chip.NumPorts; p++)
            {
                PortHUD tHud = new PortHUD();
                tHud.Configure(p, (OBDEREN4296)chip);
                flowLayoutPanel_PortHUDs.Controls.Add(tHud);
                _portHUDS[p] = tHud;
            }

            message = message + ".";
            searchingSplashScreen.SetMessage(message);
            searchingSplashScreen.Refresh();

            // Must exist before the sets are generated, because CreateRegisterTable adds to it.
            this._bitFieldControls = new List<Control>();


            this.groupBox_Global.SuspendLayout();
            GenerateGlobalSet();
            this.groupBox_Global.ResumeLayout();

            message = message + ".";
            searchingSplashScreen.SetMessage(message);
            searchingSplashScreen.Refresh();

            // generate the port registers
            tabControl_Ports.SuspendLayout();
            GeneratePortSets(chip.NumPorts);
            tabControl_Ports.ResumeLayout();

            message = message + ".";
            searchingSplashScreen.SetMessage(message);
            searchingSplashScreen.Refresh();

            // start a 20Hz screen update timer
            Timer screenUpdater = new Timer();
            screenUpdater.Tick += new EventHandler(UpdateAllIndicators);
            screenUpdater.Interval = 50;
            screenUpdater.Start();
        }

        // first set details the overall structure of the set's columns and rows (registers can span rows and columns)
        // access the row/column "dimensions" and use SetColumn(), SetRow(), SetColumnSpan(), SetRowSpan()
        //call chip.LayoutKey("Global") or chip.LayoutKey("Port") to get dictionary of <"key" , <"attribute", "value"> > to plug in to set arrangement
        // don't forget to ResumeLayout(), too. Use SuspendLayout at the beginning of the parent group's circuit.

        private void CreateRegisterTable(ChipObjects.Register register, TableLayoutPanel parentTable)
        {
            // Builds a one-column table with a bold header label on top and one control per bit
            // field below it. Register "X" at address 10 with mode "rw" gets the header "X 0x0A
            // (RW)".
            TableLayoutPanel registerTable = new TableLayoutPanel();
            registerTable.SuspendLayout();
            // The table is named after the register so ArrangeSetLayout can find it with
            // Controls.Find.
            registerTable.Name = register.Name;
            registerTable.Dock = DockStyle.Fill;
            registerTable.AutoSize = true;
            registerTable.ColumnCount = 1;

            Label label = new Label();
            label.Text = register.Name + " " + String.Format("0x{0:X2}", register.Address) + " (" + register.ReadWriteMode.ToUpper() + ")";
            label.ForeColor = System.Drawing.Color.Maroon;
            label.Font = new Font(label.Font, FontStyle.Bold);
            label.Margin = new Padding(1, 1, 1, 3);
            label.AutoSize = true;
            // The register is kept in Tag for RegisterLabel_Click, which reads it back on click.
            label.Tag = register;
            label.Click += new EventHandler(RegisterLabel_Click);
            registerTable.Controls.Add(label);

            foreach (BitField bitField in register.BitFields)
            {
                // Fields named exactly "reserved" get no control.
                if (bitField.Name == "reserved") { continue; }
                ushort mask = bitField.BitMask;
                // A mask with one set bit, such as 0x0010, gets a SingleBitControl; a mask such as
                // 0x00F0 gets a MultiBitControl. UpdateAllIndicators repeats this same test to
                // tell the two apart.
                if (Helpers.CountSetBits(mask) == 1)
                {
                    // Single bit solo control
                    BitControls.SingleBitControl singleBitControl = new BitControls.SingleBitControl();
                    singleBitControl.Configure(bitField, Color.Cyan);
                    registerTable.Controls.Add(singleBitControl);
                    _bitFieldControls.Add(singleBitControl);
                }
                else
                {
                    //Multi-bit control
                    BitControls.MultiBitControl multiBitControl = new BitControls.MultiBitControl();
                    multiBitControl.Configure(bitField);
                    registerTable.Controls.Add(multiBitControl);
                    _bitFieldControls.Add(multiBitControl);
                }
            }
            registerTable.ResumeLayout();
            parentTable.Controls.Add(registerTable);                 

        } // end CreateRegisterTable

        /// <summary>
        /// setKey must hold "dimensions" with "cols" and "rows", and each register entry must hold
        /// "row" and "col"; any missing key throws KeyNotFoundException. "rowspan" and "colspan"
        /// are optional and default to 1.
        /// </summary>
        private void ArrangeSetLayout(RegisterSet set,  TableLayoutPanel table, Dictionary<string,Dictionary<string,int>> setKey)
        {
            Dictionary<string, int> setDimensions = setKey["dimensions"];
            table.ColumnCount = setDimensions["cols"];
            table.RowCount = setDimensions["rows"];

            foreach (Register r in set.Registers)
            {
                if (setKey.ContainsKey(r.Name))
                {
                    Dictionary<string, int> sub = setKey[r.Name];
                    if (table.Controls.Find(r.Name, false) != null)
                    {
                        // Find searches only the table's direct children by Name. A register whose
                        // table was skipped during generation yields an empty array and is left
                        // unplaced.
                        Control[] controlArr = table.Controls.Find(r.Name, false);
                        if (controlArr != null)
                        {
                            if (controlArr.Length > 0) {
                                table.SetRow(controlArr[0], sub["row"]);
                                table.SetColumn(table.Controls.Find(r.Name, false)[0], sub["col"]);
                                if (sub.ContainsKey("rowspan"))
                                {
                                    table.SetRowSpan(table.Controls.Find(r.Name, false)[0], sub["rowspan"]);
                                }
                                else
                                {
                                    table.SetRowSpan(table.Controls.Find(r.Name, false)[0], 1);
                                }
                                if (sub.ContainsKey("colspan"))
                                {
                                    table.SetColumnSpan(table.Controls.Find(r.Name, false)[0], sub["colspan"]);
                                }
                                else
                                {
                                    table.SetColumnSpan(table.Controls.Find(r.Name, false)[0], 1);
                                }
                            }      
                        }
                    }
                }
                else
                {
                    // Registers with no entry in the layout key are only logged and are left
                    // wherever the table put them.
                    Debug.WriteLine("register " + r.Name + " not found in layout dictionary");
                }
            }
        }

        private void GenerateGlobalSet() {
            // The table comes from the designer-made GlobalRegisterSet inside groupBox_Global.
            TableLayoutPanel table = globalRegisterSet.Table;
            table.Name = "table_Global";
            RegisterSet set =  chip.GetRegisterSet("Global");
            table.SuspendLayout();
            foreach (Register register in set.Registers)
            {
                // Addresses whose low nibble is above 0xB are skipped, for example 0x0C to 0x0F
                // and 0x1C.
                if ((register.Address & 0xF) > 0xB) { continue; } // don't generate controls for pair ADC regs
                // Only address 0x01 itself is skipped here, unlike the port sets, which skip every
                // address whose low nibble is 1.
                if (register.Address == 0x01) { continue; } // don't generate a control for selecting which page to see (ports)
                CreateRegisterTable(register, table);
            }
            table.ResumeLayout();
            // Row styles are set to AutoSize so each row takes the height of its register table.
            foreach (RowStyle style in table.RowStyles)
            {
                style.SizeType = SizeType.AutoSize;
            }

            //call chip.LayoutKey("Global") to get dictionary of <"key" , <"attribute", "value"> > to plug in to set arrangement and return
            //(see ArrangeSetLayout())
            Dictionary<string, Dictionary<string, int>> globalLayout = chip.LayoutKey("Global");
            // Placement runs after all the tables exist, because ArrangeSetLayout finds them by
            // name.
            ArrangeSetLayout(set, table, globalLayout);
        }
        private void GeneratePortSets(int numPorts) {
            // Clearing drops the designer's placeholder tab before one tab per port is added.
            tabControl_Ports.TabPages.Clear();
            for (int p=0;p<numPorts;p++) {
                TabPage tab = new TabPage();
                tab.SuspendLayout();
                tab.Text = String.Format("Port{0:d}", p);
                tab.Name = "tabPage_" + tab.Text;

                TableLayoutPanel table = new TableLayoutPanel();
                tab.Controls.Add(table);
                table.Dock = DockStyle.Fill;
                table.Location = new Point(3, 3);
                table.Name = String.Format("table_Port{0:d}", p);
                table.Size = new Size(1033, 947);
                table.BackColor = System.Drawing.Color.Thistle;
                table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
                tabControl_Ports.TabPages.Add(tab);

                string portStr = String.Format("Port{0:d}", p);
                // Register sets are looked up by the names "Port0", "Port1" and so on, which must
                // match names in the chip description.
                RegisterSet set = chip.GetRegisterSet(portStr);
                foreach (Register register in set.Registers)
                {
                    // Addresses with a low nibble above 7 are skipped, and so are those with a low
                    // nibble of exactly 1, for example 0x21.
                    if ((register.Address & 0xF) >7) { continue; } // don't generate controls for pair ADC regs
                    if ((register.Address & 0xF) == 0x01) { continue; } // don't generate a control for selecting which page to see (ports)
                    CreateRegisterTable(register, table);
                }
                foreach (RowStyle style in table.RowStyles)
                {
                    style.SizeType = SizeType.AutoSize;
                }

                //call chip.LayoutKey("Port") to get dictionary of <"key" , <"attribute", "value"> > to plug in to set arrangement and return
                //(see ArrangeSetLayout())
                Dictionary<string, Dictionary<string, int>> rawPortLayout = chip.LayoutKey("Port");
                // The shared port layout is copied with port-specific keys. For port 2, a key such
                // as "pn_ctrl" becomes "p2_ctrl", and keys without "pn" are copied unchanged. The
                // inner dictionaries are shared, not copied. Add throws if two keys become equal
                // after the replacement.
                Dictionary<string, Dictionary<string, int>> portLayout = new Dictionary<string, Dictionary<string, int>>();
                String pString = String.Format("p{0:d}", p);
                foreach (KeyValuePair<string, Dictionary<string, int>> pair in rawPortLayout) {
                    string key = pair.Key;
                    if (pair.Key.Contains("pn")) {
                        key = key.Replace("pn", pString);
                    }
                    portLayout.Add(key, pair.Value);
                }
                ArrangeSetLayout(set, table, portLayout);
                tab.ResumeLayout();
            }
        }

        /// <summary>
        /// port indexes _portHUDS, which Load fills for each of the chip's ports.
        /// </summary>
        public void UpdateSenseResistors(int port, double hsns, double lsns)
        {
            // Throws if port is outside the range of _portHUDS, or if Load has not yet filled the
            // array.
            _portHUDS[port].SetSenseResistors(hsns, lsns);
        }

        /// <summary>
        /// Event handler for periodic screen refresh
        /// </summary>
        private void UpdateAllIndicators(Object Sender, EventArgs e)
        {
            // Each control's Tag is read as a BitField, and its mask decides which control type
            // the control is cast to.
            foreach (Control control in _bitFieldControls)
            {
                BitField bitField = control.Tag as BitField;
                if (Helpers.CountSetBits(bitField.BitMask) == 1)
                {
                    BitControls.SingleBitControl singleBitControl = control as BitControls.SingleBitControl;
                    singleBitControl.UpdateIndicator();
                }
                else
                {
                    //Multi-bit control
                     BitControls.MultiBitControl multiBitControl = control as BitControls.MultiBitControl;
                    multiBitControl.UpdateIndicator();
                }

            }
            // needsRestart is checked on every tick, but the warning screen is built only the
            // first time it is seen.
            if (controller.needsRestart && !restartScreenHasShown) {
                restartScreenHasShown = true;
                restartScreen = new SpashScreen();
                string message = "";
                message += "Potential Interface MicroController Error\n";
                message += "If experiencing problems, please power cycle board and restart the application.";
                restartScreen.SetMessage(message);
                restartScreen.TopMost = true;
                restartScreen.StartPosition = FormStartPosition.CenterScreen;
                restartScreen.Show();
                restartScreen.Refresh();
            } 
        } // end UpdateAllIndicators

        private void RegisterLabel_Click(Object sender, EventArgs e)
        {
            // Reads are refused while polling runs, so a click during normal operation does
            // nothing.
            if (controller.Poll) { return; } // can only read a register if polling has stopped
            Label label = sender as Label;
            Register register = label.Tag as Register;
            // register.Read is given no value by this handler; what the read fetches is left to
            // the Register class.
            register.Read();
        }

        private void OnLoaded(Object sender, EventArgs e)
        {
            // Unhooking first makes this run only once, on the first idle after Load.
            Application.Idle -= OnLoaded;

            searchingSplashScreen.Close();
        } // end onloaded

        private void label2_Click(object sender, EventArgs e)
        {

        }

        // lets threads know app is closing, so they can bail immediately
        // the receive thread waits in a serial read, and Environment.Exit waits for it until the port closes
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling is cleared and the port closed before Environment.Exit, which ends the
            // process along with any threads still running.
            controller.Poll = false;
            // If the receive thread is waiting in a serial read, it waits until the port closes,
            // so the port is closed before Exit is called.
            controller.Port.Close();
            Environment.Exit(0);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the shown code, so only the base dispose does any
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the fixed designer layout. portHUD0 and tabPage3 are placeholders that Form1_Load
        /// clears and replaces with controls built for each port.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabControl_Top = new System.Windows.Forms.TabControl();
            this.tabPage_HUD = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel_PortHUDs = new System.Windows.Forms.FlowLayoutPanel();
            this.tabPage_Registers = new System.Windows.Forms.TabPage();
            this.tabControl_Ports = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox_Global = new System.Windows.Forms.GroupBox();
            this.globalHUD = new NorreVo.GlobalHUD();
            this.portHUD0 = new PortHUD();
            this.globalRegisterSet = new NorreVo.GlobalRegisterSet();
            this.tabControl_Top.SuspendLayout();
            this.tabPage_HUD.SuspendLayout();
            this.flowLayoutPanel_PortHUDs.SuspendLayout();
            this.tabPage_Registers.SuspendLayout();
            this.tabControl_Ports.SuspendLayout();
            this.groupBox_Global.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Top
            // 
            this.tabControl_Top.Controls.Add(this.tabPage_HUD);
            this.tabControl_Top.Controls.Add(this.tabPage_Registers);
            this.tabControl_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Top.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Top.Name = "tabControl_Top";
            this.tabControl_Top.SelectedIndex = 0;
            this.tabControl_Top.Size = new System.Drawing.Size(1584, 1052);
            this.tabControl_Top.TabIndex = 0;
            // 
            // tabPage_HUD
            // 
            this.tabPage_HUD.AutoScroll = true;
            this.tabPage_HUD.BackColor = System.Drawing.Color.White;
            this.tabPage_HUD.Controls.Add(this.globalHUD);
            this.tabPage_HUD.Controls.Add(this.flowLayoutPanel_PortHUDs);
            this.tabPage_HUD.Location = new System.Drawing.Point(4, 22);
            this.tabPage_HUD.Name = "tabPage_HUD";
            this.tabPage_HUD.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_HUD.Size = new System.Drawing.Size(1576, 1026);
            this.tabPage_HUD.TabIndex = 0;
            this.tabPage_HUD.Text = "HUD";
            // 
            // flowLayoutPanel_PortHUDs
            // 
            this.flowLayoutPanel_PortHUDs.AutoSize = true;
            this.flowLayoutPanel_PortHUDs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_PortHUDs.Controls.Add(this.portHUD0);
            this.flowLayoutPanel_PortHUDs.Location = new System.Drawing.Point(278, 18);
            this.flowLayoutPanel_PortHUDs.Name = "flowLayoutPanel_PortHUDs";
            this.flowLayoutPanel_PortHUDs.Size = new System.Drawing.Size(255, 205);
            this.flowLayoutPanel_PortHUDs.TabIndex = 5;
            // 
            // tabPage_Registers
            // 
            this.tabPage_Registers.BackColor = System.Drawing.Color.White;
            this.tabPage_Registers.Controls.Add(this.tabControl_Ports);
            this.tabPage_Registers.Controls.Add(this.groupBox_Global);
            this.tabPage_Registers.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Registers.Name = "tabPage_Registers";
            this.tabPage_Registers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Registers.Size = new System.Drawing.Size(1576, 985);
            this.tabPage_Registers.TabIndex = 1;
            this.tabPage_Registers.Text = "Registers";
            // 
            // tabControl_Ports
            // 
            this.tabControl_Ports.Controls.Add(this.tabPage3);
            this.tabControl_Ports.Location = new System.Drawing.Point(526, 3);
            this.tabControl_Ports.Name = "tabControl_Ports";
            this.tabControl_Ports.SelectedIndex = 0;
            this.tabControl_Ports.Size = new System.Drawing.Size(713, 979);
            this.tabControl_Ports.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(705, 953);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Port 0";
            // 
            // groupBox_Global
            // 
            this.groupBox_Global.Controls.Add(this.globalRegisterSet);
            this.groupBox_Global.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox_Global.Location = new System.Drawing.Point(3, 3);
            this.groupBox_Global.Name = "groupBox_Global";
            this.groupBox_Global.Size = new System.Drawing.Size(523, 979);
            this.groupBox_Global.TabIndex = 0;
            this.groupBox_Global.TabStop = false;
            this.groupBox_Global.Text = "Global Registers";
            // 
            // globalHUD
            // 
            this.globalHUD.AutoSize = true;
            this.globalHUD.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.globalHUD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.globalHUD.Location = new System.Drawing.Point(7, 23);
            this.globalHUD.Name = "globalHUD";
            this.globalHUD.Size = new System.Drawing.Size(245, 240);
            this.globalHUD.TabIndex = 6;
            // 
            // portHUD0
            // 
            this.portHUD0.AutoSize = true;
            this.portHUD0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.portHUD0.Location = new System.Drawing.Point(5, 5);
            this.portHUD0.Margin = new System.Windows.Forms.Padding(5);
            this.portHUD0.Name = "portHUD0";
            this.portHUD0.Size = new System.Drawing.Size(245, 195);
            this.portHUD0.TabIndex = 4;
            // 
            // globalRegisterSet
            // 
            this.globalRegisterSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalRegisterSet.Location = new System.Drawing.Point(3, 16);
            this.globalRegisterSet.Name = "globalRegisterSet";
            this.globalRegisterSet.Size = new System.Drawing.Size(517, 960);
            this.globalRegisterSet.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1584, 1052);
            this.Controls.Add(this.tabControl_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "OBDEREN4296-1 Demo GUI (ver: 2.0)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl_Top.ResumeLayout(false);
            this.tabPage_HUD.ResumeLayout(false);
            this.tabPage_HUD.PerformLayout();
            this.flowLayoutPanel_PortHUDs.ResumeLayout(false);
            this.flowLayoutPanel_PortHUDs.PerformLayout();
            this.tabPage_Registers.ResumeLayout(false);
            this.tabControl_Ports.ResumeLayout(false);
            this.groupBox_Global.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    } //end Form1 / Demo GUI

} // end namespace
