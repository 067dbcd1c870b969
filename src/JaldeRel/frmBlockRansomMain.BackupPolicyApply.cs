/*
 * Takes the backup settings edited on the form, checks them, stores them in the SQLite tables and
 * then pushes them to a separate backup monitor process and to the refElbenor policy layer.
 * ApplyBackupPolicy reads every grid and option control, rewrites the matching tables, and refills
 * the shared in-memory lists and mainOption fields. ApplyBackup reads only those lists and fields,
 * so it has to run after they are refilled. It turns them into pipe- and tab-joined pattern
 * strings, starts or finds the monitor window, and sends it one delimited policy message. The
 * remaining handlers discard edits, add a backup source folder, and swap a button image.
 */
using JaldeRel.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Timers;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Web.UI.WebControls;
using FolderDialog.dalmeTix;
using System.Linq;
using Telerik.WinControls.Data;
using Newtonsoft.Json;

namespace JaldeRel
{
    public partial class frmBlockRansomMain:Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        #region Backup function 
        /// <summary>
        /// Returns false, with the form left in edit mode, when validation fails. Otherwise it
        /// persists each settings section, calls ApplyBackup and switches back to the main panel,
        /// returning true. Each storage section is guarded by its own IsConnectionDB call. If the
        /// database is unavailable, that section's mainOption fields or in-memory lists keep their
        /// previous values, and ApplyBackup then works from those.
        /// </summary>
        bool ApplyBackupPolicy()
        {
            string msg;

            // Validation runs only when backup is being switched on. Turning backup off skips
            // every check below and goes straight to saving.
            if (chkStartBackup.Value == true)
            {
                // With no plain backup folders in gridBackupFolder, at least one checked row in
                // gridBackupRansomWareFolder is required. For example, an empty second grid leaves
                // isSelected false and produces the error message. Two rows checked false then
                // true stop the loop at the second row with isSelected true.
                if (this.gridBackupFolder.Rows.Count() <= 0)
                {
                    bool isSelected = false;

                    for (int i = 0; i < this.gridBackupRansomWareFolder.Rows.Count; i++)
                    {
                        // Column 0 is read as a bool, so each row's cell must hold a boolean for
                        // this cast to succeed.
                        isSelected = (bool)gridBackupRansomWareFolder.Rows[i].Cells[0].Value;
                        
                        if (isSelected == true)
                        {
                            break;
                        }
                    }

                    if (isSelected == false)
                    {
                        msg = clsLang.clsLang.msg_backup_input_source_folder;
                        refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                        return false;
                    }
                }

                // The target folder must be non-blank after trimming. The trimmed text is what
                // every later check and the stored setting use.
                if (this.txtBackupFolder.Text.Trim().Length == 0)
                {
                    msg = clsLang.clsLang.msg_backup_input_targer_folder;
                    refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    return false;
                }

                // CheckFileNameCharacter is given g_DisAllow_Characters_FullPath with "*" as an
                // extra argument. A false result aborts the apply, and any message comes from that
                // helper.
                if (refCommon.CheckFileNameCharacter(this, clsCommon.main.g_DisAllow_Characters_FullPath, "*", this.txtBackupFolder.Text.Trim()) == false)
                {
                    return false;
                }

                // Both overlap checks compare the chosen backup target with the folders already
                // listed. The second check takes only rows whose IncludeChkBox column is ticked
                // into account. A true result from either aborts the apply.
                if (refComTelerik.IsIncludeTargetDirection(this, this.gridBackupFolder, (int)clsComFile.FolderColumnIndex.TargetFolderName, (int)clsComFile.FolderColumnIndex.FolderName, true, this.txtBackupFolder.Text.Trim()) == true)
                {
                    return false;
                }

                if (refComTelerik.IsIncludeTargetDirectionWithApplyCheckBox(this, this.gridBackupRansomWareFolder, (int)clsComFile.BackupFolderColumnIndex.IncludeChkBox, (int)clsComFile.BackupFolderColumnIndex.TargetFolderName, (int)clsComFile.BackupFolderColumnIndex.FolderName, true, this.txtBackupFolder.Text.Trim()) == true)
                {
                    return false;
                }
            }

            bool bEnableCmdPrevBackup = this.cmdPrev.Enabled;
            bool bEnableCmdNextBackup = this.cmdNext.Enabled;
            bool bEnableCmdCancelBackup = this.cmdCancel.Enabled;

            // The backup navigation buttons are disabled while the save runs.
            // cmdToHome01_Backup_Click only forwards to cancel when cmdCancel_Backup is enabled,
            // so this also keeps the home button inactive during the apply.
            this.cmdPrev_Backup.Enabled = false;
            this.cmdNext_Backup.Enabled = false;
            this.cmdCancel_Backup.Enabled = false;
            this.cmdToHome01_Backup.Enabled = false;

            // The wait form is shown non-modally. DoEvents lets it paint before the long run of
            // synchronous database and process work that follows on the UI thread.
            WaitForms.WaitForm waitForm = new WaitForms.WaitForm();
            waitForm.Show(this);
            Application.DoEvents();
       
            #region backup main

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // These locals are the column values written to tb_backup_option. The defaults are
                // overwritten below before use.
                int nBackup = 0;
                string strTargetFolder = "";
                string strBasedOnAllow = "D";
                int nMaxSize = 100;
                int nDisplay = 0;

                #region BackupActivate

                // mainOption is filled here, before the database write, because ApplyBackup later
                // reads bBackupActivate, bBasedOnAllow and BackupFolder from it rather than from
                // the controls.
                mainOption.bBackupActivate = this.chkStartBackup.Value;

                if (mainOption.bBackupActivate == true)
                {
                    nBackup = 1;
                }
                else
                {
                    nBackup = 0;
                }

                #endregion

                #region bBasedOnAllow

                // The allow/deny mode is stored as 'A' or 'D'. The same letters tag rows in the
                // two extension tables below.
                mainOption.bBasedOnAllow = this.optBasedOnAllow.IsChecked;

                if (mainOption.bBasedOnAllow == true)
                {
                    strBasedOnAllow = "A";
                }
                else
                {
                    strBasedOnAllow = "D";
                }
                #endregion

                #region bDisplayBackup

                mainOption.bDisplayBackup = this.chkDisplayBackup.Checked;

                if(mainOption.bDisplayBackup == true)
                {
                    nDisplay = 1;
                }
                else
                {
                    nDisplay = 0;
                }
                #endregion

                #region bExcludeWindow

                // bExcludeWindow is kept only in mainOption. It is not one of the columns written
                // to tb_backup_option in this method.
                mainOption.bExcludeWindow = this.chkExcludeWindow.Checked;
           
                #endregion

                #region TargetFolder

                mainOption.BackupFolder = this.txtBackupFolder.Text.Trim();

                strTargetFolder = mainOption.BackupFolder;

                #endregion

                #region MaxSize

                // Maps the four size radio buttons to 100, 200, 300 or 500. If none is checked,
                // the value falls back to 100, so MaxSize always ends up as one of these four
                // numbers.
                int nTemp = 100;

                if (this.optSize_100.IsChecked == true)
                {
                    nTemp = 100;
                }
                else if (this.optSize_200.IsChecked == true)
                {
                    nTemp = 200;
                }
                else if (this.optSize_300.IsChecked == true)
                {
                    nTemp = 300;
                }
                else if (this.optSize_500.IsChecked == true)
                {
                    nTemp = 500;
                }
                else
                {
                    nTemp = 100;
                }

                mainOption.MaxSize = nTemp;
                nMaxSize = mainOption.MaxSize;
                    
                #endregion

                #region update backup option

                int bCount = 0;
                // The table is treated as holding a single settings row. A count above zero
                // updates the existing row(s), and zero inserts the first one.
                SQLiteDataReader sqlreader = new SQLiteCommand("select count(*) from tb_backup_option", clsSQLite.clsSQLite.sql_conn).ExecuteReader();

                while (sqlreader.Read())
                {   
                    bCount = sqlreader.GetInt32(0);
                }

                sqlreader.Close();

                if (bCount > 0)
                {
                    // The update has no WHERE clause, so every row in tb_backup_option receives
                    // the same values. Single quotes in the folder text are doubled so the literal
                    // stays valid SQL. For example, a folder named O'Neil is written as 'O''Neil'.
                    using (SQLiteCommand sqlcmd = new SQLiteCommand("update tb_backup_option  set start_backup = " + nBackup.ToString() + ", " +
                                                                                               "      target_folder = '" + strTargetFolder.Replace("'", "''") + "', " +
                                                                                               "      base_on_allow = '" + strBasedOnAllow.Replace("'", "''") + "', " +
                                                                                               "      maxsize = " + nMaxSize.ToString() + ", " +
                                                                                               "      display_popup = " + nDisplay.ToString() + " ",
                                                                                         clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backup_option " +
                                                                    " (start_backup, target_folder, base_on_allow, maxsize, display_popup ) " +
                                                                    "  values ( " + nBackup.ToString() + ", " +
                                                                    "           '" + strTargetFolder.Replace("'", "''") + "', " +
                                                                    "           '" + strBasedOnAllow.Replace("'", "''") + "', " +
                                                                    "           " + nMaxSize.ToString() + ", " +
                                                                    "           " + nDisplay.ToString() + ") ",
                                                              clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }
                }

                #endregion
            }
            #endregion

            #region folder

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // The folder table and gBackupFolderLists are fully replaced on each apply. Rows
                // are deleted and then re-inserted in grid order, with seqno equal to the row
                // index 0, 1, 2, and so on.
                gBackupFolderLists.Clear();
          
                using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_backupsourcefolder ",
                                                          clsSQLite.clsSQLite.sql_conn))
                {
                    sqlcmd.ExecuteNonQuery();
                }

                string strFolder;
                string strTargetFolder;

                for (int i = 0; i < this.gridBackupFolder.Rows.Count; i++)
                {
                    strFolder = (string)this.gridBackupFolder.Rows[i].Cells[(int)clsComFile.FolderColumnIndex.FolderName].Value;
                    strTargetFolder = (string)this.gridBackupFolder.Rows[i].Cells[(int)clsComFile.FolderColumnIndex.TargetFolderName].Value;

                    // Null cells are stored as empty strings, so the INSERT always has two quoted
                    // text values.
                    if (strFolder == null)
                        strFolder = "";
                    if (strTargetFolder == null)
                        strTargetFolder = "";

                    using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backupsourcefolder (seqno, folder, targetfolder) " +
                                                                    "  values (" + i.ToString() + ", '" + strFolder.Replace("'","''") + "', '" + strTargetFolder.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }


                    // Only rows whose target cell is not an empty string go into
                    // gBackupFolderLists, which ApplyBackup turns into source patterns. A row with
                    // an empty target is still saved to the table.
                    if ((string)this.gridBackupFolder.Rows[i].Cells[(int)clsComFile.FolderColumnIndex.TargetFolderName].Value != "")
                    { 
                        gBackupFolderLists.Add(new BackupFolderBackupType {
                                                                            Name = (string)this.gridBackupFolder.Rows[i].Cells[(int)clsComFile.FolderColumnIndex.FolderName].Value,
                                                                            TargetName = (string)this.gridBackupFolder.Rows[i].Cells[(int)clsComFile.FolderColumnIndex.TargetFolderName].Value
                                                                          });
                    }
                }
            }
            #endregion

            #region ransom

            // Unlike the other sections, nothing is deleted here. Each ransomware-folder row only
            // updates isbackup in tb_securefolder, matched on the folder/target pair.
            if (refSQLite.IsConnectionDB(true) == true)
            {
                gBackupRansomWareFolderLists.Clear();

                string strFolder;
                string strTargetFolder;
                string chkBox;

                for (int i = 0; i < this.gridBackupRansomWareFolder.Rows.Count; i++)
                {
                    if((bool)this.gridBackupRansomWareFolder.Rows[i].Cells[(int)clsComFile.BackupFolderColumnIndex.IncludeChkBox].Value == true)
                    {
                        chkBox = "1";
                    }
                    else
                    {
                        chkBox = "0";
                    }

                    // Cell 1 holds text that is compared with the new "1"/"0" flag. The UPDATE is
                    // issued only when they differ. For example, cell text "1" with the box still
                    // ticked sends nothing, while cell text "1" with the box cleared writes
                    // isbackup = 0.
                    var strChkBox = (string)this.gridBackupRansomWareFolder.Rows[i].Cells[1].Value;
                    strFolder = (string)this.gridBackupRansomWareFolder.Rows[i].Cells[(int)clsComFile.BackupFolderColumnIndex.FolderName].Value;
                    strTargetFolder = (string)this.gridBackupRansomWareFolder.Rows[i].Cells[(int)clsComFile.BackupFolderColumnIndex.TargetFolderName].Value;

                    if(strChkBox != chkBox)
                    {
                        using (SQLiteCommand sqlcmd = new SQLiteCommand("update tb_securefolder  set isbackup = " + chkBox + " " + 
                                                                       " where folder = '" + strFolder.Replace("'", "''") + "'   and targetfolder = '" + strTargetFolder.Replace("'", "''") + "' ",
                                                                      clsSQLite.clsSQLite.sql_conn))
                        {
                            sqlcmd.ExecuteNonQuery();
                        }
                    }


                    // Only ticked rows with a non-empty target feed gBackupRansomWareFolderLists.
                    // ApplyBackup appends these after the plain backup folders.
                    if (chkBox == "1" && (string)this.gridBackupRansomWareFolder.Rows[i].Cells[(int)clsComFile.BackupFolderColumnIndex.TargetFolderName].Value != "")
                    {
                        gBackupRansomWareFolderLists.Add(new BackupFolderBackupType
                        {
                            Name = (string)this.gridBackupRansomWareFolder.Rows[i].Cells[(int)clsComFile.BackupFolderColumnIndex.FolderName].Value,
                            TargetName = (string)this.gridBackupRansomWareFolder.Rows[i].Cells[(int)clsComFile.BackupFolderColumnIndex.TargetFolderName].Value
                    });
                    }
                }
            }
            #endregion
            #region user defined

            // Only the list for the active mode is rewritten. In allow mode the 'D' rows in
            // tb_backup_userdefined_ext and gUserDefinedExt_DisallowLists are left untouched, and
            // the reverse holds in deny mode, so switching modes keeps the other list's saved
            // contents.
            if (optBasedOnAllow.IsChecked == true)    // A : Based on Allow list
            {
                if (refSQLite.IsConnectionDB(true) == true)
                {
                    // The delete is limited to allowtype 'A', so the 'D' rows sharing this table
                    // survive. Each grid row is then inserted with seqno equal to its index.
                    gUserDefinedExtLists.Clear();

                    using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_backup_userdefined_ext where allowtype = 'A' ",
                                                         clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }

                    string strExt;
                    string strDescription;

                    for (int i = 0; i < this.gridUserDefinedExt.Rows.Count; i++)
                    {
                        strExt = (string)this.gridUserDefinedExt.Rows[i].Cells[(int)clsComFile.UserDefinedExtColumnIndex.Ext].Value;
                        strDescription = (string)this.gridUserDefinedExt.Rows[i].Cells[(int)clsComFile.UserDefinedExtColumnIndex.Description].Value;

                        if (strExt == null)
                            strExt = "";
                        if (strDescription == null)
                            strDescription = "";

                        using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backup_userdefined_ext (seqno, allowtype, ext, description) " +
                                                                        "  values (" + i.ToString() + ", 'A', " +
                                                                        "          '" + strExt.Replace("'", "''") + "', "  +
                                                                        "          '" + strDescription.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                        {
                            sqlcmd.ExecuteNonQuery();
                        }

                        // Every row goes into the in-memory list, including rows whose extension
                        // became an empty string. ApplyBackup later skips empty extensions when
                        // building the filter.
                        gUserDefinedExtLists.Add(new UserDefinedExtBackupType { Ext = strExt, Description = strDescription });
                    }
                }
            }
            else // D : Based on disallowed list
            {
                if (refSQLite.IsConnectionDB(true) == true)
                {
                    // This mirrors the allow branch for the deny grid. It clears only allowtype
                    // 'D' rows and refills gUserDefinedExt_DisallowLists from
                    // gridUserDefinedExt_Disallow.
                    gUserDefinedExt_DisallowLists.Clear();

                    using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_backup_userdefined_ext where allowtype = 'D' ",
                                                         clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }

                    string strExt = "";
                    string strDescription = "";

                    for (int i = 0; i < this.gridUserDefinedExt_Disallow.Rows.Count; i++)
                    {
                        strExt = (string)this.gridUserDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.UserDefinedExtColumnIndex.Ext].Value;
                        strDescription = (string)this.gridUserDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.UserDefinedExtColumnIndex.Description].Value;

                        if (strExt == null)
                            strExt = "";
                        if (strDescription == null)
                            strDescription = "";

                        using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backup_userdefined_ext (seqno, allowtype, ext, description) " +
                                                                        "  values (" + i.ToString() + ", 'D', " +
                                                                        "          '" + strExt.Replace("'", "''") + "', " + 
                                                                        "          '" + strDescription.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                        {
                            sqlcmd.ExecuteNonQuery();
                        }

                        gUserDefinedExt_DisallowLists.Add(new UserDefinedExtBackupType { Ext = strExt, Description = strDescription });
                    }
                }
            }
            #endregion
            #region pre-defined

            // The pre-defined extension table is replaced per mode in the same way as the
            // user-defined one. Unlike that table, it also stores every row's checkbox state as
            // apply 1 or 0.
            if (optBasedOnAllow.IsChecked == true)    // A : Based on Allow list
            {
                if (refSQLite.IsConnectionDB(true) == true)
                {
                    gPreDefinedExtLists.Clear();

                    using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_backup_predefined_ext where allowtype = 'A' ",
                                                         clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }

                    int bChecked;
                    string strExt;
                    string strLanguage;

                    for (int i = 0; i < this.gridPreDefinedExt.Rows.Count; i++)
                    {
                        if ((bool)this.gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.ChkBox].Value == true)
                        {
                            bChecked = 1;
                        }
                        else
                        {
                            bChecked = 0;
                        }

                        strExt = (string)this.gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Ext].Value;
                        // A null language cell is coalesced to an empty string so the quoted
                        // insert value is always present.
                        strLanguage = (string)this.gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Language].Value ?? "";

                        if (strExt == null)
                            strExt = "";

                        // Rows with an empty extension are not stored at all. Because seqno is the
                        // grid index, skipped rows leave gaps. For example, rows 0 and 2 are saved
                        // with seqno 0 and 2 when row 1 is blank.
                        if (strExt == "")
                            continue;

                        using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) " +
                                                                        "  values (" + i.ToString() + ", " + bChecked.ToString() + ", 'A', " +
                                                                        "          '" + strLanguage.Replace("'", "''") + "', '" + strExt.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                        {
                            sqlcmd.ExecuteNonQuery();
                        }

                        // Only ticked rows are kept in memory. Description is taken from cell
                        // index 2 rather than a named column constant.
                        if ((bool)this.gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.ChkBox].Value == true)
                        {
                            gPreDefinedExtLists.Add(new PreDefinedExtBackupType {
                                                                                Ext = (string)this.gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Ext].Value,
                                                                                Description = (string)this.gridPreDefinedExt.Rows[i].Cells[2].Value,
                                                                                ViewExt = (string)this.gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.ViewExt].Value
                            });
                        }
                    }
                }
            }
            else
            {
                if (refSQLite.IsConnectionDB(true) == true)
                {
                    // This repeats the allow-mode logic for gridPreDefinedExt_Disallow. It deletes
                    // only allowtype 'D' rows and refills gPreDefinedExt_DisallowLists from ticked
                    // rows.
                    gPreDefinedExt_DisallowLists.Clear();

                    using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_backup_predefined_ext where allowtype = 'D' ",
                                                         clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.ExecuteNonQuery();
                    }

                    int bChecked;
                    string strExt;
                    string strLanguage;

                    for (int i = 0; i < this.gridPreDefinedExt_Disallow.Rows.Count; i++)
                    {
                        if ((bool)this.gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.ChkBox].Value == true)
                        {
                            bChecked = 1;
                        }
                        else
                        {
                            bChecked = 0;
                        }

                        strExt = (string)this.gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Ext].Value;
                        strLanguage = (string)this.gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Language].Value ?? "";

                        if (strExt == null)
                            strExt = "";

                        // As in allow mode, a blank extension skips both the insert and the
                        // in-memory list.
                        if (strExt == "")
                            continue;

                        using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) " +
                                                                        "  values (" + i.ToString() + ", " + bChecked.ToString() + ", 'D', " +
                                                                        "          '" + strLanguage.Replace("'", "''") + "', '" + strExt.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                        {
                            sqlcmd.ExecuteNonQuery();
                        }


                        if ((bool)this.gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.ChkBox].Value == true)
                        {
                            gPreDefinedExt_DisallowLists.Add(new PreDefinedExtBackupType
                                                        {
                                                            Ext = (string)this.gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Ext].Value,
                                                            Description = (string)this.gridPreDefinedExt_Disallow.Rows[i].Cells[2].Value,
                                                            ViewExt = (string)this.gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.ViewExt].Value
                            });
                        }
                    }
                }
            }
            #endregion
            #region user defined process

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // The user-defined process table and its list are fully replaced on each apply.
                gBackupProcessLists.Clear();

                using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_backupprocess ",
                                                          clsSQLite.clsSQLite.sql_conn))
                {
                    sqlcmd.ExecuteNonQuery();
                }

                string strKind;
                string strName;

                for (int i = 0; i < this.gridBackupProcess.Rows.Count; i++)
                {
                    // The value in the ChkBox column is read as a string here and stored as the
                    // process kind. ApplyBackup later checks this code for "C" to decide whether
                    // the name is a path or a process name.
                    strKind = (string)this.gridBackupProcess.Rows[i].Cells[(int)clsComFile.BackupProcessColumnIndex.ChkBox].Value;
                    strName = (string)this.gridBackupProcess.Rows[i].Cells[(int)clsComFile.BackupProcessColumnIndex.Name].Value;

                    if (strName == null)
                        strName = "";

                    using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_backupprocess (seqno, kind, name) " +
                                                                    "  values (" + i.ToString() + ", @kind, " +
                                                                    "          '" + strName.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                    {
                        // The kind is bound as a parameter, with null replaced by an empty string.
                        // The name is still spliced in as a quoted literal with doubled single
                        // quotes.
                        sqlcmd.Parameters.AddWithValue("@kind", strKind ?? "");
                        sqlcmd.ExecuteNonQuery();
                    }


                    // Any row whose name cell is not an empty string goes into
                    // gBackupProcessLists, whether or not its kind is set.
                    if ((string)this.gridBackupProcess.Rows[i].Cells[(int)clsComFile.BackupProcessColumnIndex.Name].Value != "")
                        gBackupProcessLists.Add(new BackupProcessBackupType
                                                    {
                                                        TypeCode = (string)this.gridBackupProcess.Rows[i].Cells[(int)clsComFile.BackupProcessColumnIndex.ChkBox].Value,
                                                        Name = (string)this.gridBackupProcess.Rows[i].Cells[(int)clsComFile.BackupProcessColumnIndex.Name].Value});
                }
            }

            #endregion

            #region pre-defined process

            if (refSQLite.IsConnectionDB(true) == true)
            {
                // The pre-defined process table is rebuilt from gridBackupProcess_PreDefined. Here
                // seqno comes from the grid's own SeqNo column rather than from the row index.
                gBackupProcess_PreDefinedLists.Clear();

                using (SQLiteCommand sqlcmd = new SQLiteCommand("delete from tb_predefined_backup_process ",
                                                          clsSQLite.clsSQLite.sql_conn))
                {
                    sqlcmd.ExecuteNonQuery();
                }

                string strSeqNo;
                int bChecked;
                string strKind;
                string strName_Edit;
                string strLanguage;

                for (int i = 0; i < this.gridBackupProcess_PreDefined.Rows.Count; i++)
                {
                    strSeqNo = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.SeqNo].Value;

                    if ((bool)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.ChkBox].Value == true)
                    {
                        bChecked = 1;
                    }
                    else
                    {
                        bChecked = 0;
                    }

                    strKind = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Code].Value;
                    strName_Edit = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Name_Edit].Value;
                    strLanguage = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Language].Value ?? "";

                    if (strName_Edit == null)
                        strName_Edit = "";

                    // Rows with a blank edited name are neither stored nor listed.
                    if (strName_Edit == "")
                        continue;


                    using (SQLiteCommand sqlcmd = new SQLiteCommand("insert into tb_predefined_backup_process (seqno, apply, kind, name, language) " +
                                                                    "  values (@seqno, " + bChecked.ToString() + ", @kind, " +
                                                                    "          '" + strName_Edit.Replace("'", "''") + "', " +
                                                                    "          '" + strLanguage.Replace("'", "''") + "' )",
                                                                              clsSQLite.clsSQLite.sql_conn))
                    {
                        sqlcmd.Parameters.AddWithValue("@seqno", strSeqNo);
                        sqlcmd.Parameters.AddWithValue("@kind", strKind ?? "");
                        sqlcmd.ExecuteNonQuery();
                    }

                    // Only ticked rows reach gBackupProcess_PreDefinedLists. The Code column
                    // becomes TypeCode, so the same "C" split in ApplyBackup applies to these
                    // entries.
                    if ((bool)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.ChkBox].Value == true)
                        gBackupProcess_PreDefinedLists.Add(new BackupProcessBackupType {
                                                                                        TypeCode = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Code].Value,
                                                                                        Name = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Name_Edit].Value,
                                                                                        Description = (string)this.gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Description].Value
                                                                                        });
                }
            }
            #endregion


            // Refreshing the summary view and sending the policy happen only after every list
            // above has been rebuilt. ApplyBackup reads those lists, not the grids.
            DisplayDataToCurrentBackupPolicy();

            ApplyBackup(); // 정책을 파일유출방지로 보낸다.

            // The wait form is closed only after ApplyBackup returns, which may include waiting
            // for the monitor process to start.
            waitForm.Dispose();

            this.panBackupMain.Visible = true;
            this.panBackupEdit.Visible = false;
            
            EnableCloseButton(this.panBackupMain.Visible);

            return true;
        }

        /// <summary>
        /// Returns false when backup is active but CheckBackupCondition fails or the monitor window
        /// cannot be found. Otherwise it returns true. The timer is stopped first and is re-enabled
        /// only after a policy message has been sent successfully.
        /// </summary>
        bool ApplyBackup()
        {
            this.timerBackup.Enabled = false;

            if (mainOption.bBackupActivate == true)
            {
                if (CheckBackupCondition(true) == false)
                {
                    return false;
                }

                string msg;
                string sourceNames = "";
                string exceptPeriods = "";
                string processName = "";
                string processPath = "";
                string strTemp = "";

                #region set source folder

                // Each non-empty target becomes a wildcard pattern ending in "|". For example,
                // targets D:\Docs and E:\Work\ give "D:\Docs\*|E:\Work\*|". The trailing pipe is
                // trimmed below, leaving "D:\Docs\*|E:\Work\*".
                foreach (var folder in gBackupFolderLists)
                {
                    if (folder.TargetName.Length > 0)
                    {
                        strTemp = folder.TargetName;

                        if (strTemp.Substring(strTemp.Length - 1, 1) != "\\")
                        {
                            strTemp += "\\";
                        }

                        strTemp += "*|";
                        sourceNames += strTemp;
                    }
                }

                foreach (var folder in gBackupRansomWareFolderLists)
                {
                    if (folder.TargetName.Length > 0)
                    {
                        strTemp = folder.TargetName;

                        if (strTemp.Substring(strTemp.Length - 1, 1) != "\\")
                        {
                            strTemp += "\\";
                        }

                        strTemp += "*|";
                        sourceNames += strTemp;
                    }
                }

                // The final "|" is removed only when the string has at least two characters. An
                // empty list stays an empty string.
                if (sourceNames.Length >= 2 && sourceNames.Substring(sourceNames.Length - 1, 1) == "|")
                {
                    sourceNames = sourceNames.Substring(0, sourceNames.Length - 1);
                }
                #endregion
                #region set filter

                // The same variable carries either the allowed or the denied extensions, depending
                // on mode. Mode itself is sent separately as the "1" or "0" flag in the policy
                // message.
                if (mainOption.bBasedOnAllow == true)  // A : Based on Allow list
                {
                    foreach (var ext in gUserDefinedExtLists)
                    {
                        if (ext.Ext.Length > 0)
                        {
                            // User-defined extensions get a "*." prefix, so "txt" becomes
                            // "*.txt|". Pre-defined extensions below are appended as stored, with
                            // no prefix added.
                            strTemp = "*." + ext.Ext + "|";
                            exceptPeriods += strTemp;
                        }
                    }

                    foreach (var ext in gPreDefinedExtLists)
                    {
                        if (ext.Ext.Length > 0)
                        {
                            strTemp = ext.Ext + "|";
                            exceptPeriods += strTemp;
                        }
                    }
                }
                else // D : Based on disallowed list
                {
                    foreach (var ext in gUserDefinedExt_DisallowLists)
                    {
                        if (ext.Ext.Length > 0)
                        {
                            strTemp = "*." + ext.Ext + "|";
                            exceptPeriods += strTemp;
                        }
                    }

                    foreach (var ext in gPreDefinedExt_DisallowLists)
                    {
                        if (ext.Ext.Length > 0)
                        {
                            strTemp = ext.Ext + "|";
                            exceptPeriods += strTemp;
                        }
                    }
                }

                if (exceptPeriods.Length >= 2 && exceptPeriods.Substring(exceptPeriods.Length - 1, 1) == "|")
                {
                    exceptPeriods = exceptPeriods.Substring(0, exceptPeriods.Length - 1);
                }

                #endregion
                #region set except process name - kind B, C

                // Entries whose TypeCode is anything other than "C", including null or empty, are
                // joined with "|" as process names.
                foreach (var process in gBackupProcessLists)
                {
                    if (process.Name.Length > 0 && process.TypeCode != "C")
                    {
                        strTemp = process.Name + "|";
                        processName += strTemp;
                    }
                }

                foreach (var process in gBackupProcess_PreDefinedLists)
                {
                    if (process.Name.Length > 0 && process.TypeCode != "C")
                    {
                        strTemp = process.Name + "|";
                        processName += strTemp;
                    }
                }

                if (processName.Length >= 2 && processName.Substring(processName.Length - 1, 1) == "|")
                {
                    processName = processName.Substring(0, processName.Length - 1);
                }
                #endregion
                #region set except process path - kind C

                // Entries with TypeCode "C" are joined with tab characters instead of "|". For
                // example, two entries A and B give "A\tB" after the trailing tab is trimmed.
                foreach (var process in gBackupProcessLists)
                {
                    if (process.Name.Length > 0 && process.TypeCode == "C")
                    {
                        strTemp = process.Name + "\t";
                        processPath += strTemp;
                    }
                }

                foreach (var process in gBackupProcess_PreDefinedLists)
                {
                    if (process.Name.Length > 0 && process.TypeCode == "C")
                    {
                        strTemp = process.Name + "\t";
                        processPath += strTemp;
                    }
                }

                if (processPath.Length >= 2 && processPath.Substring(processPath.Length - 1, 1) == "\t")
                {
                    processPath = processPath.Substring(0, processPath.Length - 1);
                }
                #endregion
                
                IntPtr handle = IntPtr.Zero;

                // The monitor is located by its window through g_FileMon_Class. Its handle is the
                // destination of every message sent from here.
                handle = clsCommon.main.FindWindow(null, g_FileMon_Class);

                if (handle == IntPtr.Zero)
                {
                    // If the window is not found, FileBkMon.exe is started from the application's
                    // startup folder with the argument "FileBackupMonitor".
                    System.Diagnostics.Process.Start(new ProcessStartInfo
                    {
                        FileName = Application.StartupPath + @"\FileBkMon.exe",
                        WindowStyle = ProcessWindowStyle.Normal,
                        Arguments = "FileBackupMonitor"
                    });

                    // Polls for the window up to 11 times (i = 0 through 10), sleeping one second
                    // after each miss. This can block the UI thread for about 11 seconds before
                    // giving up.
                    for (int i = 0; i <= 10; i++)
                    {
                        handle = clsCommon.main.FindWindow(null, g_FileMon_Class);

                        if (handle != IntPtr.Zero)
                        {
                            refLog.WriteLogFile("File backup monitor activated", clsLog.main.LogType.Information);
                            break;
                        }
                        
                        System.Threading.Thread.Sleep(1000);
                    }
                }

                // If the monitor still has no window, the user is shown the missing-file message
                // and the error is logged. The method returns false with the timer still disabled
                // and no policy sent.
                if (handle == IntPtr.Zero)
                {
                    msg = string.Format(clsLang.clsLang.msg_com_missing_file, "Backup Monitor");
                    refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    refLog.WriteLogFile("Not loaded File backup monitor", clsLog.main.LogType.Error);
                    return false;
                }

                // Builds the backup target pattern. For example, F:\Backup becomes F:\Backup\*,
                // and F:\Backup\ gives the same result. This pattern is used for the deny-write
                // policy and is also sent to the monitor.
                strTemp = mainOption.BackupFolder;

                if (strTemp.Substring(strTemp.Length - 1, 1) != "\\")
                {
                    strTemp += "\\";
                }

                strTemp += "*";

                // Policies under L_BackupDivision are released before new ones are added. Each
                // apply therefore starts from only the policies added below.
                refElbenor.ReleasePolicy(G_AFP_Handle, L_BackupDivision);

                uint operation = clsElbenor.clsElbenor.G_OperationDenyWriteAll;
                string callback = L_BackupDivision + L_BackupCallback;

                // Adds a deny-all-writes policy on the backup target pattern. The rule text is the
                // callback name L_BackupDivision + L_BackupCallback, then "|", then the pattern,
                // with g_AFP_ExcludeProcess passed as the exclusion argument.
                refElbenor.AddPolicy(G_AFP_Handle, operation, callback + "|" + strTemp, "|", "*", clsElbenor.clsElbenor.g_AFP_ExcludeProcess, 1, true);

                string parentfolder = mainOption.BackupFolder; //샌드박스 폴더의 부모폴더 삭제 차단.
                string divisionfolder = refComFile.GetFolderSplit(parentfolder);
                // A rename/delete deny policy is added only when GetFolderSplit returns a
                // non-empty string for the backup folder.
                if (divisionfolder.Length != 0)
                {
                   refElbenor.AddPolicy(G_AFP_Handle, clsElbenor.clsElbenor.G_OperationDenyFolderRenameDelete, L_BackupDivision + "|" + divisionfolder, "|", "*", clsElbenor.clsElbenor.g_AFP_ExcludeProcess, 1, true);
                }

                // The policy set is saved to the registry after both AddPolicy calls, so the
                // stored state includes the folder policy when one was added.
                refElbenor.SaveToRegistry(G_AFP_Handle);

                string strPolicySet = "";
               
                // The message starts with this form's window handle followed by g_delimeter. The
                // mode flag follows as "1" for allow or "0" for deny, each followed by three tab
                // characters.
                strPolicySet = this.Handle.ToString() + g_delimeter;

                if (mainOption.bBasedOnAllow == true)  // A : Based on Allow list
                {
                    strPolicySet += "1\t\t\t";
                }
                else // D : Based on disallowed list
                {
                    strPolicySet += "0\t\t\t";
                }

                // The five fields follow in a fixed order, each lower-cased and ending with
                // g_delimeter: backup target pattern, source patterns, extension filter, process
                // names, process paths. The monitor receives the fields in this order.
                strPolicySet += strTemp.ToLower() + g_delimeter;
                strPolicySet += sourceNames.ToLower() + g_delimeter;
                strPolicySet += exceptPeriods.ToLower() + g_delimeter;
                strPolicySet += processName.ToLower() + g_delimeter;              
                strPolicySet += processPath.ToLower() + g_delimeter;

	            // The message is sent with code 1. Only after it is sent is timerBackup enabled
	            // again.
	            refCommon.SendCopyData(handle, 1, strPolicySet);
               
                timerBackup.Enabled = true;
            }
            else
            {         
                // When backup is off, the backup policies are released and the change is saved to
                // the registry. A running monitor is then sent message 1029 with zero parameters.
                // The monitor is not started in this case.
                refElbenor.ReleasePolicy(G_AFP_Handle, L_BackupDivision);
                refElbenor.SaveToRegistry(G_AFP_Handle);

                IntPtr handle = IntPtr.Zero;

                handle = clsCommon.main.FindWindow(null, g_FileMon_Class);

                if (handle != IntPtr.Zero)
                {
                    clsCommon.main.SendMessage(handle, 1029u, 0, 0);
                }
            }

            return true;
        }

        /// <summary>
        /// Sends only this form's handle, with copy-data code 6, and only when backup is active and
        /// CheckBackupCondition passes. Unlike ApplyBackup, it does nothing if the monitor window
        /// is not already present.
        /// </summary>
        private void SendMainAppHWNDToFileBkMon()
        {
            if (mainOption.bBackupActivate == true)
            {
                if (CheckBackupCondition(true) == false)
                {
                    return;
                }

                IntPtr handle = IntPtr.Zero;

                handle = clsCommon.main.FindWindow(null, g_FileMon_Class);

                if (handle != IntPtr.Zero)
                {
                    string strPolicySet = "";

                    strPolicySet = this.Handle.ToString();

                    refCommon.SendCopyData(handle, 6, strPolicySet);
                }
            }
        }
       
        void cmdCancel_Backup_Click(object sender, System.EventArgs e)
        {
            // When bIsChangedPolicy is set, the user must answer Yes to discard changes. Any other
            // answer keeps the edit panel open with the edits intact.
            if (bIsChangedPolicy == true)
            {
                string msg = clsLang.clsLang.msg_changed_to_apply;
                DialogResult result = refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify);

                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // Each reader is called with false and reloads one part of the backup settings, so
            // every grid and option returns to its stored values before the main panel is shown.
            ReadDataToBackupMain(false);
            ReadDataToBackupFolder(false);
            ReadDataToBackupProcess(false);
            ReadDataToBackupProcess_PreDefined(false);
            ReadDataToPreDefinedExt(false);
            ReadDataToUserDefinedExt(false);
            ReadDataToPreDefinedExt_Disallow(false);
            ReadDataToUserDefinedExt_Disallow(false);
            
            this.panBackupMain.Visible = true;
            this.panBackupEdit.Visible = false;
            
            EnableCloseButton(this.panBackupMain.Visible);
        }

        void cmdToHome01_Backup_Click(object sender, System.EventArgs e)
        {
            // Forwards to cancel only while the cancel button is both enabled and visible, so the
            // same discard prompt and reload apply. When ApplyBackupPolicy has disabled cancel,
            // the home click does nothing.
            if (this.cmdCancel_Backup.Enabled == true && this.cmdCancel_Backup.Visible == true)
            {
                cmdCancel_Backup_Click(sender, e);
            }
        }

        private void cmdBFAddItems_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog = new FolderSelectDialog
            {
                InitialDirectory = clsGlobal.clsGlobal.g_InitialDialog,
                Title = clsLang.clsLang.msg_select_folder
            };

            // Everything below runs only when the dialog reports a selection. Each check that
            // fails returns without adding a row, and the helpers it calls show any messages.
            if (folderBrowserDialog.Show(this.Handle))
            {
                var selectedFolderName = folderBrowserDialog.FileName;

                string selectedName = selectedFolderName;
                string fullPath_Only = selectedFolderName; //순수경로

                string shortcutpath = "";

                if (refCommon.checkTooLongFile(this, selectedName, true) == false)
                {
                    return;
                }

                // A selected .lnk file is replaced by its shortcut target when GetShortcutPath
                // succeeds. Both the displayed name and the path used for the checks then become
                // that target.
                if (Path.GetExtension(fullPath_Only).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase) && refCommon.GetShortcutPath(fullPath_Only, ref shortcutpath))
                {
                    selectedName = shortcutpath;
                    fullPath_Only = shortcutpath;
                }

                // GetTargetPathName may give a different path for the selection. An empty result
                // means the shortcut-resolved path is used as is.
                string NamePathFromReg = refCommon.GetTargetPathName(fullPath_Only);

                string TargetFullPath = "";

                if (NamePathFromReg != "")
                {
                    TargetFullPath = NamePathFromReg;
                }
                else
                {
                    TargetFullPath = fullPath_Only;
                }

                // The resolved path must be a folder or a drive. Anything else shows the
                // folder/drive warning and nothing is added.
                if (refComFile.IsFileOrFolder(TargetFullPath) != clsComFile.main.FileFolderType.Folder && refComFile.IsFileOrFolder(TargetFullPath) != clsComFile.main.FileFolderType.Drive)
                {
                    //Lib 폴더 접근 경고 뜨게함
                    string msg = clsLang.clsLang.msg_folder_drive_inquiry;

                    refCommon.ShowMyMessageBox(this, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;

                }
                else
                {
                    // The checks run in this order: allowed-folder, network, CD/DVD, then virtual
                    // drive. The first one that rejects the path stops the add.
                    if (refCommon.IsAllowedFolder(this, TargetFullPath, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed, false) == false)
                    {
                        return;
                    }

                    if (refCommon.IsNetworkFolder(this, TargetFullPath, selectedName, true) == true)
                    {
                        return;
                    }

                    if (refCommon.IsCDDVDFolder(this, TargetFullPath, selectedName, true) == true)
                    {
                        return;
                    }

                    if (refCommon.IsVirtualDrive(this, TargetFullPath, selectedName, true) == true)
                    {
                        return;
                    }
                }

                // The row is added with the user-facing name and the resolved target path. A false
                // result, for example from a rejected entry, leaves the grid and the initial
                // directory unchanged.
                if (AddDataToBackupFolder(selectedName, TargetFullPath, true) == false)
                {
                    return;
                }

                // After a successful add, the view scrolls to the last row and makes it current,
                // so the new row is shown selected.
                if (this.gridBackupFolder.Rows.Count > 0)
                {
                    this.gridBackupFolder.TableElement.ScrollToRow(this.gridBackupFolder.Rows.Last());
                    this.gridBackupFolder.CurrentRow = this.gridBackupFolder.Rows[this.gridBackupFolder.Rows.Count - 1];
                }

                // The next folder dialog opens at this selection, which is the raw dialog result
                // rather than the resolved target.
                clsGlobal.clsGlobal.g_InitialDialog = selectedFolderName;

                refCommon.SetSelectRow(gridBackupFolder);

                EnableDisableControls_BackupFolder();
            }
        }

        private void cmdBFAddItems_EnabledChanged(object sender, EventArgs e)
        {
            // The button image follows its enabled state, using the enabled or disabled add-item
            // image from resources.
            if(this.cmdBFAddItems.Enabled == true)
            {
                this.cmdBFAddItems.Image = JaldeRel.Properties.Resources.tb_add_item_enable;
            }
            else
            {
                this.cmdBFAddItems.Image = JaldeRel.Properties.Resources.tb_add_item_disable;
            }
        }

        #endregion
    }
}
