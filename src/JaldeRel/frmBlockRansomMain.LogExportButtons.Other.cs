/*
 * Handles user actions on the main form. It exports the ransomware log grid and the backup log
 * grid to Excel or to tab-separated text, colours log rows, and swaps button images and theme
 * colours as buttons are pressed, hovered or disabled. It also sends password and email changes,
 * runs the startup steps when the form is first shown, and routes the Escape key. The four export
 * handlers share one pattern: return early when the grid is empty or the dialog is cancelled,
 * disable the matching search controls, show a wait form, write the file, then dispose the wait
 * form and re-enable the controls on the success path and in both catch blocks. Startup reads its
 * flags from Option.ini in the product data folder through GetPrivateProfileString.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        #region "Ransom Event - Log"
        /// <summary>
        /// Copies grid columns 2 to 6 of gridViewLog into a one-table DataSet and passes it to
        /// CreateExcelDocument. Columns 0 and 1 are not exported; column 1 holds the flag that
        /// gridViewLog_ViewCellFormatting tests.
        /// </summary>
        private void mnuExportToExcel_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath;
            // The same name is used to create the table and to look it up below, so both must stay
            // in step.
            string strLogTableName = "Block RansomWare";
            string msg;
            WaitForms.WaitForm progress = null;

            // An empty grid exits before any dialog opens, so nothing is written and no message is
            // shown.
            if (gridViewLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog sfdList = new SaveFileDialog();
                // With DefaultExt and AddExtension set, a name typed without an extension is saved
                // with ".xlsx" appended.
                sfdList.Filter = "Excel files (*.xlsx)|*.xlsx";    
                sfdList.RestoreDirectory = true;
                sfdList.DefaultExt = "xlsx";
                sfdList.AddExtension = true;

                if (sfdList.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                strFilePath = sfdList.FileName;

                EnableDisable_SearchControls(false);
                progress = new WaitForms.WaitForm();
                // The wait form is shown modelessly and owned by this form. The export below still
                // runs on the UI thread.
                progress.Show(this);

                DataSet ds = new DataSet();
                ds.Tables.Add(strLogTableName);

                // The header texts of grid columns 2 to 6 become the DataTable column names, in
                // the same order as the row array indexes below. Two equal header texts would make
                // Columns.Add throw DuplicateNameException, which the general catch reports.
                ds.Tables[strLogTableName].Columns.Add(gridViewLog.Columns[2].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewLog.Columns[3].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewLog.Columns[4].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewLog.Columns[5].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewLog.Columns[6].HeaderText);

                // One array is refilled for every grid row. Rows.Add sets its values on a new
                // DataRow, so refilling the array does not change rows already added.
                string[] row = new string[5];

                for (int i = 0; i < gridViewLog.Rows.Count; i++)
                {
                    // Cells 2 and 3 are converted with ToString, so a null value there throws
                    // NullReferenceException. Cells 4 to 6 are cast to string, so a null gives a
                    // null field and a non-string value throws InvalidCastException. Both
                    // exceptions land in the general catch.
                    row[0] = gridViewLog.Rows[i].Cells[2].Value.ToString();
                    row[1] = gridViewLog.Rows[i].Cells[3].Value.ToString();
                    row[2] = (string)gridViewLog.Rows[i].Cells[4].Value;
                    row[3] = (string)gridViewLog.Rows[i].Cells[5].Value;
                    row[4] = (string)gridViewLog.Rows[i].Cells[6].Value;
                    ds.Tables[strLogTableName].Rows.Add(row);
                }

                // Errors while writing the workbook, such as a file held open elsewhere, are
                // handled by the catch blocks below.
                ExportToExcel.CreateExcelFile.CreateExcelDocument(ds, strFilePath);

                // On success the wait form is closed and the controls re-enabled before the modal
                // confirmation appears.
                progress.Dispose();
                EnableDisable_SearchControls(true);
                msg = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
            catch(PathTooLongException e1)
            {
                // A path that is too long shows a combined message asking for another folder or
                // file. Unlike the general case, this error is not written to the log.
                if (progress != null) progress.Dispose();
                msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                EnableDisable_SearchControls(true);
            }
            catch (Exception e1)
            {
                // The exception text is placed into the localized error template, shown, and
                // written to the error log. The wait form is disposed only after the message box
                // closes, so it stays up while the error is displayed.
                msg = string.Format(clsLang.clsLang.msg_com_error_01, e1.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
                if (progress != null) progress.Dispose();
                EnableDisable_SearchControls(true);
            }
        }

        /// <summary>
        /// Backup counterpart of the Excel export: copies gridViewBackupLog columns 1 to 5 into a
        /// table named "Backup Files", with the same dialog, wait form and error handling.
        /// </summary>
        private void mnuExportToExcel_Backup_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath;
            string strLogTableName = "Backup Files";
            string msg;
            WaitForms.WaitForm progress = null;

            if (gridViewBackupLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog sfdList = new SaveFileDialog();
                sfdList.Filter = "Excel files (*.xlsx)|*.xlsx";
                sfdList.RestoreDirectory = true;
                sfdList.DefaultExt = "xlsx";
                sfdList.AddExtension = true;

                if (sfdList.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                strFilePath = sfdList.FileName;

                EnableDisable_SearchBackupControls(false);
                progress = new WaitForms.WaitForm();
                progress.Show(this);

                DataSet ds = new DataSet();
                ds.Tables.Add(strLogTableName);

                // The header texts of backup grid columns 1 to 5 name the table columns, in the
                // same order as row[0] to row[4].
                ds.Tables[strLogTableName].Columns.Add(gridViewBackupLog.Columns[1].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewBackupLog.Columns[2].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewBackupLog.Columns[3].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewBackupLog.Columns[4].HeaderText);
                ds.Tables[strLogTableName].Columns.Add(gridViewBackupLog.Columns[5].HeaderText);

                string[] row = new string[5];

                for (int i = 0; i < gridViewBackupLog.Rows.Count; i++)
                {
                    // Cells 1 to 4 are cast to string, so a null becomes a null field. Cell 5 uses
                    // ToString, so a null there throws and is reported by the general catch.
                    row[0] = (string)gridViewBackupLog.Rows[i].Cells[1].Value;
                    row[1] = (string)gridViewBackupLog.Rows[i].Cells[2].Value;
                    row[2] = (string)gridViewBackupLog.Rows[i].Cells[3].Value;
                    row[3] = (string)gridViewBackupLog.Rows[i].Cells[4].Value;
                    row[4] = gridViewBackupLog.Rows[i].Cells[5].Value.ToString();
                    ds.Tables[strLogTableName].Rows.Add(row);
                }

                // Builds the workbook from the filled DataSet at the path chosen in the dialog.
                ExportToExcel.CreateExcelFile.CreateExcelDocument(ds, strFilePath);

                progress.Dispose();
                EnableDisable_SearchBackupControls(true);
                msg = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
            catch (PathTooLongException e1)
            {
                // Same path-length handling as the ransomware log export, but it re-enables the
                // backup search controls.
                if (progress != null) progress.Dispose();
                msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                EnableDisable_SearchBackupControls(true);
            }
            catch (Exception e1)
            {
                // Formats, shows and logs the failure, then releases the wait form and the backup
                // search controls.
                msg = string.Format(clsLang.clsLang.msg_com_error_01, e1.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
                if (progress != null) progress.Dispose();
                EnableDisable_SearchBackupControls(true);
            }
        }

        /// <summary>
        /// Writes gridViewLog columns 2 to 6 as tab-separated text, one line per grid row, with no
        /// header row, unlike the Excel export.
        /// </summary>
        private void mnuExportToCSV_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath;
            string strTempLine;
            string msg;
            WaitForms.WaitForm progress = null;

            if (gridViewLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog sfdList = new SaveFileDialog();
                // The dialog offers only .txt files, and "txt" is appended when no extension is
                // typed.
                sfdList.Filter = "Text files (*.txt)|*.txt";
                sfdList.RestoreDirectory = true;
                sfdList.DefaultExt = "txt";
                sfdList.AddExtension = true;

                if (sfdList.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                strFilePath = sfdList.FileName;

                EnableDisable_SearchControls(false);
                progress = new WaitForms.WaitForm();
                progress.Show(this);

                // Passing false for append overwrites any existing file. Encoding.Unicode writes
                // UTF-16 little-endian with a byte order mark. The using block closes the file
                // before the success message appears, so the file is complete by then.
                using (StreamWriter outputFile = new StreamWriter(strFilePath, false, Encoding.Unicode))
                {
                    for (int i = 0; i < gridViewLog.Rows.Count; i++)
                    {
                        // Values are joined with tabs as they stand. For example, cells "X", "Y",
                        // null, "Z", "W" give the line "X\tY\t\tZ\tW", because concatenating a
                        // null string adds nothing. ToString on a null cell 2 or 3 throws instead.
                        strTempLine = gridViewLog.Rows[i].Cells[2].Value.ToString();
                        strTempLine = strTempLine + "\t" + gridViewLog.Rows[i].Cells[3].Value.ToString();
                        strTempLine = strTempLine + "\t" + (string)gridViewLog.Rows[i].Cells[4].Value;
                        strTempLine = strTempLine + "\t" + (string)gridViewLog.Rows[i].Cells[5].Value;
                        strTempLine = strTempLine + "\t" + (string)gridViewLog.Rows[i].Cells[6].Value;

                        outputFile.WriteLine(strTempLine);
                    }
                }

                // Same success sequence as the Excel export: close the wait form, re-enable
                // search, then confirm.
                progress.Dispose();
                EnableDisable_SearchControls(true);
                msg = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
            catch (PathTooLongException e1)
            {
                // Handles an over-long path from the dialog or the StreamWriter without logging
                // it.
                if (progress != null) progress.Dispose();
                msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                EnableDisable_SearchControls(true);
            }
            catch (Exception e1)
            {
                // Any other failure, including a null cell or a write error, is shown and logged,
                // and the wait form and controls are restored.
                msg = string.Format(clsLang.clsLang.msg_com_error_01, e1.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
                if (progress != null) progress.Dispose();
                EnableDisable_SearchControls(true);
            }
        }

        /// <summary>
        /// Tab-separated text export of gridViewBackupLog columns 1 to 5, with the same flow as the
        /// ransomware log version.
        /// </summary>
        private void mnuExportToCSV_Backup_Click(System.Object sender, System.EventArgs e)
        {
            string strFilePath;
            string strTempLine;
            string msg;
            WaitForms.WaitForm progress = null;

            if (gridViewBackupLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog sfdList = new SaveFileDialog();
                sfdList.Filter = "Text files (*.txt)|*.txt";
                sfdList.RestoreDirectory = true;
                sfdList.DefaultExt = "txt";
                sfdList.AddExtension = true;

                if (sfdList.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                strFilePath = sfdList.FileName;

                // From here until each exit path below, the backup search controls stay disabled.
                EnableDisable_SearchBackupControls(false);
                progress = new WaitForms.WaitForm();
                progress.Show(this);

                using (StreamWriter outputFile = new StreamWriter(strFilePath, false, Encoding.Unicode))
                {
                    for (int i = 0; i < gridViewBackupLog.Rows.Count; i++)
                    {
                        // Cell 1 is cast, not converted, so a null first cell leaves strTempLine
                        // null, and the line then starts with a tab. For example, null, "a", "b",
                        // "c", 5 gives "\ta\tb\tc\t5".
                        strTempLine = (string)gridViewBackupLog.Rows[i].Cells[1].Value;
                        strTempLine = strTempLine + "\t" + (string)gridViewBackupLog.Rows[i].Cells[2].Value;
                        strTempLine = strTempLine + "\t" + (string)gridViewBackupLog.Rows[i].Cells[3].Value;
                        strTempLine = strTempLine + "\t" + (string)gridViewBackupLog.Rows[i].Cells[4].Value;
                        // Only cell 5 uses ToString, so only a null here throws and is reported by
                        // the general catch.
                        strTempLine = strTempLine + "\t" + gridViewBackupLog.Rows[i].Cells[5].Value.ToString();

                        outputFile.WriteLine(strTempLine);
                    }
                }

                // The writer has already been closed by the using block when the wait form is
                // dismissed.
                progress.Dispose();
                EnableDisable_SearchBackupControls(true);
                msg = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
            catch (PathTooLongException e1)
            {
                // A path that is too long is reported and the user is asked to pick another
                // location. The backup controls are re-enabled last.
                if (progress != null) progress.Dispose();
                msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                EnableDisable_SearchBackupControls(true);
            }
            catch (Exception e1)
            {
                // Shows and logs the exception text, then restores the backup export UI.
                msg = string.Format(clsLang.clsLang.msg_com_error_01, e1.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
                if (progress != null) progress.Dispose();
                EnableDisable_SearchBackupControls(true);
            }
        }

        /// <summary>
        /// Colours data rows only. Header and other non-data rows are left alone. When column 1 is
        /// not "A" the row text gets the block colour; a null value also counts as not "A".
        /// </summary>
        private void gridViewLog_ViewCellFormatting(object sender, Telerik.WinControls.UI.CellFormattingEventArgs e)
        {
            if (e.CellElement.RowInfo is Telerik.WinControls.UI.GridViewDataRowInfo)
            {
                if ((string)e.CellElement.RowInfo.Cells[1].Value != "A")
                {
                    e.CellElement.ForeColor = clsGlobal.clsGlobal.g_Block_TextColor;
                }
                else
                {
                    // Telerik grids reuse cell elements while scrolling, so the local ForeColor
                    // must be cleared on "A" rows. Otherwise a reused element would keep the block
                    // colour from another row.
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
            }
        }

        #endregion

        #region "Main Event"

        /// <summary>
        /// The home button forwards to cmdCancel_Click only while the cancel button is both enabled
        /// and visible; otherwise the click does nothing.
        /// </summary>
        private void cmdToHome01_Click(object sender, System.EventArgs e)
        {
            if (cmdCancel.Enabled && cmdCancel.Visible)
            {
                cmdCancel_Click(sender, e);
            }
        }

        private void cmdToHome01_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cast assumes the handler is attached only to RadButton controls; any other
            // sender would throw InvalidCastException.
            Telerik.WinControls.UI.RadButton button = (Telerik.WinControls.UI.RadButton)sender;

            refCommon.SetImageButton_MouseDown(button);
        }

        private void cmdToHome01_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Telerik.WinControls.UI.RadButton button = (Telerik.WinControls.UI.RadButton)sender;

            // Image changes on enter, press and leave are delegated to refCommon, so these
            // handlers hold no state of their own.
            refCommon.SetImageButton_MouseEnter(button);
        }

        private void cmdToHome01_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Telerik.WinControls.UI.RadButton button = (Telerik.WinControls.UI.RadButton)sender;

            refCommon.SetImageButton_Normal(button);
        }

        /// <summary>
        /// Keeps the button image in step with its Enabled state: normal when enabled, the disabled
        /// image otherwise.
        /// </summary>
        private void cmdToHome01_EnabledChanged(System.Object sender, System.EventArgs e)
        {
            Telerik.WinControls.UI.RadButton button = (Telerik.WinControls.UI.RadButton)sender;

            if (button.Enabled)
            {
                refCommon.SetImageButton_Normal(button);
            }
            else
            {
                refCommon.SetImageButton_Disable(button);
            }
        }

        /// <summary>
        /// All three fields are trimmed before sending, and bSavePass mirrors the checkbox.
        /// SavePasswordToServer decides success and, from its arguments, receives this form as its
        /// parent.
        /// </summary>
        private void cmdChangePassword_Click(System.Object sender, System.EventArgs e)
        {
            bool bSavePass = false;
            string strCurPassword = txtCurPassword.Text.Trim();
            string strPassword = txtPassword.Text.Trim();
            string strPasswordConfirm = txtPasswordConfirm.Text.Trim();

            if (chkSavePassword.Checked)
            {
                bSavePass = true;
            }

            if (refCommon.SavePasswordToServer(this, strCurPassword, strPassword, strPasswordConfirm, bSavePass))
            {
                txtCurPassword.Text = "";
                txtPassword.Text = "";
                txtPasswordConfirm.Text = "";
                cmdChangePassword.Enabled = false;
            }
            else
            {
                // On failure the typed values are kept and focus returns to the current-password
                // box.
                txtCurPassword.Focus();
            }
        }

        /// <summary>
        /// Startup steps run in order: close the splash in master mode, flush pending messages,
        /// warn about free space, report a driver load failure, show the start-minimized notice,
        /// apply the log-hiding options, delete old logs, and list items predefined by the server.
        /// </summary>
        private void frmBlockRansomMain_Shown(System.Object sender, System.EventArgs e)
        {
            string msg = "";
            string strFilePath;
            StringBuilder strHideLogInfo;

            if (clsGlobal.clsGlobal.g_IsMaster)
            {
                clsGlobal.clsGlobal.SplashForm.Close();
            }
            // DoEvents processes the pending window messages from the splash close before the
            // warnings below show their dialogs.
            System.Windows.Forms.Application.DoEvents();

            FreeSpaceWarning();

            // A driver load failure shows a missing-file message naming "File Driver", writes an
            // error log entry and closes the form.
            if (bErrorForceStopByDriver)
            {
                msg = clsLang.clsLang.msg_com_missing_file;
                msg = string.Format(msg, "File Driver");
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile( "Error File Driver load on RansomMain_Shown", clsLog.main.LogType.Error);
                this.Close();
            }

            if (clsGlobal.clsGlobal.g_IsMaster == false)
            {
                // Only in non-master mode is NotShownAgain read from Option.ini, with "0" as the
                // default. Any value other than "1" shows the notice.
                strFilePath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
                StringBuilder result = new StringBuilder(1024);
                clsCommon.main.GetPrivateProfileString("Option", "NotShownAgain", "0", result, result.Capacity, strFilePath);
                if (result.ToString() != "1")
                {
                    // GetFormWithTag looks for an open frmModelessNotify with the same tag, so the
                    // notice is not opened a second time.
                    if (refCommon.GetFormWithTag("frmModelessNotify",clsGlobal.clsGlobal.tag_Notify_BR_RunWith_LogOff) == null)
                    {
                        JaldeRel.frmModelessNotify frm = new JaldeRel.frmModelessNotify(
                            clsLang.clsLang.msg_product_block_ransomware,
                            clsLang.clsLang.msg_app_start_minimized,
                            clsLang.clsLang.msg_not_shown_again,
                            clsGlobal.clsGlobal.tag_Notify_BR_RunWith_LogOff);
                        frm.Show();
                    }
                }
            }

            strFilePath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
            // A 32-character buffer is enough for the one-character flags read here. Only the
            // exact value "1" hides the report panels.
            strHideLogInfo = new StringBuilder(32);
            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Ransom", "0", strHideLogInfo, strHideLogInfo.Capacity, strFilePath);
            if (strHideLogInfo.ToString() == "1")
            {
                panReportMain_ransom.Visible = false;
                panReportSub_ransom.Visible = false;
            }

            // The same StringBuilder is cleared before the second read, so the backup flag is read
            // into an empty buffer.
            if (strHideLogInfo.Length > 0)
            {
                strHideLogInfo.Remove(0, strHideLogInfo.Length);
            }
            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Backup", "0", strHideLogInfo, strHideLogInfo.Capacity, strFilePath);
            if (strHideLogInfo.ToString() == "1")
            {
                panReportMain_backup.Visible = false;
                panReportSub_backup.Visible = false;
            }

            // Old log cleanup runs after the panels are configured and before the predefined-items
            // notice.
            DeletePreviousLog();

            // Builds one message with each server-predefined item on its own tab-indented line.
            // For example, items "a" and "b" give header + "\n\n\ta\n\tb".
            if (clsCommon.main.G_GetPredifinedListFromServer.Count > 0)
            {
                msg = clsLang.clsLang.msg_item_predefined_from_server + "\n";
                for (int i = 0; i < clsCommon.main.G_GetPredifinedListFromServer.Count; i++)
                {
                    msg = msg + "\n\t" + clsCommon.main.G_GetPredifinedListFromServer[i];
                }
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify,"",null,10);
            }
        }

        /// <summary>
        /// An empty address and an invalid one get the same warning and stop before any server
        /// call. SaveEMailToServer receives this form, the trimmed address and true.
        /// </summary>
        private void cmdUpdateEMail_Click(System.Object sender, System.EventArgs e)
        {
            string msg;
            string strEmail = txtUpdateEMail.Text.Trim();

            if (strEmail.Length == 0)
            {
                msg = clsLang.clsLang.msg_input_email_correctly;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }

            if (refCommon.IsValidEmail(strEmail) == false)
            {
                msg = clsLang.clsLang.msg_input_email_correctly;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }

            if (refCommon.SaveEMailToServer(this, strEmail,true))
            {
                // The box shows g_EMail rather than the typed text. Setting Text can raise
                // txtUpdateEMail_TextChanged, which re-enables the button, so the disable must
                // follow it.
                txtUpdateEMail.Text = clsGlobal.clsGlobal.g_EMail;
                cmdUpdateEMail.Enabled = false;
            }
            else
            {
                txtUpdateEMail.Focus();
            }
        }

        /// <summary>
        /// Any edit to the email box makes the update button clickable again after a successful
        /// save disabled it.
        /// </summary>
        private void txtUpdateEMail_TextChanged(object sender, System.EventArgs e)
        {
            cmdUpdateEMail.Enabled = true;
        }

        /// <summary>
        /// Only the current-password box is tied to this handler here; it re-enables the change
        /// button after a successful save.
        /// </summary>
        private void txtCurPassword_TextChanged(object sender, EventArgs e)
        {
            cmdChangePassword.Enabled = true;
        }

        /// <summary>
        /// Escape is routed by panel. The three checks are independent, so every panel that is
        /// visible with an enabled, visible button gets its handler called. Each handler receives
        /// null for its EventArgs.
        /// </summary>
        private void frmBlockRansomMain_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {
            int KeyCode = (int)eventArgs.KeyCode;

            if (KeyCode == (int)Keys.Escape)
            {
                // cmdToHome01_Click passes this null on to cmdCancel_Click, so that handler must
                // not read its EventArgs.
                if (panRansomEdit.Visible && cmdToHome01.Enabled && cmdToHome01.Visible)
                {
                    cmdToHome01_Click(eventSender, null);
                }
                if (panBackupEdit.Visible && cmdToHome01_Backup.Enabled && cmdToHome01_Backup.Visible)
                {
                    cmdToHome01_Backup_Click(eventSender, null);
                }
                if (panLicense.Visible && cmdLicenseCancel.Enabled && cmdLicenseCancel.Visible)
                {
                    cmdLicenseCancel_Click(eventSender, null);
                }
            }
        }

        /// <summary>
        /// Overrides the theme BackColor of the button's FillPrimitive for the "MouseDown" state
        /// with the global press colour. The theme then applies it whenever the button enters that
        /// state.
        /// </summary>
        private void cmdOptionApply_MouseDown(object sender, MouseEventArgs e)
        {
            Telerik.WinControls.UI.RadButton btn = (Telerik.WinControls.UI.RadButton)sender;

            btn.ButtonElement.SetThemeValueOverride(Telerik.WinControls.VisualElement.BackColorProperty,
                                                       clsGlobal.clsGlobal.g_PanelColor_MouseDown,
                                                       "MouseDown",
                                                       typeof(Telerik.WinControls.Primitives.FillPrimitive));
        }

        /// <summary>
        /// Same override for the "MouseOver" state, using the global hover colour. It is set again
        /// on each hover event.
        /// </summary>
        private void cmdOptionApply_MouseHover(object sender, EventArgs e)
        {
            Telerik.WinControls.UI.RadButton btn = (Telerik.WinControls.UI.RadButton)sender;

            btn.ButtonElement.SetThemeValueOverride(Telerik.WinControls.VisualElement.BackColorProperty,
                                                       clsGlobal.clsGlobal.g_PanelColor_Hover,
                                                       "MouseOver",
                                                       typeof(Telerik.WinControls.Primitives.FillPrimitive));
        }

        /// <summary>
        /// Each EnabledChanged handler below swaps its button between the enable and disable
        /// variants of one image resource. The handlers differ only in the button and the resource
        /// pair.
        /// </summary>
        private void cmdOptionApply_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdOptionApply.Enabled)
            {
                cmdOptionApply.Image = Properties.Resources.tb_apply_enable;
            }
            else
            {
                cmdOptionApply.Image = Properties.Resources.tb_apply_disable;
            }
        }

        private void cmdOptionCancel_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdOptionCancel.Enabled)
            {
                cmdOptionCancel.Image = Properties.Resources.tb_cancel_enable;
            }
            else
            {
                cmdOptionCancel.Image = Properties.Resources.tb_cancel_disable;
            }
        }

        /// <summary>
        /// The _DA buttons use the same add, delete and select-all resource pairs as the SF and
        /// plain buttons further down.
        /// </summary>
        private void cmdAddItems_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddItems_DA.Enabled)
            {
                cmdAddItems_DA.Image = Properties.Resources.tb_add_item_enable;
            }
            else
            {
                cmdAddItems_DA.Image = Properties.Resources.tb_add_item_disable;
            }
        }

        private void cmdDeleteItems_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdDeleteItems_DA.Enabled)
            {
                cmdDeleteItems_DA.Image = Properties.Resources.tb_delete_item_enable;
            }
            else
            {
                cmdDeleteItems_DA.Image = Properties.Resources.tb_delete_item_disable;
            }
        }

        private void cmdAddSelectAll_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddSelectAll_DA.Enabled)
            {
                cmdAddSelectAll_DA.Image = Properties.Resources.tb_select_all_enable;
            }
            else
            {
                cmdAddSelectAll_DA.Image = Properties.Resources.tb_select_all_disable;
            }
        }

        /// <summary>
        /// The SF add, delete and select-all buttons repeat the same image-swap rule for another
        /// list.
        /// </summary>
        private void cmdSFAddItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdSFAddItems.Enabled)
            {
                cmdSFAddItems.Image = Properties.Resources.tb_add_item_enable;
            }
            else
            {
                cmdSFAddItems.Image = Properties.Resources.tb_add_item_disable;
            }
        }

        private void cmdSFDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdSFDeleteItems.Enabled)
            {
                cmdSFDeleteItems.Image = Properties.Resources.tb_delete_item_enable;
            }
            else
            {
                cmdSFDeleteItems.Image = Properties.Resources.tb_delete_item_disable;
            }
        }

        private void cmdSFSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdSFSelectAll.Enabled)
            {
                cmdSFSelectAll.Image = Properties.Resources.tb_select_all_enable;
            }
            else
            {
                cmdSFSelectAll.Image = Properties.Resources.tb_select_all_disable;
            }
        }

        /// <summary>
        /// The add, delete and select-all buttons without a suffix form the third group using the
        /// same three image pairs.
        /// </summary>
        private void cmdAddItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddItems.Enabled)
            {
                cmdAddItems.Image = Properties.Resources.tb_add_item_enable;
            }
            else
            {
                cmdAddItems.Image = Properties.Resources.tb_add_item_disable;
            }
        }

        private void cmdDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdDeleteItems.Enabled)
            {
                cmdDeleteItems.Image = Properties.Resources.tb_delete_item_enable;
            }
            else
            {
                cmdDeleteItems.Image = Properties.Resources.tb_delete_item_disable;
            }
        }

        /// <summary>
        /// Like the other handlers in this group, it sets the image only when Enabled changes, not
        /// at form creation.
        /// </summary>
        private void cmdAddSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddSelectAll.Enabled)
            {
                cmdAddSelectAll.Image = Properties.Resources.tb_select_all_enable;
            }
            else
            {
                cmdAddSelectAll.Image = Properties.Resources.tb_select_all_disable;
            }
        }
        #endregion
    }
}
