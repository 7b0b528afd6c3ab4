/*
 * Drives a Controller against a board started from a state dictionary, checking register reads and
 * writes, the fallback when the board falls silent, scan polling, the DC590 link, SMI discovery of
 * PHYs, the PHY poll thread and SCCP access. Each test starts its own board from Board.State(),
 * sometimes edited first, and gets back the Controller together with the chip model it keeps up to
 * date. Work done on background threads is checked through Wait, which polls a condition for up to
 * 8 seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ChipObjects;
using DemoInterface;
using Xunit;

namespace NorreVo.Tests
{
    // What the Controller and the chip and PHY objects offer, on the stand-in
    public class ControllerTests : BoardTest
    {
        [Fact]
        public void ObucRegisterAccessReachesTheBoardAndTheModel()
        {
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(Board.State()), out chip);

            Assert.Equal(0x0102, controller.ReadRegister(4));
            // Three registers from 0x12 come back in address order: 0x12, 0x13, 0x14.
            Assert.Equal(new ushort[] { 2, 0x38, 0 }, controller.ReadRegisters(0x12, 3));
            // A read through the controller also updates the chip model, here p0cfg0 at 0x13.
            Assert.Equal(0x38, chip.GetRegisterByName("p0cfg0").Value);
            controller.WriteRegister(0x15, 0x55);
            // Mask 0x0006 with value 0x0004 takes 0x38 to 0x3C: bits 2-1 were 00 and become 10,
            // and the other bits stay.
            controller.WriteBitwise(0x13, 0x0006, 0x0004);
            Assert.Equal(new ushort[] { 0x3C, 0, 0x55 }, controller.ReadRegisters(0x13, 3));
        }

        // A board that doesn't answer gives the stale value after the retries
        [Fact]
        public void ReadWithoutAnswerGivesTheStaleValue()
        {
            string link = Board.Start(Board.State());
            OBDEREN4296 chip;
            Controller controller = Board.Connect(link, out chip);
            // This first read gives the model a value for 0x15 (0x40) to fall back on.
            controller.ReadRegister(0x15);
            Board.Pause(link, true);
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                Assert.Equal(0x40, controller.ReadRegister(0x15));
                Assert.True(sw.ElapsedMilliseconds >= 6000); // three waits of 2 s
            }
            finally
            {
                // Resumes the link even when an assert fails, so the board is never left paused.
                Board.Pause(link, false);
            }
        }

        // Scan mode fills the model and the ports' output voltages; board commands
        [Fact]
        public void BoardCommandsAndScanPasses()
        {
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(Board.State()), out chip);

            // Scan passes run only while Poll is true, so the wait below only ends once a pass has
            // filled port 2.
            controller.Poll = true;
            Assert.True(Wait(() => chip.GadcPortV[2] != 0));
            // Raw 3468 gives (3468 - 2048) * 0.0352 = 49.984; raw 2105 gives 57 * 0.0352 = 2.0064.
            Assert.Equal((3468 - 2048) * 35.2 / 1000, chip.GadcPortV[0], 3);
            Assert.Equal((2105 - 2048) * 35.2 / 1000, chip.GadcPortV[2], 3);
            Assert.Equal(0x0C00, chip.GetRegisterByName("p0adcdat").Value);
            // Scanning stops before the board commands, so its traffic does not interleave with
            // them.
            controller.Poll = false;

            controller.AutoPinDrive = true;
            // The property is read back until it turns true, because the board's answer arrives
            // later.
            Assert.True(Wait(() => controller.AutoPinDrive));
            controller.QueryFirmwareVersion();
            // The version string is filled in only when the reply arrives, so it is polled rather
            // than read once.
            Assert.True(Wait(() => controller.FirmwareVersion == "3.1.4"));
            controller.WaitForReady();
        }

        [Fact]
        public void Dc590WriteThenRead()
        {
            OBDEREN4296 chip;
            // Both the board and the controller are set up for the DC590 link rather than the
            // default one.
            Controller controller = Board.Connect(Board.Start(Board.State(), dc590: true), out chip, "DC590");

            controller.WriteRegister(0x15, 0xA5C3);
            // 0x15 is p0adccfg, so the written value reaches the model through the read after the
            // write.
            Assert.Equal(0xA5C3, chip.GetRegisterByName("p0adccfg").Value); // the write reads back
            Assert.Equal(0x0102, controller.ReadRegister(4));
        }

        // The SMI scan finds the state's PHYs; their reads, writes and IDs
        [Fact]
        public void SmiScanFindsThePhys()
        {
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(Board.State()), out chip);

            controller.SmiScan();

            TJA1101 tja = Assert.IsType<TJA1101>(controller.GetT1PHY(0));
            ADIN1100 adin = Assert.IsType<ADIN1100>(controller.GetT1PHY(1));
            // Index 2 has no PHY in the default state, and index 5 has none either.
            Assert.Null(controller.GetT1PHY(2));
            Assert.Null(controller.GetT1PHY(5));
            // Port 1 has only the ADIN1100 connected; port 3 has nothing.
            Assert.Same(adin, controller.GetConnectedPHYs(1).Single());
            Assert.Empty(controller.GetConnectedPHYs(3));
            Assert.Equal(1, adin.Address);
            Assert.Equal(1, adin.Revision);
            Assert.Equal(0xDC0600, tja.GetOUI());
            Assert.Equal(0xBC0A0C, adin.GetOUI());
            // A read from an empty SMI address gives all ones.
            Assert.Equal(0xFFFF, controller.SmiRead(2, 0, 3)); // nobody there

            tja.ConfigEnable(true);
            tja.Reset();
            Assert.Equal(0x4, tja.ReadRegister(0x11));
            Assert.Equal(0xA000, tja.ReadRegister(0));
            adin.WriteRegister(1, 0x8302, 0);
            Assert.Equal(0, adin.GetLinkStatus());
            // a reply that matches no request is logged with its addresses
            Assert.StartsWith("Phy Address : 0x1\n", ((object)new SmiResponse(1, 1, 0, 3)).ToString());
        }

        // The poll thread runs all four TJA1101 steps and the ADIN1100's MSE
        [Fact]
        public void PollThreadFillsThePhyStatus()
        {
            // a second TJA1101 on the port after the ADIN1100 runs all four steps too
            Dictionary<string, object> state = Board.State();
            System.Collections.ArrayList phys = (System.Collections.ArrayList)state["phys"];
            // Copies the first PHY's entry, the TJA1101, with port set to 2, so the scan finds a
            // third PHY at index 2.
            phys.Add(new Dictionary<string, object>((Dictionary<string, object>)phys[0]) { ["port"] = 2 });
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(state), out chip);
            controller.SmiScan();
            TJA1101 tja = (TJA1101)controller.GetT1PHY(0);
            ADIN1100 adin = (ADIN1100)controller.GetT1PHY(1);
            TJA1101 next = (TJA1101)controller.GetT1PHY(2);

            // Setting the flag asks the poll thread for an MSE reading; the thread clears it once
            // the reading is done.
            adin.StatusUpdateRequested = true;
            Assert.True(Wait(() => tja.SymbolErrorCount >= 6 && next.SymbolErrorCount >= 6 && !adin.StatusUpdateRequested));
            Assert.Equal(1, tja.LinkStatus);
            Assert.Equal(1, next.LinkStatus);
            Assert.Equal(100, tja.SpeedSelect);
            Assert.Equal(7, tja.SQI);
            Assert.Equal(1, adin.LinkStatus);
            // 534 * 1.5523 / 262144 is about 0.003162, so the expected MSE comes to about -25.0.
            Assert.Equal(10 * Math.Log10(534 * 1.5523 / 262144.0), adin.MSE, 6);
        }

        // A revision 0 ADIN1100's MSE comes through the signal analyzer
        [Fact]
        public void RevisionZeroMseThroughTheSignalAnalyzer()
        {
            Dictionary<string, object> state = Board.State();
            Dictionary<string, object> adin = (Dictionary<string, object>)((System.Collections.ArrayList)state["phys"])[1];
            Dictionary<string, object> analyzer = adin.Part("c45").Part("30");
            // Register 3 of device 30 is set so that the scan reads revision 0.
            analyzer["3"] = 0xBC80;
            analyzer["0x9427"] = 1;
            analyzer["0x9428"] = 0;
            // 0x9429 gives the high word and 0x942A the low word, making 0x01000000 as used in the
            // expected value below.
            analyzer["0x9429"] = 0x0100;
            analyzer["0x942A"] = 0x0000;
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(state), out chip);
            controller.SmiScan();
            ADIN1100 phy = (ADIN1100)controller.GetT1PHY(1);
            Assert.Equal(0, phy.Revision);

            phy.StatusUpdateRequested = true;
            Assert.True(Wait(() => !phy.StatusUpdateRequested));
            // 0x01000000 / 2^24 is 1, so this is 10 * log10(1 / 8192 / 0.64423), about -37.2.
            Assert.Equal(10 * Math.Log10(0x01000000 / 8192.0 / Math.Pow(2, 24) / 0.64423), phy.MSE, 6);
            Assert.Equal(15, phy.ReadRegister(30, 0x9402)); // the analyzer was set up
        }

        [Fact]
        public void SccpReadsWritesAndReports()
        {
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(Board.State()), out chip);
            // The chip keeps one SccpPD per port, 0 to 4, and the test fills in all five before
            // any access.
            for (int port = 0; port < 5; port++)
                chip.sccpPDs[port] = new SccpPD(chip, port);

            // Reading 0xAA fills in the port's PD: present, a result of 5 and detect info 1.
            Assert.Equal(0xC001, controller.SccpRead(0, 0xAA));
            Assert.True(chip.sccpPDs[0].present);
            Assert.Equal(5, chip.sccpPDs[0].SccpResult);
            Assert.Equal(1, chip.sccpPDs[0].DetectInfo);
            controller.SccpWrite(0, 0xBB, 0x1234);
            Assert.Equal(0x1234, controller.SccpRead(0, 0xBB));

            chip.sccpPDs[2].present = true;
            controller.SccpRead(2, 0xAA); // "npd"
            Assert.False(chip.sccpPDs[2].present);
            // Port 5 is beyond the five ports and gives all ones.
            Assert.Equal(0xFFFF, controller.SccpRead(5, 0xAA));

            chip.sccpPDs[0] = new SccpPD(chip, 0);
            // With the config enabled at 2, ResetController reads the port's PD again, which
            // refills its scratch pad with the 0xC001 seen above.
            controller.sccpConfigs[0].isEnabled = 2;
            controller.ResetController();
            Assert.True(Wait(() => chip.sccpPDs[0].ScratchPad == 0xC001));
        }

        /// <summary>
        /// Gives background work up to 8000 ms to make the condition true.
        /// </summary>
        static bool Wait(Func<bool> condition)
        {
            return Board.Until(condition, 8000);
        }
    }
}
