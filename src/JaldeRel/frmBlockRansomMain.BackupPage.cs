/*
 * Drives the backup section of the main form: page-switch handlers that route between the policy,
 * edit, initial-backup and home views, change tracking for the backup policy editors, and the
 * manual backup run with its progress display. The change handlers for the policy editors set the
 * shared bIsChangedPolicy flag, which the edit view clears after it reloads the policy data. A run
 * starts in cmdBackup_Click. It needs CheckBackupCondition to pass, reads the checked source
 * folders from the grid filled when the initial-backup page is entered, and collapses nested
 * folders. It then builds an extension filter and hands everything to refWipe.StartBackupFile.
 * DisplayStartBackup, DisplayFileName and DisplayRemainTime are public entry points that update
 * the progress panel, and the code returned by StartBackupFile picks the closing message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using System.Data.SQLite;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using clsCommon;
using clsSQLite;
using clsLang;
using clsElbenor;

using clsLog;

using clsWipe;



namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Any add, remove or reset of rows in the predefined grid marks the policy as edited,
        /// without checking what changed.
        /// </summary>
        private void gridBackupProcess_PreDefined_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;
        }  //end 

        private void gridBackupProcess_PreDefined_ValueChanged(object sender, EventArgs e)
        {
            // Only a change made through a check-box editor counts as an edit; when the active
            // editor is anything else, or no cell is being edited, the flag is left as it is.
            var currentCell = gridPreDefined.ActiveEditor as RadCheckBoxEditor;
            if (currentCell != null) bIsChangedPolicy = true; else return;
        }  //end private void gridBackupProcess_PreDefined_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Runs before the page view switches pages. The page being entered gets the blue solid
        /// fill, and the locally set fill on the page being left is reset to its theme value, so
        /// only one tab looks highlighted.
        /// </summary>
        private void backupPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            //select unselect backcolor

            e.Page.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
            (e.Page.Item).DrawFill = true;
            (e.Page.Item).GradientStyle = GradientStyles.Solid;

            backupPage.SelectedPage.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
            backupPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            backupPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);


            // Entering any page turns the file-operation check box off, which through
            // chkAllowFileOperation_ValueChanged also passes false to IsAllowBackupFolder.
            if (chkAllowFileOperation.Value)
            {
                chkAllowFileOperation.Value = false;
            }


            // The edit-policy tab acts as a command rather than a page: it reloads the stored
            // policy into the editors, opens the edit panel at its first step, and cancels the
            // switch so the current-policy tab stays selected.
            if (e.Page == backupPage_EditPolicy)
            {
                ReadDataToBackupFolder(true);
                DisplayDataToCurrentBackupPolicy();
                // Cleared after loading so that change handlers fired while the editors are filled
                // do not leave an untouched policy marked as edited.
                bIsChangedPolicy = false;

                cmdPrev_Backup.Enabled = true;
                cmdNext_Backup.Enabled = true;
                cmdCancel_Backup.Enabled = true;
                cmdToHome01_Backup.Enabled = true;

                curPanelIndex_Backup = 0;
                ShowPanel_Backup(curPanelIndex_Backup);

                // Cancelling keeps the edit tab from becoming selected, so the highlight set at
                // the top of this method is moved back from it to the current-policy tab by the
                // next lines.
                e.Cancel = true;

                backupPage_CurrentPolicy.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
                backupPage_CurrentPolicy.Item.DrawFill = true;
                backupPage_CurrentPolicy.Item.GradientStyle = GradientStyles.Solid;


                backupPage_EditPolicy.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                backupPage_EditPolicy.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                backupPage_EditPolicy.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);


                backupPage.SelectedPage = backupPage_CurrentPolicy;

                panBackupMain.Visible = false;
                panBackupEdit.Visible = true;

                // Passes false here because the main panel was just hidden, so the close button is
                // off while the edit panel is open.
                EnableCloseButton(panBackupMain.Visible);

                return;
            } //end  if (e.Page == backupPage_EditPolicy)

            // Rebuilds the source grid on each visit from both folder lists, so it reflects the
            // current policy. Each row starts checked, with column 1 the name and column 2 the
            // path that cmdBackup_Click reads. Entries with an empty TargetName are left out, and
            // BeginUpdate/EndUpdate batch the adds into one refresh.
            if (e.Page == backupPage_InitialBackup)
            {
                cmdBackup.Enabled = true;
                cmdBackupCancel.Enabled = false;
                panProgress.Visible = false;

                gridBackupSource.Rows.Clear();
                gridBackupSource.ClearSelection();

                gridBackupSource.BeginUpdate();


                foreach (BackupFolderBackupType folder_type in gBackupFolderLists)
                {
                    if (folder_type.TargetName.Length > 0)
                    {
                        gridBackupSource.Rows.Add(new object[] { true, folder_type.Name, folder_type.TargetName });
                    }
                } //end foreach
                


                foreach (BackupFolderBackupType folder_type in gBackupRansomWareFolderLists)
                {
                    if (folder_type.TargetName.Length > 0)
                    {
                        gridBackupSource.Rows.Add(new object[] { true, folder_type.Name, folder_type.TargetName });
                    }
                } //end foreach




                gridBackupSource.EndUpdate();
            } //end if (e.Page == backupPage_InitialBackup)


            // Unlike the edit tab, this one does not cancel the switch; it swaps the backup panel
            // for the main panel and lets the selection go ahead.
            if (e.Page == backupPage_ToHome)
            {
                panBackupMain.Visible = false;
                panMain.Visible = true;
            } //end if (e.Page == backupPage_ToHome)

        } //end private void backupPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)

        /// <summary>
        /// Resets all six tab images to their plain forms, then gives the selected tab its
        /// "_select" image, so only that tab shows the selected art.
        /// </summary>
        private void backupPage_SelectedPageChanged(object sender, EventArgs e)
        {

            backupPage_CurrentPolicy.Image = JaldeRel.Properties.Resources.pv_current_policy;
            backupPage_EditPolicy.Image = JaldeRel.Properties.Resources.pv_edit_policy;
            backupPage_ViewLog.Image = JaldeRel.Properties.Resources.pv_log;
            backupPage_InitialBackup.Image = JaldeRel.Properties.Resources.pv_backup_initial;
            backupPage_OpenFolder.Image = JaldeRel.Properties.Resources.pv_backup_open_folder;
            backupPage_ToHome.Image = JaldeRel.Properties.Resources.pv_to_home;

            if (backupPage.SelectedPage == backupPage_CurrentPolicy) backupPage_CurrentPolicy.Image = JaldeRel.Properties.Resources.pv_current_policy_select;
            if (backupPage.SelectedPage == backupPage_EditPolicy) backupPage_EditPolicy.Image = JaldeRel.Properties.Resources.pv_edit_policy_select;
            if (backupPage.SelectedPage == backupPage_ViewLog) backupPage_ViewLog.Image = JaldeRel.Properties.Resources.pv_log_select;
            if (backupPage.SelectedPage == backupPage_InitialBackup) backupPage_InitialBackup.Image = JaldeRel.Properties.Resources.pv_backup_initial_select;
            if (backupPage.SelectedPage == backupPage_OpenFolder) backupPage_OpenFolder.Image = JaldeRel.Properties.Resources.pv_backup_open_folder_select;
            if (backupPage.SelectedPage == backupPage_ToHome) backupPage_ToHome.Image = JaldeRel.Properties.Resources.pv_to_home_select;
        }

        /// <summary>
        /// Wrapping lets long entries in the list spread over several lines instead of being
        /// clipped.
        /// </summary>
        private void lstBlockControl_Backup_CellCreating(object sender, ListViewCellElementCreatingEventArgs e)
        {
            e.CellElement.TextWrap = true;
        }

        /// <summary>
        /// Applies the shared grid font and color to each list cell every time it is formatted.
        /// </summary>
        private void lstBlockControl_Backup_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }

        private void gridPreDefinedExt_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;
        }

        private void gridPreDefinedExt_ValueChanged(object sender, EventArgs e)
        {
            // Same check-box rule as the predefined grid: only edits through a RadCheckBoxEditor
            // set the flag.
            var currentCell = gridPreDefinedExt.ActiveEditor as RadCheckBoxEditor;
            if (currentCell != null) bIsChangedPolicy = true; else return;
        }

        private void gridPreDefinedExt_Disallow_ValueChanged(object sender, EventArgs e)
        {
            var currentCell = gridPreDefinedExt_Disallow.ActiveEditor as RadCheckBoxEditor;
            if (currentCell != null) bIsChangedPolicy = true; else return;
        }

        /// <summary>
        /// Besides marking the policy as edited, this swaps the hint in the empty column-0 cell:
        /// with no rows it shows "ex) txt", and once a row exists the hint is blank.
        /// </summary>
        private void gridUserDefinedExt_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            if (gridUserDefinedExt.Rows.Count > 0)
                gridUserDefinedExt.Columns[0].NullValue = "";
            else
                gridUserDefinedExt.Columns[0].NullValue = "ex) txt";
        }

        /// <summary>
        /// Same hint rule as gridUserDefinedExt, applied to the disallow list.
        /// </summary>
        private void gridUserDefinedExt_Disallow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            if (gridUserDefinedExt_Disallow.Rows.Count > 0)
                gridUserDefinedExt_Disallow.Columns[0].NullValue = "";
            else
                gridUserDefinedExt_Disallow.Columns[0].NullValue = "ex) txt";
        }

        /// <summary>
        /// Shows the localized activated or deactivated text beside the check box, then marks the
        /// policy as edited.
        /// </summary>
        private void chkStartBackup_ValueChanged(object sender, EventArgs e)
        {
            if (chkStartBackup.Value)
            {
                lblStartBackup_Status.Text = clsLang.clsLang.msg_activated; //활성화
            }
            else
            {
                lblStartBackup_Status.Text = clsLang.clsLang.msg_deactivated; //비활성화
            }

            bIsChangedPolicy = true;
        }

        private void chkDisplayBackup_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        private void chkExcludeWindow_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Only this size option is wired here; any toggle of it marks the policy as edited.
        /// </summary>
        private void optSize_100_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Cancels an edit to the extension column when the new text ends in a period: "doc" is
        /// accepted, "doc." is rejected. User entries reach the backup filter exactly as typed,
        /// unlike predefined ones, whose "*." prefix is stripped.
        /// </summary>
        private void gridUserDefinedExt_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            if ((gridUserDefinedExt.CurrentColumn.Index == 0) && (e.NewValue.ToString().Length > 0) && (e.NewValue.ToString().Substring(e.NewValue.ToString().Length - 1, 1) == "."))
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Same trailing-period rule for the disallow extension grid.
        /// </summary>
        private void gridUserDefinedExt_Disallow_ValueChanging(object sender, Telerik.WinControls.UI.ValueChangingEventArgs e)
        {
            if ((gridUserDefinedExt_Disallow.CurrentColumn.Index == 0) && (e.NewValue.ToString().Length > 0) && (e.NewValue.ToString().Substring(e.NewValue.ToString().Length - 1, 1) == "."))
            {
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// Returns true only when the backup folder exists, after one attempt to create it, and at
        /// least one entry in either folder list has a non-empty TargetName. isDisplayAlarm decides
        /// whether the reason for a false result is shown to the user.
        /// </summary>
        private bool CheckBackupCondition(bool isDisplayAlarm)
        {
            bool bFindSource;
            
            string szMsg;

            bFindSource = false;


            if (!Directory.Exists(mainOption.BackupFolder))
            {
                refCommon.SafeCreateFolder(mainOption.BackupFolder);
            }

            
            // Checked again because SafeCreateFolder may not succeed, and a folder that is still
            // absent fails the condition.
            if (!Directory.Exists(mainOption.BackupFolder))
            {
                if (isDisplayAlarm)
                {
                    szMsg = clsLang.clsLang.msg_backup_not_exist_backup_folder;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
                return false;
            }



            // Both lists count as sources; one non-empty TargetName in either list is enough.
            foreach (BackupFolderBackupType folder_type in gBackupFolderLists)
            {
                if (folder_type.TargetName.Length > 0)
                {
                    bFindSource = true;
                }
            } //end foreach


            foreach (BackupFolderBackupType folder_type in gBackupRansomWareFolderLists)
            {
                if (folder_type.TargetName.Length > 0)
                {
                    bFindSource = true;
                }
            } //end foreach


            if (!bFindSource)
            {
                if (isDisplayAlarm)
                {
                    szMsg = clsLang.clsLang.msg_backup_input_source_folder;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }

                return false;
            }
            return true;
        }


        /// <summary>
        /// Runs a manual backup. It validates the setup, gathers the sources and the filter, and
        /// locks the other tabs and the close button while refWipe.StartBackupFile runs. It then
        /// restores them and reports the returned code.
        /// </summary>
        private void cmdBackup_Click(object sender, EventArgs e)
        {
            
            string szMsg;
            string szDetail;


            List<String> list_Folder = new List<string>();

            List<String> sourceDirectories = new List<string>();

            List<String> extFilter = new List<string>();




            String[] arrExt;

            long dwCopySize = 0;
            long dwBackupSize = 0;
            long dwCopySize_Total = 0;
            long dwBackupSize_Total = 0;


            int iLastError = 0;
            int iRet;


            if (!CheckBackupCondition(true)) return;


            // Column 0 holds the check box and column 2 the path, as laid out when the
            // initial-backup page filled the grid; unchecked rows and empty paths are skipped.
            for (int i = 0; i < gridBackupSource.Rows.Count; i++)
            {
                if ((bool)(gridBackupSource.Rows[i].Cells[0].Value))
                {
                    szMsg = (String)gridBackupSource.Rows[i].Cells[2].Value;
                    if (szMsg.Length > 0) list_Folder.Add(szMsg);
                } 
            } //end for


            // Stops with an error before any control is locked when no checked row has a path.
            if (list_Folder.Count() == 0) {
                szMsg = clsLang.clsLang.msg_backup_select_source_folder;
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return;
            } //end if

            // Sorting puts a parent folder ahead of the folders inside it, e.g. "C:\Docs" before
            // "C:\Docs\Work", so the inner check only has to look back at earlier entries.
            list_Folder = list_Folder.OrderBy(q => q).ToList();

            for (int i = 0; i < list_Folder.Count(); i++)
            {
                bool bFind = false;

                for (int j = 0; j < i; j++)
                {
                    // A folder is dropped when it equals an earlier kept or skipped path or lies
                    // under it, ignoring case. For example "C:\Docs" and "C:\Docs\Work" keep only
                    // "C:\Docs". The match is on whole folder names, so "C:\Doc" does not swallow
                    // "C:\Docs".
                    if (string.Equals(list_Folder[i], list_Folder[j], StringComparison.InvariantCultureIgnoreCase) ||
                        list_Folder[i].StartsWith(list_Folder[j].TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.InvariantCultureIgnoreCase))
                    {
                        bFind = true;
                        break;
                    }
                }

                // Only kept folders are logged and passed on; dropped ones are neither logged nor
                // sent to StartBackupFile.
                if (!bFind)
                {
                    sourceDirectories.Add(list_Folder[i]);
                    refLog.WriteLogFile(string.Format("Backup folder list [{0}]", list_Folder[i]), clsLog.main.LogType.Information);
                }
            }


            // bBasedOnAllow picks which pair of lists forms the filter: the allow lists when true,
            // the disallow lists when false. The same flag is passed to StartBackupFile along with
            // the filter.
            if (mainOption.bBasedOnAllow)
            {
                foreach (UserDefinedExtBackupType ext_type in gUserDefinedExtLists)
                {
                    if (ext_type.Ext.Length > 0)
                    {
                        extFilter.Add(ext_type.Ext);
                    }
                } //end foreach

                foreach (PreDefinedExtBackupType ext_type in gPreDefinedExtLists)
                {
                    if (ext_type.Ext.Length > 0)
                    {
                        // Predefined entries hold patterns joined by '|'. For example,
                        // "*.doc|*.docx" becomes "doc|docx" after the replace, then the tokens
                        // "doc" and "docx".
                        arrExt = ext_type.Ext.Replace("*.", "").Split('|');
                        foreach (string token in arrExt)
                        {
                            extFilter.Add(token);
                        }
                    }
                } //end foreach
            }
            else
            {
                foreach (UserDefinedExtBackupType ext_type in gUserDefinedExt_DisallowLists)
                {
                    if (ext_type.Ext.Length > 0)
                    {
                        extFilter.Add(ext_type.Ext);
                    }
                } //end foreach

                foreach (PreDefinedExtBackupType ext_type in gPreDefinedExt_DisallowLists)
                {
                    if (ext_type.Ext.Length > 0)
                    {
                        arrExt = ext_type.Ext.Replace("*.", "").Split('|');
                        foreach (string token in arrExt)
                        {
                            extFilter.Add(token);
                        }
                    }
                } //end foreach
            }

            


            // Sets up the progress panel in its waiting state. The marquee is placed over the
            // progress bar and animates until DisplayStartBackup, or the check after the run,
            // swaps it for the real bar.
            lblCaption01.Text = clsLang.clsLang.msg_file; //파일
            lblCaption02.Text = clsLang.clsLang.msg_progress; //진행률
            lblRemainTime.Text = clsLang.clsLang.msg_shred_remaining_time + " : " + clsLang.clsLang.msg_shred_remaining_time_calculating; //남은시간
            lblFile.Text = clsLang.clsLang.msg_backup_get_files;

            pbMarquee.Left = pbProgress.Left;
            pbMarquee.Top = pbProgress.Top;
            pbProgress.Value1 = 0;
            panProgress.Visible = true;

            pbProgress.Visible = false;
            pbMarquee.Visible = true;
            pbMarquee.StartWaiting();

            cmdBackup.Enabled = false;
            cmdBackupCancel.Enabled = true;

            bool bState_Backup_CurrentPolicy;
            bool bState_Backup_EditPolicy;
            bool bState_Backup_ViewLog;
            bool bState_Backup_OpenFolder;
            bool bState_Backup_ToHome;

            // Each other tab's enabled state is saved so it can be put back as it was after the
            // run, not simply switched on.
            bState_Backup_CurrentPolicy = backupPage_CurrentPolicy.Enabled;
            bState_Backup_EditPolicy = backupPage_EditPolicy.Enabled;
            bState_Backup_ViewLog = backupPage_ViewLog.Enabled;
            bState_Backup_OpenFolder = backupPage_OpenFolder.Enabled;
            bState_Backup_ToHome = backupPage_ToHome.Enabled;

            backupPage_CurrentPolicy.Enabled = false;
            backupPage_EditPolicy.Enabled = false;
            backupPage_ViewLog.Enabled = false;
            backupPage_OpenFolder.Enabled = false;
            backupPage_ToHome.Enabled = false;


            // Cleared before the run so a value left from an earlier run cannot bring up the
            // long-path message checked after StartBackupFile returns.
            clsWipe.Main.g_IsTooLong = false;

            EnableCloseButton(false);



            // MaxSize is scaled by 1024*1024, so a MaxSize of 100 passes 104857600. The four size
            // values and iLastError are filled through ref and used by the messages below.
            iRet = refWipe.StartBackupFile(
                                     sourceDirectories,
                                     extFilter,
                                     mainOption.BackupFolder,
                                     mainOption.bBasedOnAllow,
                                     mainOption.MaxSize * (1024 * 1024),
                                     ref dwCopySize,
                                     ref dwBackupSize,
                                     ref dwCopySize_Total,
                                     ref dwBackupSize_Total,
                                     ref iLastError
                                   );

            cmdBackup.Enabled = true;
            cmdBackupCancel.Enabled = false;

            // If the marquee is still showing, DisplayStartBackup never swapped it out, so the
            // swap is done here with the bar at zero.
            if (pbMarquee.Visible)
            {
                pbMarquee.Visible = false;
                pbProgress.Value1 = 0;
                pbProgress.Visible = true;
            }
            backupPage_CurrentPolicy.Enabled = bState_Backup_CurrentPolicy;
            backupPage_EditPolicy.Enabled = bState_Backup_EditPolicy;
            backupPage_ViewLog.Enabled = bState_Backup_ViewLog;
            backupPage_OpenFolder.Enabled = bState_Backup_OpenFolder;
            backupPage_ToHome.Enabled = bState_Backup_ToHome;
            EnableCloseButton(true);

            // The long-path message is shown in addition to, and before, the message for the
            // return code.
            if (clsWipe.Main.g_IsTooLong)
            {
                szMsg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_fail_some_backup;
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
            }



            // The return code picks the message. Code 1 saves the backup time and reports success
            // with counts, and 2 and 3 report cancellation, 2 with counts. Code 4 reports no
            // files, 6 reports lack of space with both totals, and 7 reports a copy error. Any
            // other code shows nothing.
            switch (iRet)
            {
                case 1:
                    // The time is kept as a Unix timestamp, and the same value is turned back into
                    // a local date and time for lblRecentTime02.
                    var llSysTime = refCommon.DateTimeToUnixTimeStamp(DateTime.Now);
                    int iDataCount = 0;

                    String strSQL = "select count(*) from tb_backup_option";
                    SQLiteCommand sqlite_command = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    SQLiteDataReader sqlite_datareader = sqlite_command.ExecuteReader();
                    while (sqlite_datareader.Read())
                    {
                        iDataCount = sqlite_datareader.GetInt32(0);
                    }
                    sqlite_datareader.Close();

                    if (iDataCount > 0)
                    {
                        // The update has no WHERE clause, so every existing row gets the new time;
                        // a row is inserted only when the table is empty.
                        strSQL = "update tb_backup_option  set latest_backup_date = @latest_backup_date ";
                        sqlite_command = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                        sqlite_command.Parameters.AddWithValue("@latest_backup_date", llSysTime);
                        sqlite_command.ExecuteNonQuery();
                    }
                    else
                    {
                        strSQL = "insert into tb_backup_option (latest_backup_date) values ( @latest_backup_date) ";
                        sqlite_command = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                        sqlite_command.Parameters.AddWithValue("@latest_backup_date", llSysTime);
                        sqlite_command.ExecuteNonQuery();
                    }


                    lblRecentTime02.Text = refCommon.UnixTimeStampToDateTime(llSysTime).ToShortDateString() + " " + refCommon.UnixTimeStampToDateTime(llSysTime).ToShortTimeString();

                    szMsg = String.Format(clsLang.clsLang.msg_backup_count_status, dwCopySize, dwBackupSize);
                    szMsg = clsLang.clsLang.msg_backup_success + "\n\n" + szMsg;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    break;
                case 4:
                    szMsg = clsLang.clsLang.msg_backup_file_not_exist;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                case 3:
                    szMsg = clsLang.clsLang.msg_backup_cancel;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                case 2:
                    szMsg = String.Format(clsLang.clsLang.msg_backup_count_status, dwCopySize, dwBackupSize);
                    szMsg = clsLang.clsLang.msg_backup_cancel + "\n\n" + szMsg;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                case 6:
                    // Substring(0, 2) takes the drive part of the backup path, e.g. "D:" from
                    // "D:\Backup"; SizeSuffix formats both byte totals for display.
                    szMsg = String.Format(clsLang.clsLang.msg_backup_not_enough_space, mainOption.BackupFolder.Substring(0, 2));
                    szMsg = szMsg +  "\n\n" + String.Format(clsLang.clsLang.msg_backup_size_compare, refCommon.SizeSuffix(dwCopySize_Total), refCommon.SizeSuffix(dwBackupSize_Total));
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
                case 7:
                    // For disk-full errors, the free-space text from GetCurrentFreeSpaceString is
                    // shown with the counts when it is non-empty. When it is empty, the code falls
                    // through to the same error-code message used for other errors.
                    if ((iLastError == clsGlobal.clsGlobal.ERROR_HANDLE_DISK_FULL) || (iLastError == clsGlobal.clsGlobal.ERROR_DISK_FULL))
                    {
                        szMsg = GetCurrentFreeSpaceString(mainOption.BackupFolder);
                        if (szMsg.Length > 0)
                        {
                            szDetail = String.Format(clsLang.clsLang.msg_backup_count_status, dwCopySize, dwBackupSize);
                            szMsg = szMsg + "\n\n" + szDetail;
                            refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                            break;
                        } //end if

                        // Win32Exception turns the error code into the system's message text,
                        // which is shown after the code in brackets.
                        szDetail = new System.ComponentModel.Win32Exception(iLastError).Message;
                        szMsg = clsLang.clsLang.msg_backup_error_during_copy + "\n\n" + "(" + iLastError.ToString() + ")  " + szDetail;

                        szDetail = String.Format(clsLang.clsLang.msg_backup_count_status, dwCopySize, dwBackupSize);
                        szMsg = szMsg + "\n\n" + szDetail;
                        refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    } //end if
                    else
                    {
                        szDetail = new System.ComponentModel.Win32Exception(iLastError).Message;
                        szMsg = clsLang.clsLang.msg_backup_error_during_copy + "\n\n" + "(" + iLastError.ToString() + ")  " + szDetail;
                        szDetail = String.Format(clsLang.clsLang.msg_backup_count_status, dwCopySize, dwBackupSize);
                        szMsg = szMsg + "\n\n" + szDetail;
                        refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    } //end else

                    break;
                default:
                    break;
            } //end switch


            return;
        }  
        /// <summary>
        /// Asks refWipe to stop the run and disables the button so the request is not sent twice;
        /// cmdBackup_Click also leaves it disabled once the run returns.
        /// </summary>
        private void cmdBackupCancel_Click(object sender, EventArgs e)
        {
            refWipe.CancelBackupFile();
            cmdBackupCancel.Enabled = false;

        }

        /// <summary>
        /// Swaps the waiting marquee for the determinate progress bar. Unlike the two methods
        /// below, it does not use Invoke, so it touches the controls on whichever thread calls it.
        /// </summary>
        public void DisplayStartBackup()
        {
            pbMarquee.Visible = false;
            pbProgress.Visible = true;
        }

        /// <summary>
        /// Invoke runs the update on the thread that owns the form and blocks the caller until it
        /// has run, so this can be called from a worker thread.
        /// </summary>
        public void DisplayFileName(String szDisplayFileName)
        {
            this.Invoke((MethodInvoker)delegate
            {
                lblFile.Text = szDisplayFileName;
            });
        }

        /// <summary>
        /// Formats seconds as hours, minutes and seconds, e.g. 3725 gives "01h:02m:05s". Progress
        /// values outside 0 to 100 are ignored and leave the bar where it was.
        /// </summary>
        public void DisplayRemainTime(Int64 dwRemainTimeSec, Int32 dwProgress)
        {
            this.Invoke((MethodInvoker)delegate
            {
                TimeSpan t = TimeSpan.FromSeconds(dwRemainTimeSec);
                string szMsg = string.Format("{0:D2}h:{1:D2}m:{2:D2}s",
                                t.Hours,
                                t.Minutes,
                                t.Seconds);
                lblRemainTime.Text = clsLang.clsLang.msg_shred_remaining_time + " : " + szMsg;

                if ((dwProgress >= 0) && (dwProgress <= 100))
                {
                    pbProgress.Value1 = dwProgress;
                }
            });
        }
        /// <summary>
        /// Passes the check box state straight to clsElbenor.IsAllowBackupFolder. ValueChanged
        /// fires for changes made in code as well as by the user, including the reset in
        /// SelectedPageChanging.
        /// </summary>
        private void chkAllowFileOperation_ValueChanged(object sender, EventArgs e)
        {
            if (chkAllowFileOperation.Value == true)
            {
                clsElbenor.clsElbenor.IsAllowBackupFolder(true);
            } //end if
            else
            {
                clsElbenor.clsElbenor.IsAllowBackupFolder(false);
            } //end else

        } //end private void chkAllowFileOperation_ValueChanged(object sender, EventArgs e)


        /// <summary>
        /// An empty BackupFolder and a missing folder get different messages. An existing folder is
        /// passed to Process.Start, which hands the path to the shell to open in a folder window.
        /// </summary>
        private void cmdOpenFolder_Click(object sender, EventArgs e)
        {
            String szMsg;

            if (mainOption.BackupFolder.Length == 0)
            {
                szMsg = clsLang.clsLang.msg_backup_not_defined_backup_folder;
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return;
            }

            if (Directory.Exists(mainOption.BackupFolder))
            {
                Process.Start(mainOption.BackupFolder);
            }
            else
            {
                szMsg = clsLang.clsLang.msg_backup_not_exist_backup_folder;
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
            }
        }



        /// <summary>
        /// Delete and export act on search results, so both follow whether the log grid has any
        /// rows.
        /// </summary>
        void EnableDisableControls_SearchBackup()
        {
            if (gridViewBackupLog.Rows.Count > 0)
            {
                cmdDelete_Backup.Enabled = true;
                cmdToFile_Backup.Enabled = true;
            }
            else
            {
                cmdDelete_Backup.Enabled = false;
                cmdToFile_Backup.Enabled = false;
            }
        } //end void EnableDisableControls_SearchBackup()

        /// <summary>
        /// Enables or disables the whole search bar together. On enable,
        /// EnableDisableControls_SearchBackup then turns delete and export back off when the grid
        /// is empty. DoEvents processes pending window messages so the change shows at once.
        /// </summary>
        void EnableDisable_SearchBackupControls(bool bEnabled)
        {
            dateFrom_Backup.Enabled = bEnabled;
            dateTo_Backup.Enabled = bEnabled;
            txtSearch_Backup.Enabled = bEnabled;
            cmdSearch_Backup.Enabled = bEnabled;
            cmdDelete_Backup.Enabled = bEnabled;
            cmdToFile_Backup.Enabled = bEnabled;

            if (bEnabled == true) EnableDisableControls_SearchBackup();
            Application.DoEvents();
        } //end void EnableDisable_SearchBackupControls(bool bEnabled)

    }  //end public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm
} //end namespace
