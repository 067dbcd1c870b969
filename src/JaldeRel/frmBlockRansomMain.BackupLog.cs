/*
 * Lists, filters and deletes backup log records kept in the SQLite table tb_backup and shown in
 * gridViewBackupLog, and also holds timer ticks, grid column widths, the license panel and small
 * grid and text box handlers of the main form. A search checks the date range, disables the search
 * controls, shows a wait form and refills the grid through ReadDataToViewBackupLog. A delete runs
 * in two steps in a fixed order: DeleteBackupLog removes the database rows whose rowids sit in the
 * selected grid rows, then DeleteBackupLogData removes those same rows from the grid. The timer
 * handlers share counter fields on the form (dwVersionCount, dwGetFreeSpaceCount, dwRetryCount)
 * that decide on which tick a version check, a free space warning or a registration retry runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Diagnostics;
using Microsoft.Win32;
using System.IO;
using System.IO.Compression;
using Ionic.Zip;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        private void cmdSearch_Backup_Click(object sender, EventArgs e)
        {
            string szMsg;
				
            // Both dates are cut to midnight with .Date and turned into Unix timestamps only to
            // compare them, so a range that starts and ends on the same day counts as equal and is
            // accepted.
            long lFirstRegdt = refCommon.DateTimeToUnixTimeStamp(dateFrom_Backup.Value.Date);
            long lLastRegdt = refCommon.DateTimeToUnixTimeStamp(dateTo_Backup.Value.Date);

            // A start date later than the end date only shows a warning; the grid keeps its old
            // contents and the controls are never disabled.
            if(lFirstRegdt > lLastRegdt)
            {
                szMsg = clsLang.clsLang.msg_log_check_duration;
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
				return;
            }

            // The search controls stay disabled while the grid loads, and the wait form is shown
            // over this form; both are undone only after ReadDataToViewBackupLog returns, since it
            // runs here on the UI thread.
            EnableDisable_SearchBackupControls(false);
			
			WaitForms.WaitForm	frm_load = new WaitForms.WaitForm();

			frm_load.Show(this, null);
			
            ReadDataToViewBackupLog();

            frm_load.Dispose();

            EnableDisable_SearchBackupControls(true);
        }

        private void ReadDataToViewBackupLog()
        {
            // Without a database connection the method returns before clearing the grid, so the
            // previous results stay on screen.
            if (refSQLite.IsConnectionDB(true) == false)
            {
                return;
            }

            gridViewBackupLog.Rows.Clear();
            gridViewBackupLog.ClearSelection();

            string szActionType, szBeginDate, szEndDate, szQueryDB, szQuery_Search;

            // Each date is written as yyyy-MM-dd with zero padding, so month 3 becomes "03"; the
            // start gets 00:00:00 and the end gets 23:59:59, so records from the whole last day
            // fall inside the range.
            szBeginDate = dateFrom_Backup.Value.Year.ToString("D4") + "-" + dateFrom_Backup.Value.Month.ToString("D2") + "-" + dateFrom_Backup.Value.Day.ToString("D2") + " 00:00:00";
            szEndDate = dateTo_Backup.Value.Year.ToString("D4") + "-" + dateTo_Backup.Value.Month.ToString("D2") + "-" + dateTo_Backup.Value.Day.ToString("D2") + " 23:59:59";

            // rowid is the implicit SQLite row key; it goes into cell 0 of each grid row and is
            // what DeleteBackupLog later uses to delete that record.
            szQueryDB = @"select rowid, actiontype, source, backup, process, backupdate from tb_backup "
                            + " where backupdate >= DateTime('" + szBeginDate + "') "
                            + "   and backupdate <= DateTime('" + szEndDate + "') ";

            szQuery_Search = this.txtSearch_Backup.Text.Trim();
            
            // The search text filters only the source column as a substring match; single quotes
            // are doubled so that a'b becomes a''b inside the SQL literal, while % and _ keep
            // their LIKE wildcard meaning.
            if(szQuery_Search.Length > 0)
            {
                szQueryDB = szQueryDB + " and source like '%" + szQuery_Search.Replace("'", "''") + "%' ";
            }

            // Rows come back in ascending backupdate order, so the row made current at the end is
            // the oldest one in the range.
            szQueryDB = szQueryDB + " order by backupdate";

            System.Data.SQLite.SQLiteCommand sqlite_cmd = new System.Data.SQLite.SQLiteCommand(szQueryDB, clsSQLite.clsSQLite.sql_conn);
            System.Data.SQLite.SQLiteDataReader sqlite_reader;
            sqlite_reader = sqlite_cmd.ExecuteReader();
            
            // BeginUpdate and EndUpdate bracket the loop so the grid redraws once after all rows
            // are added instead of once per row.
            gridViewBackupLog.BeginUpdate();

            while (sqlite_reader.Read())
            {
                // The five known action types map to localized texts; any other stored value shows
                // as an empty action column.
                if ((int)sqlite_reader["actiontype"] == (int)clsCommon.CommVar.ActionType.Create)
                {
                    szActionType = clsLang.clsLang.msg_explorer_create;
                }
                else if ((int)sqlite_reader["actiontype"] == (int)clsCommon.CommVar.ActionType.Write)
                {
                    szActionType = clsLang.clsLang.msg_explorer_edit;                      
                }
                else if ((int)sqlite_reader["actiontype"] == (int)clsCommon.CommVar.ActionType.Recycle)
                {
                    szActionType = clsLang.clsLang.msg_explorer_from_recyclebin;
                }
                else if ((int)sqlite_reader["actiontype"] == (int)clsCommon.CommVar.ActionType.Move)
                {
                    szActionType = clsLang.clsLang.msg_explorer_move;
                }
                else if ((int)sqlite_reader["actiontype"] == (int)clsCommon.CommVar.ActionType.Rename)
                {
                    szActionType = clsLang.clsLang.msg_explorer_rename;
                }
                else
                {
                    szActionType = "";
                }

                // Cell order is rowid, action, source, backup, process, backupdate, so cells 2 and
                // 3 hold the file paths that the formatting, double click and mouse move handlers
                // treat as links.
                gridViewBackupLog.Rows.Add(sqlite_reader["rowid"],
                    szActionType,
                    sqlite_reader["source"],
                    sqlite_reader["backup"],
                    sqlite_reader["process"],
                    sqlite_reader["backupdate"]);
            }

            gridViewBackupLog.EndUpdate();

            sqlite_reader.Close();

            // A current row is set only when rows exist; the delete methods test for a current row
            // before doing anything.
            if (gridViewBackupLog.Rows.Count > 0)
            {
                gridViewBackupLog.CurrentRow = gridViewBackupLog.Rows[0];
            }
        }

        private void cmdDelete_Backup_Click(object sender, EventArgs e)
        {
            string szMsg = clsLang.clsLang.msg_log_delete_confirm;

            DialogResult dlgRes = refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify);

            // Any answer other than Yes leaves both the database and the grid untouched.
            if (dlgRes != DialogResult.Yes)
            {
                return;
            }

            EnableDisable_SearchBackupControls(false);
            // The grid is disabled so its selection cannot change between the database delete and
            // the grid row removal, which both read the same selected rows.
            gridViewBackupLog.Enabled = false;
			
			WaitForms.WaitForm	frm_load = new WaitForms.WaitForm();

			frm_load.Show(this, null);
			
            // The worker thread hands the database delete back to this thread through Invoke,
            // and this thread keeps pumping messages so the handed-over work and the wait form run.
            System.Threading.Thread actthr = new System.Threading.Thread(delegate()
            {
                this.Invoke(new MethodInvoker(DeleteBackupLog));
                return;
            } );
            // As a background thread it does not keep the process alive if the application exits
            // while it is still running.
            actthr.IsBackground = true;
            actthr.Start();
            // Spins until the thread has started, so the wait loop below does not see IsAlive
            // false before the thread has run at all.
            do
            {
            } while (actthr.IsAlive == false);
            System.Threading.Thread.Sleep(1);
            // The thread can only finish after Invoke returns, that is after DeleteBackupLog has
            // completed on this thread, so leaving this loop means the database delete is done.
            while (true)
            {
                if (actthr.IsAlive == false) { break; }
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }

            // The grid rows are removed only now, because DeleteBackupLog reads the selection and
            // the rowid cells from these rows; removing them first would leave nothing to delete.
            DeleteBackupLogData();

            frm_load.Dispose();

            gridViewBackupLog.Enabled = true;
            EnableDisable_SearchBackupControls(true);
        }

        private void DeleteBackupLog()
        {
            // Runs on the UI thread because it is reached through Invoke from the worker thread in
            // cmdDelete_Backup_Click.
            System.Threading.Thread.Sleep(10);

            try
            {
                // No current row means nothing is selected; a warning is shown and no record is
                // deleted, and DeleteBackupLogData makes the same test so the grid also stays
                // unchanged.
                if (gridViewBackupLog.Rows.IndexOf(gridViewBackupLog.CurrentRow) < 0)
                {
                    string szMsg = clsLang.clsLang.msg_log_delete_select;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                if (!refSQLite.IsConnectionDB(true)) { return;  }
                                                       
				string szQuery, szRow;

                // Each selected row issues its own delete by rowid through a bound parameter, so
                // rows deleted before a failing statement stay deleted.
                for (int i = gridViewBackupLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewBackupLog.Rows[i].IsSelected)
                    {
                        szRow = (string)gridViewBackupLog.Rows[i].Cells[0].Value;

                        // DB 로그 삭제
                        szQuery = @"delete from tb_backup where rowid = @rowid";
                        System.Data.SQLite.SQLiteCommand sqlite_cmd;
                        sqlite_cmd = new System.Data.SQLite.SQLiteCommand(szQuery, clsSQLite.clsSQLite.sql_conn);
                        sqlite_cmd.Parameters.AddWithValue("@rowid", szRow);
                        sqlite_cmd.ExecuteNonQuery();
                    }
                }

            }
            catch (Exception ex)
            {
                string szMsg;
                szMsg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteBackupLog";
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);
            }
            finally
            {

            }
        }

        private void DeleteBackupLogData()
        {
            try
            {
                if (gridViewBackupLog.Rows.IndexOf(gridViewBackupLog.CurrentRow) < 0)
                {
                    string szMsg = clsLang.clsLang.msg_log_delete_select;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                gridViewBackupLog.BeginUpdate();
                // Walks from the last row to the first so RemoveAt never shifts rows not yet
                // visited; with rows 1 and 3 selected out of 0 to 4, row 3 goes first and row 1
                // keeps its index.
                for (int i = gridViewBackupLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewBackupLog.Rows[i].IsSelected)
                    {
                        gridViewBackupLog.Rows.RemoveAt(i);
                    }
                }
                gridViewBackupLog.EndUpdate();
            }
            catch (Exception ex)
            {
                string szMsg;
                szMsg = String.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteBackupLogData";
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(szMsg, clsLog.main.LogType.Error);
            }
            finally
            {

            }
        }
        private void tmrVersionUp_Tick(object sender, EventArgs e)
        {
            // The version check runs once, on the 15th tick; setting bCheckVersionUp stops the
            // counter from growing afterwards.
            if (bCheckVersionUp == false)
            {
                dwVersionCount++;

                if (dwVersionCount >= 15)
                {
                    bCheckVersionUp = true;
                    clsVersionUp.clsVersionUp refVersionUp = new clsVersionUp.clsVersionUp();
                    refVersionUp.CheckVersionUp();
                }
            }

            dwGetFreeSpaceCount++;

            // The free space check runs on every 30th tick, and the counter restarts at zero each
            // time.
            if(dwGetFreeSpaceCount >= 30)
            {
                dwGetFreeSpaceCount = 0;

                FreeSpaceWarning();
            }
        }

        private void gridBackupFolder_Resize(object sender, EventArgs e)
        {
            // lblDropShadow is given the same text so its size can be measured; DoEvents lets
            // pending messages run before that size is read.
            lblDropShadow.Text = lblDropBackupFolder.Text;
            Application.DoEvents();
            // Centers the drop hint in the grid, for example a grid 400 wide and a measured label
            // 100 wide gives x = (400 - 100) / 2 = 150.
            lblDropBackupFolder.Location = new Point((gridBackupFolder.Width - lblDropShadow.Width) / 2, (gridBackupFolder.Height - lblDropShadow.Height) / 2);
        }

        private void gridBackupProcess_Resize(object sender, EventArgs e)
        {
            lblDropShadow.Text = lblDropBackupProcess.Text;
            Application.DoEvents();
            lblDropBackupProcess.Location = new Point((gridBackupProcess.Width - lblDropShadow.Width) / 2, (gridBackupProcess.Height - lblDropShadow.Height) / 2);
        }

        private void SetGridWidth()
        {
            string szWidthFile;
            
            // Both width methods use the same ColWidth.ini file in the program data folder and the
            // same fifteen grids, so a grid added to one list should also be added to the other.
            szWidthFile = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\ColWidth.ini";

            refCommon.SetGridWidth(gridViewLog, szWidthFile);
            refCommon.SetGridWidth(gridViewBackupLog, szWidthFile);
            refCommon.SetGridWidth(gridBackupFolder, szWidthFile);
            refCommon.SetGridWidth(gridBackupRansomWareFolder, szWidthFile);
            refCommon.SetGridWidth(gridPreDefinedExt, szWidthFile);
            refCommon.SetGridWidth(gridUserDefinedExt, szWidthFile);
            refCommon.SetGridWidth(gridPreDefinedExt_Disallow, szWidthFile);
            refCommon.SetGridWidth(gridUserDefinedExt_Disallow, szWidthFile);
            refCommon.SetGridWidth(gridBackupProcess, szWidthFile);
            refCommon.SetGridWidth(gridBackupProcess_PreDefined, szWidthFile);
            refCommon.SetGridWidth(gridSecureFolder, szWidthFile);
            refCommon.SetGridWidth(gridUserDefined_allow, szWidthFile);
            refCommon.SetGridWidth(gridUserDefined_disallow, szWidthFile);
            refCommon.SetGridWidth(gridPreDefined, szWidthFile);
            refCommon.SetGridWidth(gridBackupSource, szWidthFile);
        }
        private void GetGridWidth()
        {
            string szWidthFile;
            
            szWidthFile = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\ColWidth.ini";

            refCommon.GetGridWidth(gridViewLog, szWidthFile);
            refCommon.GetGridWidth(gridViewBackupLog, szWidthFile);
            refCommon.GetGridWidth(gridBackupFolder, szWidthFile);
            refCommon.GetGridWidth(gridBackupRansomWareFolder, szWidthFile);
            refCommon.GetGridWidth(gridPreDefinedExt, szWidthFile);
            refCommon.GetGridWidth(gridUserDefinedExt, szWidthFile);
            refCommon.GetGridWidth(gridPreDefinedExt_Disallow, szWidthFile);
            refCommon.GetGridWidth(gridUserDefinedExt_Disallow, szWidthFile);
            refCommon.GetGridWidth(gridBackupProcess, szWidthFile);
            refCommon.GetGridWidth(gridBackupProcess_PreDefined, szWidthFile);
            refCommon.GetGridWidth(gridSecureFolder, szWidthFile);
            refCommon.GetGridWidth(gridUserDefined_allow, szWidthFile);
            refCommon.GetGridWidth(gridUserDefined_disallow, szWidthFile);
            refCommon.GetGridWidth(gridPreDefined, szWidthFile);
            refCommon.GetGridWidth(gridBackupSource, szWidthFile);
        }

        private void EnableCloseButton(bool bEnable)
        {
            if (bEnable == false)
            {
                // bDisabledCloseMenu holds the opposite of bEnable, marking that closing the form
                // has been turned off.
                bDisabledCloseMenu = true;
            }
            else
            {
                bDisabledCloseMenu = false;
            }

            // Both the title bar close button and the close entry of the window menu are switched,
            // so neither way of closing stays available when disabled.
            FormElement.TitleBar.CloseButton.Enabled = bEnable;
            refCommon.EnableDisableCloseMenuOnWinForm(this.Handle, bEnable);
        }

        private void cmdPurchase_Click(object sender, EventArgs e)
        {
            refCommon.LinkToPurchasePage();
        }

        private void linkMainPage_Click(object sender, EventArgs e)
        {
            // Recolors the link to show it has been clicked before opening the main page.
            this.linkMainPage.ForeColor = Color.FromArgb(128, 96, 204);
            refCommon.LinkToMainPage();
        }

        private void tmrCheckRegisterUntilSuccess_Tick(object sender, EventArgs e)
        {
            // Once registration has been checked the timer turns itself off, so no further retries
            // run.
            if (clsGlobal.clsGlobal.g_IsCheckedRegister)
            {
                tmrCheckRegisterUntilSuccess.Enabled = false;
                return;
            }

            dwRetryCount = dwRetryCount + 1;

            // A retry runs only on every 60th tick; the counter is reset before each retry.
            if (dwRetryCount < 60)
            {
                return;
            }

            dwRetryCount = 0;

            clsRegister.clsRegister refReg = new clsRegister.clsRegister();
            
            refReg.RetryCheckedRegisterUntilSuccess();
        }

        private void BP_PageMain_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // The changing event reports the page about to be shown in e.Page, so the add, delete
            // and select all buttons appear only while the user defined page is selected.
            if(e.Page == this.BP_UserDefined)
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

        private void gridViewBackupLog_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Row index -1 is the header row, which keeps its default look.
            if (e.RowIndex == -1) { return; }

            // Path columns get the link font and unclicked color unless the cell already carries
            // the clicked color; all other columns are reset to the normal grid font and color, so
            // a cell element that showed a path column earlier does not keep the link style.
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                int i = gridViewBackupLog.Rows.IndexOf(gridViewBackupLog.CurrentRow);

                // With no current row the path cells are left as they are.
                if (i < 0) { return; }				
                if (e.CellElement.ForeColor != clsGlobal.clsGlobal.g_ColorOfHyperlinkClick)
                {
                    e.CellElement.Font = clsGlobal.clsGlobal.g_FontOfHyperLink;
                    e.CellElement.ForeColor = clsGlobal.clsGlobal.g_ColorOfHyperlinkUnclick;
                    return;
                }
            }
            else
            {
                e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
                e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
            }
        }

        private void gridViewBackupLog_CellDoubleClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) { return; }

            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {	
                // Opens the path in the current row, which a double click has just made the
                // clicked row, and marks that cell with the clicked link color.
                int i = gridViewBackupLog.Rows.IndexOf(gridViewBackupLog.CurrentRow);
                if (i < 0) { return; }
				
                gridViewBackupLog.Rows[i].Cells[e.ColumnIndex].Style.Font = clsGlobal.clsGlobal.g_FontOfHyperLink;
                gridViewBackupLog.Rows[i].Cells[e.ColumnIndex].Style.ForeColor = clsGlobal.clsGlobal.g_ColorOfHyperlinkClick;
                
                string szPathFile = (string)gridViewBackupLog.Rows[i].Cells[e.ColumnIndex].Value;
				
				// A path that no longer exists only produces a warning naming that path, and
				// nothing is started.
				if(!File.Exists(szPathFile))
				{
					string szMsg = clsLang.clsLang.msg_file_is_not_exist;
					szMsg = String.Format(szMsg, szPathFile);
					refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
					return;
				}
				
                // Process.Start opens the file with the program registered for its type.
                System.Diagnostics.Process.Start(szPathFile);
            }
        }

        private void gridViewBackupLog_MouseMove(object sender, MouseEventArgs e)
        {
            // Looks up the grid element under the mouse; anything that is not a data cell, such as
            // a header or empty space, yields null.
            GridDataCellElement cell = (this.gridViewBackupLog.RootElement.ElementTree.GetElementAtPoint(e.Location)) as GridDataCellElement;

            if (cell == null) { return; }

            if (cell != null)
            {
                // Over the two path columns the cursor becomes a hand, over other data cells it
                // returns to originalCursor, and outside data cells it is left as it was.
                if (cell.ColumnIndex == 2 || cell.ColumnIndex == 3)
                {
                    gridViewBackupLog.Cursor = Cursors.Hand;
                    return;
                }
            }
            gridViewBackupLog.Cursor = this.originalCursor;
        }

        private void gridUserDefinedExt_UserAddedRow(object sender, GridViewRowEventArgs e)
        {
            // After the user adds a row the grid scrolls to the last row and makes it current, so
            // the new entry is visible and selected.
            if (gridUserDefinedExt.Rows.Count > 0)
            {
                gridUserDefinedExt.TableElement.ScrollToRow(gridUserDefinedExt.Rows.Last());
                gridUserDefinedExt.CurrentRow = gridUserDefinedExt.Rows[gridUserDefinedExt.Rows.Count - 1];
            }
        }

        private void gridUserDefinedExt_Disallow_UserAddedRow(object sender, GridViewRowEventArgs e)
        {
            if (gridUserDefinedExt_Disallow.Rows.Count > 0)
            {
                gridUserDefinedExt_Disallow.TableElement.ScrollToRow(gridUserDefinedExt_Disallow.Rows.Last());
                gridUserDefinedExt_Disallow.CurrentRow = gridUserDefinedExt_Disallow.Rows[gridUserDefinedExt_Disallow.Rows.Count - 1];
            }
        }

        private string GetFreeSpaceString(string szDrive, string szFreeSpace)
        {
            string szDisplay = "";

            // The root without its trailing backslash, for example "D:" from "D:\".
            szDisplay = String.Format(clsLang.clsLang.msg_backup_not_enough_space, szDrive.TrimEnd('\\'));
            // The result is the localized not-enough-space text for the drive, a blank line, then
            // the free space label and size, such as "... D: ...", "\n\n" and "label : size".
            szDisplay = szDisplay + "\n\n" + clsLang.clsLang.msg_explorer_freespace + " : " + szFreeSpace;

            return szDisplay;
        }

        private void FreeSpaceWarning()
        {
            // Nothing is shown once the user has chosen not to see the space warning today, or
            // when backup is off or no backup folder is set.
            if(clsGlobal.clsGlobal.g_DoNotShowToday_Backup_Space)
            {
                return;
            }

            if (this.mainOption.bBackupActivate == false || this.mainOption.BackupFolder == "")
            {
                return;
            }

            UInt64 FreeBytesAvailable;
            UInt64 TotalNumberOfBytes;
            UInt64 TotalNumberOfFreeBytes;
            // The root of the full path, such as "D:\" or "\\server\share".
            string szHardDrive = Path.GetPathRoot(Path.GetFullPath(this.mainOption.BackupFolder));
            // If the free space query fails, no warning is shown.
            bool m_Succeeded = refCommon.GetDiskFreeSpace(szHardDrive, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);

            if (m_Succeeded)
            {
                // The warning appears only when the space available to the caller is at or below
                // g_WarningSize_Backup.
                if(FreeBytesAvailable > frmBlockRansomMain.g_WarningSize_Backup)
                {
                    return;
                }
                
                string szFreeSpace = refCommon.SizeSuffix((Int64)FreeBytesAvailable, 1); 
                string szTitle = clsLang.clsLang.msg_product_block_ransomware;
                string szDisplay = GetFreeSpaceString(szHardDrive, szFreeSpace);
                string szNotShownToday = clsLang.clsLang.msg_not_shown_today;

                // Only one warning window carrying this tag exists at a time; if one is already
                // open, frmFreeSize gets the new text instead of a second window being opened.
                if (refCommon.GetFormWithTag("frmModelessNotify", clsGlobal.clsGlobal.tag_Notify_BR_DisplayFreeSpace) == null)
                {
                    frmFreeSize = new frmModelessNotify(szTitle, szDisplay, szNotShownToday, clsGlobal.clsGlobal.tag_Notify_BR_DisplayFreeSpace);
                    frmFreeSize.Show();
                }
                else
                {
                    frmFreeSize.ReplaceData(szDisplay);
                }
            }
        }

        private void txtBackupFolder_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 입력시 허용되지 않는 문자는 입력 원천 차단

            if (refCommon.CheckFileNameCharacter(null, clsCommon.main.g_DisAllow_Characters_FullPath, "*", e.KeyChar.ToString(), (Control)sender, true) == false)
            {
                // A key that CheckFileNameCharacter rejects is marked handled, so the character
                // never reaches the text box; an accepted key hides the tooltip.
                e.Handled = true;
                return;
            }
            
            refCommon.HideToolTip();
        }

        private void WriteLicenseData()
        {
            if(clsGlobal.clsGlobal.g_IsGenuine)
            {
                lblLicProductType.Text = clsLang.clsLang.msg_product_type_genuine;
            }
            else
            {
                lblLicProductType.Text = clsLang.clsLang.msg_product_type_evaluation;
            }

            // An unlimited license shows the unlimited text and disables key entry and its OK
            // button; otherwise the expiry date is converted from its Unix timestamp.
            if(clsGlobal.clsGlobal.g_IsUnlimitedLicense)
            {
                lblLicExpireDate.Text = clsLang.clsLang.msg_unlimited_license;
                this.cmdLicenseOK.Enabled = false;
                this.txtLicenseKey.Enabled = false;
                this.linkGetLicenseKey.Enabled = false;
            }
            else
            {
                DateTime dt = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_UnixExpireDate);
                lblLicExpireDate.Text = dt.ToShortDateString();
            }

            // An empty linked key shows the none text and clears the purchase, count and link date
            // labels.
            if (clsGlobal.clsGlobal.g_Link_LicenseKey.Length == 0)
            {
                txtLatestLicenseKey.Text = clsLang.clsLang.msg_none;
                lblLicPurchaseDate.Text = "";
                lblLicPurchaseCount.Text = "";
                lblLicLinkDate.Text = "";
            }
            else
            {
                txtLatestLicenseKey.Text = clsGlobal.clsGlobal.g_Link_LicenseKey;

                DateTime dt1 = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_Link_PurchaseDate);

                // A purchase or link date of 0 counts as unset and leaves its label empty, even
                // though the conversion above runs either way.
                if (clsGlobal.clsGlobal.g_Link_PurchaseDate != 0)
                {
                    lblLicPurchaseDate.Text = dt1.ToShortDateString();
                }
                else
                {
                    lblLicPurchaseDate.Text = "";
                }

                DateTime dt2 = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_Link_LinkDate);

                if (clsGlobal.clsGlobal.g_Link_LinkDate != 0)
                {
                    lblLicLinkDate.Text = dt2.ToShortDateString();
                }
                else
                {
                    lblLicLinkDate.Text = "";
                }
                
                // Purchase count shows the unlimited text first, then a number of years when it is
                // not zero, and otherwise stays empty.
                if(clsGlobal.clsGlobal.g_IsUnlimitedLicense)
                {
                    lblLicPurchaseCount.Text = clsLang.clsLang.msg_unlimited_license;
                }
                else if (clsGlobal.clsGlobal.g_Link_YearCount != 0)
                {
                    lblLicPurchaseCount.Text = clsGlobal.clsGlobal.g_Link_YearCount.ToString() + " " + clsLang.clsLang.msg_year;
                }
                else
                {
                    lblLicPurchaseCount.Text = "";
                }
            }
        }

        private void cmdLicense_Click(object sender, EventArgs e)
        {
            // Fills the license labels before switching panels, so the panel shows current data
            // when it appears.
            WriteLicenseData();

            this.panLicense.Visible = true;
            this.panMain.Visible = false;

            txtLicenseKey.Value = "";
            txtLicenseKey.Focus();

            txtLicenseKey.SelectionLength = 0;
            txtLicenseKey.SelectionStart = 0;
            this.cmdLicenseOK.Enabled = true;
            this.cmdToHomeLicense.Enabled = true;
            this.txtLicenseKey.Enabled = true;
            this.linkGetLicenseKey.Enabled = true;
            this.cmdLicenseCancel.Enabled = true;
            this.cmdLicenseCancel.Text = clsLang.clsLang.msg_cancel;
            // panMain has just been hidden, so this disables closing the form while the license
            // panel is on screen.
            EnableCloseButton(panMain.Visible);
        }
    }
}
