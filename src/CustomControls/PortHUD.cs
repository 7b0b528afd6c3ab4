/*
 * Shows and edits the state of one power port of an OBDEREN4296 chip, plus any T1 PHY and SCCP PD
 * tied to that port. Configure must run first. It binds each configuration check box and combo box
 * to a register BitField through its Tag, builds the event indicators, sets default sense
 * resistors, and starts a 150 ms timer. That timer drives RefreshControls, which reads registers
 * back into the controls. User edits flow the other way: through BitField.Write, WriteRegister, or
 * "cfg" packets sent to the controller, whose sccpConfigs entry for the port is kept in step. The
 * IMFVS track bar and _Rhsns share the mfvs2ma/ma2mfvs conversion. While trackBar_IMFVS_dragging
 * is true, readback of the threshold is held off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ChipObjects;
using BitControls;
using DemoInterface;

namespace CustomControls
{
    public partial class PortHUD : UserControl
    {
        /// <summary>
        /// Builds only the designer layout. The fields used by the timer and handlers stay null
        /// until Configure is called.
        /// </summary>
        public PortHUD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by Configure. Every register read and write in this control goes through it.
        /// </summary>
        private ChipObjects.OBDEREN4296 _chip;
        private int _portNum;
        //For PSE Imax threshold current sense
        private double _Rhsns;
        /// <summary>
        /// Both resistors are in ohms. _Rhsns is the divisor in every conversion between threshold
        /// counts, raw current and mA. In this control _Rlsns is only stored and shown; no
        /// calculation here reads it.
        /// </summary>
        private double _Rlsns;

        /// <summary>
        /// Filled once in Configure and walked on every timer tick by RefreshControls.
        /// </summary>
        private List<SingleBitControl> _events;
        /// <summary>
        /// Each check box in this list carries its BitField in Tag. The Click handler toggles that
        /// field.
        /// </summary>
        private List<CheckBox> _checkBoxes;
        /// <summary>
        /// Each combo box in this list carries its BitField in Tag. The item index is written to
        /// the field as its value.
        /// </summary>
        private List<ComboBox> _comboBoxes;

        //Connected T1 PHY
        private PHY _T1PHY;
        /// <summary>
        /// Provides the T1 PHY lookup, the per-port sccpConfigs and SendPacket for SCCP commands.
        /// </summary>
        private Controller _demoController;

        /// <summary>
        /// The same object is stored in _chip.sccpPDs[_portNum]. RefreshControls reads its
        /// ScratchPad, SccpResult and DetectInfo.
        /// </summary>
        private SccpPD _sccpPD;
        /// <summary>
        /// Indexed directly by the SccpResult value. The colouring in RefreshControls finds
        /// "Classes Compatible" by its text, so that entry's wording must stay as it is.
        /// </summary>
        string[] SCCP_Result_legend = new string[] {  "SCCP Disabled",
                                                        "Cannot Enter Detection",
                                                        "Power ON Success",
                                                        "Transaction Incomplete",
                                                        "Classes Incompatible",
                                                        "Classes Compatible",
                                                         "Cannot Enter Power ON",
                                                          "CRC Fault",
                                                          "Classification Timeout",
                                                          "PD Absent",//10*
                                                          "Port Powered",
                                                          "Port Overloaded"};
        /// <summary>
        /// Indexed by DetectInfo: 0 shows Unsuccessful, 1 shows Successful. The colouring looks up
        /// "Successful" by text.
        /// </summary>
        string[] Detect_Legend = new string[] { "Unsuccessful", "Successful" };

        /// <summary>
        /// While true, RefreshControls does not copy the chip's mfvs_threshold into the track bar.
        /// It is set on mouse down and in SetSenseResistors, and cleared by one-shot timers.
        /// </summary>
        private bool trackBar_IMFVS_dragging = false;

        //Use *PowerUp* addressing:
        ushort[] sccp_classes = new ushort[] { 0x3F6, 0x3F5, 0x3F3, 0x3EF, 0x3EF, 0x3E7,    0x3DF, 0x3BF, 0x37F,0x2ff,
                                                0x001, 0x002, 0x003, 0x004, 0x005, 0x006};
        /// <summary>
        /// Type combo index i, shown as the letter 'A'+i, selects sccp_types[i]. Class combo index
        /// 0..15 selects sccp_classes[index] the same way. Readback maps chip values back to an
        /// index with Array.IndexOf.
        /// </summary>
        byte[] sccp_types = new byte[] { 14, 13, 11, 7, 12 };
        /// <summary>
        /// Set Rhsns and Rlsns for Imax current sense in this Port.
        /// Useful for external Mfvs to Iout processing
        /// </summary>
        /// <param name="hsns"></param>
        /// <param name="lsns"></param>
        public void SetSenseResistors(double hsns, double lsns)
        {
            // Both values are written with three decimals, e.g. 0.1 becomes "0.100". The Rlsns box
            // parses on TextChanged. The Rhsns text is parsed later by OnRhsnsChanged.
            textBox_Rhsns.Text = string.Format("{0:F3}", hsns);
            textBox_Rlsns.Text = string.Format("{0:F3}", lsns);
            //Prevent chip readback from overwriting the trackbar for a while
            trackBar_IMFVS_dragging = true;
            // One-shot timer: the delegate stops it on its first tick. Readback of the threshold
            // is therefore skipped for 2 s after the rescale below writes the chip.
            Timer t = new Timer();
            t.Interval = 2000;
            t.Tick += delegate(Object o, EventArgs a)
            {
                t.Stop();
                trackBar_IMFVS_dragging = false;
            };
            t.Start();
            //Updata Chip Status section MFVS threshold and Iout
            OnRhsnsChanged();
        }

        public void Configure(int portNum, OBDEREN4296 chip)
        {

            // E.g. port 2 shows "Port2".
            label_PortNum.Text = string.Format("Port{0:d}", portNum);
            _portNum = portNum;
            _chip = chip;

            // DevID 1 uses one resistor pair for every port. DevID 2 picks a pair per port 0..4.
            // Any other DevID or port leaves both fields at 0.0 until the text box or
            // SetSenseResistors sets them.
            if (_chip.DevID == 1)
            {
                _Rhsns = 0.1;
                _Rlsns = 0.025;
            }
            else if (_chip.DevID == 2)
            {
                switch (_portNum)
                {
                    case 0: _Rhsns = 1.6; _Rlsns = 0.4; break;
                    case 1: _Rhsns = 0.62; _Rlsns = 0.16; break;
                    case 2: _Rhsns = 0.24; _Rlsns = 0.062; break;
                    case 3: _Rhsns = 0.1; _Rlsns = 0.025; break;
                    case 4: _Rhsns = 0.24; _Rlsns = 0.062; break;
                }
            }

            // Each non-reserved bit of register "p{n}ev" becomes a yellow SingleBitControl. They
            // are added to the two-column table in the order the register lists its fields.
            _events = new List<SingleBitControl>();
            string evName = string.Format("p{0:d}ev", portNum);
            ChipObjects.Register reg = _chip.GetRegisterByName(evName);
            foreach (BitField bf in reg.BitFields)
            {
                if (bf.Name == "reserved") continue;
                SingleBitControl sbc = new SingleBitControl();
                sbc.Configure(bf, Color.Yellow);
                sbc.Text = _chip.BitFieldNameToFriendly(sbc.FieldName);
                table_Events.Controls.Add(sbc);
                _events.Add(sbc);
            }

            // Setting the Rhsns text here only raises the changed flag. The Rlsns text is parsed
            // straight back into _Rlsns.
            textBox_Rhsns.Text = string.Format("{0:F3}", _Rhsns);
            textBox_Rlsns.Text = string.Format("{0:F3}", _Rlsns);

            //Groups updating
            _checkBoxes = new List<CheckBox>();
            _comboBoxes = new List<ComboBox>();
            // The per-port configuration registers are found by name, e.g. "p2cfg0" and "p2cfg1"
            // for port 2.
            Register cfg0 = _chip.GetRegisterByName(string.Format("p{0:d}cfg0", _portNum));
            Register cfg1 = _chip.GetRegisterByName(string.Format("p{0:d}cfg1", _portNum));

            //configuration
            checkBox_PSE_Ready.Tag = cfg0.GetBitField("sw_pse_ready");
            _checkBoxes.Add(checkBox_PSE_Ready);
            checkBox_Power_Available.Tag = cfg0.GetBitField("sw_power_available");
            _checkBoxes.Add(checkBox_Power_Available);
            checkBox_Enable.Tag = cfg0.GetBitField("sw_en");
            _checkBoxes.Add(checkBox_Enable);
            comboBox_OD_Restart_Timer.Tag = cfg1.GetBitField("tod_trestart_timer");
            _comboBoxes.Add(comboBox_OD_Restart_Timer);
            checkBox_Disable_T_mfvdo.Tag = cfg0.GetBitField("tmfvdo_timer_disable");
            _checkBoxes.Add(checkBox_Disable_T_mfvdo);
            checkBox_PSE_Wakeup.Tag = cfg0.GetBitField("sw_pse_wakeup");
            _checkBoxes.Add(checkBox_PSE_Wakeup);
            comboBox_Fault_Timer.Tag = cfg1.GetBitField("tlim_timer_top");
            _comboBoxes.Add(comboBox_Fault_Timer);
            checkBox_Sig_Override.Tag = cfg1.GetBitField("sig_override_good");
            _checkBoxes.Add(checkBox_Sig_Override);
            comboBox_Inrush_Timer.Tag = cfg1.GetBitField("tinrush_timer");
            _comboBoxes.Add(comboBox_Inrush_Timer);
            // The power-good bit name depends on obderenID: "pg_out{n}" for ID 1, "sw{n}"
            // otherwise.
            if (chip.obderenID == 1)//10G
            {
                indicator_pgoodn.Tag = _chip.GetRegisterByName("giost").GetBitField(string.Format("pg_out{0:d}", _portNum));
            }
            else//1KB
            {
                indicator_pgoodn.Tag = _chip.GetRegisterByName("giost").GetBitField(string.Format("sw{0:d}", _portNum));
            }
            //PSE Imax

            //Updata Chip Status section MFVS threshold and Iout
            trackBar_IMFVS.Maximum = ma2mfvs(10);

            _demoController = _chip.Controller;
            // This may be null when no PHY is attached to the port. Every later PHY use checks for
            // null first.
            _T1PHY = _demoController.GetT1PHY(_portNum);
            //Display ADIN1100 specific info(MSE) if connected
            if (_T1PHY != null && _T1PHY.Type == "ADIN1100")
            {
                // For the ADIN1100, link speed is set only once, here. The TJA1101 branch of
                // RefreshControls updates it on every tick.
                label_T1_LinkSpeed.Text = string.Format("{0:d}Mbps", _T1PHY.SpeedSelect);
                label_SigQualType.Text = "MSE:";
                button_GetSigQual.Text = "Update MSE";
            }


            #region events
            textBox_Rhsns.KeyDown += new KeyEventHandler(textBox_Rhsns_KeyDown);
            textBox_Rhsns.Leave += new EventHandler(textBox_Rhsns_Leave);
            trackBar_IMFVS.MouseUp += new MouseEventHandler(trackBar_IMFVS_MouseUp);
            trackBar_IMFVS.MouseDown += new MouseEventHandler(trackBar_IMFVS_MouseDown);
            trackBar_IMFVS.Scroll += new EventHandler(trackBar_IMFVS_Scroll);
            button_GetSigQual.Click += new EventHandler(button_GetSigQual_Click);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted. The default
            // selections below therefore send no packets and leave the resistors chosen above
            // unchanged.
            comboBox_SccpClass.SelectionChangeCommitted += SccpClassChange;
            comboBox_SccpType.SelectionChangeCommitted += SccpTypeChange;
            #endregion

            #region SCCP
            //Fill combo boxes
            for (int i = 0; i <= 0xF; i++)
            {
                // Items "0" to "15" match the sixteen entries of sccp_classes.
                comboBox_SccpClass.Items.Add(string.Format("{0:d}", i));
            }
            for (int i = 0; i <= 0x4; i++)
            {
                // 0x41 + i gives 'A' to 'E', one letter per sccp_types entry.
                char letter = (char)(0x41 + i); //start at ascii capital A
                comboBox_SccpType.Items.Add(string.Format("{0:c}", letter));
            }

            // This replaces any SccpPD already held by the chip for this port. The local field
            // shares the same instance.
            _chip.sccpPDs[_portNum] = new SccpPD(_chip, _portNum);
            _sccpPD = _chip.sccpPDs[_portNum];

            //Updata Chip Status section SCCP PD and Iout
            //Type 2, Class 4 - options 10, 11, 12, 13, 14, 15
            //Type 1, Class 4 - option  8
            switch (_portNum)
            {
                // Every port defaults to type index 4, which is 'E', sending sccp_types[4] = 12.
                // Only the class index differs per port.
                case 0: comboBox_SccpClass.SelectedIndex = 10; comboBox_SccpType.SelectedIndex = 4; break;
                case 1: comboBox_SccpClass.SelectedIndex = 11; comboBox_SccpType.SelectedIndex = 4; break;
                case 2: comboBox_SccpClass.SelectedIndex = 12; comboBox_SccpType.SelectedIndex = 4; break;
                case 3: comboBox_SccpClass.SelectedIndex = 15; comboBox_SccpType.SelectedIndex = 4; break;
                case 4: comboBox_SccpClass.SelectedIndex = 14; comboBox_SccpType.SelectedIndex = 4; break;

            }
            #endregion

            #region Configuration checkboxes
            // These check boxes have AutoCheck off, so a click does not change Checked. The
            // handler writes the chip, and the next tick shows the result.
            foreach (CheckBox ch in _checkBoxes)
            {
                ch.Click += new EventHandler(checkBox_Click);
            }
            #endregion

            //Refresh UI timer
            Timer tmrPortStat = new Timer();
            // A WinForms Timer ticks on the UI thread, so RefreshControls never runs at the same
            // time as the event handlers.
            tmrPortStat.Tick += RefreshControls;
            tmrPortStat.Interval = 150;
            tmrPortStat.Start();

        }


        /// <summary>
        /// Called every 150 ms. It reads each bound field, pgood, current, voltage, status,
        /// threshold, PHY data and SCCP state into the controls. val holds pgood first, then
        /// pse_status, which the SCCP section below reuses.
        /// </summary>
        private void RefreshControls(Object Sender, EventArgs e)
        {
            ushort val;
            foreach (CheckBox ch in _checkBoxes)
            {
                BitField bf = ch.Tag as BitField;
                ushort value = bf.Value;
                ch.Checked = ((value != 0) ? true : false);
            }
            foreach (ComboBox cb in _comboBoxes)
            {
                // Skipping an open drop-down keeps readback from changing the selection while the
                // user is picking. The field value is used as the item index, so it must lie
                // between 0 and 3 for these lists.
                if (cb.DroppedDown) continue;
                BitField bf = cb.Tag as BitField;
                ushort value = bf.Value;
                cb.SelectedIndex = value;
            }
            foreach (SingleBitControl sbc in _events)
            {
                sbc.UpdateIndicator();
            }
            // pgood
            if (_chip.obderenID == 1)//10G
            {
                 val = _chip.GetRegisterByName("giost").GetBitField(
                    string.Format("pg_out{0:d}", _portNum)).Value;

            }
            else//1KB
            {
                val = _chip.GetRegisterByName("giost").GetBitField(
                    string.Format("pg_out{0:d}", _portNum)).Value;
            }
            // The LED is on for any non-zero bit value.
            indicator_pgoodn.On = ((val != 0) ? true : false);

            // Iout
            val = _chip.GetRegisterByAddress((ushort)(18 + 16 * _portNum)).GetBitField("pse_status").Value;

            // Current is shown only when pse_status is 2. val keeps this status for the status
            // label and the SCCP text.
            if (val == 2)
            {
                // The register stride is 16 per port, so port 2 reads address 22+32=54. current =
                // (iout-0x800)*0.0001/_Rhsns. For example, iout 0x900 with _Rhsns 0.1 gives
                // 256*0.0001/0.1 = 0.256, which displays as "256mA".
                int iout = _chip.GetRegisterByAddress((ushort)(22 + 16 * _portNum)).GetBitField("source_current").Value;
                double current = ((iout - 0x800) * 0.0001 / _Rhsns);

                // Values under 1 A in magnitude are shown as whole mA; larger values as A with two
                // decimals.
                if ((current < 1) && (current > -1))
                { indicator_Iout.Text = string.Format("{0:F0}mA", current * 1000); }
                else
                { indicator_Iout.Text = string.Format("{0:F2}A", current); }
            }
            else
            { indicator_Iout.Text = "--"; }
            // Vout
            indicator_Vout.Text = string.Format("{0:F1}V", _chip.GadcPortV[_portNum]);
            // Status
            indicator_Pse_Status.Text = _chip.StatusDecode(val);

            // imfvs
            if (!trackBar_IMFVS_dragging)
            {
                // When the chip's threshold is above the bar's Maximum, the bar is pinned at
                // Maximum. The label is then rewritten after OnIMFVSchange so it shows the chip's
                // true mA, not the pinned value.
                int imfvs = _chip.GetRegisterByAddress((ushort)(21 + 16 * _portNum)).GetBitField("mfvs_threshold").Value;
                if (imfvs != trackBar_IMFVS.Value)
                {
                    if (imfvs > trackBar_IMFVS.Maximum)
                    {
                        trackBar_IMFVS.Value = trackBar_IMFVS.Maximum;
                        OnIMFVSchange();
                        label_IMFVS.Text = string.Format("{0:F2} mA", mfvs2ma(imfvs));
                    }
                    else
                    {
                        trackBar_IMFVS.Value = imfvs;
                        OnIMFVSchange();
                    }
                }
            }
            //T1 PHY Section: PHY type 
            if (_T1PHY != null && _T1PHY.Type == "TJA1101")
            {
                // All TJA1101 values are read fresh on each tick. Link is UP for any non-zero
                // status.
                ChipObjects.TJA1101 tjaPhy = (TJA1101)_T1PHY;
                label_PHY_Name.Text = "NXP TJA1101";
                byte phyAddr = tjaPhy.Address;
                label_T1_Address.Text = string.Format("0x{0:X2}", phyAddr);
                ushort linkStatus = tjaPhy.LinkStatus;
                string linkText;
                Color linkClr;
                if (linkStatus != 0) { linkText = "UP"; linkClr = Color.SpringGreen; }
                else { linkText = "DOWN"; linkClr = Color.IndianRed; };
                label_T1_LinkStatus.Text = linkText; label_T1_LinkStatus.ForeColor = linkClr;
                label_T1_LinkSpeed.Text = string.Format("{0:d}Mbps", tjaPhy.SpeedSelect);
                string sqiText = tjaPhy.SQItoString(tjaPhy.SQI);
                label_T1_SQI.Text = sqiText;
                ushort symErrorCount = tjaPhy.SymbolErrorCount;
                label_T1_SymError.Text = string.Format("{0:d}", symErrorCount);
            }
            //ADIN1100
            else if (_T1PHY != null && _T1PHY.Type == "ADIN1100")
            {
                ADIN1100 adinPhy = (ADIN1100)_T1PHY;
                label_PHY_Name.Text = "ADIN1100";
                byte phyAddr = adinPhy.Address;
                label_T1_Address.Text = string.Format("0x{0:X2}", phyAddr);
                ushort linkStatus = adinPhy.LinkStatus;
                string linkText;
                Color linkClr;
                if (linkStatus != 0) { linkText = "UP"; linkClr = Color.ForestGreen; }
                else { linkText = "DOWN"; linkClr = Color.IndianRed; };
                label_T1_LinkStatus.Text = linkText; label_T1_LinkStatus.ForeColor = linkClr;
                // MSE is shown in dB with three decimals.
                label_T1_SQI.Text = string.Format("{0:F3}dB", (float)adinPhy.MSE);

                // Grey means the reading is pending (an update was requested) or the link is down.
                if (adinPhy.StatusUpdateRequested || linkStatus == 0)
                {
                    label_T1_SQI.ForeColor = Color.Gray;
                }
                else
                {
                    // Colour thresholds apply to the negated MSE. For example, MSE -20.0 gives
                    // 20.0, which is below 20.5 but not below 19.5, so it shows orange.
                    double mse_val = (-1) * adinPhy.MSE;
                    if (mse_val < 19.5)
                    { label_T1_SQI.ForeColor = Color.IndianRed; } //fail --> out of threshold

                    else if (mse_val < 20.5)
                    { label_T1_SQI.ForeColor = Color.Orange; } //warning

                    else
                    { label_T1_SQI.ForeColor = Color.ForestGreen; } //pass
                }
                // no concept of symbol error count
            }


            #region SCCP UI update

            ushort SccpScratchpad = _sccpPD.ScratchPad;
            ushort sccp_result = _sccpPD.SccpResult;
            ushort SccpDetection = _sccpPD.DetectInfo;

            //Mask upper bits to avoid conflict with other states
            ushort pd_class = (ushort)(SccpScratchpad & 0x3FF);
            // Only the low ten bits are compared. Array.IndexOf returns the first matching index,
            // or -1 when no entry matches; -1 is then shown.
            int pd_class_index = Array.IndexOf(sccp_classes, pd_class);
            label_PD_Class.Text = string.Format("{0:d}", pd_class_index);

            // The top four bits select the type, shown as 'A'+index. For example, 12 is at index 4
            // and shows 'E'. A value not in sccp_types gives -1 and shows the character just
            // before 'A'.
            byte pd_pos = (byte)(SccpScratchpad >> 12);
            int pd_pos_index = Array.IndexOf(sccp_types, pd_pos);
            label_PD_Type.Text = string.Format("{0:c}", (char)(pd_pos_index + 0x41));

            //Port power status reflected in SCCP result:
            if ((val == 1) || (val == 4))
            {
                // pse_status 1 or 4 overrides the SCCP result text with the decoded port status.
                sccp_Result.Text = "Port " + _chip.StatusDecode(val);
            }
            else
            {
                sccp_Result.Text = SCCP_Result_legend[sccp_result];
            }
            Detect_Result.Text = Detect_Legend[SccpDetection];
            // With Disable selected, every SCCP indicator is grey whatever the chip reports.
            if (RadioDisable.Checked == false)
            {
                //Indicators only make sense AFTER told to act on SCCP and detection
                if (sccp_result == Array.IndexOf(SCCP_Result_legend, "Classes Compatible"))
                {
                    sccp_Result.ForeColor = Color.ForestGreen;
                    label_PD_Class.ForeColor = Color.ForestGreen;
                    label_PD_Type.ForeColor = Color.ForestGreen;
                }
                else
                {
                    sccp_Result.ForeColor = Color.IndianRed;
                    label_PD_Class.ForeColor = Color.IndianRed;
                    label_PD_Type.ForeColor = Color.IndianRed;
                }
                if (SccpDetection == Array.IndexOf(Detect_Legend, "Successful"))
                {
                    Detect_Result.ForeColor = Color.ForestGreen;
                }
                else
                {
                    Detect_Result.ForeColor = Color.IndianRed;
                }
            }
            else
            {
                sccp_Result.ForeColor = Color.Gray;
                Detect_Result.ForeColor = Color.Gray;
                label_PD_Class.ForeColor = Color.Gray;
                label_PD_Type.ForeColor = Color.Gray;
            }
            #endregion

        }

        /// <summary>
        /// The item index is written as the field value, the same mapping RefreshControls reads
        /// back. Moving focus to the parent closes the edit so that readback resumes.
        /// </summary>
        private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            BitField bf = cb.Tag as BitField;
            int SelIndex = cb.SelectedIndex;
            bf.Write((ushort)SelIndex);
            cb.Parent.Focus();//Remove focus -> Update function
        }

        /// <summary>
        /// The toggle is based on the chip's current value, not on the box's Checked state. For
        /// example, a bit reading 1 is written 0.
        /// </summary>
        private void checkBox_Click(object sender, EventArgs e)
        {
            CheckBox ch = sender as CheckBox;
            BitField bf = ch.Tag as BitField;
            bool value = bf.Value != 0;
            if (value) { bf.Write(0); }
            else { bf.Write(1); }
        }

        /// <summary>
        /// TryParse sets temp to 0 when the text does not parse. _Rlsns therefore follows every
        /// keystroke, and text such as "abc" makes it 0.
        /// </summary>
        private void textBox_Rlsns_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string str = textBox_Rlsns.Text;
                double.TryParse(str, out double temp);
                _Rlsns = temp;
            }
            catch
            {
                textBox_Rlsns.Text = string.Format("{0:F3}", _Rlsns);
            }
        }

        /// <summary>
        /// Set by any text change, including changes made from code. It is cleared once
        /// OnRhsnsChanged has run from Leave or Return.
        /// </summary>
        private bool rhsns_textChanged = false; //Update processing when there was written change
        private void textBox_Rhsns_TextChanged(object sender, EventArgs e)
        {
            //Mark Rhsns changed
            rhsns_textChanged = true;
        }
        /// <summary>
        /// Applies the typed value when focus leaves the box, but only if the text changed since
        /// the last apply.
        /// </summary>
        private void textBox_Rhsns_Leave(object sender, EventArgs e)
        {
            if (rhsns_textChanged) OnRhsnsChanged();
            rhsns_textChanged = false;
        }
        /// <summary>
        /// Return applies the value and clears the flag before moving focus away. The Leave that
        /// follows therefore does not apply it a second time.
        /// </summary>
        private void textBox_Rhsns_KeyDown(object sender, KeyEventArgs e)
        {
            if (rhsns_textChanged && e.KeyCode == Keys.Return)
            {
                OnRhsnsChanged();
                rhsns_textChanged = false;
                textBox_Rhsns.Parent.Focus();
            }
        }

        /// <summary>
        /// Keeps the threshold at the same mA when Rhsns changes. The mA value must be read with
        /// the old _Rhsns before parsing. The value is accepted only when it parses and is above
        /// zero; otherwise the text is restored from the current value.
        /// </summary>
        private void OnRhsnsChanged()
        {
            //Get current IMFVS threshold setting
            double current_imfvs_Val = mfvs2ma(trackBar_IMFVS.Value);
            try
            {
                string str = textBox_Rhsns.Text;
                if (double.TryParse(str, out double temp) && temp > 0) _Rhsns = temp;
                else textBox_Rhsns.Text = string.Format("{0:F3}", _Rhsns);
            }
            catch
            {
                textBox_Rhsns.Text = string.Format("{0:F3}", _Rhsns);
            }
            //Check if IMFVS setting needs to change to preserve setting for mA:
            int possibleMaximum = (int)(0.010 * _Rhsns / 0.0001);
            // The top of the bar corresponds to 10 mA, the same formula as ma2mfvs(10), capped at
            // 255. For example, _Rhsns 0.1 gives 10, 1.6 gives 160, and 3.0 would give 300, which
            // is capped to 255.
            if (possibleMaximum > 0xFF) possibleMaximum = 0xFF;
            trackBar_IMFVS.Maximum = possibleMaximum;//Maximum IMFVS--

            //Calculate IMFVS threshold setting that corresponds to the same mA as the previous Rhsns:
            int newImfvs_Val = ma2mfvs(current_imfvs_Val);
            // Example: bar at 5 with _Rhsns 0.1 is 5 mA. With a new _Rhsns of 0.62, 5 mA becomes
            // round(0.005*0.62/0.0001) = 31, within the new maximum of 62.
            if (newImfvs_Val > possibleMaximum) newImfvs_Val = possibleMaximum;

            trackBar_IMFVS.Value = newImfvs_Val; //set IMFVS trackbar

            // Writes the new count to the port's threshold register at 21+16n and waits for the
            // controller before refreshing the label.
            _chip.WriteRegister((ushort)(21 + 16 * _portNum), (ushort)newImfvs_Val);
            _chip.Controller.WaitForReady();


            //Display new current
            OnIMFVSchange();
        }



        /// <summary>
        /// Holds off readback so the chip's old threshold does not replace the bar value mid-drag.
        /// </summary>
        private void trackBar_IMFVS_MouseDown(object sender, System.EventArgs e)
        {
            //prevent chip readback from overwriting trackbar during mouse down
            trackBar_IMFVS_dragging = true;
        }

        /// <summary>
        /// The chip is written only here, on release. Readback stays off for another 500 ms through
        /// a one-shot timer.
        /// </summary>
        private void trackBar_IMFVS_MouseUp(object sender, System.EventArgs e)
        {
            _chip.WriteRegister((ushort)(21 + 16 * _portNum), (ushort)trackBar_IMFVS.Value);
            Timer t = new Timer();
            t.Interval = 500;
            t.Tick += delegate(Object o, EventArgs a)
            {
                t.Stop();
                trackBar_IMFVS_dragging = false;
            };
            t.Start();
        }
        /// <summary>
        /// Scrolling only updates the mA label and its position.
        /// </summary>
        private void trackBar_IMFVS_Scroll(object sender, EventArgs e)
        {
            OnIMFVSchange();
        }

        /// <summary>
        /// Only a TJA1101 supports a symbol error count reset. Other PHY types are ignored.
        /// </summary>
        private void button_ResetSymErrorCount_Click(object sender, EventArgs e)
        {
            if (_T1PHY != null)
            {
                if (_T1PHY.Type == "TJA1101")
                {
                    ChipObjects.TJA1101 tjaPhy = (TJA1101)_T1PHY;
                    tjaPhy.ResetSymbolErrorCount();
                }
            }
        }

        /// <summary>
        /// Stores the class and current request in sccpConfigs and sends "cfg" packet bytes: port,
        /// request, 'c', class high byte, class low byte. For example, sccp_classes[10] = 0x001 is
        /// sent as 0x00, 0x01. Indices 10..15 also select a resistor pair; other indices keep the
        /// current resistors.
        /// </summary>
        private void SccpClassChange(object sender, EventArgs e)
        {
            int index = comboBox_SccpClass.SelectedIndex;
            if (index == -1) return;
            ushort pseClass = sccp_classes[index];
            _demoController.sccpConfigs[_portNum].pseClass = pseClass;
            _demoController.sccpConfigs[_portNum].SccpRequest = GetSccpRequest();
            double previousRhsns = _Rhsns;
            Packet f = new Packet("cfg");
            f.Add((byte)_portNum);
            f.Add(GetSccpRequest());
            f.Add((byte)'c');
            f.Add((byte)(pseClass >> 8));
            f.Add((byte)(pseClass & 0xff));
            _demoController.SendPacket(f);

            //auto update Rhsns Rlsns textbox and trackBar_IMFVS
            switch (index)
            {
                case 10: _Rhsns = 1.6; _Rlsns = 0.4; break;
                case 11: _Rhsns = 0.62; _Rlsns = 0.16; break;
                case 12: _Rhsns = 0.24; _Rlsns = 0.062; break;
                case 13: _Rhsns = 0.68; _Rlsns = 0.18; break;
                case 14: _Rhsns = 0.27; _Rlsns = 0.068; break;
                case 15: _Rhsns = 0.1; _Rlsns = 0.025; break;
                default: break;
            }
            // _Rhsns is put back to its previous value before OnRhsnsChanged. That method reads
            // the threshold's mA with the old value, then takes the new value from this text.
            textBox_Rhsns.Text = string.Format("{0:F3}", _Rhsns);
            textBox_Rlsns.Text = string.Format("{0:F3}", _Rlsns);
            // A new Rhsns rescales the threshold as an edit of the box does, keeping its mA
            if (_Rhsns != previousRhsns) { _Rhsns = previousRhsns; OnRhsnsChanged(); }
        }
        /// <summary>
        /// Sends a "cfg" packet of port, request, 't', type byte. This does not change the
        /// resistors.
        /// </summary>
        private void SccpTypeChange(object sender, EventArgs e)
        {
            byte pseType = sccp_types[comboBox_SccpType.SelectedIndex];
            _demoController.sccpConfigs[_portNum].pseType = pseType;
            _demoController.sccpConfigs[_portNum].SccpRequest = GetSccpRequest();
            Packet v = new Packet("cfg");
            v.Add((byte)_portNum);
            v.Add(GetSccpRequest());
            v.Add((byte)'t');
            v.Add(pseType);
            _demoController.SendPacket(v);
        }

        /// <summary>
        /// Checked in the order Classify, Power Up, Power On Detect. Disable is the fallback when
        /// none of the others is checked.
        /// </summary>
        private byte GetSccpRequest()
        {
            if (RadioClassify.Checked) return (byte)SccpRequest.CLASSIFY;
            else if (RadioPowerUp.Checked) return (byte)SccpRequest.POWER_UP;
            else if (RadioPwrOnDetect.Checked) return (byte)SccpRequest.POWER_ON_DETECT;
            return (byte)SccpRequest.DISABLE_SCCP;//Radio_Disable.Checked
        }

        /// <summary>
        /// Sent as a single byte, 0 to 3, in every SCCP packet.
        /// </summary>
        private enum SccpRequest : byte
        {
            DISABLE_SCCP = 0,
            POWER_UP,
            CLASSIFY,
            POWER_ON_DETECT
        }

        /// <summary>
        /// Runs for each radio button whose Checked state changes, so one switch can send more than
        /// one packet. Each packet carries the full current request, class and type. Power Up or
        /// Power On Detect disables the other action choices, and Disable re-enables them. Manual
        /// power-down is allowed only under Disable.
        /// </summary>
        private void SccpActivity_RadioButtonChange(object sender, EventArgs e)
        {
            if (RadioPowerUp.Checked)
            {
                RadioClassify.Enabled = false;
                RadioPwrOnDetect.Enabled = false;
            }
            if (RadioPwrOnDetect.Checked)
            {
                RadioClassify.Enabled = false;
                RadioPowerUp.Enabled = false;
            }
            if (RadioDisable.Checked)
            {
                RadioClassify.Enabled = true; RadioPowerUp.Enabled = true; RadioPwrOnDetect.Enabled = true;
                Button_PowerDown.Enabled = true;
                Button_PowerDown.Text = "PORT POWER DOWN";
            }
            else
            {
                Button_PowerDown.Enabled = false;
                Button_PowerDown.Text = "'Disable' SCCP to Power Down";
            }

            _demoController.sccpConfigs[_portNum].SccpRequest = GetSccpRequest();
            Packet v = new Packet("cfg");
            int index = comboBox_SccpClass.SelectedIndex;
            // The class and type come from the combo selections. Configure sets these for ports 0
            // to 4.
            ushort pseClass = sccp_classes[index];
            _demoController.sccpConfigs[_portNum].pseClass = pseClass;
            byte pseType = sccp_types[comboBox_SccpType.SelectedIndex];
            _demoController.sccpConfigs[_portNum].pseType = pseType;
            _demoController.sccpConfigs[_portNum].SccpRequest = GetSccpRequest();
            v.Add((byte)_portNum);
            v.Add(GetSccpRequest());
            v.Add((byte)'c');
            v.Add((byte)(pseClass >> 8));
            v.Add((byte)(pseClass & 0xff));
            v.Add((byte)'t');
            v.Add(pseType);
            _demoController.SendPacket(v);

        }
        /// <summary>
        /// Refreshes the mA text from the bar value, then moves the label under the thumb.
        /// </summary>
        void OnIMFVSchange()
        {
            int val = trackBar_IMFVS.Value;
            label_IMFVS.Text = string.Format("{0:F2} mA", mfvs2ma(val)); //in [mA]
            MoveIMFVSlabel();
        }
        void MoveIMFVSlabel()
        {
            int val = trackBar_IMFVS.Value;
            int bar_x = trackBar_IMFVS.Location.X;
            int bar_w = trackBar_IMFVS.Size.Width;
            int bar_max = trackBar_IMFVS.Maximum;
            int bar_min = trackBar_IMFVS.Minimum;
            int lbl_y = label_IMFVS.Location.Y;
            // The integer division happens before scaling by 0.65. For example, value 5, width
            // 112, range 0..10 gives 560/10 = 56, times 0.65 is 36.4, so x = 104+36 = 140.
            label_IMFVS.Location = new Point((int)(bar_x + val * bar_w / (bar_max - bar_min) * 0.65), lbl_y);
        }

        /// <summary>
        /// Example: count 100 with _Rhsns 0.1 gives 0.01/0.1*1000 = 100 mA.
        /// </summary>
        private double mfvs2ma(int mfvs)
        {
            return ((mfvs * 0.0001) / _Rhsns * 1000); //in [mA]
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The arrow image and the label share this handler, so clicking either one toggles the
        /// details panel.
        /// </summary>
        private void ExpandContractDetails(object sender, EventArgs e)
        {
            if (panel_Details.Visible == true)
            {
                panel_Details.Visible = false;
                pictureBox_ExpandDetails.Image = NorreVo.Properties.Resources.right_arrow;
                label_ExpandContractDetails.Text = "Expand Details";
            }
            else
            {
                panel_Details.Visible = true;
                pictureBox_ExpandDetails.Image = NorreVo.Properties.Resources.down_arrow;
                label_ExpandContractDetails.Text = "Contract Details";
            }
        }

        /// <summary>
        /// Only marks the ADIN1100 for a status update. While the flag is set, RefreshControls
        /// shows the MSE in grey.
        /// </summary>
        private void button_GetSigQual_Click(object sender, EventArgs e)
        {
            if (_T1PHY != null)
            {
                if (_T1PHY.Type == "ADIN1100")
                {
                    ADIN1100 adinPhy = (ADIN1100)_T1PHY;
                    adinPhy.StatusUpdateRequested = true;
                }
            }
        }

        /// <summary>
        /// Clears four fields of the port's register at 19+16n, one write each, in this order:
        /// classification mode, power available, PSE ready, enable. The button is enabled only
        /// while SCCP is set to Disable.
        /// </summary>
        private void Button_PowerDown_Click(object sender, EventArgs e)
        {
            _chip.GetRegisterByAddress((ushort)(19 + 16 * _portNum)).GetBitField("set_classification_mode").Write(0);
            _chip.GetRegisterByAddress((ushort)(19 + 16 * _portNum)).GetBitField("sw_power_available").Write(0);
            _chip.GetRegisterByAddress((ushort)(19 + 16 * _portNum)).GetBitField("sw_pse_ready").Write(0);
            _chip.GetRegisterByAddress((ushort)(19 + 16 * _portNum)).GetBitField("sw_en").Write(0);

            Button_PowerDown.Parent.Focus();
        }

        /// <summary>
        /// The inverse of mfvs2ma, rounded to the nearest count. For example, 10 mA with _Rhsns 0.1
        /// gives 0.01*0.1/0.0001 = 10.
        /// </summary>
        private int ma2mfvs(double mA)
        {
            return (int)Math.Round(((mA / 1000) * _Rhsns) / 0.0001);

        }
    }
}
