/*
 * Runs the program the way a user starts it: the connection test, then the main window in this
 * process, then the built NorreVo.exe under mono as a separate process. The board is started on
 * the fixed path Link so the program's port scan finds it. Each test deletes that path once the
 * port is open, so later tests see no board under /dev. The close test finds the new process's
 * main window through X11 calls and sends it the window manager's delete request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using BitControls;
using CustomControls;
using DemoInterface;
using Xunit;

namespace NorreVo.Tests
{
    // The program as its users start it, against the stand-in
    public class ProgramTests : BoardTest
    {
        /// <summary>
        /// Using the /dev/ttyUSB* pattern lets the program's own port scan pick this link up.
        /// </summary>
        const string Link = "/dev/ttyUSB7"; // Mono lists /dev/ttyUSB* as serial ports

        // The "tsc" exchange as Form1_Load does it
        [Fact]
        public void TestConnectionNamesBoardAndProduct()
        {
            string link = Board.Start(Board.State());
            SerialPort port = Board.Open(link);
            // A single "tsc" packet with payload byte 1, sent the same way Form1_Load sends it.
            byte[] test = new Packet("tsc", new byte[] { 1 }).Serialize();
            port.Write(test, 0, test.Length);

            // The board answers with two packets; only the second carries the names.
            Assert.NotNull(Packet.Receive(port, 200));
            // Board and product names arrive in one ASCII payload, separated by a newline.
            Assert.Equal("DC2998\nOBDEREN4296", Encoding.ASCII.GetString(Packet.Receive(port, 200).Payload));

            // With the board paused, Receive must give up with null after its timeout.
            Board.Pause(link, true); // nothing answers now
            port.Write(test, 0, test.Length);
            Stopwatch sw = Stopwatch.StartNew();
            Assert.Null(Packet.Receive(port, 200));
            // The 150-1000 ms range checks that Receive waits about its 200 ms timeout, neither
            // returning at once nor hanging.
            Assert.InRange(sw.ElapsedMilliseconds, 150, 1000);
            Board.Pause(link, false);
        }

        // Form1 connects, loads the map and builds both tabs
        [Fact]
        public void MainWindowConnectsAndBuildsTheHudAndRegisterTabs()
        {
            Board.Start(Board.State(), Link);
            Form1 form = new Form1();
            form.Show(); // Form1_Load connects and builds everything
            Board.Track(form.controller);
            // Deleting the path leaves this test's open port working while later scans see no
            // device.
            File.Delete(Link); // the port is open: the other tests see no board under /dev

            Assert.Equal(Link, form.controller.Port.PortName);
            Assert.Equal(2, form.chip.DevID);
            Assert.Equal(1, form.chip.obderenID);
            Assert.Equal(5, Board.Find<FlowLayoutPanel>(form, "flowLayoutPanel_PortHUDs").Controls.OfType<PortHUD>().Count());
            // The wait covers the polling that fills the HUDs after load.
            Assert.True(Board.Until(() => Board.Find<Control>(form, "indicator_Vout").Text == "50.0V")); // job 2
            TabControl ports = Board.Find<TabControl>(form, "tabControl_Ports");
            Assert.Equal(new[] { "Port0", "Port1", "Port2", "Port3", "Port4" }, ports.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Equal(5, form.controller.ReadRegister(8));

            // a single-bit control toggles its writable bit, and follows the board
            SingleBitControl wakeup = Board.Find<Control>(form, "p0cfg0").Controls.OfType<SingleBitControl>().Single(c => c.FieldName == "sw_pse_wakeup");
            // The click goes to the LED bulb inside the control, the same target a user clicks.
            Board.Raise(Board.Find<Bulb.LedBulb>(wakeup, "indicator"), "OnClick", EventArgs.Empty);
            Assert.True(Board.Until(() => Board.Find<Bulb.LedBulb>(wakeup, "indicator").On));
            Assert.Equal(0x3C, form.controller.ReadRegister(0x13));

            // a multi-bit control writes the chosen value; a read-only field can't be changed
            ComboBox restart = Board.Find<Control>(form, "p3cfg1").Controls.OfType<MultiBitControl>()
                .Single(c => c.FieldName == "tod_trestart_timer").Controls.Find("indicator", true).OfType<ComboBox>().Single();
            restart.SelectedIndex = 2;
            Board.Raise(restart, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Equal(0x08, form.controller.ReadRegister(0x44));
            restart.Text = "abc"; // typed into the box: the next update shows the chip's value again
            ((MultiBitControl)restart.Parent.Parent).UpdateIndicator();
            Assert.Equal("2", restart.Text);
            // The first multi-bit field of gid is read-only, so its indicator must be disabled.
            Assert.False(Board.Find<Control>(form, "gid").Controls.OfType<MultiBitControl>().First().Controls.Find("indicator", true)[0].Enabled);
            Assert.NotEmpty(Board.Find<Control>(form, "gadcdat").Controls.OfType<MultiBitControl>());
        }

        // No board answers, or one answers with no product
        [Fact]
        public void WithoutABoardTheProgramExitsWithCodeOne()
        {
            // No board exists under /dev here, since every earlier test deleted its link, so the
            // program must find none and exit with 1.
            Process program = StartProgram();
            Assert.True(program.WaitForExit(60000));
            Assert.Equal(1, program.ExitCode);

            Dictionary<string, object> state = Board.State();
            // An empty product name must also end the program with exit code 1.
            state["product"] = "";
            Board.Start(state, Link);
            program = StartProgram();
            Assert.True(program.WaitForExit(60000));
            // The link is removed only after exit, so the program could still find and open it.
            File.Delete(Link);
            Assert.Equal(1, program.ExitCode);
            // An empty product must lead to a handled exit, with no exception text written to
            // standard error.
            Assert.DoesNotContain("Exception", program.StandardError.ReadToEnd());
        }

        // Closing the window stops polling and ends the process
        [Fact]
        public void ClosingTheWindowStopsPollingAndEndsTheProcess()
        {
            // Window title the program's main window must carry; the close event is sent to the
            // window with this name.
            const string title = "OBDEREN4296-1 Demo GUI (ver: 2.0)";
            IntPtr display = XOpenDisplay(null);
            IntPtr root = XDefaultRootWindow(display);
            // Windows with the title that existed before the launch, such as this process's own
            // Form1 from an earlier test, are excluded later.
            List<IntPtr> ours = Windows(display, root, title); // a main window of this process's own
            int hudsBefore = Windows(display, root, "Port4").Count;
            Board.Start(Board.State(), Link);
            Process program = StartProgram();
            // the port HUDs are built near the end of the load
            Assert.True(Board.Until(() => Windows(display, root, "Port4").Count > hudsBefore, 30000));
            // A short pause so the load finishes before the window is closed.
            System.Threading.Thread.Sleep(2000);
            // Single fails if the program opened no main window or more than one.
            IntPtr window = Windows(display, root, title).Except(ours).Single();

            XClientMessageEvent close = new XClientMessageEvent();
            close.type = 33; // ClientMessage
            close.window = window;
            close.message_type = XInternAtom(display, "WM_PROTOCOLS", false);
            close.format = 32;
            close.l0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
            // With a zero event mask, XSendEvent delivers the message to the client that created
            // the window, so the program receives a window manager close request.
            XSendEvent(display, window, false, IntPtr.Zero, ref close);
            XFlush(display);

            Assert.True(program.WaitForExit(10000));
            Assert.Equal(0, program.ExitCode);
            // The link is opened again after the program exits; any leftover input is discarded,
            // and then no packet may arrive in 300 ms.
            SerialPort port = Board.Open(Link); // the board no longer scans
            File.Delete(Link);
            port.DiscardInBuffer();
            Assert.Null(Packet.Receive(port, 300));
        }

        static Process StartProgram()
        {
            // the program's own build, beside its configuration file
            string configuration = new DirectoryInfo(Path.GetDirectoryName(typeof(Board).Assembly.Location)).Parent.Name;
            string program = Path.Combine(Board.Root, "src", "bin", configuration, "net48", "NorreVo.exe");
            // The path is quoted so spaces in the checkout path survive as one argument.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + program + "\"");
            info.UseShellExecute = false;
            // Standard error is redirected so a test can check it for exception text.
            info.RedirectStandardError = true;
            return Process.Start(info);
        }

        // The windows with the given name under the given one
        static List<IntPtr> Windows(IntPtr display, IntPtr window, string name)
        {
            List<IntPtr> found = new List<IntPtr>();
            IntPtr text;
            // XFetchName returns non-zero only when the window has a name, so unnamed windows are
            // skipped.
            if (XFetchName(display, window, out text) != 0 && Marshal.PtrToStringAnsi(text) == name)
                found.Add(window);
            IntPtr root, parent, children;
            uint count;
            // Walks the whole window tree depth first, reading each child handle from the array
            // XQueryTree returns.
            XQueryTree(display, window, out root, out parent, out children, out count);
            for (int i = 0; i < count; i++)
                found.AddRange(Windows(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), name));
            return found;
        }

        /// <summary>
        /// Laid out like Xlib's XClientMessageEvent; the default 4-byte bool marshalling matches
        /// Xlib's int Bool.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public bool send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            public IntPtr l0, l1, l2, l3, l4;
            /// <summary>
            /// The pad fields bring the struct to 24 pointer-sized words, the size of the XEvent
            /// union, because XSendEvent copies a full XEvent.
            /// </summary>
            public IntPtr pad0, pad1, pad2, pad3, pad4, pad5, pad6, pad7, pad8, pad9, pad10, pad11;
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);
    }
}
