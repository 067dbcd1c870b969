/*
 * Runs the form's manual backup and the browsing and deleting of backup log records, plus a few
 * timers and layout helpers on the same form. A backup run checks the backup folder and source
 * lists, builds a reduced set of source folders and an extension list, then hands them to
 * refWipe.StartBackupFile. That call returns a status code that picks the message shown and, on
 * success, stores the run time in the tb_backup_option table. The log page reads tb_backup rows
 * for a date range into gridViewBackupLog. Deletion removes the selected rows first from the
 * database and then from the grid, in that order.
 */
namespace JaldeRel
{
    using clsGlobal;
    using clsElbenor;
    using clsLang;
    using clsSQLite;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;
    using WaitForms;

    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Returns true only when the backup folder exists and at least one entry in either source
        /// list has a non-empty TargetName. A missing folder gets one creation attempt before the
        /// second existence check decides. When isDisplayAlarm is false the method fails without a
        /// message, so callers can use it as a silent check. Empty lists make it return false with
        /// the source-folder message.
        /// </summary>
        private bool CheckBackupCondition(bool isDisplayAlarm)
        {
            string str;
            bool flag2 = false;
            if (!Directory.Exists(this.mainOption.BackupFolder))
            {
                this.refCommon.SafeCreateFolder(this.mainOption.BackupFolder);
            }
            if (!Directory.Exists(this.mainOption.BackupFolder))
            {
                if (isDisplayAlarm)
                {
                    str = clsLang.msg_backup_not_exist_backup_folder;
                    this.refCommon.ShowMyMessageBox(this, str, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
                }
                return false;
            }
            // The loops do not stop at the first match. They only set flag2, so any one non-empty
            // name in either list is enough.
            using (List<BackupFolderBackupType>.Enumerator enumerator = this.gBackupFolderLists.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.TargetName.Length > 0)
                    {
                        flag2 = true;
                    }
                }
            }
            using (List<BackupFolderBackupType>.Enumerator enumerator2 = this.gBackupRansomWareFolderLists.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    if (enumerator2.Current.TargetName.Length > 0)
                    {
                        flag2 = true;
                    }
                }
            }
            if (!flag2)
            {
                if (isDisplayAlarm)
                {
                    str = clsLang.msg_backup_input_source_folder;
                    this.refCommon.ShowMyMessageBox(this, str, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The paths come from the grid's checked rows: column 0 holds the check state and column 2
        /// holds the path, and empty paths are skipped. The condition check runs first, so a
        /// missing backup folder stops the run before any grid row is read.
        /// </summary>
        private void cmdBackup_Click(object sender, EventArgs e)
        {
            if (this.CheckBackupCondition(true))
            {
                string str2;
                string str3;
                List<string> inPath = new List<string>();
                List<string> list2 = new List<string>();
                List<string> extList = new List<string>();
                int num = this.gridBackupSource.Rows.Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    if ((bool) this.gridBackupSource.Rows[i].Cells[0].Value)
                    {
                        str3 = (string) this.gridBackupSource.Rows[i].Cells[2].Value;
                        if (str3.Length > 0)
                        {
                            inPath.Add(str3);
                        }
                    }
                }
                if (inPath.Count<string>() == 0)
                {
                    str2 = clsLang.msg_backup_select_source_folder;
                    this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                }
                else
                {
                    // Sorting puts a parent folder before its subfolders, so the nesting test
                    // below only has to look at earlier entries. For example, "C:\Data\Sub" and
                    // "C:\Data" sort with "C:\Data" first.
                    inPath = inPath.OrderBy<string, string>(delegate (string q) {
                    return q;
                }).ToList<string>();
                    // Each kept path is written to the log, and list2 ends up holding only the
                    // top-level folders sent to the backup.
                    int num2 = inPath.Count<string>() - 1;
                    for (int j = 0; j <= num2; j++)
                    {
                        bool flag = false;
                        int num4 = j - 1;
                        for (int k = 0; k <= num4; k++)
                        {
                            // A path is dropped when an earlier path is its parent folder, ignoring
                            // case. For example, "C:\Data" and "C:\Data\Sub" reduce to just
                            // "C:\Data". Exact duplicates also reduce to one entry.
                            if (string.Equals(inPath[j], inPath[k], StringComparison.InvariantCultureIgnoreCase) || inPath[j].StartsWith(inPath[k].TrimEnd('\\') + "\\", StringComparison.InvariantCultureIgnoreCase))
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            list2.Add(inPath[j]);
                            this.refLog.WriteLogFile(string.Format("Backup folder list [{0}]", inPath[j]), clsLog.main.LogType.Information);
                        }
                    }
                    // bBasedOnAllow picks which pair of lists feeds extList, and the same flag
                    // goes to StartBackupFile. User-defined extensions are added as stored.
                    // Predefined entries are split on '|' after "*." is removed: "*.doc|*.docx"
                    // becomes "doc|docx" and then "doc" and "docx".
                    if (this.mainOption.bBasedOnAllow)
                    {
                        foreach (UserDefinedExtBackupType type in this.gUserDefinedExtLists)
                        {
                            if (type.Ext.Length > 0)
                            {
                                extList.Add(type.Ext);
                            }
                        }
                        foreach (PreDefinedExtBackupType type2 in this.gPreDefinedExtLists)
                        {
                            if (type2.Ext.Length > 0)
                            {
                                foreach (string str4 in type2.Ext.Replace("*.", "").Split(new char[] { '|' }))
                                {
                                    extList.Add(str4);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (UserDefinedExtBackupType type3 in this.gUserDefinedExt_DisallowLists)
                        {
                            if (type3.Ext.Length > 0)
                            {
                                extList.Add(type3.Ext);
                            }
                        }
                        foreach (PreDefinedExtBackupType type4 in this.gPreDefinedExt_DisallowLists)
                        {
                            if (type4.Ext.Length > 0)
                            {
                                foreach (string str5 in type4.Ext.Replace("*.", "").Split(new char[] { '|' }))
                                {
                                    extList.Add(str5);
                                }
                            }
                        }
                    }
                    // Resets the progress panel, places the marquee bar exactly over the progress
                    // bar, and shows the marquee while files are being gathered.
                    this.lblCaption01.Text = clsLang.msg_file;
                    this.lblCaption02.Text = clsLang.msg_progress;
                    this.lblRemainTime.Text = clsLang.msg_shred_remaining_time + " : " + clsLang.msg_shred_remaining_time_calculating;
                    this.lblFile.Text = clsLang.msg_backup_get_files;
                    this.pbMarquee.Left = this.pbProgress.Left;
                    this.pbMarquee.Top = this.pbProgress.Top;
                    this.pbProgress.Value1 = 0;
                    this.panProgress.Visible = true;
                    this.pbProgress.Visible = false;
                    this.pbMarquee.Visible = true;
                    this.pbMarquee.StartWaiting();
                    this.cmdBackup.Enabled = false;
                    this.cmdBackupCancel.Enabled = true;
                    // Saves the enabled state of the five page buttons so the same states can be
                    // restored after the run, rather than enabling them all.
                    bool enabled = this.backupPage_CurrentPolicy.Enabled;
                    bool flag3 = this.backupPage_EditPolicy.Enabled;
                    bool flag4 = this.backupPage_ViewLog.Enabled;
                    bool flag5 = this.backupPage_OpenFolder.Enabled;
                    bool flag6 = this.backupPage_ToHome.Enabled;
                    this.backupPage_CurrentPolicy.Enabled = false;
                    this.backupPage_EditPolicy.Enabled = false;
                    this.backupPage_ViewLog.Enabled = false;
                    this.backupPage_OpenFolder.Enabled = false;
                    this.backupPage_ToHome.Enabled = false;
                    // The too-long flag is cleared before the run and read after it. A message
                    // about it therefore refers only to this run.
                    clsWipe.Main.g_IsTooLong = false;
                    // The form's close button and close menu item stay disabled until the backup
                    // call returns.
                    this.EnableCloseButton(false);
                    long dwTotalCount = 0L;
                    long dwCurrFileCount = 0L;
                    long dwNeedBackupSize = 0L;
                    long dwFreeSpaceSize = 0L;
                    int dwLastErrorId = 0;
                    // The call returns only when the backup has finished, and its status code
                    // drives the switch below. The ref arguments come back as the total and copied
                    // file counts, the needed and free sizes, and the last error id. MaxSize is
                    // scaled by 1024 × 1024 before it is passed, so 100 becomes 104857600.
                    int num7 = this.refWipe.StartBackupFile(list2, extList, this.mainOption.BackupFolder, this.mainOption.bBasedOnAllow, (this.mainOption.MaxSize * 1024) * 0x400, ref dwTotalCount, ref dwCurrFileCount, ref dwNeedBackupSize, ref dwFreeSpaceSize, ref dwLastErrorId);
                    this.cmdBackup.Enabled = true;
                    this.cmdBackupCancel.Enabled = false;
                    // When the marquee is still showing, the run never switched to the progress
                    // bar, so the display is reset to an empty progress bar.
                    if (this.pbMarquee.Visible)
                    {
                        this.pbMarquee.Visible = false;
                        this.pbProgress.Value1 = 0;
                        this.pbProgress.Visible = true;
                    }
                    this.backupPage_CurrentPolicy.Enabled = enabled;
                    this.backupPage_EditPolicy.Enabled = flag3;
                    this.backupPage_ViewLog.Enabled = flag4;
                    this.backupPage_OpenFolder.Enabled = flag5;
                    this.backupPage_ToHome.Enabled = flag6;
                    this.EnableCloseButton(true);
                    // This message is independent of the status code and can appear before the
                    // message chosen by the switch.
                    if (clsWipe.Main.g_IsTooLong)
                    {
                        str2 = clsLang.msg_folder_too_long + "\n\n" + clsLang.msg_fail_some_backup;
                        this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                    }
                    // Status 1 shows success, 2 and 3 both show the cancel message (2 adds the
                    // file counts), 4 shows that no files exist, 6 shows too little space, and 7
                    // shows a copy error. Any other code shows nothing.
                    switch (num7)
                    {
                        case 1:
                            {
                                long num8 = this.refCommon.DateTimeToUnixTimeStamp(DateTime.Now);
                                int num9 = 0;
                                // count(*) returns one row, so the loop reads a single value that
                                // decides between updating the existing option row and inserting
                                // the first one.
                                SQLiteDataReader reader = new SQLiteCommand("select count(*) from tb_backup_option", clsSQLite.sql_conn).ExecuteReader();
                                while (reader.Read())
                                {
                                    num9 = reader.GetInt32(0);
                                }
                                reader.Close();
                                if (num9 > 0)
                                {
                                    new SQLiteCommand("update tb_backup_option  set latest_backup_date = " + num8.ToString() + " ", clsSQLite.sql_conn).ExecuteNonQuery();
                                }
                                else
                                {
                                    new SQLiteCommand("insert into tb_backup_option (latest_backup_date) values ( " + num8.ToString() + ") ", clsSQLite.sql_conn).ExecuteNonQuery();
                                }
                                // The label shows the same timestamp that was stored, converted
                                // back from Unix time.
                                this.lblRecentTime02.Text = this.refCommon.UnixTimeStampToDateTime(num8).ToShortDateString() + " " + this.refCommon.UnixTimeStampToDateTime(num8).ToShortTimeString();
                                str3 = string.Format(clsLang.msg_backup_count_status, dwTotalCount, dwCurrFileCount);
                                str2 = clsLang.msg_backup_success + "\n\n" + str3;
                                this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
                                break;
                            }
                        case 4:
                            str2 = clsLang.msg_backup_file_not_exist;
                            this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                            break;

                        case 3:
                            str2 = clsLang.msg_backup_cancel;
                            this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                            break;

                        case 2:
                            str3 = string.Format(clsLang.msg_backup_count_status, dwTotalCount, dwCurrFileCount);
                            str2 = clsLang.msg_backup_cancel + "\n\n" + str3;
                            this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                            break;

                        case 7:
                            // For two specific error ids, the message is first taken from
                            // GetCurrentFreeSpaceString. If that comes back empty, the generic
                            // copy-error text with the system message for the id is shown instead,
                            // as for every other id.
                            if ((dwLastErrorId != 0x27) && (dwLastErrorId != 0x70))
                            {
                                str3 = new Win32Exception(dwLastErrorId).Message;
                                str2 = clsLang.msg_backup_error_during_copy + "\n\n(" + dwLastErrorId.ToString() + ")  " + str3;
                                str3 = string.Format(clsLang.msg_backup_count_status, dwTotalCount, dwCurrFileCount);
                                str2 = str2 + "\n\n" + str3;
                                this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                            }
                            else
                            {
                                str2 = this.GetCurrentFreeSpaceString(this.mainOption.BackupFolder);
                                if (str2.Length > 0)
                                {
                                    str3 = string.Format(clsLang.msg_backup_count_status, dwTotalCount, dwCurrFileCount);
                                    str2 = str2 + "\n\n" + str3;
                                    this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                                }
                                else
                                {
                                    str3 = new Win32Exception(dwLastErrorId).Message;
                                    str2 = clsLang.msg_backup_error_during_copy + "\n\n(" + dwLastErrorId.ToString() + ")  " + str3;
                                    str3 = string.Format(clsLang.msg_backup_count_status, dwTotalCount, dwCurrFileCount);
                                    str2 = str2 + "\n\n" + str3;
                                    this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                                }
                            }
                            break;

                        case 6:
                            // The drive name is the first two characters of the backup folder, so
                            // "D:\Backup" gives "D:". Sizes are formatted by SizeSuffix with one
                            // decimal place.
                            str2 = string.Format(clsLang.msg_backup_not_enough_space, this.mainOption.BackupFolder.Substring(0, 2));
                            str3 = string.Format(clsLang.msg_backup_size_compare, this.refCommon.SizeSuffix(dwNeedBackupSize, 1), this.refCommon.SizeSuffix(dwFreeSpaceSize, 1));
                            str2 = str2 + "\n\n" + str3;
                            this.refCommon.ShowMyMessageBox(this, str2, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the button after the cancel request keeps further cancel requests from being
        /// sent. cmdBackup_Click turns it back off, and on, around each run.
        /// </summary>
        private void cmdBackupCancel_Click(object sender, EventArgs e)
        {
            this.refWipe.CancelBackupFile();
            this.cmdBackupCancel.Enabled = false;
        }

        /// <summary>
        /// Switches from the marquee to the determinate progress bar. It has no Invoke, so it has
        /// to run on the UI thread.
        /// </summary>
        public void DisplayStartBackup()
        {
            this.pbMarquee.Visible = false;
            this.pbProgress.Visible = true;
        }

        /// <summary>
        /// Uses Invoke so it can be called from a non-UI thread, and it waits until the label has
        /// been updated.
        /// </summary>
        public void DisplayFileName(string szDisplayFileName)
        {
            base.Invoke(new MethodInvoker(delegate {
                this.lblFile.Text = szDisplayFileName;
            }));
        }

        /// <summary>
        /// Only the hour, minute and second parts of the TimeSpan are shown, so 90061 seconds (1
        /// day 1:01:01) displays as "01h:01m:01s". Progress values outside 0–100 leave the bar
        /// unchanged.
        /// </summary>
        public void DisplayRemainTime(long dwRemainTimeSec, int dwProgress)
        {
            base.Invoke(new MethodInvoker(delegate {
                TimeSpan span = TimeSpan.FromSeconds((double) dwRemainTimeSec);
                string str = string.Format("{0:D2}h:{1:D2}m:{2:D2}s", span.Hours, span.Minutes, span.Seconds);
                this.lblRemainTime.Text = clsLang.msg_shred_remaining_time + " : " + str;
                if ((dwProgress >= 0) && (dwProgress <= 100))
                {
                    this.pbProgress.Value1 = dwProgress;
                }
            }));
        }

        private void chkAllowFileOperation_ValueChanged(object sender, EventArgs e)
        {
            // Passes the checkbox state straight through to clsElbenor.IsAllowBackupFolder.
            if (this.chkAllowFileOperation.Value)
            {
                clsElbenor.IsAllowBackupFolder(true);
            }
            else
            {
                clsElbenor.IsAllowBackupFolder(false);
            }
        }

        /// <summary>
        /// Three cases: no folder set, folder present (opened through the shell by Process.Start),
        /// or folder set but missing. The last case reuses the message that CheckBackupCondition
        /// shows.
        /// </summary>
        private void cmdOpenFolder_Click(object sender, EventArgs e)
        {
            string str;
            if (this.mainOption.BackupFolder.Length == 0)
            {
                str = clsLang.msg_backup_not_defined_backup_folder;
                this.refCommon.ShowMyMessageBox(this, str, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
            }
            else if (Directory.Exists(this.mainOption.BackupFolder))
            {
                Process.Start(this.mainOption.BackupFolder);
            }
            else
            {
                string text = clsLang.msg_backup_not_exist_backup_folder;
                this.refCommon.ShowMyMessageBox(this, text, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
            }
        }

        /// <summary>
        /// Delete and export are enabled only while the log grid has at least one row.
        /// </summary>
        private void EnableDisableControls_SearchBackup()
        {
            if (this.gridViewBackupLog.Rows.Count > 0)
            {
                this.cmdDelete_Backup.Enabled = true;
                this.cmdToFile_Backup.Enabled = true;
            }
            else
            {
                this.cmdDelete_Backup.Enabled = false;
                this.cmdToFile_Backup.Enabled = false;
            }
        }

        /// <summary>
        /// When enabling, all controls are first turned on and then
        /// EnableDisableControls_SearchBackup turns delete and export off again if the grid is
        /// empty. DoEvents lets the new states paint before the long work that follows.
        /// </summary>
        private void EnableDisable_SearchBackupControls(bool bEnabled)
        {
            this.dateFrom_Backup.Enabled = bEnabled;
            this.dateTo_Backup.Enabled = bEnabled;
            this.txtSearch_Backup.Enabled = bEnabled;
            this.cmdSearch_Backup.Enabled = bEnabled;
            this.cmdDelete_Backup.Enabled = bEnabled;
            this.cmdToFile_Backup.Enabled = bEnabled;
            if (bEnabled)
            {
                this.EnableDisableControls_SearchBackup();
            }
            Application.DoEvents();
        }

        private void cmdSearch_Backup_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a range that starts and ends on the same day is
            // accepted.
            long num2 = this.refCommon.DateTimeToUnixTimeStamp(this.dateFrom_Backup.Value.Date);
            long num = this.refCommon.DateTimeToUnixTimeStamp(this.dateTo_Backup.Value.Date);
            if (num2 > num)
            {
                string text = clsLang.msg_log_check_duration;
                this.refCommon.ShowMyMessageBox(this, text, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
            }
            else
            {
                this.EnableDisable_SearchBackupControls(false);
                // The wait form stays up during the synchronous read and is disposed afterwards.
                // The controls are re-enabled only once the grid has been refilled.
                WaitForm form = new WaitForm();
                form.Show(this, null);
                this.ReadDataToViewBackupLog();
                form.Dispose();
                this.EnableDisable_SearchBackupControls(true);
            }
        }

        /// <summary>
        /// Nothing happens when IsConnectionDB reports no connection, and the grid then keeps its
        /// old rows.
        /// </summary>
        private void ReadDataToViewBackupLog()
        {
            if (this.refSQLite.IsConnectionDB(true))
            {
                this.gridViewBackupLog.Rows.Clear();
                this.gridViewBackupLog.ClearSelection();
                // The bounds run from "yyyy-MM-dd 00:00:00" on the start date to "yyyy-MM-dd
                // 23:59:59" on the end date, so the whole last day is included.
                string str = this.dateFrom_Backup.Value.Year.ToString("D4") + "-" + this.dateFrom_Backup.Value.Month.ToString("D2") + "-" + this.dateFrom_Backup.Value.Day.ToString("D2") + " 00:00:00";
                string str2 = this.dateTo_Backup.Value.Year.ToString("D4") + "-" + this.dateTo_Backup.Value.Month.ToString("D2") + "-" + this.dateTo_Backup.Value.Day.ToString("D2") + " 23:59:59";
                string cmdText = "select rowid, actiontype, source, backup, process, backupdate from tb_backup  where backupdate >= DateTime('" + str + "')    and backupdate <= DateTime('" + str2 + "') ";
                // The search text is matched anywhere in the source column by wrapping it in '%'
                // for LIKE, and it is passed as a parameter. An empty box adds no filter.
                string str4 = this.txtSearch_Backup.Text.Trim();
                if (str4.Length > 0)
                {
                    cmdText = cmdText + " and source like @search ";
                }
                cmdText = cmdText + " order by backupdate";
                SQLiteCommand command = new SQLiteCommand(cmdText, clsSQLite.sql_conn);
                if (str4.Length > 0)
                {
                    command.Parameters.AddWithValue("@search", "%" + str4 + "%");
                }
                SQLiteDataReader reader = command.ExecuteReader();
                this.gridViewBackupLog.BeginUpdate();
                while (reader.Read())
                {
                    string text;
                    // actiontype values 1 to 5 map to localized action names, and any other value
                    // shows a blank action cell.
                    if (((int) reader["actiontype"]) == 1)
                    {
                        text = clsLang.msg_explorer_create;
                    }
                    else if (((int) reader["actiontype"]) == 2)
                    {
                        text = clsLang.msg_explorer_edit;
                    }
                    else if (((int) reader["actiontype"]) == 3)
                    {
                        text = clsLang.msg_explorer_from_recyclebin;
                    }
                    else if (((int) reader["actiontype"]) == 4)
                    {
                        text = clsLang.msg_explorer_move;
                    }
                    else if (((int) reader["actiontype"]) == 5)
                    {
                        text = clsLang.msg_explorer_rename;
                    }
                    else
                    {
                        text = "";
                    }
                    // Column 0 holds the rowid. DeleteBackupLog reads it back from there to delete
                    // the matching database row.
                    this.gridViewBackupLog.Rows.Add(new object[] { reader["rowid"], text, reader["source"], reader["backup"], reader["process"], reader["backupdate"] });
                }
                this.gridViewBackupLog.EndUpdate();
                reader.Close();
                // Making the first row current lets the delete methods pass their current-row
                // check right after a search.
                if (this.gridViewBackupLog.Rows.Count > 0)
                {
                    this.gridViewBackupLog.CurrentRow = this.gridViewBackupLog.Rows[0];
                }
            }
        }

        /// <summary>
        /// Runs only after the user answers Yes. The controls and grid are disabled during the
        /// delete so the selection cannot change while the selected rows are being read.
        /// </summary>
        private void cmdDelete_Backup_Click(object sender, EventArgs e)
        {
            string text = clsLang.msg_log_delete_confirm;
            if (this.refCommon.ShowMyMessageBox(this, text, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify, "", null, -1) == DialogResult.Yes)
            {
                this.EnableDisable_SearchBackupControls(false);
                this.gridViewBackupLog.Enabled = false;
                WaitForm form = new WaitForm();
                form.Show(this, null);
                // DeleteBackupLog hands its work straight back to the UI thread through Invoke.
                // The loops below keep the UI thread pumping messages with DoEvents until the
                // worker ends, so that Invoke can run instead of waiting on a blocked UI thread.
                Thread thread = new Thread(delegate () {
                    this.DeleteBackupLog();
                });
                thread.IsBackground = true;
                thread.Start();
                // Waits for the thread to start, so the IsAlive loop below does not end before the
                // work has begun.
                while (!thread.IsAlive)
                {
                }
                Thread.Sleep(1);
                while (thread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(1);
                }
                // Grid rows are removed only after the database deletes, because those deletes
                // read the rowids from the selected rows.
                this.DeleteBackupLogData();
                form.Dispose();
                this.gridViewBackupLog.Enabled = true;
                this.EnableDisable_SearchBackupControls(true);
            }
        }

        private void DeleteBackupLog()
        {
            // This method runs on the background thread started in cmdDelete_Backup_Click. Its
            // grid and message box work is passed to the UI thread through Invoke.
            Thread.Sleep(10);
            base.Invoke(new MethodInvoker(delegate {
            try
            {
                string str;
                if (this.gridViewBackupLog.Rows.IndexOf(this.gridViewBackupLog.CurrentRow) < 0)
                {
                    str = clsLang.msg_log_delete_select;
                    this.refCommon.ShowMyMessageBox(this, str, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                }
                else
                {
                    // A missing database connection ends the delete silently, and the grid rows
                    // are then still removed by DeleteBackupLogData.
                    if (!this.refSQLite.IsConnectionDB(true))
                    {
                        return;
                    }
                    // Walks from the last row to the first and deletes each selected row by its
                    // rowid, one command per row. Rows that are not selected are left alone.
                    int index = this.gridViewBackupLog.RowCount - 1;
                    while (true)
                    {
                        if (index < 0)
                        {
                            break;
                        }
                        if (this.gridViewBackupLog.Rows[index].IsSelected)
                        {
                            long rowid = Convert.ToInt64(this.gridViewBackupLog.Rows[index].Cells[0].Value);
                            SQLiteCommand command = new SQLiteCommand("delete from tb_backup where rowid = @rowid", clsSQLite.sql_conn);
                            command.Parameters.AddWithValue("@rowid", rowid);
                            command.ExecuteNonQuery();
                        }
                        index--;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = string.Format(clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteBackupLog";
                this.refCommon.ShowMyMessageBox(this, text, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                this.refLog.WriteLogFile(text, clsLog.main.LogType.Error);
            }
            }));
        }

        /// <summary>
        /// Runs on the UI thread after DeleteBackupLog has finished, and it removes the same
        /// selected rows from the grid.
        /// </summary>
        private void DeleteBackupLogData()
        {
            try
            {
                if (this.gridViewBackupLog.Rows.IndexOf(this.gridViewBackupLog.CurrentRow) < 0)
                {
                    string text = clsLang.msg_log_delete_select;
                    this.refCommon.ShowMyMessageBox(this, text, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                }
                else
                {
                    this.gridViewBackupLog.BeginUpdate();
                    // Removal goes from the last index down, so removing a row does not shift the
                    // rows still to be visited. With rows 1 and 2 selected, row 2 is removed first
                    // and row 1 keeps its index.
                    for (int index = this.gridViewBackupLog.RowCount - 1; index >= 0; index += -1)
                    {
                        if (this.gridViewBackupLog.Rows[index].IsSelected)
                        {
                            this.gridViewBackupLog.Rows.RemoveAt(index);
                        }
                    }
                    this.gridViewBackupLog.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                string text = string.Format(clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteBackupLogData";
                this.refCommon.ShowMyMessageBox(this, text, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                this.refLog.WriteLogFile(text, clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// bCheckVersionUp is set before the check starts, so the version check runs once, on the
        /// 15th tick. The free-space warning runs on every 30th tick, after which its counter
        /// starts over.
        /// </summary>
        private void tmrVersionUp_Tick(object sender, EventArgs e)
        {
            if (!this.bCheckVersionUp)
            {
                this.dwVersionCount++;
                if (this.dwVersionCount >= 15L)
                {
                    this.bCheckVersionUp = true;
                    new clsVersionUp.clsVersionUp().CheckVersionUp();
                }
            }
            this.dwGetFreeSpaceCount++;
            if (this.dwGetFreeSpaceCount >= 30L)
            {
                this.dwGetFreeSpaceCount = 0;
                this.FreeSpaceWarning();
            }
        }

        /// <summary>
        /// lblDropShadow is used to measure the label text. Its text is copied, DoEvents lets its
        /// size update, and then the drop label is centered in the grid. A 400×200 grid and a
        /// 100×20 label give the position (150, 90).
        /// </summary>
        private void gridBackupFolder_Resize(object sender, EventArgs e)
        {
            this.lblDropShadow.Text = this.lblDropBackupFolder.Text;
            Application.DoEvents();
            this.lblDropBackupFolder.Location = new Point((this.gridBackupFolder.Width - this.lblDropShadow.Width) / 2, (this.gridBackupFolder.Height - this.lblDropShadow.Height) / 2);
        }

        /// <summary>
        /// Same centering as the folder grid, applied to the process grid's drop label.
        /// </summary>
        private void gridBackupProcess_Resize(object sender, EventArgs e)
        {
            this.lblDropShadow.Text = this.lblDropBackupProcess.Text;
            Application.DoEvents();
            this.lblDropBackupProcess.Location = new Point((this.gridBackupProcess.Width - this.lblDropShadow.Width) / 2, (this.gridBackupProcess.Height - this.lblDropShadow.Height) / 2);
        }

        /// <summary>
        /// Writes the column widths of each listed grid to ColWidth.ini in the program data folder.
        /// GetGridWidth reads the same grids from the same file, so the two lists have to stay in
        /// step.
        /// </summary>
        private void SetGridWidth()
        {
            string str = clsGlobal.g_ProgramDataProdFolder + @"\ColWidth.ini";
            this.refCommon.SetGridWidth(this.gridViewLog, str);
            this.refCommon.SetGridWidth(this.gridViewBackupLog, str);
            this.refCommon.SetGridWidth(this.gridBackupFolder, str);
            this.refCommon.SetGridWidth(this.gridBackupRansomWareFolder, str);
            this.refCommon.SetGridWidth(this.gridPreDefinedExt, str);
            this.refCommon.SetGridWidth(this.gridUserDefinedExt, str);
            this.refCommon.SetGridWidth(this.gridPreDefinedExt_Disallow, str);
            this.refCommon.SetGridWidth(this.gridUserDefinedExt_Disallow, str);
            this.refCommon.SetGridWidth(this.gridBackupProcess, str);
            this.refCommon.SetGridWidth(this.gridBackupProcess_PreDefined, str);
            this.refCommon.SetGridWidth(this.gridSecureFolder, str);
            this.refCommon.SetGridWidth(this.gridUserDefined_allow, str);
            this.refCommon.SetGridWidth(this.gridUserDefined_disallow, str);
            this.refCommon.SetGridWidth(this.gridPreDefined, str);
            this.refCommon.SetGridWidth(this.gridBackupSource, str);
        }

        private void GetGridWidth()
        {
            string str = clsGlobal.g_ProgramDataProdFolder + @"\ColWidth.ini";
            this.refCommon.GetGridWidth(this.gridViewLog, str);
            this.refCommon.GetGridWidth(this.gridViewBackupLog, str);
            this.refCommon.GetGridWidth(this.gridBackupFolder, str);
            this.refCommon.GetGridWidth(this.gridBackupRansomWareFolder, str);
            this.refCommon.GetGridWidth(this.gridPreDefinedExt, str);
            this.refCommon.GetGridWidth(this.gridUserDefinedExt, str);
            this.refCommon.GetGridWidth(this.gridPreDefinedExt_Disallow, str);
            this.refCommon.GetGridWidth(this.gridUserDefinedExt_Disallow, str);
            this.refCommon.GetGridWidth(this.gridBackupProcess, str);
            this.refCommon.GetGridWidth(this.gridBackupProcess_PreDefined, str);
            this.refCommon.GetGridWidth(this.gridSecureFolder, str);
            this.refCommon.GetGridWidth(this.gridUserDefined_allow, str);
            this.refCommon.GetGridWidth(this.gridUserDefined_disallow, str);
            this.refCommon.GetGridWidth(this.gridPreDefined, str);
            this.refCommon.GetGridWidth(this.gridBackupSource, str);
        }

        /// <summary>
        /// Keeps bDisabledCloseMenu, the title bar close button and the window's close menu item in
        /// the same state.
        /// </summary>
        private void EnableCloseButton(bool bEnable)
        {
            if (!bEnable)
            {
                this.bDisabledCloseMenu = true;
            }
            else
            {
                this.bDisabledCloseMenu = false;
            }
            this.FormElement.TitleBar.CloseButton.Enabled = bEnable;
            this.refCommon.EnableDisableCloseMenuOnWinForm(base.Handle, bEnable);
        }

        private void cmdPurchase_Click(object sender, EventArgs e)
        {
            this.refCommon.LinkToPurchasePage();
        }

        private void linkMainPage_Click(object sender, EventArgs e)
        {
            // Changes the link color when clicked, before the main page is opened.
            this.linkMainPage.ForeColor = Color.FromArgb(0x80, 0x60, 0xcc);
            this.refCommon.LinkToMainPage();
        }

        /// <summary>
        /// Stops the timer once registration is marked as checked. Until then, every 60th tick
        /// resets the counter and starts a new registration retry.
        /// </summary>
        private void tmrCheckRegisterUntilSuccess_Tick(object sender, EventArgs e)
        {
            if (clsGlobal.g_IsCheckedRegister)
            {
                this.tmrCheckRegisterUntilSuccess.Enabled = false;
            }
            else
            {
                this.dwRetryCount++;
                if (this.dwRetryCount >= 60L)
                {
                    this.dwRetryCount = 0;
                    new clsRegister.clsRegister().RetryCheckedRegisterUntilSuccess();
                }
            }
        }

        /// <summary>
        /// The add, delete and select-all buttons are shown only when the page being switched to is
        /// BP_UserDefined, and they are hidden for every other page.
        /// </summary>
        private void BP_PageMain_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            if (e.Page == this.BP_UserDefined)
            {
                this.cmdBPAddItems.Visible = true;
                this.cmdBPDeleteItems.Visible = true;
                this.cmdBPSelectAll.Visible = true;
            }
            else
            {
                this.cmdBPAddItems.Visible = false;
                this.cmdBPDeleteItems.Visible = false;
                this.cmdBPSelectAll.Visible = false;
            }
        }
    }
}
