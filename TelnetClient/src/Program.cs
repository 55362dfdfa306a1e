using System;
using System.Windows.Forms;

namespace TelnetClient
{
    static class Program
    {
        /// <summary>
        /// With ip, port and "false" the client resets the CTI link unattended: Form1 builds no
        /// controls, so no window is shown, and the loop runs until Form1 calls Application.Exit.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1(args);
            if (args.Length >= 3 && !Convert.ToBoolean(args[2]))
            {
                Application.Run();
            }
            else
            {
                Application.Run(form);
            }
        }
    }
}
