/*
 * Drives the program's main form through the backup-policy editor as a user would, then checks the
 * tables saved in the shared SQLite database and the current-policy view. A per-test WinForms
 * timer runs on the UI thread, so it keeps ticking inside modal dialog loops. It records and
 * closes message boxes and answers queued dialogs in order, which is what lets PerformClick calls
 * that open dialogs return. Each test resets the backup tables before and after running, so the
 * database starts and ends in the same state. An X11 query checks that a control is really drawn,
 * not only flagged Visible.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace BlkRan.Tests
{
    public class BackupPolicyTests
    {
        [DllImport("libFIntDrv.so", CharSet = CharSet.Unicode)]
        private static extern int Flt_AFP_GetEntryFromName(int lpSession, string sFileInc, string sFileExc);

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(string szDisplay);

        [DllImport("libX11.so.6")]
        private static extern int XGetWindowAttributes(IntPtr pDisplay, IntPtr hWindow, byte[] arrAttributes);

        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr pDisplay);

        /// <summary>Whether the X server draws the control: its window and every window above it are mapped (map_state IsViewable).</summary>
        private static bool IsViewable(Control ctl)
        {
            // Pending messages are handled first, so the page switch that precedes the check has
            // reached the X server.
            Application.DoEvents();
            // A null name opens the display given by the DISPLAY environment variable.
            IntPtr pDisplay = XOpenDisplay(null);
            try
            {
                // XWindowAttributes on 64-bit Linux: map_state is the int at byte 92.
                byte[] arrAttributes = new byte[256];
                // XGetWindowAttributes returns zero on failure. X reports map_state 2 (IsViewable)
                // only when the window and all its ancestors are mapped. 256 bytes leaves room for
                // the whole structure.
                return XGetWindowAttributes(pDisplay, ctl.Handle, arrAttributes) != 0 && BitConverter.ToInt32(arrAttributes, 92) == 2;
            }
            finally
            {
                // Closed in finally so a failing query does not leave a display connection open.
                XCloseDisplay(pDisplay);
            }
        }

        /// <summary>
        /// Text of each closed message box, in order; the tests expect it empty or holding exactly
        /// one entry.
        /// </summary>
        private readonly List<string> lstMessages = new List<string>();
        /// <summary>
        /// Dialog type name paired with the action that answers it, taken first in, first out.
        /// </summary>
        private readonly Queue<Tuple<string, Action<Form>>> queDialogs = new Queue<Tuple<string, Action<Form>>>();

        /// <summary>While the test runs: answers the queued modal dialogs in turn, records and closes any message box.</summary>
        private Timer StartWatcher()
        {
            // A System.Windows.Forms.Timer raises Tick from the message loop, including the one a
            // modal ShowDialog runs. So it fires while a click that opened a dialog is still
            // waiting to return.
            Timer tmr = new Timer { Interval = 200 };
            tmr.Tick += (s, e) =>
            {
                // ToList takes a copy, since closing a form changes the open-forms collection
                // during the loop.
                foreach (Form frmOpen in MainForm.OpenForms().ToList())
                {
                    if (frmOpen.GetType().Name == "frmMyMessageBox")
                    {
                        // Joins the Text of every descendant control, so the entry holds the
                        // message along with button captions; tests match it with Contains.
                        lstMessages.Add(string.Join(" ", All(frmOpen).Select(c => c.Text)));
                        frmOpen.Close();
                    }
                    else if (queDialogs.Count > 0 && frmOpen.GetType().Name == queDialogs.Peek().Item1 && frmOpen.Visible)
                    {
                        queDialogs.Dequeue().Item2(frmOpen);
                    }
                }
            };
            tmr.Start();
            return tmr;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first: each control, then its descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static string Rows(string szSQL)
        {
            List<string> lst = new List<string>();
            using (SQLiteDataReader rd = new SQLiteCommand(szSQL, clsSQLite.clsSQLite.sql_conn).ExecuteReader())
            {
                while (rd.Read())
                {
                    // Columns joined with "," and rows with ";"; e.g. two one-column rows 1 and 0
                    // give "1;0", and no rows give "".
                    lst.Add(string.Join(",", Enumerable.Range(0, rd.FieldCount).Select(i => rd[i].ToString())));
                }
            }
            return string.Join(";", lst);
        }

        /// <summary>No source folders, user processes or user extensions, and backup off: the state the test starts from and leaves.</summary>
        private static void ResetBackupPolicy()
        {
            // Images end up off and every predefined process on, so the wizard test knows which
            // boxes it must change. Backup is also switched off.
            new SQLiteCommand("delete from tb_backupsourcefolder; delete from tb_backupprocess; delete from tb_backup_userdefined_ext; " +
                              "update tb_backup_option set start_backup = 0; update tb_backup_predefined_ext set apply = 0 where language = 'msg_predefined_ext_image'; " +
                              "update tb_predefined_backup_process set apply = 1", clsSQLite.clsSQLite.sql_conn).ExecuteNonQuery();
        }

        private static JaldeRel.frmBlockRansomMain OpenBackupEdit()
        {
            // Selects the Backup page and then its edit-policy page; the assertion stops the test
            // early if the edit panel is not shown.
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_BackupMain");
            MainForm.Find<RadPageView>(frm, "backupPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "backupPage_EditPolicy");
            Assert.True(MainForm.Find<Panel>(frm, "panBackupEdit").Visible);
            return frm;
        }

        [Fact]
        public void EditWizard_AppliesThePolicyToTheDatabaseAndTheCurrentView()
        {
            // Eight hex digits of a GUID keep the folder unique per run.
            string szRoot = Path.Combine(Path.GetTempPath(), "bkpolicy" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string szSource = Path.Combine(szRoot, "Docs");
            Directory.CreateDirectory(szSource);
            // The folder dialog gives this system's path, to which the program adds "\Backup"; MONO_IOMAP maps the backslash.
            string szBackup = szRoot + "\\Backup";
            MainForm.Initialize();
            ResetBackupPolicy();
            // Started before any click, so dialogs opened by the clicks below get answered.
            Timer tmrWatch = StartWatcher();
            try
            {
                JaldeRel.frmBlockRansomMain frm = OpenBackupEdit();
                try
                {
                    RadButton cmdNext = MainForm.Find<RadButton>(frm, "cmdNext_Backup");

                    // Step 0: both tabs and the secure folders' grid are on the screen; a source folder from the
                    // folder dialog, which opens at the last folder and is accepted.
                    Assert.True(IsViewable(MainForm.Find<RadGridView>(frm, "gridBackupRansomWareFolder")));
                    MainForm.Find<RadPageView>(frm, "BF_PageMain").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "BF_UserDefined");
                    clsGlobal.clsGlobal.g_InitialDialog = szSource;
                    // Queued before the click, because PerformClick does not return until the
                    // modal dialog closes.
                    queDialogs.Enqueue(Tuple.Create<string, Action<Form>>("DialogForm", d => All(d).OfType<Button>().Single(b => b.Text == "OK").PerformClick()));
                    MainForm.Find<RadButton>(frm, "cmdBFAddItems").PerformClick();
                    // Cell 1 holds the folder path.
                    Assert.Equal(szSource, MainForm.Find<RadGridView>(frm, "gridBackupFolder").Rows.Single().Cells[1].Value);
                    cmdNext.PerformClick();

                    // Step 1: back up only the allowed extensions.
                    MainForm.Find<RadRadioButton>(frm, "optBasedOnAllow").IsChecked = true;
                    cmdNext.PerformClick();

                    // Step 2: one user-defined extension, and the pre-defined images ticked.
                    MainForm.Find<RadGridView>(frm, "gridUserDefinedExt").Rows.Add("txt", "Text");
                    // Cell 0 is the tick box and cell 1 the name key; Single fails unless exactly
                    // one image row exists.
                    MainForm.Find<RadGridView>(frm, "gridPreDefinedExt").Rows.Single(r => (string)r.Cells[1].Value == "msg_predefined_ext_image").Cells[0].Value = true;
                    cmdNext.PerformClick();

                    // Step 3: a process pattern from the add dialog; PowerPoint unticked.
                    queDialogs.Enqueue(Tuple.Create<string, Action<Form>>("frmFolderOrUser", d =>
                    {
                        MainForm.Find<RadRadioButton>(d, "optUserDefine").IsChecked = true;
                        // Saved in tb_backupprocess with type "P".
                        MainForm.Find<RadTextBox>(d, "txtUserDefined").Text = "*\\backup.exe";
                        MainForm.Find<RadButton>(d, "cmdOK").PerformClick();
                    }));
                    MainForm.Find<RadPageView>(frm, "BP_PageMain").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "BP_UserDefined");
                    MainForm.Find<RadButton>(frm, "cmdBPAddItems").PerformClick();
                    // PowerPoint's row comes last by seqno among the three, hence the expected
                    // "1;1;0".
                    MainForm.Find<RadGridView>(frm, "gridBackupProcess_PreDefined").Rows.Single(r => (string)r.Cells[4].Value == "powerpnt.exe").Cells[1].Value = false;
                    cmdNext.PerformClick();

                    // Step 4: the backup folder from the folder dialog.
                    clsGlobal.clsGlobal.g_InitialDialog = szRoot;
                    queDialogs.Enqueue(Tuple.Create<string, Action<Form>>("DialogForm", d => All(d).OfType<Button>().Single(b => b.Text == "OK").PerformClick()));
                    MainForm.Find<RadButton>(frm, "cmdBackupFolder").PerformClick();
                    // The dialog returned szRoot and the program appended "\Backup", giving
                    // szBackup.
                    Assert.Equal(szBackup, MainForm.Find<RadTextBox>(frm, "txtBackupFolder").Text);
                    cmdNext.PerformClick();

                    // Step 5: popup, 300 MB, started; Next is Apply.
                    MainForm.Find<RadCheckBox>(frm, "chkDisplayBackup").Checked = true;
                    MainForm.Find<RadRadioButton>(frm, "optSize_300").IsChecked = true;
                    MainForm.Find<RadToggleSwitch>(frm, "chkStartBackup").Value = true;
                    // On step 5 Next applies the policy; afterwards there must be no message box,
                    // and the main backup panel must be showing.
                    cmdNext.PerformClick();

                    Assert.Empty(lstMessages);
                    Assert.True(MainForm.Find<Panel>(frm, "panBackupMain").Visible);
                    // The driver keeps writes out of the backup folder (all but the program's own folder).
                    int iSession = new clsElbenor.clsElbenor().InitializeDriver();
                    // The include pattern is the backup folder plus "\*" behind a tag, and the
                    // exclude pattern is the program's start folder. The test only requires a
                    // non-negative return.
                    Assert.True(Flt_AFP_GetEntryFromName(iSession, "[Backup][BackupCallback]|" + szBackup + "\\*", Application.StartupPath + "\\*") >= 0);
                    // Columns: backup started, target folder, allow-based 'A', size 300, popup on.
                    Assert.Equal("1," + szBackup + ",A,300,1", Rows("select start_backup, target_folder, base_on_allow, maxsize, display_popup from tb_backup_option"));
                    Assert.Equal("0," + szSource + "," + szSource, Rows("select * from tb_backupsourcefolder"));
                    Assert.Equal("0,A,txt,Text", Rows("select * from tb_backup_userdefined_ext"));
                    Assert.Equal("0,P,*\\backup.exe", Rows("select * from tb_backupprocess"));
                    Assert.Equal("1;1;0", Rows("select apply from tb_predefined_backup_process order by seqno"));
                    Assert.Equal("1;1;1", Rows("select apply from tb_backup_predefined_ext where allowtype = 'A' order by seqno"));
                }
                finally
                {
                    MainForm.Close(frm);
                }

                // A second form is opened to check that the current-policy view shows the applied
                // policy.
                frm = MainForm.Open();
                try
                {
                    MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_BackupMain");
                    Assert.Equal(szBackup, MainForm.Find<RadTextBox>(frm, "txtBackupFolder_Current").Text);
                    // Expected order: the source folder, the user extension, the three applied
                    // predefined extension groups, the user process pattern, then the two
                    // processes still ticked. powerpnt.exe is absent.
                    Assert.Equal(string.Join("|", szSource, "txt", clsLang.clsLang.msg_predefined_ext_ms_office, clsLang.clsLang.msg_predefined_ext_pdf,
                                             clsLang.clsLang.msg_predefined_ext_image, "*\\backup.exe", "winword.exe", "excel.exe"),
                                 string.Join("|", MainForm.Find<RadListView>(frm, "lstBlockControl_Backup").Items.Select(i => i.SubItems[1])));
                    Assert.Equal("300 " + clsLang.clsLang.msg_explorer_mb, MainForm.Find<RadLabel>(frm, "lblBackupSize_Current").Text);
                    Assert.True(MainForm.Find<RadCheckBox>(frm, "chkDisplayBackup_Current").Checked);
                    Assert.True(MainForm.Find<RadToggleSwitch>(frm, "chkStartBackup_Current").Value);
                }
                finally
                {
                    MainForm.Close(frm);
                }
            }
            finally
            {
                // Runs even after a failed assertion, so later tests start from the reset policy;
                // disposing the timer stops its scans.
                ResetBackupPolicy();
                tmrWatch.Dispose();
                Directory.Delete(szRoot, true);
            }
        }

        [Fact]
        public void Apply_WithBackupOnAndNoSourceFolder_StaysInTheWizardAndSavesNothing()
        {
            MainForm.Initialize();
            ResetBackupPolicy();
            Timer tmrWatch = StartWatcher();
            JaldeRel.frmBlockRansomMain frm = OpenBackupEdit();
            try
            {
                // A backup folder is filled in, so the one expected message concerns the missing
                // source folder.
                MainForm.Find<RadTextBox>(frm, "txtBackupFolder").Text = "\\tmp";
                RadButton cmdNext = MainForm.Find<RadButton>(frm, "cmdNext_Backup");
                // Five clicks move the wizard from step 0 to step 5; the click after the switch is
                // Apply.
                for (int i = 0; i < 5; i++)
                {
                    cmdNext.PerformClick();
                }
                MainForm.Find<RadToggleSwitch>(frm, "chkStartBackup").Value = true;
                cmdNext.PerformClick();

                // Single also fails if more than one message box appeared.
                Assert.Contains(clsLang.clsLang.msg_backup_input_source_folder, lstMessages.Single());
                Assert.True(MainForm.Find<Panel>(frm, "panBackupEdit").Visible);
                // Apply was refused, so start_backup keeps the reset value 0.
                Assert.Equal("0", Rows("select start_backup from tb_backup_option"));
            }
            finally
            {
                MainForm.Close(frm);
                ResetBackupPolicy();
                tmrWatch.Dispose();
            }
        }
    }
}
