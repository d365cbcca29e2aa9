using System;
using System.Windows.Forms;

namespace DtuConfig
{
    /// <summary>
    /// The APN dialog of type "其他". OK writes "apn","user","password", the shape of the fixed
    /// "CMNET","","", into strApnData of both windows, since either may have opened it; the
    /// window shows it when it is activated again. Cancel leaves strApnData as it was.
    /// </summary>
    public partial class Frm_Child : Form
    {
        public Frm_Child()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string apn = "\"" + textBoxApn.Text + "\",\"" + textBoxUser.Text + "\",\"" + textBoxPassword.Text + "\"";
            Form1.strApnData = apn;
            frmMain.strApnData = apn;
        }
    }
}
