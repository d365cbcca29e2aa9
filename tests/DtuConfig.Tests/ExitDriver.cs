using System;
using System.Windows.Forms;

namespace DtuConfig.Tests
{
    /// <summary>
    /// The exit test's other process, since 文件→退出 ends the process it runs in: starts the
    /// window named by the first argument, opens the port named by the second, writes the
    /// button's caption and picks 文件→退出.
    /// </summary>
    static class ExitDriver
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form form = args[0] == "Form1" ? (Form)new Form1() : new frmMain();
            form.Shown += delegate
            {
                Reflect.Field<ComboBox>(form, "comboBoxComPort").SelectedItem = args[1];
                Reflect.Raise(Reflect.Field<object>(form, "buttonComOnOff"), "OnClick", EventArgs.Empty);
                Console.WriteLine(Reflect.Field<Button>(form, "buttonComOnOff").Text);
                Reflect.Raise(Reflect.Field<object>(form, "退出ToolStripMenuItem"), "OnClick", EventArgs.Empty);
            };
            Application.Run(form);
        }
    }
}
