using System;
using System.Windows.Forms;
using CustomControls;

namespace NorreVo
{
    static class Program
    {
        //
        // The main entry point for the application.
        //
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
