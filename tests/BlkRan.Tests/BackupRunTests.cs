/*
 * Runs backups through the main form and checks the backup log. It covers an initial backup
 * started from the Initial Backup page and backups triggered by messages in the file monitor's
 * format, then searches and deletes the log. SetBackupPolicy writes the policy straight into the
 * form's private fields by reflection and refreshes the current-policy view, without going through
 * the editor. Monitor messages reach the form's WndProc through Mono's internal SendMessage, and
 * the form's backup timer is fired by hand, so each test decides when that tick happens. A timer
 * answers message boxes with their accept button and records their text; each test deletes its log
 * rows and its folder at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace BlkRan.Tests
{
    public class BackupRunTests : IDisposable
    {
        /// <summary>
        /// A new GUID root per test, since xUnit constructs the class for each test.
        /// </summary>
        private readonly string szRoot = Path.Combine(Path.GetTempPath(), "blkran-run-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> lstMessages = new List<string>();
        /// <summary>
        /// Ticks come through the message loop, so they reach message boxes shown modally during a
        /// click.
        /// </summary>
        private readonly Timer tmrAnswer = new Timer { Interval = 100 };

        public BackupRunTests()
        {
            Directory.CreateDirectory(szRoot);
            // Answers the program's message boxes with their first button (OK / Yes), keeping their text.
            tmrAnswer.Tick += delegate
            {
                // Only visible boxes; ToList copies first because clicking closes the form.
                foreach (Form frmBox in MainForm.OpenForms().Where(f => f.GetType().Name == "frmMyMessageBox" && f.Visible).ToList())
                {
                    // Only the first Label's text is kept, so tests compare messages exactly.
                    lstMessages.Add(frmBox.Controls.OfType<Label>().First().Text);
                    ((Button)frmBox.AcceptButton).PerformClick();
                }
            };
            tmrAnswer.Start();
        }

        public void Dispose()
        {
            tmrAnswer.Dispose();
            Directory.Delete(szRoot, true);
        }

        private static object Field(object obj, string szName)
        {
            // GetField returns null for an unknown name, so a missing field fails here with
            // NullReferenceException.
            return obj.GetType().GetField(szName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        // The backup policy as the policy editor's Apply leaves it in the form.
        private static void SetBackupPolicy(JaldeRel.frmBlockRansomMain frm, string szBackupFolder, string szSource, string szDeniedExt)
        {
            FieldInfo fiOption = typeof(JaldeRel.frmBlockRansomMain).GetField("mainOption", BindingFlags.Instance | BindingFlags.NonPublic);
            object option = fiOption.GetValue(frm);
            option.GetType().GetField("BackupFolder").SetValue(option, szBackupFolder);
            option.GetType().GetField("bBackupActivate").SetValue(option, true);
            option.GetType().GetField("bBasedOnAllow").SetValue(option, false);
            option.GetType().GetField("bDisplayBackup").SetValue(option, false);
            option.GetType().GetField("MaxSize").SetValue(option, 100);
            // If mainOption is a value type, GetValue returns a boxed copy that the SetValue calls
            // change, and this write puts it back into the form; for a reference type it is
            // harmless.
            fiOption.SetValue(frm, option);

            List<JaldeRel.BackupFolderBackupType> lstFolders = (List<JaldeRel.BackupFolderBackupType>)Field(frm, "gBackupFolderLists");
            // Cleared first so only the folder and extension given here apply.
            lstFolders.Clear();
            lstFolders.Add(new JaldeRel.BackupFolderBackupType { Name = szSource, TargetName = szSource });
            ((List<JaldeRel.BackupFolderBackupType>)Field(frm, "gBackupRansomWareFolderLists")).Clear();
            ((List<JaldeRel.PreDefinedExtBackupType>)Field(frm, "gPreDefinedExt_DisallowLists")).Clear();
            List<JaldeRel.UserDefinedExtBackupType> lstExt = (List<JaldeRel.UserDefinedExtBackupType>)Field(frm, "gUserDefinedExt_DisallowLists");
            lstExt.Clear();
            lstExt.Add(new JaldeRel.UserDefinedExtBackupType { Ext = szDeniedExt, Description = "" });
            // As Apply does after saving: the current-policy view, which enables the backup pages.
            typeof(JaldeRel.frmBlockRansomMain).GetMethod("DisplayDataToCurrentBackupPolicy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
        }

        private static void ShowBackupPage(JaldeRel.frmBlockRansomMain frm, string szPage)
        {
            MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_BackupMain");
            MainForm.Find<RadPageView>(frm, "backupPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, szPage);
            // Handles queued messages so the page change takes effect before the test reads or
            // clicks.
            Application.DoEvents();
        }

        private string Source(string szName)
        {
            string szPath = Path.Combine(szRoot, "src", szName);
            Directory.CreateDirectory(Path.GetDirectoryName(szPath));
            // The content is the name, e.g. "sub/deep/b.doc", so each backup copy can be matched
            // to its source by content.
            File.WriteAllText(szPath, szName);
            return szPath;
        }

        private static string BackupOf(string szBackupFolder, string szPath)
        {
            // Same rooted-path trim as in the engine tests: the whole source path ends up under
            // the backup folder.
            return Path.Combine(szBackupFolder, szPath.TrimStart('/'));
        }

        private static void DeleteLogRows(string szLike)
        {
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand("delete from tb_backup where source like @source", clsSQLite.clsSQLite.sql_conn);
            // Prefix match on the test's root followed by "%", so only this test's log rows go.
            cmd.Parameters.AddWithValue("@source", szLike + "%");
            cmd.ExecuteNonQuery();
        }

        // What FileBkMon.exe sends: WM_COPYDATA, dwData 2, "action\t\t\tsource\t\t\tdestination\t\t\tprocess". Mono's own
        // SendMessage (user32's is the stand-in, which knows only the monitor's window) hands it to the form's WndProc.
        private static void SendMonitorMessage(JaldeRel.frmBlockRansomMain frm, string szAction, string szSource, string szDest, string szProcess)
        {
            clsCommon.main.COPYDATASTRUCT cds = new clsCommon.main.COPYDATASTRUCT();
            cds.dwData = (IntPtr)2;
            cds.lpData = szAction + "\t\t\t" + szSource + "\t\t\t" + szDest + "\t\t\t" + szProcess;
            // Bytes of the UTF-16 string plus its terminator; e.g. 40 characters give 82.
            cds.cbData = (cds.lpData.Length + 1) * 2;
            IntPtr ptrCds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            // false because the block is newly allocated and holds no earlier structure to free.
            Marshal.StructureToPtr(cds, ptrCds, false);
            // The static four-parameter overload; its second parameter is an enum, so WM_COPYDATA
            // is converted to that type when invoking.
            MethodInfo miSend = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                                            .Single(mi => mi.Name == "SendMessage" && mi.GetParameters().Length == 4);
            miSend.Invoke(null, new object[] { frm.Handle, Enum.ToObject(miSend.GetParameters()[1].ParameterType, clsCommon.main.WM_COPYDATA), IntPtr.Zero, ptrCds });
            // DestroyStructure frees the string memory that the marshaled lpData points to, then
            // FreeHGlobal frees the block. Both come after the send, since the form's handler
            // reads through ptrCds.
            Marshal.DestroyStructure(ptrCds, typeof(clsCommon.main.COPYDATASTRUCT));
            Marshal.FreeHGlobal(ptrCds);
        }

        private static void TickBackupTimer(JaldeRel.frmBlockRansomMain frm)
        {
            // OnTick is protected; invoking it raises the Tick handlers at once, without waiting
            // for the interval.
            typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field(frm, "timerBackup"), new object[] { EventArgs.Empty });
        }

        private static RadGridView SearchLog(JaldeRel.frmBlockRansomMain frm, string szText)
        {
            ShowBackupPage(frm, "backupPage_ViewLog");
            // Both ends are today, since the rows come from this run.
            MainForm.Find<RadDateTimePicker>(frm, "dateFrom_Backup").Value = DateTime.Today;
            MainForm.Find<RadDateTimePicker>(frm, "dateTo_Backup").Value = DateTime.Today;
            // Searching for the test's root lists only this test's rows.
            MainForm.Find<RadTextBox>(frm, "txtSearch_Backup").Text = szText;
            MainForm.Find<RadButton>(frm, "cmdSearch_Backup").PerformClick();
            return MainForm.Find<RadGridView>(frm, "gridViewBackupLog");
        }

        // Action, source, backup and process of the first row.
        private static object[] RowValues(RadGridView grid)
        {
            // Cell 0 is skipped; fails if the grid has no rows.
            return grid.Rows[0].Cells.Cast<GridViewCellInfo>().Skip(1).Take(4).Select(c => c.Value).ToArray();
        }

        [Fact]
        public void InitialBackup_CopiesTheNestedSourceFilesButTheDeniedExtension()
        {
            string szA = Source("a.txt");
            string szB = Source("sub/deep/b.doc");
            string szX = Source("sub/x.tmp");
            // src2 sits beside src and its name begins with "src".
            string szC = Path.Combine(szRoot, "src2", "c.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(szC));
            File.WriteAllText(szC, "c.txt");
            string szBackup = Path.Combine(szRoot, "bk");

            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                // Deny list "tmp" keeps x.tmp out.
                SetBackupPolicy(frm, szBackup, Path.Combine(szRoot, "src"), "tmp");
                // A subfolder of the source is backed up once; a sibling whose name begins with the source's is its own folder.
                foreach (string szFolder in new[] { Path.Combine(szRoot, "src", "sub"), Path.Combine(szRoot, "src2") })
                {
                    ((List<JaldeRel.BackupFolderBackupType>)Field(frm, "gBackupFolderLists")).Add(new JaldeRel.BackupFolderBackupType { Name = szFolder, TargetName = szFolder });
                }
                // Called again so the view also lists the two folders just added.
                typeof(JaldeRel.frmBlockRansomMain).GetMethod("DisplayDataToCurrentBackupPolicy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
                ShowBackupPage(frm, "backupPage_InitialBackup");
                // All three folders are listed, though src/sub lies inside src.
                Assert.Equal(3, MainForm.Find<RadGridView>(frm, "gridBackupSource").Rows.Count);

                MainForm.Find<RadButton>(frm, "cmdBackup").PerformClick();

                // Both counts are 3: a.txt, b.doc and c.txt. b.doc is counted once although two
                // listed folders contain it, and x.tmp is left out.
                Assert.Equal(new[] { clsLang.clsLang.msg_backup_success + "\n\n" + String.Format(clsLang.clsLang.msg_backup_count_status, 3, 3) }, lstMessages);
                Assert.Equal("a.txt", File.ReadAllText(BackupOf(szBackup, szA)));
                Assert.Equal("sub/deep/b.doc", File.ReadAllText(BackupOf(szBackup, szB)));
                Assert.Equal("c.txt", File.ReadAllText(BackupOf(szBackup, szC)));
                Assert.False(File.Exists(BackupOf(szBackup, szX)));
                // After the run the progress bar is full and the Backup button is enabled again.
                Assert.Equal(100, MainForm.Find<RadProgressBar>(frm, "pbProgress").Value1);
                Assert.True(MainForm.Find<RadButton>(frm, "cmdBackup").Enabled);
            }
            finally
            {
                DeleteLogRows(szRoot);
                MainForm.Close(frm);
            }
        }

        [Fact]
        public void MonitorMessage_IsBackedUpOnTheTimerTick_FoundBySearch_AndDeleted()
        {
            string szFile = Source("report.doc");
            string szBackup = Path.Combine(szRoot, "bk");

            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                SetBackupPolicy(frm, szBackup, Path.Combine(szRoot, "src"), "tmp");

                // Action "1" with no destination; the log shows it as the create action.
                SendMonitorMessage(frm, "1", szFile, "", "winword.exe");
                TickBackupTimer(frm);
                // Checked only after the timer has fired.
                Assert.Equal("report.doc", File.ReadAllText(BackupOf(szBackup, szFile)));

                RadGridView grid = SearchLog(frm, szRoot);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new object[] { clsLang.clsLang.msg_explorer_create, szFile, BackupOf(szBackup, szFile), "winword.exe" }, RowValues(grid));

                // The delete asks for confirmation, which the answering timer accepts.
                MainForm.Find<RadButton>(frm, "cmdDelete_Backup").PerformClick();
                Assert.Equal(new[] { clsLang.clsLang.msg_log_delete_confirm }, lstMessages);
                // The grid empties at once, and a new search finds nothing, so the rows are gone
                // from the database too.
                Assert.Equal(0, grid.Rows.Count);
                MainForm.Find<RadButton>(frm, "cmdSearch_Backup").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
            }
            finally
            {
                DeleteLogRows(szRoot);
                MainForm.Close(frm);
            }
        }

        [Fact]
        public void MonitorRename_BacksUpTheNewName_AndARepeatedMessageIsIgnored()
        {
            // old.doc is never created; only the new name exists on disk.
            string szOld = Path.Combine(szRoot, "src", "old.doc");
            string szNew = Source("new.doc");
            string szBackup = Path.Combine(szRoot, "bk");

            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                SetBackupPolicy(frm, szBackup, Path.Combine(szRoot, "src"), "tmp");
                // Action "5" carries the old path as source and the new path as destination; sent
                // twice with identical text.
                SendMonitorMessage(frm, "5", szOld, szNew, "explorer.exe");
                SendMonitorMessage(frm, "5", szOld, szNew, "explorer.exe");
                TickBackupTimer(frm);

                RadGridView grid = SearchLog(frm, szRoot);
                // One row only: the repeated message added nothing, and the row logs the new name
                // as source with the rename action.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(new object[] { clsLang.clsLang.msg_explorer_rename, szNew, BackupOf(szBackup, szNew), "explorer.exe" }, RowValues(grid));
            }
            finally
            {
                // In finally so rows from a failed test do not show up in later searches of the
                // shared database.
                DeleteLogRows(szRoot);
                MainForm.Close(frm);
            }
        }
    }
}
