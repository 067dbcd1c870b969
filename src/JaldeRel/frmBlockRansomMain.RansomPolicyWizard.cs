/*
 * Runs two step-by-step editors on the main form: a five-step ransomware-blocking policy wizard
 * and a six-step backup policy wizard. Prev and Next move a step index (curPanelIndex or
 * curPanelIndex_Backup), and ShowPanel or ShowPanel_Backup then shows the matching panel, comment
 * text and menu marker. At ransom step 4, ApplyRansomPolicy rewrites the SQLite tables from the
 * grids and checkboxes and rebuilds the in-memory lists. It then brings the backup folder list in
 * line with the secure folders, calling ApplyBackup if that list changed. Grid and checkbox events
 * set bIsChangedPolicy, which Cancel checks to ask before it reloads everything from the database.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using WaitForms;
using static clsLang.clsLang;
using clsSQLite;
using clsCommon;
using static clsGlobal.clsGlobal;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Shows ransom wizard step index (0 to 4). Every panel is hidden and every menu label
        /// greyed first, so only the chosen step's panel is visible afterwards; an index outside 0
        /// to 4 leaves all panels hidden. Only steps 0, 3 and 4 set the Next caption: step 4 makes
        /// it Apply and step 3 restores it when stepping back from 4. Steps 1 and 2 keep the
        /// current caption, which is Next on any path through 0 or 3.
        /// </summary>
        private void ShowPanel(int index)
        {
            pan00.Visible = false;
            pan01.Visible = false;
            pan02.Visible = false;
            pan03.Visible = false;
            pan04.Visible = false;

            lblMenu00.ForeColor = g_Unselect_TextColor;
            lblMenu01.ForeColor = g_Unselect_TextColor;
            lblMenu02.ForeColor = g_Unselect_TextColor;
            lblMenu03.ForeColor = g_Unselect_TextColor;
            lblMenu04.ForeColor = g_Unselect_TextColor;


            switch (index)
            {
                case 0:
                    lblComment.Text = msg_ransom_need_folder;
                    cmdNext.Text = msg_next;
                    pan00.Visible = true;
                    // Step 0 is the first, so Prev is disabled; this is what keeps cmdPrev_Click
                    // from moving the index below zero.
                    cmdPrev.Enabled = false;
                    refCommon.SetMarkLocation(picMenuMark, lblMenu00);
                    break;
                case 1:
                    lblComment.Text = msg_ransom_comment_01;
                    pan01.Visible = true;
                    // Re-enabled here because moving forward from step 0 always passes through
                    // step 1; step 3 leaves Prev untouched and relies on this.
                    cmdPrev.Enabled = true;
                    refCommon.SetMarkLocation(picMenuMark, lblMenu01);
                    break;
                case 2:
                    lblComment.Text = msg_ransom_comment_02;
                    pan02.Visible = true;
                    cmdPrev.Enabled = true;
                    refCommon.SetMarkLocation(picMenuMark, lblMenu02);
                    break;
                case 3:
                    lblComment.Text = msg_ransom_comment_03;
                    pan03.Visible = true;
                    // Restores the Next caption after stepping back from step 4, where it reads
                    // Apply.
                    cmdNext.Text = msg_next;
                    refCommon.SetMarkLocation(picMenuMark, lblMenu03);
                    break;
                case 4:
                    lblComment.Text = msg_ransom_comment_04;
                    pan04.Visible = true;
                    // On the last step Next acts as Apply: cmdNext_Click sees index 4 and calls
                    // ApplyRansomPolicy instead of advancing.
                    cmdNext.Text = msg_apply;
                    refCommon.SetMarkLocation(picMenuMark, lblMenu04);
                    break;
            }
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            // No lower bound is checked here; Prev is disabled on step 0, so the index stays at
            // zero or above.
            curPanelIndex--;
            ShowPanel(curPanelIndex);
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // The switch does no per-step work; all step data stays in its grid or checkbox and is
            // read in one pass by ApplyRansomPolicy.
            switch(curPanelIndex)
            {
                case 0: // secure folder
                    // already been saved 
                    break;
                case 1: // pre-defined
                    // already been saved
                    break;
                case 2: // user-defined
                    // already been saved
                    break;
                case 3: // Option
                    // already been saved
                    break;
            }
    
            // At step 4 the policy is applied and the index is not increased, so it never passes
            // 4. The return value is ignored: if the secure-folder check fails, the wizard stays
            // on step 4.
            if (curPanelIndex == 4)
            {
                ApplyRansomPolicy();
                return;
            }

            curPanelIndex++;
            ShowPanel(curPanelIndex);
        }

        /// <summary>
        /// Writes the edited ransom policy to SQLite and into the form's in-memory lists, then
        /// returns to the summary panel. Each of the five blocks checks the connection, deletes the
        /// existing rows and inserts one row per grid row while rebuilding the matching list.
        /// Returns false only when blocking is switched on with no secure folder; that check runs
        /// before any control is disabled or any row is deleted, so nothing changes on failure.
        /// </summary>
        private bool ApplyRansomPolicy()
        {
            // Count() is the LINQ extension over the grid rows; with zero rows and blocking
            // switched on, the user is told a folder is needed.
            if (chkStartRansom.Value && gridSecureFolder.Rows.Count() <= 0)
            {
                string mySqlMsg = msg_ransom_need_folder;

                refCommon.ShowMyMessageBox(this, mySqlMsg, MessageBoxButtons.OK, main.MessageType.Notify);

                return false;
            }

            // Buttons are disabled before the database work so the wizard cannot be moved or
            // cancelled while the tables are being rewritten.
            cmdPrev.Enabled = false;
            cmdNext.Enabled = false;
            cmdCancel.Enabled = false;
            cmdToHome01.Enabled = false;

            var sqlCmd = "";

            // DoEvents pumps the message queue once so the wait form paints before the synchronous
            // database work blocks the UI thread; the form is disposed after the policy view is
            // refreshed.
            WaitForm waitForm = new WaitForm();
            waitForm.Show(this, null);
            System.Windows.Forms.Application.DoEvents();


            // Each block checks the connection on its own; when no connection is available, that
            // block is skipped and its table and list keep their old contents.
            if (refSQLite.IsConnectionDB(true))
            {
                int nStartRasom = 0;
                int nDisplayPopup = 0;
                int nDenyPopup = 0;
                int nKillProcess = 0;

                // Each checkbox state is stored twice: as a bool in mainOption and as 1 or 0 for
                // the option row.
                mainOption.bBlockRansom = chkStartRansom.Value;
                nStartRasom = mainOption.bBlockRansom ? 1 : 0;


                mainOption.bDisplayPopup = chkDisplayPopup.Checked;
                nDisplayPopup = mainOption.bDisplayPopup ? 1 : 0; ;

                mainOption.bDenyPopup = chkDenyPopup.Checked;
                nDenyPopup = mainOption.bDenyPopup ? 1 : 0; 

                mainOption.bKillProcess = chkKillProcess.Checked;
                nKillProcess = mainOption.bKillProcess ? 1 : 0;

                ////////////////////////////////////////////////////////////////////////////////
                // ransom option
                sqlCmd = "delete from tb_ransom_option ";
                // The option table is emptied and one row with the four 0/1 flags is inserted, so
                // it holds a single row after a successful apply.
                SQLiteCommand ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                ccTable.ExecuteNonQuery();

                sqlCmd = "insert into tb_ransom_option  (start_ransom, display_popup, deny_popup, kill_process ) " +
                    "  values ( " + nStartRasom.ToString() + ", " + nDisplayPopup.ToString() + ", " + nDenyPopup.ToString() + ", " +
                    nKillProcess.ToString() + ") ";
                ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                ccTable.ExecuteNonQuery();
            }

            if (refSQLite.IsConnectionDB(true))
            {
                // get gSecureFolderLists from gridSecureFolder
                this.gSecureFolderLists.Clear();

                ////////////////////////////////////////////////////////////////////////////////
                // gridSecureFolder
                sqlCmd = "delete from tb_securefolder ";
                // The whole secure-folder table is replaced; seqno is the grid row index, so the
                // table order follows the grid order.
                SQLiteCommand ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                ccTable.ExecuteNonQuery();

                for (int i = 0; i < gridSecureFolder.Rows.Count; i++)
                {
                    string sName = (string)gridSecureFolder.Rows[i].Cells[0].Value;
                    string sTargetName = (string)gridSecureFolder.Rows[i].Cells[1].Value;
                    string sIsBackup = (string)gridSecureFolder.Rows[i].Cells[2].Value;

                    // Null cells become empty strings and a missing backup flag becomes "0", so
                    // every inserted row has a non-null folder, target and flag. The in-memory
                    // entries below take the raw cell values, not these defaults.
                    if (sName == null) sName = "";
                    if (sTargetName == null) sTargetName = "";
                    if (sIsBackup == null) sIsBackup = "0";

                    sqlCmd = "insert into tb_securefolder (seqno, folder, targetfolder, isbackup) values (@seqno, @folder, @targetfolder, @isbackup)";
                    ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                    ccTable.Parameters.AddWithValue("@seqno", i);
                    ccTable.Parameters.AddWithValue("@folder", sName);
                    ccTable.Parameters.AddWithValue("@targetfolder", sTargetName);
                    ccTable.Parameters.AddWithValue("@isbackup", sIsBackup);
                    ccTable.ExecuteNonQuery();

                    // Only rows with a non-empty target go into the in-memory list, although every
                    // row is written to the table. The comparison uses the normalised target, so a
                    // null target is left out as well.
                    if (sTargetName != "")
                    {
                        // get gSecureFolderLists from gridSecureFolder
                        gSecureFolderLists.Add(new SecureFolderRansomType
                        {
                            Name = (string)gridSecureFolder.Rows[i].Cells[0].Value,
                            TargetName = (string)gridSecureFolder.Rows[i].Cells[1].Value,
                            IsBackup = (string)gridSecureFolder.Rows[i].Cells[2].Value
                        });
                    }
                }
            }

            if (refSQLite.IsConnectionDB(true))
            {
                // Predefined entries: the table keeps every row that has a process name, but the
                // list keeps only rows whose apply box is ticked.
                this.gPreDefinedLists.Clear();

                ////////////////////////////////////////////////////////////////////////////////
                // gridPreDefined
                sqlCmd = "delete from tb_predefined_ransom_process ";
                SQLiteCommand ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                ccTable.ExecuteNonQuery();

                for (int i = 0; i < gridPreDefined.Rows.Count; i++)
                {
                    // seqno is taken from the row's first cell rather than from the row index, so
                    // predefined entries keep their own numbers.
                    string sSeqNo = (string)gridPreDefined.Rows[i].Cells[0].Value;
                    int sApply;
                    // The apply cell must hold a bool; it is stored as 1 or 0.
                    if ((bool)gridPreDefined.Rows[i].Cells[1].Value)
                    {
                        sApply = 1;
                    }
                    else
                    {
                        sApply = 0;
                    }
                    string sTypeCode = (string)gridPreDefined.Rows[i].Cells[2].Value;
                    // Cell 4 holds the process name and cells 6 and 7 the language and remark;
                    // cell 3 is not read.
                    string sName = (string)gridPreDefined.Rows[i].Cells[4].Value;
                    string sLanguage = (string)gridPreDefined.Rows[i].Cells[6].Value;
                    string sRemark = (string)gridPreDefined.Rows[i].Cells[7].Value;

                    if (sName == null) sName = "";

                    // Rows with no process name are skipped for both the table and the list.
                    if (sName == "")    // do not save when the predefined is empty of process filter
                        continue;

                    sqlCmd = "insert into tb_predefined_ransom_process (seqno, apply, kind, name, language, remark) values (@seqno, @apply, @kind, @name, @language, @remark)";

                    ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                    ccTable.Parameters.AddWithValue("@seqno", sSeqNo);
                    ccTable.Parameters.AddWithValue("@apply", sApply);
                    ccTable.Parameters.AddWithValue("@kind", sTypeCode);
                    ccTable.Parameters.AddWithValue("@name", sName);
                    ccTable.Parameters.AddWithValue("@language", sLanguage);
                    ccTable.Parameters.AddWithValue("@remark", sRemark);
                    ccTable.ExecuteNonQuery();

                    // Only ticked entries reach gPreDefinedLists. Their Description comes from
                    // cell 5, which is not written to the table.
                    if ((bool)gridPreDefined.Rows[i].Cells[1].Value)
                    {
                        gPreDefinedLists.Add(new PreDefinedRansomType
                        {
                            TypeCode = (string)gridPreDefined.Rows[i].Cells[2].Value,
                            Name = (string)gridPreDefined.Rows[i].Cells[4].Value,
                            Description = (string)gridPreDefined.Rows[i].Cells[5].Value
                        });
                    }
                }
            }

            if (refSQLite.IsConnectionDB(true))
            {
                // Allow and disallow user entries share one table, told apart by allowtype 'A' or
                // 'D'. Each block deletes only its own type, so the other type's rows survive.
                this.gUserDefinedLists_allow.Clear();

                ////////////////////////////////////////////////////////////////////////////////
                // gridUserDefined
                sqlCmd = "delete from tb_ransom_user_process where allowtype = 'A' ";
                SQLiteCommand ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                ccTable.ExecuteNonQuery();

                // Every row is written and listed, even with an empty name. seqno is the row index
                // within this grid only, so an 'A' row and a 'D' row can have the same number.
                for (int i = 0; i < gridUserDefined_allow.Rows.Count; i++)
                {
                    string sTypeCode = (string)gridUserDefined_allow.Rows[i].Cells[0].Value;
                    string sName = (string)gridUserDefined_allow.Rows[i].Cells[2].Value;
                    string sTargetName = (string)gridUserDefined_allow.Rows[i].Cells[3].Value;

                    if (sName == null) sName = "";
                    if (sTargetName == null) sTargetName = "";

                    sqlCmd = "insert into tb_ransom_user_process (seqno, allowtype, kind, name, targetname) values (@seqno, 'A', @kind, @name, @targetname)";
                    ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                    ccTable.Parameters.AddWithValue("@seqno", i);
                    ccTable.Parameters.AddWithValue("@kind", sTypeCode);
                    ccTable.Parameters.AddWithValue("@name", sName);
                    ccTable.Parameters.AddWithValue("@targetname", sTargetName);
                    ccTable.ExecuteNonQuery();

                    gUserDefinedLists_allow.Add(new UserDefinedRansomType
                    {
                        TypeCode = (string)gridUserDefined_allow.Rows[i].Cells[0].Value,
                        Name = (string)gridUserDefined_allow.Rows[i].Cells[2].Value,
                        TargetName = (string)gridUserDefined_allow.Rows[i].Cells[3].Value
                    });
                }
            }

            if (refSQLite.IsConnectionDB(true))
            {
                // Same steps as the allow block, using type 'D' and gridUserDefined_disallow.
                this.gUserDefinedLists_disallow.Clear();

                ////////////////////////////////////////////////////////////////////////////////
                // gridUserDefined
                sqlCmd = "delete from tb_ransom_user_process where allowtype = 'D' ";
                SQLiteCommand ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                ccTable.ExecuteNonQuery();

                for (int i = 0; i < gridUserDefined_disallow.Rows.Count; i++)
                {
                    string sTypeCode = (string)gridUserDefined_disallow.Rows[i].Cells[0].Value;
                    string sName = (string)gridUserDefined_disallow.Rows[i].Cells[2].Value;
                    string sTargetName = (string)gridUserDefined_disallow.Rows[i].Cells[3].Value;

                    if (sName == null) sName = "";
                    if (sTargetName == null) sTargetName = "";

                    sqlCmd = "insert into tb_ransom_user_process (seqno, allowtype, kind, name, targetname) values (@seqno, 'D', @kind, @name, @targetname)";
                    ccTable = new SQLiteCommand(sqlCmd, clsSQLite.clsSQLite.sql_conn);
                    ccTable.Parameters.AddWithValue("@seqno", i);
                    ccTable.Parameters.AddWithValue("@kind", sTypeCode);
                    ccTable.Parameters.AddWithValue("@name", sName);
                    ccTable.Parameters.AddWithValue("@targetname", sTargetName);
                    ccTable.ExecuteNonQuery();

                    gUserDefinedLists_disallow.Add(new UserDefinedRansomType
                    {
                        TypeCode = (string)gridUserDefined_disallow.Rows[i].Cells[0].Value,
                        Name = (string)gridUserDefined_disallow.Rows[i].Cells[2].Value,
                        TargetName = (string)gridUserDefined_disallow.Rows[i].Cells[3].Value
                    });
                }
            }

            // Called only after all five blocks have run, so both work from the rebuilt lists.
            this.DisplayDataToCurrentPolicy();
            this.ApplyLocking();

            waitForm.Dispose();


            // check backup policy changed: block ransom folders are changed
            if (mainOption.bBackupActivate && mainOption.BackupFolder.Length > 0)
            {
                // Brings the backup folder list in line with the secure folders when backup is
                // active and a backup folder is set. Example: the backup list holds targets A and
                // B, and the secure folders are B and C, both flagged "1". The first loop removes
                // A, the second adds C, bChanged becomes true and the backup policy is written
                // again. Matching ignores case.
                bool bChanged = false;

                // Walks backwards so RemoveAt does not shift entries that are still to be checked.
                // Removal only asks whether the target is still a secure folder, not whether its
                // backup flag is "1", so a folder whose flag was cleared stays in this list.
                for (int i = gBackupRansomWareFolderLists.Count()-1; i >= 0; i--)
                {
                    bool bFound = false;

                    foreach (SecureFolderRansomType t in gSecureFolderLists)
                    {
                        if (gBackupRansomWareFolderLists[i].TargetName.Equals(t.TargetName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        bChanged = true;
                        gBackupRansomWareFolderLists.RemoveAt(i);
                    }
                }

                foreach (SecureFolderRansomType t in gSecureFolderLists)
                {
                    // Only folders flagged "1" are added. Name and TargetName come from the secure
                    // list, whose targets are never empty.
                    if (t.IsBackup == "1")
                    {
                        bool bFound = false;

                        foreach (BackupFolderBackupType t2 in gBackupRansomWareFolderLists)
                        {
                            if (t.TargetName.Equals(t2.TargetName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            bChanged = true;
                            gBackupRansomWareFolderLists.Add(new BackupFolderBackupType { Name = t.Name, TargetName = t.TargetName });
                        }
                    }
                }
                // ApplyBackup and the backup view refresh run only when a folder was actually
                // added or removed.
                if (bChanged)
                {
                    ApplyBackup();
                    DisplayDataToCurrentBackupPolicy();
                }
            }

            // Shows the policy summary again, hides the editor and passes true to
            // EnableCloseButton.
            panRansomMain.Visible = true;
            panRansomEdit.Visible = false;
            this.EnableCloseButton(panRansomMain.Visible);

            return true;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel throws away edits by reloading every part of the policy from the database.
            // When the dirty flag is set, any answer but Yes keeps the editor open with its edits
            // intact.
            if(bIsChangedPolicy)
            {
                string mySqlMsg = msg_changed_to_apply;

                DialogResult dr = refCommon.ShowMyMessageBox(this, mySqlMsg, MessageBoxButtons.YesNo, main.MessageType.Notify);
                if (dr != DialogResult.Yes)
                    return;
            }

            // Reloads all five parts from the tables, overwriting what the grids and checkboxes
            // currently hold.
            ReadDataToBlockMain(false);
            ReadDataToSecureFolder(false);
            ReadDataToPreDefined(false);
            ReadDataToUserDefined_allow(false);
            ReadDataToUserDefined_disallow(false);

            panRansomMain.Visible = true;
            panRansomEdit.Visible = false;
            this.EnableCloseButton(panRansomMain.Visible);
        }

        // ////////////////////////////////////////////////////////////////////////////////////////////////////////
        // grid 이벤트에서 화면정보를 보여준다 
        private void gridSecureFolder_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // Adding or removing a row marks the policy as changed, so Cancel asks before throwing
            // edits away; selection changes only refresh the button states.
            bIsChangedPolicy = true;

            this.EnableDisableControls_SecureFolder();
        }

        private void gridSecureFolder_SelectionChanged(object sender, EventArgs e)
        {
            this.EnableDisableControls_SecureFolder();
        }

        private void gridPreDefined_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;
        }

        private void gridPreDefined_ValueChanged(object sender, EventArgs e)
        {
            // Only edits made through a checkbox editor, which is the apply column, set the flag
            // in this handler; other cell edits in this grid do not.
            if (gridPreDefined.ActiveEditor is RadCheckBoxEditor)
                bIsChangedPolicy = true;
        }

        private void gridPreDefined_CreateRow(object sender, GridViewCreateRowEventArgs e)
        {
            // Gives each predefined row the shared medium minimum height.
            e.RowInfo.MinHeight = g_RowHeight_medium;
        }

        private void gridUserDefined_allow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            this.EnableDisableControls_UserDefined_allow();
        }

        private void gridUserDefined_allow_SelectionChanged(object sender, EventArgs e)
        {
            this.EnableDisableControls_UserDefined_allow();
        }

        private void gridUserDefined_disallow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            this.EnableDisableControls_UserDefined_disallow();
        }

        private void gridUserDefined_disallow_SelectionChanged(object sender, EventArgs e)
        {
            this.EnableDisableControls_UserDefined_disallow();
        }

        private void chkDisplayPopup_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void chkKillProcess_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        private void chkStartRansom_ValueChanged(object sender, EventArgs e)
        {
            // Updates the status label to match the switch and marks the policy as changed.
            if (chkStartRansom.Value)
            {
                lblStartRansom_Status.Text = msg_activated;
            }
            else
            {
                lblStartRansom_Status.Text = msg_deactivated;
            }
            bIsChangedPolicy = true;
        }



        // back up functions 


        private void ShowPanel_Backup(int index)
        {
            // Backup wizard with six steps (0 to 5). As in ShowPanel, every panel and label is
            // reset first and the index picks one step; an index outside the range leaves every
            // panel hidden.
            pan00_Backup.Visible = false;
            pan01_Backup.Visible = false;
            pan02_Backup.Visible = false;
            pan02_Backup_Disallow.Visible = false;
            pan03_Backup.Visible = false;
            pan04_Backup.Visible = false;
            pan05_Backup.Visible = false;

            lblMenu00_Backup.ForeColor = g_Unselect_TextColor;
            lblMenu01_Backup.ForeColor = g_Unselect_TextColor;
            lblMenu02_Backup.ForeColor = g_Unselect_TextColor;
            lblMenu03_Backup.ForeColor = g_Unselect_TextColor;
            lblMenu04_Backup.ForeColor = g_Unselect_TextColor;
            lblMenu05_Backup.ForeColor = g_Unselect_TextColor;

            switch (index)
            {
                case 0:
                    lblComment_Backup.Text = msg_backup_comment_00;
                    cmdNext_Backup.Text = msg_next;
                    pan00_Backup.Visible = true;
                    cmdPrev_Backup.Enabled = false;
                    refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu00_Backup);
                    break;
                case 1:
                    lblComment_Backup.Text = msg_backup_comment_01;
                    pan01_Backup.Visible = true;
                    cmdPrev_Backup.Enabled = true;
                    refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu01_Backup);
                    break;
                case 2:
                    // Step 2 shows either the allow-based or the disallow-based extension panel,
                    // depending on optBasedOnAllow; both use menu label 2. cmdNext_Backup_Click
                    // uses the same option to choose which grid to validate.
                    if (optBasedOnAllow.IsChecked)
                    {
                        lblComment_Backup.Text = msg_backup_comment_02;
                        pan02_Backup.Visible = true;

                    }
                    else
                    {
                        lblComment_Backup.Text = msg_backup_comment_02_disallow;
                        pan02_Backup_Disallow.Visible = true;
                    }
                    cmdPrev_Backup.Enabled = true;
                    refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu02_Backup);
                    break;
                case 3:
                    lblComment_Backup.Text = msg_backup_comment_03;
                    pan03_Backup.Visible = true;
                    cmdPrev_Backup.Enabled = true;
                    refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu03_Backup);
                    break;
                case 4:
                    lblComment_Backup.Text = msg_backup_comment_04;
                    pan04_Backup.Visible = true;
                    // Restores the Next caption after stepping back from step 5, where it reads
                    // Apply.
                    cmdNext_Backup.Text = msg_next;
                    refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu04_Backup);
                    break;
                case 5:
                    lblComment_Backup.Text = msg_backup_comment_05;
                    pan05_Backup.Visible = true;
                    // Next acts as Apply on step 5; cmdNext_Backup_Click calls ApplyBackupPolicy
                    // there.
                    cmdNext_Backup.Text = msg_apply;
                    refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu05_Backup);
                    break;
            }
        }

        private void cmdPrev_Backup_Click(object sender, EventArgs e)
        {
            // Step 0 disables Prev, so the index cannot go below zero.
            curPanelIndex_Backup--;
            ShowPanel_Backup(curPanelIndex_Backup);
        }

        private void cmdNext_Backup_Click(object sender, EventArgs e)
        {
            // Validates the current backup step before advancing. A failed check shows a message
            // and returns without changing the index. Step 5 applies the policy and also returns,
            // so the index never passes 5. Steps 0, 1 and 3 advance with no checks.
            string mySqlMsg = "";

            switch (curPanelIndex_Backup)
            {
                case 2: // user define 
                    {
                        RadGridView gTemp;

                        // The grid checked is the one shown on step 2, chosen by the same option
                        // as in ShowPanel_Backup.
                        if (optBasedOnAllow.IsChecked)
                        {
                            gTemp = gridUserDefinedExt;
                        }
                        else
                        {
                            gTemp = gridUserDefinedExt_Disallow;
                        }

                        for (int i = 0; i < gTemp.Rows.Count; i++)
                        {
                            // The first cell of every row must hold text after trimming. The first
                            // blank cell, including a null one, stops the wizard with an error; an
                            // empty grid passes.
                            string sValue = (string)gTemp.Rows[i].Cells[0].Value;

                            if (sValue == null) sValue = "";
                            sValue = sValue.Trim();

                            if (sValue.Length <= 0)
                            {
                                mySqlMsg = msg_backup_need_extension;

                                refCommon.ShowMyMessageBox(this, mySqlMsg, MessageBoxButtons.OK, main.MessageType.Error);

                                return;
                            }
                        }
                    }
                    break;
                case 4: // backup folder 
                    {
                        // Surrounding spaces are trimmed before the checks, and an empty result
                        // stops the step.
                        string sBackupFolder = txtBackupFolder.Text.Trim();
                        if (sBackupFolder.Length == 0)
                        {
                            mySqlMsg = msg_backup_input_targer_folder;

                            refCommon.ShowMyMessageBox(this, mySqlMsg, MessageBoxButtons.OK, main.MessageType.Error);

                            return;
                        }

                        // A missing folder is created; if creation fails, the user sees an error
                        // and stays on this step.
                        if (!Directory.Exists(sBackupFolder))
                        {
                            if (!refCommon.SafeCreateFolder(sBackupFolder))
                            {
                                mySqlMsg = msg_folder_create_error;

                                refCommon.ShowMyMessageBox(this, mySqlMsg, MessageBoxButtons.OK, main.MessageType.Error);

                                return;
                            }
                        }

                        ulong FreeBytesAvailable = 0;
                        ulong TotalNumberOfBytes = 0;
                        ulong TotalNumberOfFreeBytes = 0;

                        // Takes the root of the full path, e.g. "D:\Backup" gives "D:\" and a UNC
                        // path gives "\\server\share".
                        string sRoot = Path.GetPathRoot(Path.GetFullPath(sBackupFolder));

                        // Free space is checked on the drive that holds the folder. If
                        // GetDiskFreeSpace returns false, the warning is skipped and the step
                        // passes. At or below g_WarningSize_Backup the user is asked, and any
                        // answer but Yes keeps the wizard on this step.
                        bool bRet = refCommon.GetDiskFreeSpace(sRoot, out FreeBytesAvailable, out TotalNumberOfBytes, out TotalNumberOfFreeBytes);
                        if (bRet && FreeBytesAvailable <= g_WarningSize_Backup)
                        {
                            // 1 GB less 
                            string sFree = refCommon.SizeSuffix((long)FreeBytesAvailable);

                            // The message shows the root without its trailing backslash, e.g. "D:".
                            mySqlMsg = string.Format(msg_backup_not_enough_space_continue, sRoot.TrimEnd('\\'), sFree);

                            DialogResult dr = refCommon.ShowMyMessageBox(this, mySqlMsg, MessageBoxButtons.YesNo, main.MessageType.Warning);
                            if (dr != DialogResult.Yes)
                                return;

                        }
                    }
                    break;
                case 5: // apply
                    // Apply ends the click without advancing, so the index stays at 5.
                    this.ApplyBackupPolicy();
                    return;
                default: 
                    break;
            }

            curPanelIndex_Backup++;
            ShowPanel_Backup(curPanelIndex_Backup);
        }
    }
}
