using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ChipObjects;
using CustomControls;
using DemoInterface;
using Xunit;

namespace NorreVo.Tests
{
    // Each test leaves the boards it started quiet
    public abstract class BoardTest : IDisposable
    {
        public void Dispose()
        {
            Board.Quiet();
        }
    }

    // Test helpers: the DC2998 stand-in (stubs/dc2998.py) started on a link of the test's own
    // from a board state the test writes, the program's Controller and chip joined to it as
    // Form1_Load joins them, and window message pumping.
    static class Board
    {
        public static readonly string Root = FindRoot();
        static readonly List<Process> running = new List<Process>();
        static readonly Dictionary<string, int> pids = new Dictionary<string, int>();
        static readonly List<Controller> controllers = new List<Controller>();
        static int links;

        static string FindRoot()
        {
            string dir = Path.GetDirectoryName(typeof(Board).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "stubs", "dc2998.py")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        // The tests' board state (board.json), for a test to change before Start
        public static Dictionary<string, object> State()
        {
            string file = Path.Combine(Root, "tests", "NorreVo.Tests", "board.json");
            return JsonParser.Deserialize.deserializeJson(File.ReadAllText(file));
        }

        public static Dictionary<string, object> Part(this Dictionary<string, object> state, string key)
        {
            return (Dictionary<string, object>)state[key];
        }

        // Starts the stand-in and returns its link once it is there
        public static string Start(Dictionary<string, object> state, string link = null, bool dc590 = false)
        {
            link = link ?? Path.Combine(Path.GetTempPath(), string.Format("dc2998-{0}-{1}", Process.GetCurrentProcess().Id, ++links));
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(link) + ".json");
            File.WriteAllText(file, new JavaScriptSerializer().Serialize(state));
            // the stand-in ends when the test process does and its standard input closes
            ProcessStartInfo info = new ProcessStartInfo("sh", string.Format(
                "-c \"python3 \\\"$0\\\" --link \\\"$1\\\" --state \\\"$2\\\" $3 & echo $!; cat > /dev/null; kill $!\" \"{0}/stubs/dc2998.py\" \"{1}\" \"{2}\" {3}",
                Root, link, file, dc590 ? "--dc590" : ""));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process board = Process.Start(info);
            running.Add(board); // held, so that its standard input stays open
            pids[link] = int.Parse(board.StandardOutput.ReadLine());
            board.StandardOutput.ReadLine(); // the stand-in says so once its link is there
            File.Delete(file);
            return link;
        }

        // Stops or continues the stand-in, for the paths where the board doesn't answer
        public static void Pause(string link, bool pause)
        {
            Process.Start("kill", (pause ? "-STOP " : "-CONT ") + pids[link]).WaitForExit();
        }

        public static SerialPort Open(string link)
        {
            SerialPort port = new SerialPort(link, 115200, Parity.None, 8, StopBits.One);
            port.ReadTimeout = 200;
            port.WriteTimeout = 500;
            port.Open();
            return port;
        }

        // The shipped register map, loaded as Form1_Load loads it
        public static Dictionary<string, object> Map()
        {
            Assembly program = typeof(Form1).Assembly;
            string name = program.GetName().Name + ".Properties.res." + "OBDEREN4296".ToLower() + ".json";
            using (StreamReader reader = new StreamReader(program.GetManifestResourceStream(name)))
                return JsonParser.Deserialize.deserializeJson(reader.ReadToEnd());
        }

        // A controller of the given type on the stand-in, with the chip from the shipped map
        public static Controller Connect(string link, out OBDEREN4296 chip, string type = "OBUC")
        {
            Controller controller = new Controller(Open(link), type, "DC2998", "OBDEREN4296");
            chip = new OBDEREN4296(controller, Map());
            controller.Chip = chip;
            if (type == "OBUC")
                controller.StartRxThread();
            Track(controller);
            return controller;
        }

        // Form1_Load's steps after the chip is built: IDs, SMI scan, register 8, polling
        public static Controller Load(string link, out OBDEREN4296 chip)
        {
            Controller controller = Connect(link, out chip);
            controller.QueryFirmwareVersion();
            ushort id = chip.ReadRegister(4);
            chip.DevID = (ushort)(id & 0xFF);
            chip.obderenID = (ushort)(id >> 8);
            chip.Revision = chip.ReadRegister(5);
            controller.SmiScan();
            chip.WriteRegister(8, 5);
            controller.Poll = true;
            return controller;
        }

        public static void Track(Controller controller)
        {
            controllers.Add(controller);
        }

        // Ends the scan passes of the controllers the tests leave behind, so that the boards
        // they stay joined to keep quiet
        public static void Quiet()
        {
            foreach (Controller c in controllers)
                if (c.Poll)
                    c.Poll = false;
        }

        // Handles window messages until the condition holds; false when time runs out
        public static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        // Raises a control's event the way a user's action does, e.g. "OnClick"
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }
    }
}
