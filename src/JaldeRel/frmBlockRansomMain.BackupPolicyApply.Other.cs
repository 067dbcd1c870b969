/*
 * Saves the backup settings from the backup edit screen to the SQLite database and refreshes the
 * in-memory lists the form keeps for backup. ApplyBackupPolicy first checks the inputs, then
 * disables the navigation buttons and shows a wait form. It then writes each settings group in
 * turn (general options, source folders, protected-folder flags, extension lists, process lists),
 * and each group is skipped if the database connection check fails. Most groups delete their table
 * rows and insert one row per grid row, with the grid index as seqno. After all writes, it
 * refreshes the displayed policy, applies the backup, and switches back from the edit panel to the
 * main panel.
 */
namespace JaldeRel
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using WaitForms;
    using System.Data.SQLite;
    using System.Web.Configuration;
    using Microsoft.SqlServer.Server;

    public partial class frmBlockRansomMain : IMyBackupInterface
    {
        /// <summary>
        /// Returns false only when a validation step fails, and it does so before any button is
        /// disabled or anything is written. Otherwise it returns true, even when the database
        /// connection check fails and every write block is skipped.
        /// </summary>
        private bool ApplyBackupPolicy()
        {
            String szMsg;
            Boolean Emptyline;

            // Validation runs only when backup is switched on, so a disabled policy can be saved
            // with no folders and no target.
            if (chkStartBackup.Value == true)
            {
                // With no plain source folders, at least one row in the ransomware-folder grid
                // must be ticked in column 0. Emptyline ends up true as soon as a ticked row is
                // found. It stays false if the grid has no rows or no ticked rows, which raises
                // the source-folder error.
                if (gridBackupFolder.Rows.Count <= 0)
                {
                    Emptyline = false;

                    // Each row's cell 0 is unboxed as a bool, so every row in this grid must hold
                    // a bool there.
                    for (int y = 0; y < gridBackupRansomWareFolder.Rows.Count; y++)
                    {
                        Emptyline = (Boolean)gridBackupRansomWareFolder.Rows[y].Cells[0].Value;
                        if (Emptyline == true)
                        {
                            break;
                        }
                    }
                    // This error uses the Error message type, while the missing-target message
                    // below uses Notify.
                    if (Emptyline == false)
                    {
                        szMsg = JaldeRel.clsLang.clsLang.msg_backup_input_source_folder;
                        refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                        return false;
                    }
                }
                // Trim means a target made only of spaces counts as empty.
                if (txtBackupFolder.Text.Trim().Length == 0)
                {
                    szMsg = JaldeRel.clsLang.clsLang.msg_backup_input_targer_folder;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    return false;
                }

                // The helper shows its own message when it rejects the path, so this method only
                // stops here.
                if (refCommon.CheckFileNameCharacter(this, clsCommon.main.g_DisAllow_Characters_FullPath, "*", txtBackupFolder.Text.Trim()) == false)
                {
                    return false;
                }

                // The target folder is checked against the plain source grid (column arguments 1
                // and 0), and a true result aborts the save. The next check does the same for the
                // ransomware grid, with column 0 as the apply checkbox and columns 3 and 2 as the
                // paths compared.
                if (refComTelerik.IsIncludeTargetDirection(this, gridBackupFolder, 1, 0, true, txtBackupFolder.Text.Trim()) == true)
                {
                    return false;
                }

                if (refComTelerik.IsIncludeTargetDirectionWithApplyCheckBox(this, gridBackupRansomWareFolder, 0, 3, 2, true, txtBackupFolder.Text.Trim()) == true)
                {
                    return false;
                }
            }

            // The buttons are disabled only after validation passes, so a failed check leaves the
            // wizard usable. This method does not re-enable them.
            this.cmdPrev_Backup.Enabled = false;
            this.cmdNext_Backup.Enabled = false;
            this.cmdCancel_Backup.Enabled = false;
            this.cmdToHome01_Backup.Enabled = false;

            // DoEvents lets the wait form paint before the long run of database writes blocks the
            // UI thread.
            WaitForm MyWaitFrm = new WaitForm();
            MyWaitFrm.Show(this);
            Application.DoEvents();

            // General options. Each UI value is copied into mainOption and then encoded for the
            // table: a checkbox becomes 1 or 0, and the allow/deny choice becomes "A" or "D".
            if (refSQLite.IsConnectionDB() == true)
            {
                int nIntVal = 0;
                String szText = "";
                String szText1 = "D";

                Int32 nMaxSize = 100;
                Int32 nDisplayPopup = 0;

                mainOption.bBackupActivate = chkStartBackup.Value;
                if (mainOption.bBackupActivate == true)
                {
                    nIntVal = 1;
                }
                else
                {
                    nIntVal = 0;
                }

                // szText1 is "A" when the allow-list mode is chosen and "D" otherwise. The same
                // letters select which extension rows are rewritten further down.
                mainOption.bBasedOnAllow = optBasedOnAllow.IsChecked;
                if (mainOption.bBasedOnAllow == true)
                {
                    szText1 = "A";
                }
                else
                {
                    szText1 = "D";
                }

                mainOption.bDisplayBackup = chkDisplayBackup.Checked;
                if (mainOption.bDisplayBackup == true)
                {
                    nDisplayPopup = 1;
                }
                else
                {
                    nDisplayPopup = 0;
                }

                // bExcludeWindow is set only in mainOption. It is not among the columns written to
                // tb_backup_option.
                mainOption.bExcludeWindow = chkExcludeWindow.Checked;

                mainOption.BackupFolder = txtBackupFolder.Text.Trim();
                szText = mainOption.BackupFolder;
                // Maps the size radio buttons to a number, and falls back to 100 if none is
                // checked. For example, with optSize_300 checked, z is 300, so both
                // mainOption.MaxSize and the maxsize column become 300.
                int z = 100;
                if (optSize_100.IsChecked)
                {
                    z = 100;
                }
                else if (optSize_200.IsChecked)
                {
                    z = 200;
                }
                else if (optSize_300.IsChecked)
                {
                    z = 300;
                }
                else if (optSize_500.IsChecked)
                {
                    z = 500;
                }
                else
                {
                    z = 100;
                }
                mainOption.MaxSize = z;
                nMaxSize = mainOption.MaxSize;

                // Counts the existing option rows to choose between update and insert. An empty
                // table reads as 0, so the first save inserts.
                int nCnt = 0;
                String strSQL = "select count(*) from tb_backup_option";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                SQLiteDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    nCnt = rdr.GetInt32(0);
                }
                rdr.Close();
                // The update has no WHERE clause, so it overwrites every row. The insert adds a
                // single row. Together they keep one set of options in effect. Single quotes in
                // the folder are doubled so the value stays inside its SQL string literal.
                if (nCnt > 0)
                {
                    // Update
                    strSQL = "update tb_backup_option " +
                                      " set start_backup = " + nIntVal + "," +
                                      "       target_folder = '" + szText.Replace("'", "''") + "'," +
                                      "       base_on_allow = '" + szText1.Replace("'", "''") + "'," +
                                      "       maxsize = " + nMaxSize + "," +
                                      "       display_popup = " + nDisplayPopup + " ";
                    cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Insert
                    strSQL = "insert into tb_backup_option " +
                                      " (start_backup, target_folder, base_on_allow, maxsize, display_popup ) " +
                                      "  values ( " +
                                      nIntVal + ", '" + szText.Replace("'", "''") + "', '" + szText1.Replace("'", "''") + "', " + nMaxSize + ", " + nDisplayPopup + ") ";
                    cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();
                }
            }


            // Back Up Folder Source 
            if (refSQLite.IsConnectionDB() == true)
            {
                // Plain source folders. The memory list is cleared and the table is emptied before
                // the rows are reinserted. Folders removed from the grid therefore disappear from
                // both, and row order is saved as seqno 0, 1, 2 and so on.
                gBackupFolderLists.Clear();
                string szText = "", szText1 = "";

                string strSQL = "delete from tb_backupsourcefolder ";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                cmd.ExecuteNonQuery();

                for (int i = 0; i < gridBackupFolder.Rows.Count; i++)
                {
                    szText = (String)gridBackupFolder.Rows[i].Cells[0].Value;
                    szText1 = (String)gridBackupFolder.Rows[i].Cells[1].Value;
                    // Null cells are stored as empty strings in the table. The memory list below
                    // reads the raw cell values instead.
                    if (szText == null)
                    {
                        szText = "";
                    }
                    if (szText1 == null)
                    {
                        szText1 = "";
                    }
                    strSQL = "insert into tb_backupsourcefolder (seqno, folder, targetfolder) values (" + i + ", '" + szText.Replace("'", "''") + "', '" + szText1.Replace("'", "''") + "' )";
                    cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();
                    // Only rows whose target cell is not the empty string are added to
                    // gBackupFolderLists. Every row is still written to the table.
                    if ((String)gridBackupFolder.Rows[i].Cells[1].Value != "")
                    {
                        BackupFolderBackupType s = new BackupFolderBackupType();
                        s.Name = (String)gridBackupFolder.Rows[i].Cells[0].Value;
                        s.TargetName = (String)gridBackupFolder.Rows[i].Cells[1].Value;
                        gBackupFolderLists.Add(s);
                    }
                }
            }

            // Back Up Ransomware Folder Source 
            if (refSQLite.IsConnectionDB() == true)
            {
                // Ransomware folders. This block does not delete anything. It only updates the
                // isbackup flag of existing tb_securefolder rows, matched by folder (cell 2) and
                // target folder (cell 3).
                gBackupRansomWareFolderLists.Clear();

                string szText, szText1, szText2, szText3;

                for (int i = 0; i < gridBackupRansomWareFolder.Rows.Count; i++)
                {
                    // szText1 is the new flag as text: "1" if the row is ticked, "0" if not.
                    if ((Boolean)gridBackupRansomWareFolder.Rows[i].Cells[0].Value == true)
                    {
                        szText1 = "1";
                    }
                    else
                    {
                        szText1 = "0";
                    }

                    szText = (String)gridBackupRansomWareFolder.Rows[i].Cells[1].Value;
                    szText2 = (String)gridBackupRansomWareFolder.Rows[i].Cells[2].Value;
                    szText3 = (String)gridBackupRansomWareFolder.Rows[i].Cells[3].Value;

                    // Cell 1 holds the flag as text, and the update runs only when the tick
                    // differs from it. For example, a row with cell 1 "0" that the user has just
                    // ticked gives szText1 "1", so isbackup is set to 1. A row left unchanged
                    // causes no write.
                    if (szText != szText1)
                    {
                        String strSQL = "update tb_securefolder " +
                                         " set isbackup = " + szText1 +
                                         " where folder = '" + szText2.Replace("'", "''") + "'" +
                                         "   and targetfolder = '" + szText3.Replace("'", "''") + "' ";
                        SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                        cmd.ExecuteNonQuery();
                    }
                    // Only ticked rows with a non-empty target go into
                    // gBackupRansomWareFolderLists.
                    if (szText1 == "1")
                    {
                        if ((String)gridBackupRansomWareFolder.Rows[i].Cells[3].Value != "")
                        {
                            BackupFolderBackupType s = new BackupFolderBackupType();
                            s.Name = (String)gridBackupRansomWareFolder.Rows[i].Cells[2].Value;
                            s.TargetName = (String)gridBackupRansomWareFolder.Rows[i].Cells[3].Value;
                            gBackupRansomWareFolderLists.Add(s);
                        }
                    }
                }
            }

            // User Defined Extension
            if (optBasedOnAllow.IsChecked == true)
            {
                // Only the extension list for the current mode is rewritten. Deleting rows with
                // allowtype 'A' leaves the saved 'D' rows, and the deny list in memory, untouched,
                // and the else branch does the reverse.
                if (refSQLite.IsConnectionDB() == true)
                {
                    gUserDefinedExtLists.Clear();
                    string strSQL = "delete from tb_backup_userdefined_ext where allowtype = 'A' ";
                    SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();

                    String szText = "", szText1 = "";
                    for (int i = 0; i < gridUserDefinedExt.Rows.Count; i++)
                    {
                        szText = (String)gridUserDefinedExt.Rows[i].Cells[0].Value;
                        szText1 = (String)gridUserDefinedExt.Rows[i].Cells[1].Value;

                        if (szText == null)
                        {
                            szText = "";
                        }
                        if (szText1 == null)
                        {
                            szText1 = "";
                        }

                        // The seqno is the grid index, and allowtype is fixed to 'A' in this
                        // branch. Every grid row is inserted, including rows whose extension is
                        // empty.
                        strSQL = "insert into tb_backup_userdefined_ext (seqno, allowtype, ext, description) values (" + i + ", 'A', '" + szText.Replace("'", "''") + "',  '" + szText1.Replace("'", "''") + "' )";
                        cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                        cmd.ExecuteNonQuery();

                        // The memory list gets the raw cell values, so a null cell stays null here
                        // even though the table stores an empty string.
                        UserDefinedExtBackupType s = new UserDefinedExtBackupType();
                        s.Ext = (String)gridUserDefinedExt.Rows[i].Cells[0].Value;
                        s.Description = (String)gridUserDefinedExt.Rows[i].Cells[1].Value;
                        gUserDefinedExtLists.Add(s);
                    }
                }
            }
            else
            {
                // Deny mode uses the same steps as allow mode, but with the deny grid, the deny
                // memory list, and allowtype 'D'.
                if (refSQLite.IsConnectionDB() == true)
                {
                    gUserDefinedExt_DisallowLists.Clear();
                    string strSQL = "delete from tb_backup_userdefined_ext where allowtype = 'D' ";
                    SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();

                    string szText = "", szText1 = "";
                    for (int i = 0; i < gridUserDefinedExt_Disallow.Rows.Count; i++)
                    {
                        szText = (String)gridUserDefinedExt_Disallow.Rows[i].Cells[0].Value;
                        szText1 = (String)gridUserDefinedExt_Disallow.Rows[i].Cells[1].Value;

                        if (szText == null)
                        {
                            szText = "";
                        }
                        if (szText1 == null)
                        {
                            szText1 = "";
                        }

                        strSQL = "insert into tb_backup_userdefined_ext (seqno, allowtype, ext, description) values (" + i + ", 'D', '" + szText.Replace("'", "''") + "',  '" + szText1.Replace("'", "''") + "' )";
                        cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                        cmd.ExecuteNonQuery();

                        UserDefinedExtBackupType s = new UserDefinedExtBackupType();
                        s.Ext = (String)gridUserDefinedExt_Disallow.Rows[i].Cells[0].Value;
                        s.Description = (String)gridUserDefinedExt_Disallow.Rows[i].Cells[1].Value;
                        gUserDefinedExt_DisallowLists.Add(s);
                    }
                }
            }

            // Pre-Defined Extension
            if (optBasedOnAllow.IsChecked)
            {
                // Predefined extensions follow the same mode split. Each mode's rows are deleted
                // and then rebuilt from the grid for that mode.
                if (refSQLite.IsConnectionDB() == true)
                {
                    gPreDefinedExtLists.Clear();
                    string strSQL = "delete from tb_backup_predefined_ext where allowtype = 'A' ";
                    SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();

                    Int32 nApply;
                    String szText, szText1;
                    for (int i = 0; i < gridPreDefinedExt.Rows.Count; i++)
                    {
                        if ((Boolean)gridPreDefinedExt.Rows[i].Cells[0].Value == true)
                        {
                            nApply = 1;
                        }
                        else
                        {
                            nApply = 0;
                        }
                        // Cell 3 is the extension, cell 1 the language, and cell 0 the apply tick.
                        // The tick is stored as 1 or 0.
                        szText = (String)gridPreDefinedExt.Rows[i].Cells[3].Value;
                        szText1 = (String)gridPreDefinedExt.Rows[i].Cells[1].Value ?? "";

                        if (szText == null)
                        {
                            szText = "";
                        }

                        // Rows with an empty extension are skipped and not saved. Rows that are
                        // not ticked are still saved with apply 0, so the grid can show them
                        // again.
                        if (szText != "")
                        {
                            strSQL = "insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (" + i + ", " + nApply + ", 'A',  '" + szText1.Replace("'", "''") + "', '" + szText.Replace("'", "''") + "' )";
                            cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                            cmd.ExecuteNonQuery();

                            // Only ticked rows go into the memory list. ViewExt comes from cell 4
                            // and Description from cell 2; neither is written to the table.
                            if ((Boolean)gridPreDefinedExt.Rows[i].Cells[0].Value == true)
                            {
                                PreDefinedExtBackupType s = new PreDefinedExtBackupType();
                                s.Ext = (String)gridPreDefinedExt.Rows[i].Cells[3].Value;
                                s.Description = (String)gridPreDefinedExt.Rows[i].Cells[2].Value;
                                s.ViewExt = (String)gridPreDefinedExt.Rows[i].Cells[4].Value;
                                gPreDefinedExtLists.Add(s);
                            }
                        }
                    }
                }
            }
            else
            {
                // Deny mode does the same with the deny grid, the deny memory list, and allowtype
                // 'D'.
                if (refSQLite.IsConnectionDB() == true)
                {
                    gPreDefinedExt_DisallowLists.Clear();
                    string strSQL = "delete from tb_backup_predefined_ext where allowtype = 'D' ";
                    SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.ExecuteNonQuery();

                    Int32 nApply;
                    string szText, szText1;
                    for (int i = 0; i < gridPreDefinedExt_Disallow.Rows.Count; i++)
                    {
                        if ((Boolean)gridPreDefinedExt_Disallow.Rows[i].Cells[0].Value == true)
                        {
                            nApply = 1;
                        }
                        else
                        {
                            nApply = 0;
                        }
                        szText = (String)gridPreDefinedExt_Disallow.Rows[i].Cells[3].Value;
                        szText1 = (String)gridPreDefinedExt_Disallow.Rows[i].Cells[1].Value ?? "";

                        if (szText == null)
                        {
                            szText = "";
                        }

                        if (szText != "")
                        {
                            strSQL = "insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (" + i + ", " + nApply + ", 'D',  '" + szText1.Replace("'", "''") + "', '" + szText.Replace("'", "''") + "' )";
                            cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                            cmd.ExecuteNonQuery();

                            if ((Boolean)gridPreDefinedExt_Disallow.Rows[i].Cells[0].Value == true)
                            {
                                PreDefinedExtBackupType s = new PreDefinedExtBackupType();
                                s.Ext = (String)gridPreDefinedExt_Disallow.Rows[i].Cells[3].Value;
                                s.Description = (String)gridPreDefinedExt_Disallow.Rows[i].Cells[2].Value;
                                s.ViewExt = (String)gridPreDefinedExt_Disallow.Rows[i].Cells[4].Value;
                                gPreDefinedExt_DisallowLists.Add(s);
                            }
                        }
                    }
                }
            }


            // Back Up Process 
            if (refSQLite.IsConnectionDB() == true)
            {
                gBackupProcessLists.Clear();
                String szText, szText1;

                // Backup processes. The whole table is emptied and rebuilt, whatever the
                // allow/deny mode.
                string strSQL = "delete from tb_backupprocess ";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                cmd.ExecuteNonQuery();

                for (int i = 0; i < gridBackupProcess.Rows.Count; i++)
                {
                    szText = (String)gridBackupProcess.Rows[i].Cells[0].Value;
                    szText1 = (String)gridBackupProcess.Rows[i].Cells[2].Value;
                    if (szText1 == null)
                    {
                        szText1 = "";
                    }
                    // Kind (cell 0) is passed as the @kind parameter, with null turned into an
                    // empty string. Name (cell 2) is put straight into the SQL text with single
                    // quotes doubled.
                    strSQL = "insert into tb_backupprocess (seqno, kind, name) values (" + i + ", @kind,  '" + szText1.Replace("'", "''") + "' )";
                    cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                    cmd.Parameters.AddWithValue("@kind", szText ?? "");
                    cmd.ExecuteNonQuery();
                    // Every row is inserted, but only rows whose name cell is not the empty string
                    // go into gBackupProcessLists.
                    if ((String)gridBackupProcess.Rows[i].Cells[2].Value != "")
                    {
                        BackupProcessBackupType s = new BackupProcessBackupType();
                        s.TypeCode = (String)gridBackupProcess.Rows[i].Cells[0].Value;
                        s.Name = (String)gridBackupProcess.Rows[i].Cells[2].Value;
                        gBackupProcessLists.Add(s);
                    }
                }
            }

            // Back Up Process Pre-Defined
            if (refSQLite.IsConnectionDB() == true)
            {
                // Predefined processes. The table is emptied, and then rows that have a name are
                // reinserted.
                gBackupProcess_PreDefinedLists.Clear();
                String szText, szText1, szText2, szText3;

                string strSQL = "delete from tb_predefined_backup_process ";
                SQLiteCommand cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                cmd.ExecuteNonQuery();

                Int32 nApply;

                for (int i = 0; i < gridBackupProcess_PreDefined.Rows.Count; i++)
                {
                    szText = (String)gridBackupProcess_PreDefined.Rows[i].Cells[0].Value;
                    // Cell 1 is the apply tick, stored as 1 or 0. Unticked rows are still saved.
                    if ((Boolean)gridBackupProcess_PreDefined.Rows[i].Cells[1].Value == true)
                    {
                        nApply = 1;
                    }
                    else
                    {
                        nApply = 0;
                    }
                    szText1 = (String)gridBackupProcess_PreDefined.Rows[i].Cells[2].Value;
                    szText2 = (String)gridBackupProcess_PreDefined.Rows[i].Cells[4].Value;
                    // Cell 2 is the kind, cell 4 the name, and cell 6 the language (null becomes
                    // an empty string).
                    szText3 = (String)gridBackupProcess_PreDefined.Rows[i].Cells[6].Value ?? "";

                    if (szText2 == null)
                    {
                        szText2 = "";
                    }

                    // Rows with an empty name (cell 4) are neither saved nor added to the memory
                    // list.
                    if (szText2 != "")
                    {
                        Int32 nSeqNo;
                        // Unlike the other tables, seqno here comes from cell 0 and not from the
                        // grid index. If the text parses as an integer it is bound as a number;
                        // otherwise the original string is bound. For example, "7" is bound as 7,
                        // and "x" stays "x".
                        Object seqNo = Int32.TryParse(szText, out nSeqNo) ? (Object)nSeqNo : szText;

                        strSQL = "insert into tb_predefined_backup_process (seqno, apply, kind, name, language) values (@seqno, " + nApply + ", @kind,  '" + szText2.Replace("'", "''") + "', '" + szText3.Replace("'", "''") + "' )";
                        cmd = new SQLiteCommand(strSQL, clsSQLite.clsSQLite.sql_conn);
                        cmd.Parameters.AddWithValue("@seqno", seqNo);
                        cmd.Parameters.AddWithValue("@kind", szText1 ?? "");
                        cmd.ExecuteNonQuery();

                        // Only ticked rows go into gBackupProcess_PreDefinedLists. The description
                        // comes from cell 5, which is not written to the table.
                        if ((Boolean)gridBackupProcess_PreDefined.Rows[i].Cells[1].Value == true)
                        {
                            BackupProcessBackupType s = new BackupProcessBackupType();
                            s.TypeCode = (String)gridBackupProcess_PreDefined.Rows[i].Cells[2].Value;
                            s.Name = (String)gridBackupProcess_PreDefined.Rows[i].Cells[4].Value;
                            s.Description = (String)gridBackupProcess_PreDefined.Rows[i].Cells[5].Value;
                            gBackupProcess_PreDefinedLists.Add(s);
                        }
                    }
                }
            }

            // These two calls run only after every table and memory list above has been rewritten.
            DisplayDataToCurrentBackupPolicy();
            // Apply BackUp Policy
            ApplyBackup();

            // The wait form is closed only after ApplyBackup returns.
            MyWaitFrm.Dispose();

            // The edit panel is hidden and the main panel shown again. EnableCloseButton receives
            // true because the main panel is now visible.
            panBackupMain.Visible = true;
            panBackupEdit.Visible = false;
            EnableCloseButton(panBackupMain.Visible);
            return true;
        }
    }
}
