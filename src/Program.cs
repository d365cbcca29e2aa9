using System;
using System.Windows.Forms;

namespace DtuConfig
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。"GM35-D" starts the WH-GM35-D window, anything else the WH-GM35 one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "GM35-D")
                Application.Run(new Form1());
            else
                Application.Run(new frmMain());
        }
    }
}
