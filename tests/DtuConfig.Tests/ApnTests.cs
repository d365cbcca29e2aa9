/*
 * Drives frmMain and Form1 through the APN type combo, the Frm_Child dialog and the registration
 * and cloud check boxes. It checks the APN text box, the AT+CSTT line sent on save and the saved
 * setting. The Dialogs object from Child answers each Frm_Child from its own thread. It reads apn
 * and cancel when it finds the dialog, so a test changes them before the click that opens the next
 * one. Tests that use the port start a Module first, because Window.Open picks Module.Port.
 */
using System;
using System.Windows.Forms;
using DtuConfig.Properties;
using Xunit;

namespace DtuConfig.Tests
{
    /// <summary>The APN type, Frm_Child, and registration package against cloud.</summary>
    public class ApnTests : WindowTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with "cmiot" and
        /// buttonOK. Child's answer reads these fields anew for each dialog it finds.
        /// </summary>
        string apn = "cmiot";
        bool cancel;

        /// <summary>Answers every Frm_Child with apn, "user" and "pwd", or cancels it.</summary>
        Dialogs Child()
        {
            // Dialogs polls every 100 ms, on the UI thread, for visible forms the predicate picks,
            // and fills and closes each one it finds.
            return new Dialogs(f => f is Frm_Child, f =>
            {
                Reflect.Field<TextBox>(f, "textBoxApn").Text = apn;
                Reflect.Field<TextBox>(f, "textBoxUser").Text = "user";
                Reflect.Field<TextBox>(f, "textBoxPassword").Text = "pwd";
                // A cancelled dialog leaves the box as it was, so the "dropped" APN must never
                // reach textBoxGlobalApnData.
                Reflect.Raise(Reflect.Field<Button>(f, cancel ? "buttonCancel" : "buttonOK"), "OnClick", EventArgs.Empty);
            });
        }

        [Fact]
        public void Picking_a_fixed_apn_in_frmMain_fills_and_locks_the_box()
        {
            using (Window w = new Window(typeof(frmMain)))
            {
                // Select only sets SelectedIndex, with no SelectionChangeCommitted. In frmMain
                // that alone fills the box: index 1 gives UNINET and index 0 gives CMNET.
                w.Select("comboBoxGlobalApnType", 1);
                Assert.Equal("\"UNINET\",\"\",\"\"", w["textBoxGlobalApnData"]);
                w.Select("comboBoxGlobalApnType", 0);
                Assert.Equal("\"CMNET\",\"\",\"\"", w["textBoxGlobalApnData"]);
                // Enabled is read through Ui.Run because the control belongs to the UI thread.
                Assert.False(Ui.Run(() => w.Get<TextBox>("textBoxGlobalApnData").Enabled));
            }
        }

        [Fact]
        public void Other_apn_in_frmMain_opens_Frm_Child_and_goes_out_in_CSTT_and_the_settings()
        {
            using (new Module())
            using (Window w = new Window(typeof(frmMain)))
            using (Dialogs child = Child())
            {
                w.Open();
                w.Select("comboBoxGlobalApnType", 2);
                // In frmMain a plain SelectedIndex change to 2 is enough to open Frm_Child; a
                // non-zero count proves a dialog was answered.
                Assert.NotEqual(0, child.Answered);
                // Xvfb has no window manager to raise Activated when the dialog closes, so it is
                // raised here before the box is read.
                w.Activate();
                Assert.Equal("\"cmiot\",\"user\",\"pwd\"", w["textBoxGlobalApnData"]);
                Assert.True(Ui.Run(() => w.Get<TextBox>("textBoxGlobalApnData").Enabled));
                // With checkBoxGlobalParam ticked, the save sends the global settings, and the APN
                // goes out as an AT+CSTT line answered by OK.
                w.Check("checkBoxGlobalParam", true);
                Assert.Contains("AT+CSTT=\"cmiot\",\"user\",\"pwd\"\r\nOK\r\n", w.Job("buttonCmdSaveSetParam"));
                w.Click("buttonCmdSaveParam");
                // Reload rereads the stored settings, so the assert sees what buttonCmdSaveParam
                // saved rather than a value held in memory.
                Settings.Default.Reload();
                Assert.Equal("\"cmiot\",\"user\",\"pwd\"", Settings.Default.GlobalApnData);
            }
        }

        [Fact]
        public void Other_apn_in_Form1_opens_Frm_Child_on_the_pick_and_on_a_click_in_the_box()
        {
            using (new Module())
            using (Window w = new Window(typeof(Form1)))
            using (Dialogs child = Child())
            {
                w.Open();
                // Form1 needs Pick, which also raises SelectionChangeCommitted, to open the
                // dialog.
                w.Pick("comboBoxGlobalApnType", 2);
                w.Activate();
                Assert.Equal("\"cmiot\",\"user\",\"pwd\"", w["textBoxGlobalApnData"]);
                apn = "cmiot2";
                w.Click("textBoxGlobalApnData");
                w.Activate();
                Assert.Equal("\"cmiot2\",\"user\",\"pwd\"", w["textBoxGlobalApnData"]);
                cancel = true;
                apn = "dropped";
                w.Click("textBoxGlobalApnData");
                w.Activate();
                // The count of three is the pick, the first click in the box and the cancelled
                // click; the box still holds cmiot2.
                Assert.Equal(3, child.Answered);
                Assert.Equal("\"cmiot2\",\"user\",\"pwd\"", w["textBoxGlobalApnData"]);
                w.Check("checkBoxGlobalParam", true);
                Assert.Contains("AT+CSTT=\"cmiot2\",\"user\",\"pwd\"\r\nOK\r\n", w.Job("buttonCmdSaveSetParam"));
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(Form1))]
        public void Ticking_registration_or_cloud_with_the_mouse_clears_the_other(Type type)
        {
            // A left-button MouseUp at (5,5) stands for the user's click. Check only sets Checked,
            // so both boxes are ticked until the mouse-up handler clears the other.
            MouseEventArgs up = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            using (Window w = new Window(type))
            {
                w.Check("checkBoxCloudEn", true);
                w.Check("checkBoxRegPackageEn", true);
                w.Raise("checkBoxRegPackageEn", "OnMouseUp", up);
                Assert.False(w.Checked("checkBoxCloudEn"));
                w.Check("checkBoxCloudEn", true);
                w.Raise("checkBoxCloudEn", "OnMouseUp", up);
                Assert.False(w.Checked("checkBoxRegPackageEn"));
            }
        }
    }
}
