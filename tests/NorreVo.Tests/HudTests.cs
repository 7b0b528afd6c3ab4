/*
 * Tests the per-port HUD and the global HUD by building them on a live board connection and
 * reading the values their named child controls show. Each port test calls Show, which starts a
 * board, loads a controller and chip, and puts one configured PortHUD on a visible form.
 * Assertions wait with Board.Until for the HUD's refresh to reach a control, or read registers
 * back after raising a control's event. Show replaces the shared controller and chip, so a test
 * must call it before using either field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BitControls;
using ChipObjects;
using CustomControls;
using DemoInterface;
using Xunit;

namespace NorreVo.Tests
{
    // The port HUDs and the global HUD, configured as Form1_Load configures them
    public class HudTests : BoardTest
    {
        /// <summary>
        /// Set by Show and reused by T1PhyPanels to configure a second HUD against the same chip.
        /// </summary>
        OBDEREN4296 chip;
        Controller controller;

        PortHUD Show(int port, Dictionary<string, object> state = null)
        {
            // A null state falls back to Board.State(); the controller and chip are replaced on
            // every call.
            controller = Board.Load(Board.Start(state ?? Board.State()), out chip);
            PortHUD hud = new PortHUD();
            hud.Configure(port, chip);
            // The HUD goes on an auto-sized form that is shown, so its controls have handles and
            // the HUD's updates can reach them.
            Form form = new Form();
            form.AutoSize = true;
            form.Controls.Add(hud);
            form.Show();
            return hud;
        }

        static string Text(Control hud, string name)
        {
            return Board.Find<Control>(hud, name).Text;
        }

        static bool Lit(SingleBitControl control)
        {
            // A single-bit control counts as lit when the LED bulb named "indicator" inside it is
            // on.
            return Board.Find<Bulb.LedBulb>(control, "indicator").On;
        }

        [Fact]
        public void PortStatusFollowsTheBoard()
        {
            PortHUD hud = Show(0);

            // Waiting for Vout means the first refresh has arrived; the later fields are read
            // directly because the same refresh fills them.
            Assert.True(Board.Until(() => Text(hud, "indicator_Vout") == "50.0V"));
            Assert.Equal("delivering", Text(hud, "indicator_Pse_Status"));
            // 0xC00 - 0x800 = 1024 counts, 1024 x 0.1 mV = 102.4 mV, 102.4 mV / 1.6 Ohm = 64 mA.
            Assert.Equal("64mA", Text(hud, "indicator_Iout")); // (0xC00 - 0x800) x 0.1 mV / 1.6 Ohm
            Assert.True(Board.Find<Bulb.LedBulb>(hud, "indicator_pgoodn").On);
            // The event LEDs are checked by position in table_Events, so index 0 must stay "Valid
            // PD" and index 9 the one the later writes light.
            List<SingleBitControl> events = Board.Find<Control>(hud, "table_Events").Controls.OfType<SingleBitControl>().ToList();
            Assert.Equal("Valid PD", events[0].Text);
            Assert.True(Lit(events[0]));
            Assert.False(Lit(events[1]));

            controller.WriteRegister(0x12, 4);
            controller.WriteRegister(0x10, 0x0001);
            controller.WriteRegister(0x07, 0);
            // After these three writes, status, event LEDs, current and power-good all change away
            // from the delivering state.
            Assert.True(Board.Until(() => Text(hud, "indicator_Pse_Status") == "error"));
            Assert.True(Board.Until(() => Lit(events[9]) && !Lit(events[0])));
            // Once the port leaves the delivering state, current shows "--" instead of a number.
            Assert.Equal("--", Text(hud, "indicator_Iout"));
            Assert.False(Board.Find<Bulb.LedBulb>(hud, "indicator_pgoodn").On);
        }

        [Fact]
        public void ConfigurationControlsWriteTheirBits()
        {
            PortHUD hud = Show(0);
            CheckBox wakeup = Board.Find<CheckBox>(hud, "checkBox_PSE_Wakeup");
            ComboBox inrush = Board.Find<ComboBox>(hud, "comboBox_Inrush_Timer");
            // The Enable box being checked signals that the HUD has loaded its configuration from
            // the chip.
            Assert.True(Board.Until(() => Board.Find<CheckBox>(hud, "checkBox_Enable").Checked));
            Assert.False(wakeup.Checked);

            // OnClick is raised rather than Checked being set, so the HUD's own click handler
            // writes the bit.
            Board.Raise(wakeup, "OnClick", EventArgs.Empty);
            inrush.SelectedIndex = 3;
            Board.Raise(inrush, "OnSelectionChangeCommitted", EventArgs.Empty);
            // The index is put back without a commit, so seeing 3 later proves the box was
            // refreshed from the chip.
            inrush.SelectedIndex = 0;

            Assert.True(Board.Until(() => wakeup.Checked && inrush.SelectedIndex == 3));
            Assert.Equal(0x3C, controller.ReadRegister(0x13));
            Assert.Equal(0x30, controller.ReadRegister(0x14));
        }

        [Fact]
        public void MfvsThresholdAndRhsns()
        {
            PortHUD hud = Show(0);
            TrackBar bar = Board.Find<TrackBar>(hud, "trackBar_IMFVS");
            TextBox rhsns = Board.Find<TextBox>(hud, "textBox_Rhsns");
            // 0x40 = 64 counts, and 64 x 0.1 mV / 1.6 Ohm = 4.00 mA.
            Assert.True(Board.Until(() => bar.Value == 0x40));
            Assert.Equal("4.00 mA", Text(hud, "label_IMFVS")); // 64 x 0.1 mV / 1.6 Ohm

            bar.Value = 80;
            Board.Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Checked with no wait, so the mouse-up handler must write the register before it
            // returns.
            Assert.Equal(80, controller.ReadRegister(0x15));

            rhsns.Text = "0.8";
            Board.Raise(rhsns, "OnLeave", EventArgs.Empty);
            // 80 counts at 1.6 Ohm is 8 mV / 1.6 = 5 mA; keeping 5 mA at 0.8 Ohm needs 4 mV, which
            // is 40 counts.
            Assert.Equal(40, controller.ReadRegister(0x15)); // 5 mA kept
            Assert.Equal("5.00 mA", Text(hud, "label_IMFVS"));

            // Zero, negative and non-numeric resistances are refused and the box goes back to the
            // last accepted value, formatted to three decimals.
            foreach (string refused in new[] { "0", "-1", "abc" })
            {
                rhsns.Text = refused;
                Board.Raise(rhsns, "OnLeave", EventArgs.Empty);
                Assert.Equal("0.800", rhsns.Text);
            }
        }

        [Fact]
        public void SccpRequestBringsThePdClassAndPowerDownClearsCfg0()
        {
            PortHUD hud = Show(0);

            // Choosing classify starts the request; the result labels fill in on a later refresh.
            Board.Find<RadioButton>(hud, "RadioClassify").Checked = true;

            Assert.True(Board.Until(() => Text(hud, "sccp_Result") == "Classes Compatible"));
            Assert.Equal("10", Text(hud, "label_PD_Class"));
            Assert.Equal("E", Text(hud, "label_PD_Type"));
            Assert.Equal("Successful", Text(hud, "Detect_Result"));

            // Power-down is pressed with the disable mode selected, which leaves register 0x13 at
            // zero.
            Board.Find<RadioButton>(hud, "RadioDisable").Checked = true;
            Board.Raise(Board.Find<Button>(hud, "Button_PowerDown"), "OnClick", EventArgs.Empty);
            Assert.Equal(0, controller.ReadRegister(0x13));
        }

        [Fact]
        public void T1PhyPanels()
        {
            PortHUD tja = Show(0);
            // The second HUD uses port 1 of the same chip and shares the first HUD's form.
            PortHUD adin = new PortHUD();
            adin.Configure(1, chip);
            tja.Parent.Controls.Add(adin);

            // T1 link data arrives more slowly, so this wait runs up to 8000 ms and also needs a
            // non-zero symbol error count before the reset.
            Assert.True(Board.Until(() => Text(tja, "label_T1_LinkSpeed") == "100Mbps" && Text(tja, "label_T1_SymError") != "0", 8000));
            Assert.Equal("UP", Text(tja, "label_T1_LinkStatus"));
            Assert.Equal("class G (very good)", Text(tja, "label_T1_SQI"));
            Board.Raise(Board.Find<Button>(tja, "button_ResetSymErrorCount"), "OnClick", EventArgs.Empty);
            // The reset is checked on the chip's port 0 PHY object and takes effect before the
            // click handler returns.
            Assert.Equal(0, ((TJA1101)controller.GetT1PHY(0)).SymbolErrorCount);

            Assert.Equal("Update MSE", Text(adin, "button_GetSigQual"));
            Board.Raise(Board.Find<Button>(adin, "button_GetSigQual"), "OnClick", EventArgs.Empty);
            // The expected MSE text is computed here with the same formula and "F3" format
            // followed by "dB".
            string mse = string.Format("{0:F3}dB", (float)(10 * Math.Log10(534 * 1.5523 / 262144.0)));
            Assert.True(Board.Until(() => Text(adin, "label_T1_SQI") == mse, 8000));
            Assert.Equal("UP", Text(adin, "label_T1_LinkStatus"));
        }

        [Fact]
        public void ExpandAndContractDetails()
        {
            PortHUD hud = Show(2);
            PictureBox arrow = Board.Find<PictureBox>(hud, "pictureBox_ExpandDetails");
            Label label = Board.Find<Label>(hud, "label_ExpandContractDetails");

            // The label and the arrow toggle the same details panel, so opening with one and
            // closing with the other tests both.
            Board.Raise(label, "OnClick", EventArgs.Empty);
            Assert.True(Board.Find<Panel>(hud, "panel_Details").Visible);
            Assert.Equal("Contract Details", label.Text);
            Assert.NotNull(arrow.Image);
            Board.Raise(arrow, "OnClick", EventArgs.Empty);
            Assert.False(Board.Find<Panel>(hud, "panel_Details").Visible);
            Assert.Equal("Expand Details", label.Text);
        }

        [Fact]
        public void GlobalHudShowsBoardFaultsIoAndAutoPinDrive()
        {
            // Form1 is not shown; the HUD gets its controller through the form's field.
            controller = Board.Load(Board.Start(Board.State()), out chip);
            Form1 form = new Form1();
            form.controller = controller;
            GlobalHUD hud = new GlobalHUD();
            hud.Configure(chip, form);
            Form host = new Form();
            host.Controls.Add(hud);
            host.Show();
            CustomControls.SlideToggle toggle = Board.Find<CustomControls.SlideToggle>(hud, "slideToggle_AutoPinDrive");
            // Finds an LED by its text inside the first child container of the faults or IO group;
            // Single fails if the text is missing or repeated.
            Func<string, SingleBitControl> led = text => Board.Find<Control>(hud, "groupBox_Faults").Controls[0].Controls
                .Cast<Control>().Concat(Board.Find<Control>(hud, "groupBox_IO").Controls[0].Controls.Cast<Control>())
                .OfType<SingleBitControl>().Single(c => c.Text == text);

            Assert.True(Board.Until(() => Text(hud, "label_Firmware") == "3.1.4"));
            Assert.Equal("DC2998", Text(hud, "label_Board"));
            Assert.Equal("OBDEREN4296", Text(hud, "label_Product"));
            Assert.True(Board.Until(() => Lit(led("Command")) && Lit(led("PGOOD0"))));
            Assert.False(Lit(led("UVLO")));
            Assert.False(Lit(led("PGOOD1")));

            // The toggle is clicked twice: on, which must reach the controller's AutoPinDrive,
            // then off again.
            Board.Raise(toggle, "OnClick", EventArgs.Empty);
            Assert.True(Board.Until(() => toggle.Checked && controller.AutoPinDrive));
            Board.Raise(toggle, "OnClick", EventArgs.Empty);
            Assert.True(Board.Until(() => !toggle.Checked));
        }
    }
}
