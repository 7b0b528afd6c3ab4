using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BitControls;
using ChipObjects;
using DemoInterface;

namespace NorreVo
{
    /// <summary>
    /// HUD box for the chip as a whole: board, product and firmware version, the global fault
    /// events, the I/O status and the auto pin drive toggle.
    /// </summary>
    public partial class GlobalHUD : UserControl
    {
        public GlobalHUD()
        {
            InitializeComponent();
        }

        private Controller _demoController;
        private List<SingleBitControl> _indicators;

        //
        // Builds one LED per global fault event and per I/O status bit, then starts the refresh
        //
        public void Configure(OBDEREN4296 chip, CustomControls.Form1 form)
        {
            _demoController = form.controller;
            label_Board.Text = _demoController.DemoBoard;
            label_Product.Text = _demoController.Product;
            _indicators = new List<SingleBitControl>();
            AddIndicators(chip, "gfltev", table_Faults, Color.Red);
            AddIndicators(chip, "giost", table_IO, Color.LimeGreen);

            slideToggle_AutoPinDrive.Click += new EventHandler(slideToggle_AutoPinDrive_Click);

            //Refresh UI timer
            Timer tmrGlobalStat = new Timer();
            tmrGlobalStat.Tick += RefreshControls;
            tmrGlobalStat.Interval = 150;
            tmrGlobalStat.Start();
        }

        private void AddIndicators(OBDEREN4296 chip, string registerName, TableLayoutPanel table, Color color)
        {
            foreach (BitField bf in chip.GetRegisterByName(registerName).BitFields)
            {
                if (bf.Name == "reserved") continue;
                SingleBitControl sbc = new SingleBitControl();
                sbc.Configure(bf, color);
                sbc.Text = chip.BitFieldNameToFriendly(sbc.FieldName);
                table.Controls.Add(sbc);
                _indicators.Add(sbc);
            }
        }

        private void RefreshControls(Object Sender, EventArgs e)
        {
            // the firmware version arrives after Configure, so its label follows the controller
            label_Firmware.Text = _demoController.FirmwareVersion;
            foreach (SingleBitControl sbc in _indicators)
            {
                sbc.UpdateIndicator();
            }
            slideToggle_AutoPinDrive.Checked = _demoController.AutoPinDrive;
        }

        private void slideToggle_AutoPinDrive_Click(object sender, EventArgs e)
        {
            // the board's "aps" reply sets the state the next refresh shows
            _demoController.AutoPinDrive = !_demoController.AutoPinDrive;
        }
    }
}
