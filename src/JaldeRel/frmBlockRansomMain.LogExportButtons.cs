/*
 * Handles the log and settings tabs of the main form: deleting selected log rows, exporting the
 * ransomware-block log grid (gridViewLog) and the backup log grid (gridViewBackupLog) to an .xlsx
 * file or a Unicode tab-separated .txt file, colouring log rows, and keeping button images in step
 * with their enabled state. Each export runs in the same order: return on an empty grid, ask for a
 * path, disable the matching search controls, show a WaitForm, write the file, then re-enable the
 * controls and report the result. Every failure path re-enables those controls, and a finally
 * block disposes the WaitForm. The Shown handler runs startup steps, reading Option.ini flags that
 * decide whether a notice is shown and whether report panels stay visible. The password and e-mail
 * handlers work with TextChanged handlers that re-enable their buttons after a save has disabled
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

using WaitForms;

using JaldeRel.Properties;
using ExportToExcel;

using clsCommon;
using clsLang;
using clsLog;


namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {

        /************************************************************************/

        void DeleteRansomLogData()
        {
            try
            {
				// IndexOf returns a negative index when CurrentRow is null or is not a data row,
				// so the method warns and stops. Only the current row is checked here; the loop
				// below deletes every selected row, which can be more than one.
				if (gridViewLog.Rows.IndexOf(gridViewLog.CurrentRow) < 0)    // Not Select Row 
                {
                    string msg = clsLang.clsLang.msg_log_delete_select;
                    refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                // BeginUpdate defers grid refreshes until EndUpdate, so removing many rows causes
                // one redraw instead of one per removal.
                gridViewLog.BeginUpdate();

                // The loop runs from the last row to the first because RemoveAt shifts every later
                // row down by one. With rows 1 and 3 selected out of 0..4, the loop removes 3 and
                // then 1. A forward loop would remove 1, move the old row 3 to index 2, and then
                // skip it.
                for (int i = gridViewLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewLog.Rows[i].IsSelected)
                    {
                        gridViewLog.Rows.RemoveAt(i);
                    }
                }

                gridViewLog.EndUpdate();
            }
            catch (Exception ex)
            {
                string msg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                // The method name is added to the text so the message shown and the log file entry
                // both record where the error came from.
                msg = msg + "\n\nDeleteRansomLogData";
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
            }
        }

        #region [ Export To Excel ]

        /// <summary>
        /// Copies every row of gridViewLog, using columns 2 to 6, into a one-table DataSet and
        /// passes it to CreateExcelDocument. Columns 0 and 1 are left out of the export; column 1
        /// holds the flag that gridViewLog_ViewCellFormatting uses to colour rows.
        /// </summary>
        private void mnuExportToExcel_Click(object sender, EventArgs e)
        {
            WaitForm wForm = null;
			string sTableName = "Block RansomWare";
			
            // An empty grid returns before any dialog opens, so the user gets no prompt and no
            // message.
            if (gridViewLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Excel files (*.xlsx)|*.xlsx";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.DefaultExt = "xlsx";
                saveFileDialog1.AddExtension = true;

                // Cancelling the dialog returns while wForm is still null and the search controls
                // are still enabled, so the finally block has nothing to dispose and nothing needs
                // re-enabling.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // AddExtension with DefaultExt "xlsx" appends .xlsx when the user types a name
                // with no extension.
                string excelFilePath = saveFileDialog1.FileName;

				// Search controls are disabled while the export runs; each catch block below
				// re-enables them so that no failure path leaves them off.
				EnableDisable_SearchControls(false);

                wForm = new WaitForm();
                wForm.Show(this);

				
				DataSet printData = new DataSet();
                
				// The table name also names the worksheet content passed to CreateExcelDocument;
				// it is a fixed literal, not a translated string.
				printData.Tables.Add(sTableName);

				// Grid header texts become the DataTable column names. If two of these headers are
				// the same, Columns.Add throws a DuplicateNameException, which the general catch
				// handles.
				printData.Tables[sTableName].Columns.Add(gridViewLog.Columns[2].HeaderText);
				printData.Tables[sTableName].Columns.Add(gridViewLog.Columns[3].HeaderText);
				printData.Tables[sTableName].Columns.Add(gridViewLog.Columns[4].HeaderText);
                printData.Tables[sTableName].Columns.Add(gridViewLog.Columns[5].HeaderText);
                printData.Tables[sTableName].Columns.Add(gridViewLog.Columns[6].HeaderText);

                // One array is reused for every row. Rows.Add copies its values into a new
                // DataRow, so overwriting the array on the next pass does not change rows already
                // added.
                string[] row = new string[5];
                for (int ii = 0; ii < gridViewLog.Rows.Count; ii++)
                {
					// Columns 2 and 3 are converted with ToString, so any value type works, but a
					// null value throws and the general catch reports it. Columns 4 to 6 are cast
					// to string, which needs the cell to hold a string or null.
					row[0] = gridViewLog.Rows[ii].Cells[2].Value.ToString();                        
					row[1] = gridViewLog.Rows[ii].Cells[3].Value.ToString();
                    row[2] = (string)gridViewLog.Rows[ii].Cells[4].Value;
                    row[3] = (string)gridViewLog.Rows[ii].Cells[5].Value;
                    row[4] = (string)gridViewLog.Rows[ii].Cells[6].Value;
                    printData.Tables[sTableName].Rows.Add(row);
                }

                // CreateExcelDocument writes the whole DataSet to the chosen path; any exception
                // it throws goes to the catch blocks below.
                CreateExcelFile.CreateExcelDocument(printData, excelFilePath);
                
                // The wait form is closed before the success message so it does not sit over the
                // message box. The finally block disposes it again on every path, including this
                // one.
                wForm.Dispose();

				EnableDisable_SearchControls(true);
				
				string msg = clsLang.clsLang.msg_log_success_export;
				refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
			catch (System.IO.PathTooLongException)
            {
                string msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
				refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
				EnableDisable_SearchControls(true);
            }
            catch (Exception ex)
            {
                string msg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
				EnableDisable_SearchControls(true);
            }
            finally
            {
                if (wForm != null)
                {
                    wForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Does the same as mnuExportToExcel_Click but reads gridViewBackupLog, columns 1 to 5,
        /// into a table named for backup files, and toggles the backup search controls.
        /// </summary>
        private void mnuExportToExcel_Backup_Click(object sender, EventArgs e)
        {
            WaitForm wForm = null;
			string sTableName = "Backup Files";
			
            if (gridViewBackupLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Excel files (*.xlsx)|*.xlsx";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.DefaultExt = "xlsx";
                saveFileDialog1.AddExtension = true;

                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string excelFilePath = saveFileDialog1.FileName;

                EnableDisable_SearchBackupControls(false);

                wForm = new WaitForm();
                wForm.Show(this);


				DataSet printData = new DataSet();

                printData.Tables.Add(sTableName);

                printData.Tables[sTableName].Columns.Add(gridViewBackupLog.Columns[1].HeaderText);
                printData.Tables[sTableName].Columns.Add(gridViewBackupLog.Columns[2].HeaderText);
                printData.Tables[sTableName].Columns.Add(gridViewBackupLog.Columns[3].HeaderText);
                printData.Tables[sTableName].Columns.Add(gridViewBackupLog.Columns[4].HeaderText);
                printData.Tables[sTableName].Columns.Add(gridViewBackupLog.Columns[5].HeaderText);

                string[] row = new string[5];
                for (int ii = 0; ii < gridViewBackupLog.Rows.Count; ii++)
                {
                    // Here columns 1 to 4 are cast to string and column 5 is converted with
                    // ToString, so column 5 may hold a non-string value but must not be null.
                    row[0] = (string)gridViewBackupLog.Rows[ii].Cells[1].Value;
                    row[1] = (string)gridViewBackupLog.Rows[ii].Cells[2].Value;
                    row[2] = (string)gridViewBackupLog.Rows[ii].Cells[3].Value;
                    row[3] = (string)gridViewBackupLog.Rows[ii].Cells[4].Value;
                    row[4] = gridViewBackupLog.Rows[ii].Cells[5].Value.ToString();
                    printData.Tables[sTableName].Rows.Add(row);
                }

                CreateExcelFile.CreateExcelDocument(printData, excelFilePath);

                wForm.Dispose();

                EnableDisable_SearchBackupControls(true);

                string msg = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
            catch (System.IO.PathTooLongException)
            {
                string msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                EnableDisable_SearchBackupControls(true);
            }
            catch (Exception ex)
            {
                string msg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
                EnableDisable_SearchBackupControls(true);
            }
            finally
            {
                if (wForm != null)
                {
                    wForm.Dispose();
                }
            }
        }			
        #endregion
		

        #region [ Export To CSV ]
		
        /// <summary>
        /// Writes each gridViewLog row as one line of tab-separated values from columns 2 to 6. The
        /// file has no header line and uses a .txt filter, even though the handler name says CSV.
        /// </summary>
        private void mnuExportToCSV_Click(object sender, EventArgs e)
        {
            WaitForm wForm = null;
			if (gridViewLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.AddExtension = true;

                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string textFilePath = saveFileDialog1.FileName;

				EnableDisable_SearchControls(false);

                wForm = new WaitForm();
                wForm.Show(this);

                

                // The false argument overwrites any existing file. Encoding.Unicode writes UTF-16
                // little-endian with a byte-order mark. The using block flushes and closes the
                // file before the success message is shown.
                using (var writer = new StreamWriter(textFilePath, false, Encoding.Unicode))
                {
					string sTemp;         // Orginal Value
					
					for (int iii = 0; iii < gridViewLog.Rows.Count; iii++)
					{
						// String concatenation turns a null from the string casts into an empty
						// field, so the line keeps its tab count. A null in columns 2 or 3 throws
						// at ToString instead.
						sTemp = gridViewLog.Rows[iii].Cells[2].Value.ToString();
						sTemp = sTemp + "\t" + gridViewLog.Rows[iii].Cells[3].Value.ToString();
                        sTemp = sTemp + "\t" + (string)gridViewLog.Rows[iii].Cells[4].Value;
                        sTemp = sTemp + "\t" + (string)gridViewLog.Rows[iii].Cells[5].Value;
                        sTemp = sTemp + "\t" + (string)gridViewLog.Rows[iii].Cells[6].Value;
						
						// Cell values are written as they are, so a value that itself holds a tab
						// or a line break adds extra fields or lines to the file.
						writer.WriteLine (sTemp);                        
					}

                }

                wForm.Dispose();

				EnableDisable_SearchControls(true);

                string msg = clsLang.clsLang.msg_log_success_export;

                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
			catch (System.IO.PathTooLongException)
            {
                string msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
				refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
				EnableDisable_SearchControls(true);
            }
            catch (Exception ex)
            {
                string msg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
				EnableDisable_SearchControls(true);
            }
            finally
            {
                if (wForm != null)
                {
                    wForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Text export of gridViewBackupLog. It follows the same steps as mnuExportToCSV_Click,
        /// with columns 1 to 5 and the backup search controls.
        /// </summary>
        private void mnuExportToCSV_Backup_Click(object sender, EventArgs e)
        {
            WaitForm wForm = null;
            if (gridViewBackupLog.Rows.Count == 0)
            {
                return;
            }

            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.AddExtension = true;

                if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string textFilePath = saveFileDialog1.FileName;

                EnableDisable_SearchBackupControls(false);

                wForm = new WaitForm();
                wForm.Show(this);

                using (var writer = new StreamWriter(textFilePath, false, Encoding.Unicode))
                {
                    string sTemp;         // Orginal Value

                    for (int iii = 0; iii < gridViewBackupLog.Rows.Count; iii++)
                    {
                        // Columns 1 to 4 are string casts, where null becomes an empty field.
                        // Column 5 uses ToString and must not be null.
                        sTemp = (string)gridViewBackupLog.Rows[iii].Cells[1].Value;
                        sTemp = sTemp + "\t" + (string)gridViewBackupLog.Rows[iii].Cells[2].Value;
                        sTemp = sTemp + "\t" + (string)gridViewBackupLog.Rows[iii].Cells[3].Value;
                        sTemp = sTemp + "\t" + (string)gridViewBackupLog.Rows[iii].Cells[4].Value;
                        sTemp = sTemp + "\t" + gridViewBackupLog.Rows[iii].Cells[5].Value.ToString();

                        writer.WriteLine(sTemp);
                    }

                }

                wForm.Dispose();

                EnableDisable_SearchBackupControls(true);

                string msg = clsLang.clsLang.msg_log_success_export;

                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
            catch (System.IO.PathTooLongException)
            {
                string msg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                EnableDisable_SearchBackupControls(true);
            }
            catch (Exception ex)
            {
                string msg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(msg, clsLog.main.LogType.Error);
                EnableDisable_SearchBackupControls(true);
            }
            finally
            {
                if (wForm != null)
                {
                    wForm.Dispose();
                }
            }
        }				
        #endregion		
		
		#region [Grid View]

        /// <summary>
        /// Runs for each visible cell as it is formatted. Rows whose column 1 value is anything but
        /// "A" are drawn in the block text colour; that includes a null value or a non-string
        /// value.
        /// </summary>
        private void gridViewLog_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            GridViewDataRowInfo dataRowInfo = e.CellElement.RowInfo as GridViewDataRowInfo;

            // The as-cast gives null for header, filter and other non-data rows, so only real data
            // rows are coloured.
            if (dataRowInfo != null)
            {
                if ((string)e.CellElement.RowInfo.Cells[1].Value != "A")
                {
                    e.CellElement.ForeColor = clsGlobal.clsGlobal.g_Block_TextColor;
                }
                else
                {
                    // The grid reuses cell elements while scrolling, so a local ForeColor set for
                    // a blocked row would stay on an element later used for an "A" row. Resetting
                    // the local value returns it to the theme colour.
                    e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                }
            }
        }

		#endregion

		#region [Normal Button Event]

        /// <summary>
        /// Escape from frmBlockRansomMain_KeyDown also reaches here with a null EventArgs, and that
        /// null is passed on to cmdCancel_Click. Nothing happens unless cmdCancel is both enabled
        /// and visible.
        /// </summary>
        private void cmdToHome01_Click(object sender, EventArgs e)
        {
            if (cmdCancel.Enabled && cmdCancel.Visible)
            {
                cmdCancel_Click(sender, e);
            }
        }

        private void cmdToHome01_MouseDown(object sender, MouseEventArgs e)
        {
            RadButton obj = (RadButton)sender;
            refCommon.SetImageButton_MouseDown(obj);
        }

        private void cmdToHome01_MouseEnter(object sender, EventArgs e)
        {
			RadButton obj = (RadButton)sender;
            refCommon.SetImageButton_MouseEnter(obj);
        }

        private void cmdToHome01_MouseLeave(object sender, EventArgs e)
        {
            RadButton obj = (RadButton)sender;
            refCommon.SetImageButton_Normal(obj);
        }

        /// <summary>
        /// Keeps the image button's look in line with its enabled state; refCommon supplies the
        /// normal and disabled looks.
        /// </summary>
        private void cmdToHome01_EnabledChanged(object sender, EventArgs e)
        {
            RadButton obj = (RadButton)sender;
            if (obj.Enabled)
            {
                refCommon.SetImageButton_Normal(obj);
            }
            else
            {
                refCommon.SetImageButton_Disable(obj);
            }
        }

		/// <summary>
		/// Password fields are trimmed before they are sent, so leading and trailing spaces never
		/// reach SavePasswordToServer. The checkbox decides the isSavePassword flag.
		/// </summary>
		private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            bool isSavePassword = false;
            string curPassword = txtCurPassword.Text.Trim();
            string newPassword = txtPassword.Text.Trim();
            string confirmPassword = txtPasswordConfirm.Text.Trim();

            if (chkSavePassword.Checked)
            {
                isSavePassword = true;
            }

            bool success = refCommon.SavePasswordToServer(this, curPassword, newPassword, confirmPassword, isSavePassword);
            if (success)
            {
                // Clearing txtCurPassword fires txtCurPassword_TextChanged, which enables the
                // button. The button is therefore disabled after the fields are cleared so that it
                // ends up disabled until the user types again.
                txtCurPassword.Text = "";
                txtPassword.Text = "";
                txtPasswordConfirm.Text = "";
                cmdChangePassword.Enabled = false;
            }
            else
            {
                // On failure the fields keep their text and focus returns to the current password
                // box for another try.
                txtCurPassword.Focus();
            }
        }
		
		/// <summary>
		/// Runs once the form is first shown. It closes the splash in master mode, warns about free
		/// space, checks the driver error flag, reads Option.ini flags and lists any predefined
		/// items received from the server.
		/// </summary>
		private void frmBlockRansomMain_Shown(object sender, EventArgs e)
        {
            if (clsGlobal.clsGlobal.g_IsMaster)
            {
                clsGlobal.clsGlobal.SplashForm.Close();
            }

            // DoEvents lets pending window messages, such as the splash close and the first paint,
            // run before the checks below.
            Application.DoEvents();


            FreeSpaceWarning();
            string msg = "";
            // When the driver failed to load, the form reports a missing file, logs it and asks to
            // close.
            if (bErrorForceStopByDriver)
            {
                msg = clsLang.clsLang.msg_com_missing_file;
                msg = String.Format(msg, "File Driver");
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Error File Driver load on RansomMain_Shown", clsLog.main.LogType.Error);
                this.Close();
            }

            if (!clsGlobal.clsGlobal.g_IsMaster)
            {
                string tempInipath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
                StringBuilder tempStr = new StringBuilder(1024);
                // NotShownAgain defaults to "0" when the key or file is missing, so the notice
                // appears unless the value is exactly "1".
                clsCommon.main.GetPrivateProfileString("Option", "NotShownAgain", "0", tempStr, tempStr.Capacity, tempInipath);
                if (tempStr.ToString() != "1")
                {
                    // GetFormWithTag checks for an open notify form with this tag, so the notice
                    // is not opened twice.
                    if (refCommon.GetFormWithTag("frmModelessNotify", clsGlobal.clsGlobal.tag_Notify_BR_RunWith_LogOff) == null)
                    {
                        frmModelessNotify frmMD = new frmModelessNotify(clsLang.clsLang.msg_product_block_ransomware, clsLang.clsLang.msg_app_start_minimized, clsLang.clsLang.msg_not_shown_again, clsGlobal.clsGlobal.tag_Notify_BR_RunWith_LogOff);
                        frmMD.Show();
                    }
                }
            }

            // HideLogInfo For Ransom
            string LogInipath = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
            // The same buffer is reused for both HideLogInfo keys. A value of "1" hides both
            // report panels for that tab; any other value, including the default "0", leaves them
            // visible.
            StringBuilder LogtempStr = new StringBuilder(32);
            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Ransom", "0", LogtempStr, LogtempStr.Capacity, LogInipath);
            if (LogtempStr.ToString() == "1")
            {
				panReportMain_ransom.Visible = false;
                panReportSub_ransom.Visible = false;
            }

            // The buffer's length is set back to zero before the second read, so ToString below
            // returns only the HideLogInfo_Backup value.
            if (LogtempStr.Length > 0)
            {
                LogtempStr.Remove(0, LogtempStr.Length);
            }

            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Backup", "0", LogtempStr, LogtempStr.Capacity, LogInipath);
            if (LogtempStr.ToString() == "1")
            {
                panReportMain_backup.Visible = false;
                panReportSub_backup.Visible = false;
            }

            DeletePreviousLog();

            // Each predefined item goes on its own tab-indented line under the heading. The
            // message is shown only when the list is not empty.
            if (clsCommon.main.G_GetPredifinedListFromServer.Count > 0)
            {
                msg = clsLang.clsLang.msg_item_predefined_from_server + "\n";
                for (int ii = 0; ii < clsCommon.main.G_GetPredifinedListFromServer.Count; ii++)
                {
                    msg = msg + "\n\t" + clsCommon.main.G_GetPredifinedListFromServer[ii];
                }
                refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, 10);
            }
        }
		
		/// <summary>
		/// An empty address and an address that fails IsValidEmail get the same warning, and
		/// neither reaches the server.
		/// </summary>
		private void cmdUpdateEMail_Click(object sender, EventArgs e)
        {
            string msg;
            string email = txtUpdateEMail.Text.Trim();
            if (email.Length == 0)
            {
				msg = clsLang.clsLang.msg_input_email_correctly;
				refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);

                return;
            }

            if (!refCommon.IsValidEmail(email))
            {
				msg = clsLang.clsLang.msg_input_email_correctly;
				refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);

                return;
            }

            bool ret = refCommon.SaveEMailToServer(this, email, true);
            if (ret)
            {
                // Setting the text fires txtUpdateEMail_TextChanged, which enables the button, so
                // it is disabled afterwards. The box then shows g_EMail rather than the text the
                // user typed.
                txtUpdateEMail.Text = clsGlobal.clsGlobal.g_EMail;
                cmdUpdateEMail.Enabled = false;
            }
            else
            {
                txtUpdateEMail.Focus();
            }
        }
       
        /// <summary>
        /// Any edit, including one made by the code, makes the update button available again.
        /// </summary>
        private void txtUpdateEMail_TextChanged(object sender, EventArgs e)
        {
            cmdUpdateEMail.Enabled = true;
        }
        
        private void txtCurPassword_TextChanged(object sender, EventArgs e)
        {
            cmdChangePassword.Enabled = true;
        }
		
		/// <summary>
		/// Escape closes each editing panel that is visible through that panel's own cancel
		/// handler. The three checks are separate ifs, so every visible panel is handled, not just
		/// the first one found. The handlers receive a null EventArgs.
		/// </summary>
		private void frmBlockRansomMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (panRansomEdit.Visible)
                {
                    if (cmdToHome01.Enabled && cmdToHome01.Visible)
                    {
                        cmdToHome01_Click(sender, null);
                    }
                }
                if (panBackupEdit.Visible)
                {
                    if (cmdToHome01_Backup.Enabled && cmdToHome01_Backup.Visible)
                    {
                        cmdToHome01_Backup_Click(sender, null);
                    }
                }
                if (panLicense.Visible)
                {
                    if (cmdLicenseCancel.Enabled && cmdLicenseCancel.Visible)
                    {
                        cmdLicenseCancel_Click(sender, null);
                    }
                }
            }
        }
        #endregion

        #region [Block Ranwome Option Default Button Event]

        #region [OptionApply]

        /// <summary>
        /// Overrides the theme back colour of the button's FillPrimitive for the MouseDown state
        /// only; other states keep their theme colours.
        /// </summary>
        private void cmdOptionApply_MouseDown(object sender, MouseEventArgs e)
        {
            RadButton obj = (RadButton)sender;
            obj.ButtonElement.SetThemeValueOverride(LightVisualElement.BackColorProperty,
                            clsGlobal.clsGlobal.g_PanelColor_MouseDown, "MouseDown", typeof(FillPrimitive));
        }

        /// <summary>
        /// Same kind of override as above, for the MouseOver state, with the hover colour.
        /// </summary>
        private void cmdOptionApply_MouseHover(object sender, EventArgs e)
        {
            RadButton obj = (RadButton)sender;
            obj.ButtonElement.SetThemeValueOverride(LightVisualElement.BackColorProperty,
                            clsGlobal.clsGlobal.g_PanelColor_Hover, "MouseOver", typeof(FillPrimitive));
        }

        /// <summary>
        /// Swaps the Apply button's image to match Enabled. Each EnabledChanged handler below
        /// follows the same enabled/disabled image pattern for its own button.
        /// </summary>
        private void cmdOptionApply_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdOptionApply.Enabled)
            {
                cmdOptionApply.Image = Resources.tb_apply_enable;
            }
            else
            {
                cmdOptionApply.Image = Resources.tb_apply_disable;
            }
        }

        #endregion

        #region [OptionCancel]

        private void cmdOptionCancel_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdOptionCancel.Enabled)
            {
                cmdOptionCancel.Image = Resources.tb_cancel_enable;
            }
            else
            {
                cmdOptionCancel.Image = Resources.tb_cancel_disable;
            }
        }

        #endregion

        #region [AddItems_DA]

        /// <summary>
        /// The _DA buttons, the SF buttons and the plain buttons share the same add, delete and
        /// select-all image pairs, so changing one resource changes all three toolbars.
        /// </summary>
        private void cmdAddItems_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddItems_DA.Enabled)
            {
                cmdAddItems_DA.Image = Resources.tb_add_item_enable;
            }
            else
            {
                cmdAddItems_DA.Image = Resources.tb_add_item_disable;
            }
        }

        #endregion

        #region [DeleteItems_DA]

        private void cmdDeleteItems_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdDeleteItems_DA.Enabled)
            {
                cmdDeleteItems_DA.Image = Resources.tb_delete_item_enable;
            }
            else
            {
                cmdDeleteItems_DA.Image = Resources.tb_delete_item_disable;
            }
        }

        #endregion

        #region [SelectAll_DA]

        private void cmdAddSelectAll_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddSelectAll_DA.Enabled)
            {
                cmdAddSelectAll_DA.Image = Resources.tb_select_all_enable;
            }
            else
            {
                cmdAddSelectAll_DA.Image = Resources.tb_select_all_disable;
            }
        }

        #endregion
		#region [SFAddItems]

        private void cmdSFAddItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdSFAddItems.Enabled)
            {
                cmdSFAddItems.Image = Resources.tb_add_item_enable;
            }
            else
            {
                cmdSFAddItems.Image = Resources.tb_add_item_disable;
            }
        }

        #endregion

        #region [SFDeleteItems]

        private void cmdSFDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdSFDeleteItems.Enabled)
            {
                cmdSFDeleteItems.Image = Resources.tb_delete_item_enable;
            }
            else
            {
                cmdSFDeleteItems.Image = Resources.tb_delete_item_disable;
            }
        }

        #endregion

        #region [SFSelectAll]

        private void cmdSFSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdSFSelectAll.Enabled)
            {
                cmdSFSelectAll.Image = Resources.tb_select_all_enable;
            }
            else
            {
                cmdSFSelectAll.Image = Resources.tb_select_all_disable;
            }
        }
        #endregion


        #region [AddItems]

        private void cmdAddItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddItems.Enabled)
            {
                cmdAddItems.Image = Resources.tb_add_item_enable;
            }
            else
            {
                cmdAddItems.Image = Resources.tb_add_item_disable;
            }
        }

        #endregion

        #region [DeleteItems]

        private void cmdDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdDeleteItems.Enabled)
            {
                cmdDeleteItems.Image = Resources.tb_delete_item_enable;
            }
            else
            {
                cmdDeleteItems.Image = Resources.tb_delete_item_disable;
            }
        }

        #endregion

        #region [SelectAll]

        /// <summary>
        /// Like the other select-all handlers, this reads the button by its field name, not through
        /// sender, so it is tied to cmdAddSelectAll.
        /// </summary>
        private void cmdAddSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddSelectAll.Enabled)
            {
                cmdAddSelectAll.Image = Resources.tb_select_all_enable;
            }
            else
            {
                cmdAddSelectAll.Image = Resources.tb_select_all_disable;
            }
        }
        #endregion
        #endregion
    }
}
