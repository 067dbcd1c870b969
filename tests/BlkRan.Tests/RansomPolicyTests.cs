/*
 * Drives the ransomware-policy pages of the main window end to end. It checks that the edit wizard
 * writes folders, allowed and disallowed programs and options to SQLite and the filter driver,
 * that a wizard with no secure folder is refused, and that a driver alert is shown, logged,
 * searched, exported and deleted. Answer polls for a form by type name on a UI-thread timer and
 * acts on it once; AnswerFileDialog and AnswerMessageBox build on it and must be armed before the
 * click that opens the dialog. Rows runs parameterized SQL on the program's shared connection and
 * flattens the result to text, used both for asserts and for restoring rows in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Telerik.WinControls.UI;
using Xunit;

namespace BlkRan.Tests
{
    public class RansomPolicyTests
    {
        /// <summary>
        /// Looks up a driver rule by include and exclude pattern in an open session; the test
        /// counts a result of zero or more as found.
        /// </summary>
        [DllImport("libFIntDrv.so", CharSet = CharSet.Unicode)]
        private static extern int Flt_AFP_GetEntryFromName(int lpSession, string sFileInc, string sFileExc);

        /// <summary>Answers the next modal dialog of this type (by name) once it is shown, as the user would.</summary>
        private static void Answer(string szFormType, Action<Form> act)
        {
            Timer tmr = new Timer { Interval = 100 };
            // Until a matching form is visible the timer keeps ticking every 100 ms; it is
            // disposed before act runs, so each call answers one dialog, and act may arm another
            // Answer.
            tmr.Tick += (s, e) =>
            {
                Form frmOpen = MainForm.OpenForms().FirstOrDefault(f => f.Visible && f.GetType().Name == szFormType);
                if (frmOpen != null)
                {
                    tmr.Dispose();
                    act(frmOpen);
                }
            };
            tmr.Start();
        }

        /// <summary>Mono's file dialogs: types the name and presses the accept button.</summary>
        private static void AnswerFileDialog(string szFile, string szButton)
        {
            Answer("DialogForm", d =>
            {
                // Only a plain ComboBox, not a subclass, with DropDown style is taken as the
                // file-name box; First throws if none exists.
                All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = szFile;
                All(d).OfType<Button>().First(b => b.Text == szButton).PerformClick();
            });
        }

        private static void AnswerMessageBox(DialogResult dwButton)
        {
            Answer("frmMyMessageBox", m => All(m).OfType<Button>().First(b => b.DialogResult == dwButton).PerformClick());
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth-first list of all descendants, each parent before its own children; the parent
            // itself is not included.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static string Rows(string szSQL, params object[] arrValues)
        {
            SQLiteCommand cmd = new SQLiteCommand(szSQL, clsSQLite.clsSQLite.sql_conn);
            for (int i = 0; i < arrValues.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, arrValues[i]);
            }
            List<string> lst = new List<string>();
            using (SQLiteDataReader rd = cmd.ExecuteReader())
            {
                while (rd.Read())
                {
                    lst.Add(string.Join(",", Enumerable.Range(0, rd.FieldCount).Select(i => rd[i].ToString())));
                }
            }
            return string.Join(";", lst);
        }

        private static void ShowRansomPage(JaldeRel.frmBlockRansomMain frm, string szPage)
        {
            // The ransom pages sit in a nested page view, so the outer page is selected first;
            // DoEvents lets the page's show handlers run.
            MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_RansomMain");
            MainForm.Find<RadPageView>(frm, "ransomPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, szPage);
            Application.DoEvents();
        }

        [Fact]
        public void EditWizard_ApplySavesThePolicyToTheDatabaseAndTheDriver()
        {
            // Eight hex characters make names unique to this run, so rows and files from other
            // runs are not touched.
            string szId = Guid.NewGuid().ToString("N").Substring(0, 8);
            string szFolder = Path.Combine(Path.GetTempPath(), "RansomSecure" + szId);
            string szExe = Path.Combine(Path.GetTempPath(), "ransom" + szId + ".exe");
            string szPattern = "*\\allowed" + szId + ".exe";
            Directory.CreateDirectory(szFolder);
            File.WriteAllText(szExe, "MZ");
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            // Saved as one comma-joined row and split back into its four values in finally.
            string szOption = Rows("select start_ransom, display_popup, deny_popup, kill_process from tb_ransom_option");
            try
            {
                ShowRansomPage(frm, "ransomPage_EditPolicy");
                RadButton cmdNext = MainForm.Find<RadButton>(frm, "cmdNext");

                // Secure folder from the folder picker, which opens at the last folder chosen.
                clsGlobal.clsGlobal.g_InitialDialog = szFolder;
                // Armed before the click, so the timer is already running when the folder picker
                // opens modally.
                Answer("DialogForm", d => All(d).OfType<Button>().First(b => b.Text == "OK").PerformClick());
                MainForm.Find<RadButton>(frm, "cmdSFAddItems").PerformClick();
                cmdNext.PerformClick();

                // Allowed: a pattern typed into frmFolderOrUser.
                Answer("frmFolderOrUser", f =>
                {
                    MainForm.Find<RadRadioButton>(f, "optUserDefine").IsChecked = true;
                    MainForm.Find<RadTextBox>(f, "txtUserDefined").Text = szPattern;
                    MainForm.Find<RadButton>(f, "cmdOK").PerformClick();
                });
                MainForm.Find<RadButton>(frm, "cmdAddItems").PerformClick();
                cmdNext.PerformClick();

                // Disallowed: an unsigned program picked with the file dialog of frmFolderOrUser.
                Answer("frmFolderOrUser", f =>
                {
                    MainForm.Find<RadRadioButton>(f, "optFile").IsChecked = true;
                    // Armed inside the frmFolderOrUser answer, so the file dialog is watched for
                    // only once that form is up.
                    AnswerFileDialog(szExe, "Open");
                    MainForm.Find<RadButton>(f, "cmdOK").PerformClick();
                });
                MainForm.Find<RadButton>(frm, "cmdAddItems_DA").PerformClick();
                cmdNext.PerformClick();
                // A page between the disallowed list and the options that the test leaves as it
                // is.
                cmdNext.PerformClick();

                MainForm.Find<RadToggleSwitch>(frm, "chkStartRansom").Value = true;
                MainForm.Find<RadCheckBox>(frm, "chkDenyPopup").Checked = true;
                MainForm.Find<RadCheckBox>(frm, "chkKillProcess").Checked = true;
                // The last Next applies: the edit panel hides and the current policy shows the
                // start switch and the list.
                cmdNext.PerformClick();

                Assert.False(MainForm.Find<Panel>(frm, "panRansomEdit").Visible);
                Assert.True(MainForm.Find<RadToggleSwitch>(frm, "chkStartRansom_Current").Value);
                // The last subitem of each row holds the shown folder, pattern or path.
                string[] arrShown = MainForm.Find<RadListView>(frm, "lstBlockControl").Items.Select(it => it.SubItems.Cast<object>().Last().ToString()).ToArray();
                Assert.Contains(szFolder, arrShown);
                Assert.Contains(szPattern, arrShown);
                Assert.Contains(szExe, arrShown);

                // targetfolder = @p0 is compared in SQL, so the first 1 means the stored target
                // folder equals the folder.
                Assert.Equal("1,1", Rows("select targetfolder = @p0, isbackup from tb_securefolder where folder = @p0", szFolder));
                // Ordering by allowtype gives the two rows a fixed order to compare.
                Assert.Equal("A,P;D,A", Rows("select allowtype, kind from tb_ransom_user_process where name in (@p0, @p1) order by allowtype", szPattern, szExe));
                Assert.Equal("1,1,1", Rows("select start_ransom, deny_popup, kill_process from tb_ransom_option"));

                // The driver holds the folder's write-callback rule, read back through its own session.
                clsElbenor.clsElbenor refElbenor = new clsElbenor.clsElbenor();
                int iSession = refElbenor.InitializeDriver();
                try
                {
                    // Include pattern: product name and RansomCallback tags, then the folder with
                    // a wildcard; the exclude pattern is the program's start folder with a
                    // wildcard.
                    string szInc = "[" + clsGlobal.clsGlobal.g_ProductName + "][RansomCallback]|" + szFolder + "\\*";
                    Assert.True(Flt_AFP_GetEntryFromName(iSession, szInc, Application.StartupPath + "\\*") >= 0);
                }
                finally
                {
                    // The session opened by InitializeDriver is closed even when the assert fails.
                    refElbenor.TerminateDriver(iSession);
                }
            }
            finally
            {
                MainForm.Close(frm);
                // Splitting back into four values relies on no saved value containing a comma.
                string[] arrOption = szOption.Split(',');
                Rows("delete from tb_securefolder where folder = @p0", szFolder);
                Rows("delete from tb_ransom_user_process where name in (@p0, @p1)", szPattern, szExe);
                Rows("update tb_ransom_option set start_ransom = @p0, display_popup = @p1, deny_popup = @p2, kill_process = @p3", arrOption[0], arrOption[1], arrOption[2], arrOption[3]);
                Directory.Delete(szFolder);
                File.Delete(szExe);
            }
        }

        [Fact]
        public void Apply_BlockingWithoutSecureFolder_IsRefusedAndNothingSaved()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            // The whole option row as text; it must be unchanged after the refused apply.
            string szOption = Rows("select * from tb_ransom_option");
            string szMessage = null;
            try
            {
                ShowRansomPage(frm, "ransomPage_EditPolicy");
                // Removing every secure folder sets up the refusal.
                MainForm.Find<RadButton>(frm, "cmdSFSelectAll").PerformClick();
                MainForm.Find<RadButton>(frm, "cmdSFDeleteItems").PerformClick();
                RadButton cmdNext = MainForm.Find<RadButton>(frm, "cmdNext");
                // Four Next clicks reach the options page, as in the edit wizard test; the fifth
                // click applies.
                for (int i = 0; i < 4; i++)
                {
                    cmdNext.PerformClick();
                }
                MainForm.Find<RadToggleSwitch>(frm, "chkStartRansom").Value = true;
                // The message box is closed rather than answered, and its text is kept to check
                // the message.
                Answer("frmMyMessageBox", m =>
                {
                    szMessage = string.Join(" ", All(m).Select(c => c.Text));
                    m.Close();
                });
                cmdNext.PerformClick();

                Assert.Contains(clsLang.clsLang.msg_ransom_need_folder, szMessage);
                // A visible edit panel means the wizard stayed open.
                Assert.True(MainForm.Find<Panel>(frm, "panRansomEdit").Visible);
                Assert.Equal(szOption, Rows("select * from tb_ransom_option"));
                // Cancel asks for confirmation, so Yes is armed before the click.
                AnswerMessageBox(DialogResult.Yes);
                MainForm.Find<RadButton>(frm, "cmdCancel").PerformClick();
            }
            finally
            {
                MainForm.Close(frm);
            }
        }

        /// <summary>WM_COPYDATA as the driver sends it, through Mono's own SendMessage (XplatUI): user32's does not reach Mono's windows.</summary>
        private static void SendCopyData(Form frm, int nCode, string szData)
        {
            // XplatUI is internal, so it is found by name and its SendMessage overload is picked
            // by shape: four parameters with an enum message type.
            Type typeXplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
            // cbData counts UTF-16 bytes including the closing NUL, so 5 characters give 12 bytes.
            clsCommon.main.COPYDATASTRUCT cds = new clsCommon.main.COPYDATASTRUCT { dwData = (IntPtr)nCode, cbData = (szData.Length + 1) * 2, lpData = szData };
            IntPtr pCds = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            try
            {
                Marshal.StructureToPtr(cds, pCds, false);
                System.Reflection.MethodInfo mi = typeXplat.GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                    .First(m => m.Name == "SendMessage" && m.GetParameters().Length == 4 && m.GetParameters()[1].ParameterType.IsEnum);
                // The int message code is converted to the enum type this overload expects.
                mi.Invoke(null, new object[] { frm.Handle, Enum.ToObject(mi.GetParameters()[1].ParameterType, clsCommon.main.WM_COPYDATA), IntPtr.Zero, pCds });
            }
            finally
            {
                // DestroyStructure frees what StructureToPtr allocated for the fields before the
                // block itself is freed.
                Marshal.DestroyStructure(pCds, typeof(clsCommon.main.COPYDATASTRUCT));
                Marshal.FreeHGlobal(pCds);
            }
        }

        private static void ClickMenu(JaldeRel.frmBlockRansomMain frm, string szItem)
        {
            // Menu items are private fields and RadItem.PerformClick is non-public, so both are
            // reached by reflection; szItem must be the exact field name.
            object item = typeof(JaldeRel.frmBlockRansomMain).GetField(szItem, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
            typeof(Telerik.WinControls.RadItem).GetMethod("PerformClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, null);
        }

        [Fact]
        public void BlockAlertFromTheDriver_IsShownLogged_ThenSearchedExportedAndDeleted()
        {
            string szId = Guid.NewGuid().ToString("N").Substring(0, 8);
            string szBlocked = Path.Combine(Path.GetTempPath(), "blocked" + szId + ".docx");
            string szAllowed = Path.Combine(Path.GetTempPath(), "allowed" + szId + ".docx");
            string szXlsx = Path.Combine(Path.GetTempPath(), "log" + szId + ".xlsx");
            string szTxt = Path.Combine(Path.GetTempPath(), "log" + szId + ".txt");
            MainForm.Initialize();
            // Blocking and the deny popup are switched on before the form opens, so it starts with
            // them; the old values are restored in finally.
            string szOption = Rows("select start_ransom, deny_popup from tb_ransom_option");
            Rows("update tb_ransom_option set start_ransom = 1, deny_popup = 1");
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                // Type, file, process, process path, split by the program's delimiter; only a block is alerted.
                SendCopyData(frm, 4, "D\t\t\t" + szBlocked + "\t\t\tevil.exe\t\t\tC:\\bad\\evil.exe");
                // An allowed event is still logged but must raise no alert.
                SendCopyData(frm, 4, "A\t\t\t" + szAllowed + "\t\t\tgood.exe\t\t\tC:\\good\\good.exe");
                Form[] arrAlerts = MainForm.OpenForms().Where(f => f.GetType().Name == "AlertForm").ToArray();
                Assert.Single(arrAlerts.Where(f => All(f).Any(c => c.Text.Contains(szBlocked))));
                Assert.DoesNotContain(arrAlerts, f => All(f).Any(c => c.Text.Contains(szAllowed)));
                Assert.Equal("D,evil.exe", Rows("select type, process from tb_ransom where filename = @p0", szBlocked));

                ShowRansomPage(frm, "ransomPage_ViewLog");
                RadGridView grid = MainForm.Find<RadGridView>(frm, "gridViewLog");
                // Column 4 holds the file name; filtering on szId ignores rows from other runs.
                Func<string[]> shown = () => grid.Rows.Select(r => r.Cells[4].Value as string ?? "").Where(s => s.Contains(szId)).ToArray();
                RadButton cmdSearch = MainForm.Find<RadButton>(frm, "cmdSearch");
                RadCheckBox chkBlockLogOnly = MainForm.Find<RadCheckBox>(frm, "chkBlockLogOnly");
                // Tomorrow to tomorrow must find nothing; from today, block-only finds just the
                // blocked file, and without it both, in that order.
                MainForm.Find<RadDateTimePicker>(frm, "dateFrom").Value = DateTime.Today.AddDays(1);
                MainForm.Find<RadDateTimePicker>(frm, "dateTo").Value = DateTime.Today.AddDays(1);
                cmdSearch.PerformClick();
                Assert.Empty(shown());
                MainForm.Find<RadDateTimePicker>(frm, "dateFrom").Value = DateTime.Today;
                chkBlockLogOnly.Checked = true;
                cmdSearch.PerformClick();
                Assert.Equal(new[] { szBlocked }, shown());
                chkBlockLogOnly.Checked = false;
                cmdSearch.PerformClick();
                Assert.Equal(new[] { szBlocked, szAllowed }, shown());

                // Both dialogs are armed before the menu click: the save dialog, then OK on the
                // message that follows.
                AnswerFileDialog(szXlsx, "Save");
                AnswerMessageBox(DialogResult.OK);
                ClickMenu(frm, "mnuExportToExcel");
                using (SpreadsheetDocument doc = SpreadsheetDocument.Open(szXlsx, false))
                {
                    Assert.Contains(szBlocked, doc.WorkbookPart.WorksheetParts.First().Worksheet.InnerText);
                }
                AnswerFileDialog(szTxt, "Save");
                AnswerMessageBox(DialogResult.OK);
                ClickMenu(frm, "mnuExportToCSV");
                // The text export is read as UTF-16, and the blocked file's line must hold the
                // localized block text followed by a tab.
                Assert.Contains(clsLang.clsLang.msg_alert_block + "\t", File.ReadAllLines(szTxt, Encoding.Unicode).Single(s => s.Contains(szBlocked)));

                // Deletes the selected (current) row only, from the grid and the database.
                grid.ClearSelection();
                grid.CurrentRow = grid.Rows.Single(r => (string)r.Cells[4].Value == szBlocked);
                AnswerMessageBox(DialogResult.Yes);
                MainForm.Find<RadButton>(frm, "cmdDelete").PerformClick();
                Assert.Equal(new[] { szAllowed }, shown());
                // An empty result means the blocked row is gone, while the allowed row stays.
                Assert.Equal("", Rows("select type from tb_ransom where filename = @p0", szBlocked));
                Assert.Equal("A", Rows("select type from tb_ransom where filename = @p0", szAllowed));
            }
            finally
            {
                MainForm.Close(frm);
                // Restores the two option values saved before the test and removes its rows and
                // export files.
                string[] arrOption = szOption.Split(',');
                Rows("delete from tb_ransom where filename in (@p0, @p1)", szBlocked, szAllowed);
                Rows("update tb_ransom_option set start_ransom = @p0, deny_popup = @p1", arrOption[0], arrOption[1]);
                File.Delete(szXlsx);
                File.Delete(szTxt);
            }
        }
    }
}
