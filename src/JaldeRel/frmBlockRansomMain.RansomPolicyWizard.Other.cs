/*
 * Runs two step-by-step wizards on the main ransomware-blocking form: one that edits the blocking
 * policy and one that edits the backup policy. Prev/Next buttons move a shared panel index through
 * the steps, and each step shows one panel and marks its menu label. On the ransom wizard's last
 * step, ApplyRansomPolicy rewrites the option, secure-folder, predefined-process and user-process
 * tables from the grids and rebuilds the matching in-memory lists. It then syncs the backup folder
 * list with the secure folders. Grid and checkbox events set bIsChangedPolicy, which Cancel checks
 * before it reloads everything from the database.
 */
using System;
using System.IO;
using System.Windows.Forms;
using clsCommon;
using clsGlobal;
using clsLang;
using clsSQLite;
using Microsoft.VisualBasic;
using WaitForms;
using Telerik.WinControls.UI;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;
using System.Security.Cryptography;
using Telerik.WinControls;
using System.Linq;
using JaldeRel.UserControls;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Shows ransom wizard step index (0 to 4). It hides all five panels and resets every menu
        /// label colour first, so only the chosen step is visible afterwards; an index outside 0..4
        /// leaves all panels hidden.
        /// </summary>
        private void ShowPanel(int index)
        {
            pan00.Visible = false;
            pan01.Visible = false;
            pan02.Visible = false;
            pan03.Visible = false;
            pan04.Visible = false;

            lblMenu00.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu01.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu02.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu03.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu04.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;

            switch (index)
            {
                // First step: Prev is disabled because there is no earlier step.
                case 0:
                    {
                        lblComment.Text = clsLang.clsLang.msg_ransom_need_folder;
                        cmdNext.Text =  clsLang.clsLang.msg_next;
                        pan00.Visible = true;
                        cmdPrev.Enabled = false;

                        refCommon.SetMarkLocation(picMenuMark, lblMenu00);
                        break;
                    }
                // Cmd text is not set here; the label only changes at steps 3 and 4, and step 3
                // sets it back to "next", so moving back from the apply step restores it.
                case 1:
                    {
                        lblComment.Text = clsLang.clsLang.msg_ransom_comment_01;
                        pan01.Visible = true;
                        cmdPrev.Enabled = true;

                        refCommon.SetMarkLocation(picMenuMark, lblMenu01);
                        break;
                    }
                case 2:
                    {
                        lblComment.Text =  clsLang.clsLang.msg_ransom_comment_02;
                        pan02.Visible = true;
                        cmdPrev.Enabled = true;

                        refCommon.SetMarkLocation(picMenuMark, lblMenu02);
                        break;
                    }
                // Prev is not touched at steps 3 and 4; it stays enabled from step 2, the only way
                // to reach them.
                case 3:
                    {
                        lblComment.Text = clsLang.clsLang.msg_ransom_comment_03;
                        pan03.Visible = true;
                        cmdNext.Text =  clsLang.clsLang.msg_next;

                        refCommon.SetMarkLocation(picMenuMark, lblMenu03);
                        break;
                    }
                // Last step: Next is relabelled "apply", and cmdNext_Click runs ApplyRansomPolicy
                // instead of advancing.
                case 4:
                    {
                        lblComment.Text = clsLang.clsLang.msg_ransom_comment_04;
                        pan04.Visible = true;
                        cmdNext.Text =  clsLang.clsLang.msg_apply;

                        refCommon.SetMarkLocation(picMenuMark, lblMenu04);
                        break;
                    }
            }
        }

        /// <summary>
        /// Steps back one panel. Going below 0 does not happen in use because ShowPanel disables
        /// Prev at step 0.
        /// </summary>
        private void cmdPrev_Click(object sender, EventArgs e)
        {
            curPanelIndex--;
            this.ShowPanel(curPanelIndex);
        }

        /// <summary>
        /// Advances the ransom wizard, or applies the policy when already on the last step (4).
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            switch (curPanelIndex)
            {
                case 0:
                    {
                        break;
                    }
                case 1:
                    {
                        break;
                    }
                case 2:
                    {
                        break;
                    }
                case 3:
                    {
                        break;
                    }
            }

            // On the apply step the index is not incremented. If ApplyRansomPolicy returns false
            // (no secure folder), the wizard stays on step 4 and the user can correct it.
            if (curPanelIndex == 4)
            {
                this.ApplyRansomPolicy();
            }
            else
            {
                curPanelIndex++;
                this.ShowPanel(curPanelIndex);
            }
        }

        /// <summary>
        /// Saves the wizard's settings to SQLite and refreshes the in-memory policy lists. Each
        /// table is handled the same way: delete its rows, then insert one row per grid row, so the
        /// table mirrors the grid. Returns false only when blocking is switched on with no secure
        /// folder; otherwise it returns true and switches back to the main panel.
        /// </summary>
        private bool ApplyRansomPolicy()
        {
            string strMessage;

            // Blocking needs at least one secure folder. With blocking off, an empty folder grid
            // is accepted.
            if (chkStartRansom.Value == true)
            {
                if (gridSecureFolder.Rows.Count() <= 0)
                {
                    strMessage = clsLang.clsLang.msg_ransom_need_folder;
                    refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    return false;
                }
            }

            var isPrevEnabled_old = cmdPrev.Enabled;
            var isNextEnabled_old = cmdNext.Enabled;
            var isEnabled_Cancel_old = cmdCancel.Enabled;

            // Buttons are disabled while the wait form is up, so a second click cannot start a
            // second apply during the database work.
            cmdPrev.Enabled = false;
            cmdNext.Enabled = false;
            cmdCancel.Enabled = false;

            cmdToHome01.Enabled = false;

            // The wait form is shown and DoEvents pumps messages so it paints before the blocking
            // database calls below.
            var waitForm = new WaitForms.WaitForm();
            waitForm.Show(this);
            Application.DoEvents();

            var sqlString = "";

            // Each section re-checks the connection on its own. If the check fails, that section's
            // table and in-memory list are left as they were.
            if (refSQLite.IsConnectionDB(true) == true)
            {
                int i1 = 0, i2 = 0, i3=0, i4 = 0;

                // Each option is copied to mainOption and also turned into 0/1 for the SQL text,
                // e.g. blocking on and the other three off gives "values ( 1, 0, 0, 0)".
                mainOption.bBlockRansom = chkStartRansom.Value;
                i1 = (mainOption.bBlockRansom == true) ? 1 : 0;
                mainOption.bDisplayPopup = chkDisplayPopup.Checked;
                i2 = (mainOption.bDisplayPopup == true) ? 1 : 0;
                mainOption.bDenyPopup = chkDenyPopup.Checked;
                i3 = (mainOption.bDenyPopup == true) ? 1 : 0;
                mainOption.bKillProcess = chkKillProcess.Checked;
                i4 = (mainOption.bKillProcess == true) ? 1 : 0;

                // The option table keeps a single row: all rows are deleted, then one is inserted.
                sqlString = "delete from tb_ransom_option ";

                SQLiteCommand sql_cmd;
                sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                sql_cmd.ExecuteNonQuery();

                sqlString = "insert into tb_ransom_option " +
                            " (start_ransom, display_popup, deny_popup, kill_process ) " +
                            "  values ( " + i1.ToString() + ", " + i2.ToString() + ", " + i3.ToString() + ", " + i4.ToString() + ") ";

                sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                sql_cmd.ExecuteNonQuery();

            }

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // Secure folders are rebuilt from the grid. Column 0 is the folder, 1 the target
                // and 2 the backup flag.
                gSecureFolderLists.Clear();

                sqlString = "delete from tb_securefolder ";

                SQLiteCommand sql_cmd;
                sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                sql_cmd.ExecuteNonQuery();

                for (int i = 0; i < gridSecureFolder.Rows.Count; i++)
                {
                    var s1 = (string)gridSecureFolder.Rows[i].Cells[0].Value;
                    var s2 = (string)gridSecureFolder.Rows[i].Cells[1].Value;
                    var s3 = (string)gridSecureFolder.Rows[i].Cells[2].Value;

                    // Null cells are stored as "" for folder and target and as "0" for the backup
                    // flag, so no NULL values reach the table.
                    if (s1 == null)
                        s1 = "";

                    if (s2 == null)
                        s2 = "";

                    if (s3 == null)
                        s3 = "0";

                    sqlString = "insert into tb_securefolder (seqno, folder, targetfolder, isbackup) values (@seqno, @folder, @targetfolder, @isbackup)";

                    sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                    // seqno is the grid row index, so reading rows back in seqno order restores
                    // the grid order.
                    sql_cmd.Parameters.AddWithValue("@seqno", i);
                    sql_cmd.Parameters.AddWithValue("@folder", s1);
                    sql_cmd.Parameters.AddWithValue("@targetfolder", s2);
                    sql_cmd.Parameters.AddWithValue("@isbackup", s3);
                    sql_cmd.ExecuteNonQuery();

                    // Every row is written to the table, but only rows with a non-empty target
                    // enter gSecureFolderLists. Those list entries take the raw cell values, so
                    // IsBackup can be null in the list while the table holds "0".
                    if (s2 != "")
                    {
                        var tmpType = new SecureFolderRansomType
                        {
                            Name = (string)gridSecureFolder.Rows[i].Cells[0].Value,
                            TargetName = (string)gridSecureFolder.Rows[i].Cells[1].Value,
                            IsBackup = (string)gridSecureFolder.Rows[i].Cells[2].Value,
                        };

                        gSecureFolderLists.Add(tmpType);
                    }

                }
            }

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // Predefined processes: column 0 is stored as seqno, column 1 is the apply
                // checkbox and must hold a bool, and columns 2, 4, 6 and 7 are kind, name,
                // language and remark.
                gPreDefinedLists.Clear();

                sqlString = "delete from tb_predefined_ransom_process ";

                SQLiteCommand sql_cmd;
                sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                sql_cmd.ExecuteNonQuery();

                for (int i = 0; i < gridPreDefined.Rows.Count; i++)
                {
                    var s0 = (string)gridPreDefined.Rows[i].Cells[0].Value;

                    int n = 0;
                    if ((bool)gridPreDefined.Rows[i].Cells[1].Value == true)
                    {
                        n = 1;
                    }
                    else
                    {
                        n = 0;
                    }


                    var s2 = (string)gridPreDefined.Rows[i].Cells[2].Value;
                    var s4 = (string)gridPreDefined.Rows[i].Cells[4].Value;
                    var s6 = (string)gridPreDefined.Rows[i].Cells[6].Value;
                    var s7 = (string)gridPreDefined.Rows[i].Cells[7].Value;

                    // A row with an empty or null name (column 4) is neither stored nor listed.
                    if (s4 == null)
                        s4 = "";

                    if (s4 != "")
                    {
                        sqlString = "insert into tb_predefined_ransom_process (seqno, apply, kind, name, language, remark) values (@seqno, @apply, @kind, @name, @language, @remark)";

                        sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                        sql_cmd.Parameters.AddWithValue("@seqno", s0);
                        sql_cmd.Parameters.AddWithValue("@apply", n);
                        sql_cmd.Parameters.AddWithValue("@kind", s2);
                        sql_cmd.Parameters.AddWithValue("@name", s4);
                        sql_cmd.Parameters.AddWithValue("@language", s6);
                        sql_cmd.Parameters.AddWithValue("@remark", s7);
                        sql_cmd.ExecuteNonQuery();

                        // Every named row is stored with its apply flag, but only rows with apply
                        // ticked enter gPreDefinedLists. The description there comes from column
                        // 5, which is not written to the table.
                        if ((bool)gridPreDefined.Rows[i].Cells[1].Value == true)
                        {

                            var tmpType = new PreDefinedRansomType
                            {
                                TypeCode = (string)gridPreDefined.Rows[i].Cells[2].Value,
                                Name = (string)gridPreDefined.Rows[i].Cells[4].Value,
                                Description = (string)gridPreDefined.Rows[i].Cells[5].Value,
                            };

                            gPreDefinedLists.Add(tmpType);
                        }
                    }

                }
            }

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // Allowed user processes share tb_ransom_user_process with the disallowed ones.
                // The delete removes only allowtype 'A', so the disallowed rows survive until
                // their own section rewrites them.
                gUserDefinedLists_allow.Clear();

                sqlString = "delete from tb_ransom_user_process where allowtype = 'A' ";

                SQLiteCommand sql_cmd;
                sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                sql_cmd.ExecuteNonQuery();

                for (int i = 0; i < gridUserDefined_allow.Rows.Count; i++)
                {
                    var s0 = (string)gridUserDefined_allow.Rows[i].Cells[0].Value;
                    var s2 = (string)gridUserDefined_allow.Rows[i].Cells[2].Value;
                    var s3 = (string)gridUserDefined_allow.Rows[i].Cells[3].Value;

                    // Name and target default to "" in the table. Kind (column 0) is stored as-is.
                    if (s2 == null)
                        s2 = "";

                    if (s3 == null)
                        s3 = "";

                    sqlString = "insert into tb_ransom_user_process (seqno, allowtype, kind, name, targetname) values (@seqno, 'A', @kind, @name, @targetname)";

                    sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                    sql_cmd.Parameters.AddWithValue("@seqno", i);
                    sql_cmd.Parameters.AddWithValue("@kind", s0);
                    sql_cmd.Parameters.AddWithValue("@name", s2);
                    sql_cmd.Parameters.AddWithValue("@targetname", s3);
                    sql_cmd.ExecuteNonQuery();


                    // All allowed rows go into the list, including those with empty names, and
                    // they use the raw cell values.
                    var tmpType = new UserDefinedRansomType
                    {
                        TypeCode = (string)gridUserDefined_allow.Rows[i].Cells[0].Value,
                        Name = (string)gridUserDefined_allow.Rows[i].Cells[2].Value,
                        TargetName = (string)gridUserDefined_allow.Rows[i].Cells[3].Value
                    };

                    gUserDefinedLists_allow.Add(tmpType);
                }
            }

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // Same as the allowed section but for allowtype 'D', backed by
                // gridUserDefined_disallow and gUserDefinedLists_disallow.
                gUserDefinedLists_disallow.Clear();

                sqlString = "delete from tb_ransom_user_process where allowtype = 'D' ";

                SQLiteCommand sql_cmd;
                sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                sql_cmd.ExecuteNonQuery();

                for (int i = 0; i < gridUserDefined_disallow.Rows.Count; i++)
                {
                    var s0 = (string)gridUserDefined_disallow.Rows[i].Cells[0].Value;
                    var s2 = (string)gridUserDefined_disallow.Rows[i].Cells[2].Value;
                    var s3 = (string)gridUserDefined_disallow.Rows[i].Cells[3].Value;

                    if (s2 == null)
                        s2 = "";

                    if (s3 == null)
                        s3 = "";

                    sqlString = "insert into tb_ransom_user_process (seqno, allowtype, kind, name, targetname) values (@seqno, 'D', @kind, @name, @targetname)";

                    sql_cmd = new SQLiteCommand(sqlString, clsSQLite.clsSQLite.sql_conn);
                    sql_cmd.Parameters.AddWithValue("@seqno", i);
                    sql_cmd.Parameters.AddWithValue("@kind", s0);
                    sql_cmd.Parameters.AddWithValue("@name", s2);
                    sql_cmd.Parameters.AddWithValue("@targetname", s3);
                    sql_cmd.ExecuteNonQuery();


                    var tmpType = new UserDefinedRansomType
                    {
                        TypeCode = (string)gridUserDefined_disallow.Rows[i].Cells[0].Value,
                        Name = (string)gridUserDefined_disallow.Rows[i].Cells[2].Value,
                        TargetName = (string)gridUserDefined_disallow.Rows[i].Cells[3].Value
                    };

                    gUserDefinedLists_disallow.Add(tmpType);
                }
            }

            // Refreshes the policy display and locking state from the lists just rebuilt, then
            // closes the wait form.
            DisplayDataToCurrentPolicy();

            ApplyLocking();

            waitForm.Dispose();


            // When backup is active and has a folder, the backup folder list is brought in line
            // with the secure folders just saved.
            if (mainOption.bBackupActivate == true && mainOption.BackupFolder.Length>0)
            {
                Boolean bIsModify = false;

                // Iterates backwards so RemoveAt does not shift entries that have not been visited
                // yet. An entry is removed only when its target matches no secure folder at all;
                // the secure folder's backup flag is not checked here.
                for (var i = gBackupRansomWareFolderLists.Count() - 1; i >= 0; i--)
                {
                    Boolean bExist = false;
                    foreach (SecureFolderRansomType item in gSecureFolderLists)
                    {
                        if (gBackupRansomWareFolderLists[i].TargetName.Equals(item.TargetName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            bExist = true;
                            break;
                        }
                    }

                    if (bExist == false)
                    {
                        bIsModify = true;
                        gBackupRansomWareFolderLists.RemoveAt(i);
                    }
                }


                // Adds each secure folder whose flag is "1" and whose target is not yet in the
                // backup list, comparing case-insensitively. Example: backup list {D:\A, D:\B},
                // secure folders D:\a (flag 1) and D:\C (flag 1): D:\B is removed, D:\a matches
                // D:\A and is kept, D:\C is added.
                foreach (SecureFolderRansomType item in gSecureFolderLists)
                {
                    if (item.IsBackup == "1")
                    {
                        Boolean bExist = false;
                        foreach (BackupFolderBackupType itemBackup in gBackupRansomWareFolderLists)
                        {
                            if (item.TargetName.Equals(itemBackup.TargetName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                bExist = true;
                                break;
                            }
                        }

                        if(bExist == false)
                        {
                            bIsModify = true;
                            gBackupRansomWareFolderLists.Add(new BackupFolderBackupType
                            {
                                Name = item.Name,
                                TargetName = item.TargetName
                            });
                        }

                    }
                }

                // The backup policy is saved and redisplayed only if the list actually changed.
                if (bIsModify == true)
                {
                    ApplyBackup();

                    DisplayDataToCurrentBackupPolicy();
                }

            }

            // Returns to the main ransom panel. The close button is enabled again because the main
            // panel is now visible.
            panRansomMain.Visible = true;
            panRansomEdit.Visible = false;
            this.EnableCloseButton(panRansomMain.Visible);

            return true;
        }

        /// <summary>
        /// Leaves the wizard without saving. If anything changed, the user must confirm with Yes;
        /// any other answer keeps the wizard open.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (bIsChangedPolicy == true)
            {
                string strMessage;
                strMessage = clsLang.clsLang.msg_changed_to_apply;

                DialogResult msgResult = refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify);

                if (msgResult != DialogResult.Yes)
                {
                    return;
                }
            }


            // Discards edits by reloading the option, secure-folder, predefined and both
            // user-defined sets from the database, in that order.
            ReadDataToBlockMain(false);
            ReadDataToSecureFolder(false);
            ReadDataToPreDefined(false);
            ReadDataToUserDefined_allow(false);
            ReadDataToUserDefined_disallow(false);


            panRansomMain.Visible = true;
            panRansomEdit.Visible = false;
            this.EnableCloseButton(panRansomMain.Visible);
        }

        /// <summary>
        /// Adding or removing secure-folder rows marks the policy as changed and refreshes the
        /// folder buttons.
        /// </summary>
        private void gridSecureFolder_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            EnableDisableControls_SecureFolder();


        }

        /// <summary>
        /// Selection alone only refreshes the buttons; it does not mark the policy as changed.
        /// </summary>
        private void gridSecureFolder_SelectionChanged(object sender, EventArgs e)
        {
            this.EnableDisableControls_SecureFolder();
        }

        private void gridPreDefined_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Only edits made through a checkbox editor (the apply column) mark the predefined list as
        /// changed; other editors do not.
        /// </summary>
        private void gridPreDefined_ValueChanged(object sender, EventArgs e)
        {
            if (gridPreDefined.ActiveEditor is RadCheckBoxEditor)
            {
                bIsChangedPolicy = true;
            }
        }

        /// <summary>
        /// Gives each predefined row the global medium row height.
        /// </summary>
        private void gridPreDefined_CreateRow(object sender, GridViewCreateRowEventArgs e)
        {
            e.RowInfo.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
        }

        /// <summary>
        /// Row changes in either user-defined grid mark the policy changed and refresh that grid's
        /// buttons; selection changes only refresh the buttons.
        /// </summary>
        private void gridUserDefined_allow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            EnableDisableControls_UserDefined_allow();
        }

        private void gridUserDefined_allow_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableControls_UserDefined_allow();
        }

        private void gridUserDefined_disallow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            EnableDisableControls_UserDefined_disallow();
        }

        private void gridUserDefined_disallow_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableControls_UserDefined_disallow();
        }

        private void chkDisplayPopup_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        }

        private void chkKillProcess_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Updates the status label to match the blocking switch and marks the policy as changed.
        /// </summary>
        private void chkStartRansom_ValueChanged(object sender, EventArgs e)
        {
            if(chkStartRansom.Value == true)
            {
                lblStartRansom_Status.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                lblStartRansom_Status.Text = clsLang.clsLang.msg_deactivated;
            }

            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Shows backup wizard step index (0 to 5). All seven panels are hidden and all six menu
        /// labels are reset first, because step 2 has two alternative panels.
        /// </summary>
        private void ShowPanel_Backup(int index)
        {
            pan00_Backup.Visible = false;
            pan01_Backup.Visible = false;
            pan02_Backup.Visible = false;
            pan02_Backup_Disallow.Visible = false;
            pan03_Backup.Visible = false;
            pan04_Backup.Visible = false;
            pan05_Backup.Visible = false;

            lblMenu00_Backup.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu01_Backup.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu02_Backup.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu03_Backup.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu04_Backup.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            lblMenu05_Backup.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;

            switch (index)
            {
                case 0:
                    {
                        lblComment_Backup.Text = clsLang.clsLang.msg_backup_comment_00;
                        cmdNext_Backup.Text =  clsLang.clsLang.msg_next;
                        pan00_Backup.Visible = true;
                        cmdPrev_Backup.Enabled = false;

                        refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu00_Backup);
                        break;
                    }
                case 1:
                    {
                        lblComment_Backup.Text =  clsLang.clsLang.msg_backup_comment_01;
                        pan01_Backup.Visible = true;
                        cmdPrev_Backup.Enabled = true;

                        refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu01_Backup);
                        break;
                    }
                // Step 2 shows either the allow-based or the disallow-based extension panel,
                // chosen by optBasedOnAllow. Both share the same menu label.
                case 2:
                    {
                        if(optBasedOnAllow.IsChecked == true)
                        {
                            lblComment_Backup.Text = clsLang.clsLang.msg_backup_comment_02;
                            pan02_Backup.Visible = true;
                        }
                        else
                        {
                            lblComment_Backup.Text = clsLang.clsLang.msg_backup_comment_02_disallow;
                            pan02_Backup_Disallow.Visible = true;
                        }
                        
                        cmdPrev_Backup.Enabled = true;

                        refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu02_Backup);
                        break;
                    }
                case 3:
                    {
                        lblComment_Backup.Text = clsLang.clsLang.msg_backup_comment_03;
                        pan03_Backup.Visible = true;
                        cmdPrev_Backup.Enabled = true;

                        refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu03_Backup);
                        break;
                    }
                // Step 4 resets the Next text so that going back from step 5 replaces "apply".
                case 4:
                    {
                        lblComment_Backup.Text =  clsLang.clsLang.msg_backup_comment_04;
                        pan04_Backup.Visible = true;
                        cmdNext_Backup.Text =  clsLang.clsLang.msg_next;

                        refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu04_Backup);
                        break;
                    }
                // Last backup step: Next becomes "apply" and cmdNext_Backup_Click calls
                // ApplyBackupPolicy.
                case 5:
                    {
                        lblComment_Backup.Text = clsLang.clsLang.msg_backup_comment_05;
                        pan05_Backup.Visible = true;
                        cmdNext_Backup.Text =  clsLang.clsLang.msg_apply;

                        refCommon.SetMarkLocation(picMenuMark_Backup, lblMenu05_Backup);
                        break;
                    }
            }
        }

        private void cmdPrev_Backup_Click(object sender, EventArgs e)
        {
            curPanelIndex_Backup--;
            this.ShowPanel_Backup(curPanelIndex_Backup);
        }

        /// <summary>
        /// Validates the current backup step before advancing. A failed check shows a message and
        /// returns without changing the step.
        /// </summary>
        private void cmdNext_Backup_Click(object sender, EventArgs e)
        {
            string strMessage;

            switch (curPanelIndex_Backup)
            {
                // Step 2: every row of the extension grid that is in use (allow or disallow) must
                // hold a non-blank extension. Null is treated as "", and whitespace alone also
                // fails.
                case 2:
                    {
                        RadGridView gridEdit;

                        if (optBasedOnAllow.IsChecked == true)
                            gridEdit = gridUserDefinedExt;
                        else
                            gridEdit = gridUserDefinedExt_Disallow;

                        for (int i = 0; i < gridEdit.Rows.Count; i++)
                        {
                            String tmpExt = (string)gridEdit.Rows[i].Cells[0].Value;

                            if (tmpExt == null)
                                tmpExt = "";

                            tmpExt = tmpExt.Trim();

                            if (tmpExt.Length <= 0)
                            {
                                strMessage =  clsLang.clsLang.msg_backup_need_extension;
                                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);

                                return;
                            }
                        }

                        break;
                    }
                // Step 4: the backup folder must be entered. If it does not exist, it is created,
                // and a failed create blocks the step.
                case 4:
                    {
                        string tmpFolder = txtBackupFolder.Text.Trim();

                        if (tmpFolder.Length == 0)
                        {
                            strMessage = clsLang.clsLang.msg_backup_input_targer_folder;
                            refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);

                            return;
                        }

                        if (!Directory.Exists(tmpFolder))
                        {
                            if (refCommon.SafeCreateFolder(tmpFolder) == false)
                            {
                                strMessage = clsLang.clsLang.msg_folder_create_error;

                                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);

                                return;
                            }
                        }


                        ulong total_bytes = 0;
                        ulong free_bytes = 0;
                        ulong free_bytes_user = 0;
                        // The drive root is the first three characters of the folder, e.g.
                        // "E:\Backup" queries "E:\" and the message names "E:". The check compares
                        // the drive's total capacity, not its free space, with
                        // g_WarningSize_Backup. If the query fails, no warning is shown.
                        if (refCommon.GetDiskFreeSpace(tmpFolder.Substring(0, 3), out total_bytes, out free_bytes, out free_bytes_user) == true)
                        {
                            if (total_bytes <= g_WarningSize_Backup)
                            {
                                string strTotalFreeSize = refCommon.SizeSuffix((long)total_bytes, 1);

                                strMessage = string.Format(clsLang.clsLang.msg_backup_not_enough_space_continue, tmpFolder.Substring(0, 2), strTotalFreeSize);

                                DialogResult msgResult = refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Warning);

                                // Below the threshold the user may still go on by answering Yes;
                                // any other answer stays on step 4.
                                if (msgResult != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                        }
                        break;
                    }
            }

            // On the last step the policy is applied and the index stays at 5; otherwise the
            // wizard moves to the next step.
            if (curPanelIndex_Backup == 5)
            {
                ApplyBackupPolicy();
            }
            else
            {
                curPanelIndex_Backup++;
                ShowPanel_Backup(curPanelIndex_Backup);
            }
        }
    }
}
