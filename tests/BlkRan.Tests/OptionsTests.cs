/*
 * Drives the program's main window through its own controls to check the change-password page, the
 * option page, hiding to the tray or behind a hot key, a close request through the named pipe and
 * the guest start notice. Each test opens the form with MainForm.Open or OpenWithOwnPipe. It saves
 * the shared state it will change, such as the tb_option row, the stored password or the global
 * g_Password, and puts it back in a finally block so later tests start the same way. A modal
 * dialog would block the test thread, so DialogAnswerer clicks through dialogs from a WinForms
 * timer and records what each one showed. GetOptionRow and SetOptionRow read and rewrite the
 * option row through the program's shared SQLite connection, using one column list.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace BlkRan.Tests
{
    public class OptionsTests
    {
        private const string szOptionColumns = "autorun, usingidletime, idletime, usinghotkey, ctrl, alt, shift, hotkey";

        /// <summary>Answers the dialogs: a logon gets szPassword, a message box its first button (OK/Yes).</summary>
        private sealed class DialogAnswerer : IDisposable
        {
            /// <summary>
            /// A Forms timer ticks on the UI thread through the message loop, which a modal
            /// ShowDialog keeps pumping, so the handler runs while the test's click is still
            /// blocked inside the dialog; it checks every 200 ms.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 200 };
            /// <summary>
            /// One entry per answered dialog: the form name, a colon, then the text of its direct
            /// child controls joined by spaces. Tests find logons by the "frmLogon" prefix and
            /// messages by Contains, so this format is part of their checks.
            /// </summary>
            public readonly List<string> listShown = new List<string>();

            public DialogAnswerer(string szPassword)
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot first, because clicking a button closes a form and
                    // would change the collection during enumeration; only modal, visible forms
                    // are answered, so the main window and modeless forms are left alone.
                    foreach (Form form in MainForm.OpenForms().Where(f => f.Modal && f.Visible).ToList())
                    {
                        listShown.Add(form.Name + ": " + string.Join(" ", form.Controls.OfType<Control>().Select(c => c.Text)));
                        // A logon is filled and confirmed through its named controls; any other
                        // modal form is cast to have a Button as AcceptButton, and its click
                        // dismisses it.
                        if (form is JaldeRel.frmLogon)
                        {
                            MainForm.Find<TextBox>(form, "txtPassword").Text = szPassword;
                            MainForm.Find<Button>(form, "cmdOK").PerformClick();
                        }
                        else
                        {
                            ((Button)form.AcceptButton).PerformClick();
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Disposing the timer ends the answering, so dialogs after the using block are not
            /// clicked.
            /// </summary>
            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Reads the password kept in the database through the program's clsSQLite, which hands it
        /// back in the ref argument.
        /// </summary>
        private static string GetStoredPassword()
        {
            string szPassword = "";
            new clsSQLite.clsSQLite().GetPassword(ref szPassword);
            return szPassword;
        }

        /// <summary>
        /// Reads the first row of tb_option into eight values in szOptionColumns order; the Assert
        /// fails the test when the table has no row, so callers always get something to restore.
        /// </summary>
        private static object[] GetOptionRow()
        {
            object[] arrValues = new object[8];
            using (SQLiteDataReader reader = new SQLiteCommand("select " + szOptionColumns + " from tb_option", clsSQLite.clsSQLite.sql_conn).ExecuteReader())
            {
                Assert.True(reader.Read());
                reader.GetValues(arrValues);
            }
            return arrValues;
        }

        private static void SetOptionRow(object[] arrValues)
        {
            new SQLiteCommand("delete from tb_option", clsSQLite.clsSQLite.sql_conn).ExecuteNonQuery();
            SQLiteCommand command = new SQLiteCommand("insert into tb_option (" + szOptionColumns + ") values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", clsSQLite.clsSQLite.sql_conn);
            for (int i = 0; i < arrValues.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, arrValues[i]);
            }
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Selects the named page in the main RadPageView, as a click on its tab would, before the
        /// test touches that page's controls.
        /// </summary>
        private static void ShowPage(JaldeRel.frmBlockRansomMain frm, string szPage)
        {
            MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, szPage);
        }

        /// <summary>
        /// The tray icon is a private instance field, so it is read by reflection; if no field is
        /// named MyNotify, GetField returns null and the GetValue call throws.
        /// </summary>
        private static NotifyIcon GetTrayIcon(JaldeRel.frmBlockRansomMain frm)
        {
            return (NotifyIcon)typeof(JaldeRel.frmBlockRansomMain).GetField("MyNotify", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        private static Button GetTrayButton(JaldeRel.frmBlockRansomMain frm)
        {
            // Found by its localized caption among the form's direct children; Single throws
            // unless exactly one Button has that text.
            return frm.Controls.OfType<Button>().Single(c => c.Text == clsLang.clsLang.msg_movetotray);
        }

        private static void WaitDisposed(JaldeRel.frmBlockRansomMain frm)
        {
            // Pumps messages for up to 500 rounds of 20 ms, about ten seconds, until the form is
            // disposed, since a close can finish only once queued messages run; on timeout it
            // returns quietly and the caller's assert decides.
            for (int i = 0; i < 500 && !frm.IsDisposed; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ChangePasswordPage_StoresTheNewPasswordLocally()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            // Saved before it is overwritten so finally can put it back.
            string szOldPassword = GetStoredPassword();
            // Both the stored password and the global are set to Old1, so the page starts from one
            // known current password.
            new clsSQLite.clsSQLite().SetRegisterPassword("Old1", false);
            clsGlobal.clsGlobal.g_Password = "Old1";
            try
            {
                ShowPage(frm, "mainPage_ChangePassword");
                RadButton cmdChange = MainForm.Find<RadButton>(frm, "cmdChangePassword");
                // With the three boxes empty the button starts disabled, and it must be disabled
                // again after a successful change.
                Assert.False(cmdChange.Enabled);
                Assert.False(MainForm.Find<RadCheckBox>(frm, "chkSavePassword").Checked);
                MainForm.Find<RadTextBox>(frm, "txtCurPassword").Text = "Old1";
                MainForm.Find<RadTextBox>(frm, "txtPassword").Text = "New2";
                MainForm.Find<RadTextBox>(frm, "txtPasswordConfirm").Text = "New2";
                // No logon is expected here, so the answerer's password is empty; it only has to
                // press OK on the success message.
                using (DialogAnswerer answerer = new DialogAnswerer(""))
                {
                    cmdChange.PerformClick();
                    Assert.Contains(answerer.listShown, s => s.Contains(clsLang.clsLang.msg_com_password_change_success));
                }

                // Success shows in three places: the database, the global used by later logons,
                // and the cleared current-password box.
                Assert.Equal("New2", GetStoredPassword());
                Assert.Equal("New2", clsGlobal.clsGlobal.g_Password);
                Assert.Equal("", MainForm.Find<RadTextBox>(frm, "txtCurPassword").Text);
                Assert.False(cmdChange.Enabled);
            }
            finally
            {
                MainForm.Close(frm);
                new clsSQLite.clsSQLite().SetRegisterPassword(szOldPassword, false);
            }
        }

        [Fact]
        public void OptionApply_IsReadBackFromTheDatabase_CancelRestores()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            // Saved before any change, so finally writes back the exact row whatever Apply or
            // Cancel left behind.
            object[] arrSaved = GetOptionRow();
            RadCheckBox chkAutoRun = MainForm.Find<RadCheckBox>(frm, "chkAutoRun");
            RadButton cmdApply = MainForm.Find<RadButton>(frm, "cmdOptionApply");
            bool bAutoRun = chkAutoRun.Checked;
            bool bIdle = MainForm.Find<RadCheckBox>(frm, "chkUsingIdleTime").Checked;
            RadSpinEditor intIdleTime = MainForm.Find<RadSpinEditor>(frm, "intIdleTime");
            // Expected value after two UpButton steps of one each; for example 10 becomes 12.
            int nIdle = (int)intIdleTime.Value + 2;
            try
            {
                ShowPage(frm, "mainPage_Option");
                // Apply is enabled only while the page holds unsaved edits: off on entry, on after
                // one change, off again once Cancel restores the checkbox.
                Assert.False(cmdApply.Enabled);
                chkAutoRun.Checked = !bAutoRun;
                Assert.True(cmdApply.Enabled);
                MainForm.Find<RadButton>(frm, "cmdOptionCancel").PerformClick();
                Assert.Equal(bAutoRun, chkAutoRun.Checked);
                Assert.False(cmdApply.Enabled);

                // The second pass changes one setting of each kind the row holds, then applies
                // them.
                chkAutoRun.Checked = !bAutoRun;
                MainForm.Find<RadCheckBox>(frm, "chkUsingIdleTime").Checked = !bIdle;
                // Two clicks on the up arrow; the number shows in the box, clear of the arrows.
                intIdleTime.UpButton();
                intIdleTime.UpButton();
                TextBox txtIdleTime = intIdleTime.Controls.OfType<TextBox>().Single();
                Assert.Equal(nIdle.ToString(), txtIdleTime.Text);
                // Single also requires the spinner to have exactly two child controls; the text
                // box must end at or before the left edge of the other one.
                Assert.True(txtIdleTime.Right <= intIdleTime.Controls.Cast<Control>().Single(c => c != txtIdleTime).Left);
                MainForm.Find<RadCheckBox>(frm, "chkUsingHotKey").Checked = true;
                MainForm.Find<RadCheckBox>(frm, "chkShift").Checked = true;
                MainForm.Find<RadDropDownList>(frm, "cboHotKey").SelectedIndex = 2;
                cmdApply.PerformClick();
                Assert.False(cmdApply.Enabled);
                // A new form makes the asserts below read what it loads from tb_option, not what
                // the old controls still hold.
                MainForm.Close(frm);

                frm = MainForm.Open();
                Assert.Equal(!bAutoRun, MainForm.Find<RadCheckBox>(frm, "chkAutoRun").Checked);
                Assert.Equal(!bIdle, MainForm.Find<RadCheckBox>(frm, "chkUsingIdleTime").Checked);
                Assert.Equal(nIdle, MainForm.Find<RadSpinEditor>(frm, "intIdleTime").Value);
                Assert.True(MainForm.Find<RadCheckBox>(frm, "chkUsingHotKey").Checked);
                Assert.True(MainForm.Find<RadCheckBox>(frm, "chkShift").Checked);
                Assert.Equal(2, MainForm.Find<RadDropDownList>(frm, "cboHotKey").SelectedIndex);
            }
            finally
            {
                MainForm.Close(frm);
                SetOptionRow(arrSaved);
            }
        }

        [Fact]
        public void Tray_HidesTheWindow_ViewConsoleAndExitAskForTheLogon()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            object[] arrSaved = GetOptionRow();
            // The logons answered below type Tray1, so the global password is set to match and
            // restored in finally.
            string szOldPassword = clsGlobal.clsGlobal.g_Password;
            clsGlobal.clsGlobal.g_Password = "Tray1";
            try
            {
                // Without the hot key the tray icon is the way back.
                ShowPage(frm, "mainPage_Option");
                MainForm.Find<RadCheckBox>(frm, "chkUsingHotKey").Checked = false;
                MainForm.Find<RadButton>(frm, "cmdOptionApply").PerformClick();
                // Read after Apply so the test holds the NotifyIcon instance the form shows and
                // hides.
                NotifyIcon MyNotify = GetTrayIcon(frm);
                GetTrayButton(frm).PerformClick();
                Assert.False(frm.Visible);
                Assert.True(MyNotify.Visible);

                using (DialogAnswerer answerer = new DialogAnswerer("Tray1"))
                {
                    MyNotify.ContextMenu.MenuItems[0].PerformClick();   // View Console
                    Assert.True(frm.Visible);
                    Assert.False(MyNotify.Visible);

                    MyNotify.ContextMenu.MenuItems[1].PerformClick();   // Exit
                    // The count includes the logon asked for by View Console, so two means View
                    // Console and Exit each asked once.
                    Assert.Equal(2, answerer.listShown.Count(s => s.StartsWith("frmLogon")));
                    // After the logon, Exit shows the close message, answered with its accept
                    // button, and the form ends up disposed.
                    Assert.Contains(answerer.listShown, s => s.Contains(clsLang.clsLang.msg_status_close));
                }
                Assert.True(frm.IsDisposed);
            }
            finally
            {
                // Exit normally disposes the form already; Close is needed only when an earlier
                // assert failed.
                if (!frm.IsDisposed)
                {
                    MainForm.Close(frm);
                }
                SetOptionRow(arrSaved);
                clsGlobal.clsGlobal.g_Password = szOldPassword;
            }
        }

        [Fact]
        public void HotKeyMode_HidesWithoutTrayIcon_TheHotKeyAsksForTheLogon()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            object[] arrSaved = GetOptionRow();
            string szOldPassword = clsGlobal.clsGlobal.g_Password;
            clsGlobal.clsGlobal.g_Password = "Hot1";
            try
            {
                ShowPage(frm, "mainPage_Option");
                // Ctrl is added to the saved key; with the hot key on, hiding must leave no tray
                // icon.
                MainForm.Find<RadCheckBox>(frm, "chkUsingHotKey").Checked = true;
                MainForm.Find<RadCheckBox>(frm, "chkCtrl").Checked = true;
                MainForm.Find<RadButton>(frm, "cmdOptionApply").PerformClick();
                // WndProc is protected, so it is called by reflection; Invoke dispatches
                // virtually, so the main form's override handles the message.
                MethodInfo wndProc = typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                using (DialogAnswerer answerer = new DialogAnswerer("Hot1"))
                {
                    // Twice: hiding again registers the key on the window's new handle.
                    for (int i = 0; i < 2; i++)
                    {
                        GetTrayButton(frm).PerformClick();
                        Assert.False(frm.Visible);
                        Assert.False(GetTrayIcon(frm).Visible);

                        // The registered hot key arrives as WM_HOTKEY.
                        wndProc.Invoke(frm, new object[] { Message.Create(frm.Handle, clsCommon.main.WM_LOGON_FORE_OR_INACTIVE, IntPtr.Zero, IntPtr.Zero) });
                        Assert.True(frm.Visible);
                    }
                    // One logon per hot key press, and no registration-failure message, which
                    // would show if a hide could not register the key.
                    Assert.Equal(2, answerer.listShown.Count(s => s.StartsWith("frmLogon")));
                    Assert.DoesNotContain(answerer.listShown, s => s.Contains(clsLang.clsLang.msg_hotkey_fail_register));
                }
            }
            finally
            {
                MainForm.Close(frm);
                // Waits for the close to finish before the row is rewritten and the next test
                // opens a form.
                WaitDisposed(frm);
                SetOptionRow(arrSaved);
                clsGlobal.clsGlobal.g_Password = szOldPassword;
            }
        }

        /// <summary>The start as MainForm.Open does it, as master or guest, with a pipe of its own.</summary>
        private static JaldeRel.frmBlockRansomMain OpenWithOwnPipe(bool bMaster)
        {
            // The pipe name is set before the constructor runs, and a fresh GUID keeps this form
            // off any pipe another test or run uses. DoEvents lets load-time work, such as the
            // guest notice, happen before the form is returned.
            MainForm.Initialize();
            clsGlobal.clsGlobal.g_IsMaster = bMaster;
            clsGlobal.clsGlobal.g_PipeNameOfMainApp = "BlkRan.Tests " + Guid.NewGuid().ToString("N");
            JaldeRel.frmBlockRansomMain frm = new JaldeRel.frmBlockRansomMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void CloseRequestThroughThePipe_ClosesTheWindowWithoutLogon()
        {
            JaldeRel.frmBlockRansomMain frm = OpenWithOwnPipe(true);
            string szPipeName = clsGlobal.clsGlobal.g_PipeNameOfMainApp;
            string szReply = "";
            List<string> listReply = new List<string>();
            // The request is a tag and a close type separated by a tab; the server replies with
            // the text true when it accepts, within the 2000 ms timeout.
            Assert.True(new clsPIPE.Main().SendMessageToPipe(szPipeName, 2000, "[Close]\tVersionUpdate", ref szReply, ref listReply));
            Assert.Equal("true", szReply);
            WaitDisposed(frm);
            // The DialogAnswerer is not running here, so a disposed form shows the pipe close went
            // through without a logon.
            Assert.True(frm.IsDisposed);
            // Closing stopped the form's pipe server.
            Assert.False(new clsPIPE.Main().SendMessageToPipe(szPipeName, 500, "[Close]\tTimer", ref szReply, ref listReply));
        }

        [Fact]
        public void GuestStartNotice_NotShownAgainIsKeptForTheNextStart()
        {
            // The guest notice keeps its choice under Option, NotShownAgain in this ini file; it
            // is set to 0 before and after, so the test starts with the notice showing and leaves
            // it that way.
            string szIni = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\dalmeTix\\Block RansomWare\\Option.ini";
            clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "0", szIni);
            for (int i = 0; i < 2; i++)
            {
                JaldeRel.frmBlockRansomMain frm = OpenWithOwnPipe(false);
                try
                {
                    Form notice = MainForm.OpenForms().SingleOrDefault(f => f.Name == "frmModelessNotify");
                    // The modeless notice must be open on the first start only, because ticking
                    // chkNotify and pressing OK saves the choice for the second.
                    Assert.Equal(i == 0, notice != null);
                    if (notice != null)
                    {
                        MainForm.Find<CheckBox>(notice, "chkNotify").Checked = true;
                        MainForm.Find<Button>(notice, "cmdOK").PerformClick();
                    }
                }
                finally
                {
                    // Closes through the form's close-message method rather than MainForm.Close,
                    // then waits for disposal so the next round gets a fresh form.
                    frm.MyRansomCloseMessage(JaldeRel.MyRansomCloseType.Timer);
                    WaitDisposed(frm);
                }
            }
            clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "0", szIni);
        }
    }
}
