/*
 * Loads the form's saved settings and lists from the SQLite database into its Telerik grids, check
 * boxes, labels and text boxes. When the isUpdateBuffer argument is true, it also copies them into
 * the shared mainOption object and the g*Lists collections. Each ReadDataTo method first checks
 * the connection through refSQLite.IsConnectionDB(true) and returns without touching anything if
 * that fails. The list readers clear their grid, and their buffer list when buffering, then run a
 * select ordered by seqno on the shared sql_conn, add a grid row for each accepted record through
 * the matching AddDataTo helper with messages off, and make the first row current. The option
 * readers instead take the settings row, map 1/0 flags onto paired controls such as chkX and
 * chkX_Current, and then copy the resulting control state into mainOption. The two
 * AddDataToUserDefinedExt helpers add an extension row only when the Ext column does not already
 * hold it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;                  //using Newtonsoft.Json;
using System.IO;                        //using System.IO;
using System.Data.SQLite;               //using System.Data.SQLite.dll;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI.Export;

using static clsCommon.main;
using static clsLang.clsLang;
using static clsSQLite.clsSQLite;
using static clsGlobal.clsGlobal;




namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        #region Add Data to Grid Control

        /// <summary>
        /// Adds one extension and its description to gridUserDefinedExt. If the Ext column already
        /// holds szExt, it returns false and leaves the grid unchanged. It shows a localized
        /// warning in that case only when isDisplayMessage is true, so bulk loads can pass false
        /// and skip duplicates quietly. It returns true after the row is added.
        /// </summary>
        private bool AddDataToUserDefinedExt(string szExt, string szDescription, bool isDisplayMessage)
        {
            // The duplicate test looks only at the Ext column, so the same extension with a
            // different description still counts as a duplicate.
            if (refComTelerik.IsDuplicateExist(gridUserDefinedExt, (int)clsComFile.UserDefinedExtColumnIndex.Ext, szExt))
            {
                // Callers that pass false get only the false return value; no dialog is shown.
                if (!isDisplayMessage) return false;

                //Already registered.[{0}]     
                string szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szExt);
                refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, MessageType.Warning, "", null);
                return false;
            }

            // BeginUpdate/EndUpdate wrap the insert so the grid refreshes once. The values fill
            // the columns in order: extension first, then description.
            gridUserDefinedExt.BeginUpdate();
            gridUserDefinedExt.Rows.Add(szExt, szDescription);
            gridUserDefinedExt.EndUpdate();

            return true;
        }

        /// <summary>
        /// Same contract as AddDataToUserDefinedExt, but it checks and fills
        /// gridUserDefinedExt_Disallow. Duplicates are detected only within this one grid, so an
        /// extension can appear in both the allow and the disallow grid.
        /// </summary>
        private bool AddDataToUserDefinedExt_Disallow(string szExt, string szDescription, bool isDisplayMessage)
        {
            if (refComTelerik.IsDuplicateExist(gridUserDefinedExt_Disallow, (int)clsComFile.UserDefinedExtColumnIndex.Ext, szExt))
            {
                if (!isDisplayMessage) return false;

                //Already registered.[{0}]     
                string szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szExt);
                refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, MessageType.Warning, "", null);
                return false;
            }

            gridUserDefinedExt_Disallow.BeginUpdate();
            gridUserDefinedExt_Disallow.Rows.Add(szExt, szDescription);
            gridUserDefinedExt_Disallow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Loads the ransomware-blocking switches from tb_ransom_option into both the main and the
        /// _Current copy of each control. When isUpdateBuffer is true, mainOption is filled from
        /// the controls after they are set, so the buffer matches what the user sees.
        /// </summary>
        private void ReadDataToBlockMain(bool isUpdateBuffer)
        {
            // Without a usable connection, the controls and mainOption keep whatever values they
            // already had.
            if (refSQLite.IsConnectionDB(true) == false) return;

            // These defaults of 0 make every switch read as off when the table has no rows.
            int iStart = 0;
            int iDisplayPopup = 0;
            int iDenyPopup = 0;
            int iKillProcess = 0;

            string szSQL = "";

            //DB Read Start -----------
            szSQL = "select start_ransom, display_popup, deny_popup, kill_process ";
            szSQL += " from tb_ransom_option ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            // Each row overwrites the previous one, so only the last row is used if the table
            // holds several. The (int) casts unbox the column values, so each column must come
            // back as a boxed Int32; a NULL or any other numeric type throws here.
            while (rd.Read())
            {
                iStart = (int)rd["start_ransom"];
                iDisplayPopup = (int)rd["display_popup"];
                iDenyPopup = (int)rd["deny_popup"];
                iKillProcess = (int)rd["kill_process"];
            }

            // Closes the reader before any later command runs on the shared sql_conn, which stays
            // open.
            rd.Close();

            // Only the exact value 1 activates; 0, 2 or any other number is shown as deactivated.
            if (iStart == 1)
            {
                chkStartRansom.Value = true;
                chkStartRansom_Current.Value = true;
                lblStartRansom_Status.Text = clsLang.clsLang.msg_activated;
                lblStartRansom_Status_Current.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                chkStartRansom.Value = false;
                chkStartRansom_Current.Value = false;
                lblStartRansom_Status.Text = clsLang.clsLang.msg_deactivated;
                lblStartRansom_Status_Current.Text = clsLang.clsLang.msg_deactivated;
            }
            // chkStartRansom.Value is read back after being set, so mainOption.bBlockRansom equals
            // iStart == 1.
            if (isUpdateBuffer)
                mainOption.bBlockRansom = chkStartRansom.Value;

            // The stored display_popup value is replaced by 1 here, so both display-popup check
            // boxes end up checked whatever the database holds.
            iDisplayPopup = 1;
            if (iDisplayPopup == 1)
            {
                chkDisplayPopup.Checked = true;
                chkDisplayPopup_Current.Checked = true;
            }
            else
            {
                chkDisplayPopup.Checked = false;
                chkDisplayPopup_Current.Checked = false;
            }

            if (iDenyPopup == 1)
            {
                chkDenyPopup.Checked = true;
                chkDenyPopup_Current.Checked = true;
            }
            else
            {
                chkDenyPopup.Checked = false;
                chkDenyPopup_Current.Checked = false;
            }

            // Both popup flags are buffered together, after both pairs of check boxes have been
            // set.
            if (isUpdateBuffer)
            {
                mainOption.bDisplayPopup = chkDisplayPopup.Checked;
                mainOption.bDenyPopup = chkDenyPopup.Checked;
            }

            if (iKillProcess == 1)
            {
                chkKillProcess.Checked = true;
                chkKillProcess_Current.Checked = true;
            }
            else
            {
                chkKillProcess.Checked = false;
                chkKillProcess_Current.Checked = false;
            }
            // bKillProcess mirrors chkKillProcess: kill_process = 1 gives true and any other value
            // gives false.
            if (isUpdateBuffer)
                mainOption.bKillProcess = chkKillProcess.Checked;

        }

        /// <summary>
        /// Loads the backup settings from tb_backup_option: activation, target folder,
        /// allow/disallow mode, maximum size, popup flag and last backup time. It then fills the
        /// backup controls and, when isUpdateBuffer is true, mainOption.
        /// </summary>
        private void ReadDataToBackupMain(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            // These initial values act as the defaults when the table has no rows.
            int istart = 0;
            string szTargetFolder = "";
            string szDisallow = "D";
            int iMaxSize = 100;
            int iDisplayPopup = 0;
            int? iLatestBackupDate = 0;

            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select start_backup, target_folder, base_on_allow, maxsize, display_popup, latest_backup_date ";
            szSQL += " from tb_backup_option ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            // DBNull turns into an empty string through ToString, so each test falls back to its
            // default for a NULL column instead of attempting the cast. Non-null values are still
            // unboxed with direct casts, so start_backup, maxsize and display_popup must be boxed
            // Int32 values and the text columns must be strings.
            while (rd.Read())
            {
                if (rd["start_backup"].ToString() != "") istart = (int)rd["start_backup"]; else istart = 0;
                if (rd["target_folder"].ToString() != "") szTargetFolder = (string)rd["target_folder"]; else szTargetFolder = "";
                if (rd["base_on_allow"].ToString() != "") szDisallow = (string)rd["base_on_allow"]; else szDisallow = "D";
                if (rd["maxsize"].ToString() != "") iMaxSize = (int)rd["maxsize"]; else iMaxSize = 100;
                if (rd["display_popup"].ToString() != "") iDisplayPopup = (int)rd["display_popup"]; else iDisplayPopup = 0;
                // latest_backup_date is unboxed as int?, and 0 stands for "no backup taken yet".
                if (rd["latest_backup_date"].ToString() != "") iLatestBackupDate = (int?)rd["latest_backup_date"]; else iLatestBackupDate = 0;
            }

            rd.Close();

            if (istart == 1)
            {
                chkStartBackup.Value = true;
                chkStartBackup_Current.Value = true;
                lblStartBackup_Status.Text = clsLang.clsLang.msg_activated;
                lblStartBackup_Status_Current.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                chkStartBackup.Value = false;
                chkStartBackup_Current.Value = false;
                lblStartBackup_Status.Text = clsLang.clsLang.msg_deactivated;
                lblStartBackup_Status_Current.Text = clsLang.clsLang.msg_deactivated;
            }
            if (isUpdateBuffer)
                mainOption.bBackupActivate = chkStartBackup.Value;

            // A value of 0, including one from a NULL column, shows the localized not-yet text.
            // Otherwise the number is treated as a Unix timestamp and converted twice through
            // refCommon.UnixTimeStampToDateTime, once for the short date and once for the short
            // time, joined by a space.
            if (iLatestBackupDate == 0)
            {
                lblRecentTime02.Text = clsLang.clsLang.msg_backup_not_yet;
            }
            else
            {
                lblRecentTime02.Text = refCommon.UnixTimeStampToDateTime((int)iLatestBackupDate).ToShortDateString() + " " + refCommon.UnixTimeStampToDateTime((int)iLatestBackupDate).ToShortTimeString();
            }

            // Only the exact string "D" selects the disallow option. Any other value, such as "A"
            // or a lower-case "d", selects the allow option, and mainOption.bBasedOnAllow is then
            // read back from optBasedOnAllow.
            if (szDisallow == "D")
            {
                optBasedOnDisallow.IsChecked = true;
            }
            else
            {
                optBasedOnAllow.IsChecked = true;
            }
            if (isUpdateBuffer)
                mainOption.bBasedOnAllow = optBasedOnAllow.IsChecked;

            if (iDisplayPopup == 1)
            {
                chkDisplayBackup.Checked = true;
                chkDisplayBackup_Current.Checked = true;
            }
            else
            {
                chkDisplayBackup.Checked = false;
                chkDisplayBackup_Current.Checked = false;
            }

            if (isUpdateBuffer)
                mainOption.bDisplayBackup = chkDisplayBackup.Checked;

            // The exclude-window setting is not read from the database. Every call sets the buffer
            // and both check boxes to true, even when isUpdateBuffer is false, and the buffer copy
            // below writes the same true value again.
            mainOption.bExcludeWindow = true;
            chkExcludeWindow.Checked = true;
            chkExcludeWindow_Current.Checked = true;

            if (isUpdateBuffer)
                mainOption.bExcludeWindow = chkExcludeWindow.Checked;

            // The same folder path feeds four text boxes on different pages, so an empty or NULL
            // column clears all four.
            txtBackupFolder.Text = szTargetFolder;
            txtBackupFolder_Current.Text = szTargetFolder;
            txtBackupFolder_Initial.Text = szTargetFolder;
            txtBackupFolder_Allow.Text = szTargetFolder;
            if (isUpdateBuffer)
                mainOption.BackupFolder = txtBackupFolder.Text;

            // Only 100, 200, 300 and 500 have option buttons. Any other stored value, for example
            // 250, checks optSize_100 and shows its text in lblBackupSize_Current.
            if (iMaxSize == 100)
            {
                optSize_100.IsChecked = true;
                lblBackupSize_Current.Text = optSize_100.Text;
            }
            else if (iMaxSize == 200)
            {
                optSize_200.IsChecked = true;
                lblBackupSize_Current.Text = optSize_200.Text;
            }
            else if (iMaxSize == 300)
            {
                optSize_300.IsChecked = true;
                lblBackupSize_Current.Text = optSize_300.Text;
            }
            else if (iMaxSize == 500)
            {
                optSize_500.IsChecked = true;
                lblBackupSize_Current.Text = optSize_500.Text;
            }
            else
            {
                optSize_100.IsChecked = true;
                lblBackupSize_Current.Text = optSize_100.Text;
            }
            // mainOption.MaxSize receives iMaxSize as read, not the size of the option that ended
            // up checked. For a stored 250, the buffer holds 250 while the UI shows the 100
            // option.
            if (isUpdateBuffer)
                mainOption.MaxSize = iMaxSize;


        }

        /// <summary>
        /// Rebuilds gridSecureFolder from tb_securefolder in seqno order and, when buffering,
        /// refills gSecureFolderLists with the same records. Rows whose targetfolder is empty are
        /// skipped in both the grid and the buffer.
        /// </summary>
        private void ReadDataToSecureFolder(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            // The buffer list is cleared only when buffering; with isUpdateBuffer false, the list
            // keeps its old contents while the grid is rebuilt.
            if (isUpdateBuffer)
                gSecureFolderLists.Clear();

            gridSecureFolder.Rows.Clear();
            gridSecureFolder.ClearSelection();

            // The controls are refreshed once against the empty grid and again after loading, so
            // they follow the final row count even when the query returns nothing.
            EnableDisableControls_SecureFolder();

            string szSourceName = "";
            string szTargetName = "";
            string szIsBackup = "0";
            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, folder, targetfolder, isbackup";
            szSQL += " from tb_securefolder ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                szSourceName = rd["folder"].ToString();
                szTargetName = rd["targetfolder"].ToString();
                // isbackup is kept as text, so a NULL column becomes an empty string rather than
                // "0".
                szIsBackup = rd["isbackup"].ToString();

                // A source folder with no target is left out entirely.
                if (szTargetName.Length > 0)
                {
                    // Passing false keeps the helper from showing its duplicate message during the
                    // bulk load.
                    AddDataToSecureFolder(szSourceName, szTargetName, szIsBackup, false);

                    if (isUpdateBuffer)
                    {
                        SecureFolderRansomType FileType = new SecureFolderRansomType()
                        {
                            Name = szSourceName,
                            TargetName = szTargetName,
                            IsBackup = szIsBackup
                        };
                        gSecureFolderLists.Add(FileType);
                    }
                }
            }

            rd.Close();

            // Making the first row current gives the dependent controls a row to work with; an
            // empty grid leaves CurrentRow unset.
            if (this.gridSecureFolder.Rows.Count > 0)
                this.gridSecureFolder.CurrentRow = gridSecureFolder.Rows[0];

            EnableDisableControls_SecureFolder();

        }

        /// <summary>
        /// Loads the predefined ransomware process list from tb_predefined_ransom_process. Every
        /// row is shown, with its apply flag as the check value. Only rows whose apply column is
        /// exactly "1" are copied into gPreDefinedLists.
        /// </summary>
        private void ReadDataToPreDefined(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            // The type labels are refreshed from clsLang on every call, before any row is added,
            // so they follow the current language.
            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;

            if (isUpdateBuffer)
                gPreDefinedLists.Clear();

            gridPreDefined.Rows.Clear();
            gridPreDefined.ClearSelection();

            string sqftImgSeqno = "0";
            string sqftApply = "";
            string sqftKind = "";
            string sqftName = "";
            string sqftLanguage = "";
            string sqftDescription = "";
            string sqftRemark = "";

            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, apply, kind, name, language, remark";
            szSQL += " from tb_predefined_ransom_process ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                sqftImgSeqno = rd["seqno"].ToString();
                sqftApply = rd["apply"].ToString();
                sqftKind = rd["kind"].ToString();
                sqftName = rd["name"].ToString();
                sqftLanguage = rd["language"].ToString();
                sqftRemark = rd["remark"].ToString();

                // The grid and the buffer get a description derived from the language column
                // through ConvertPreDefinedLanguage, while the raw language value is also passed
                // to the grid.
                sqftDescription = ConvertPreDefinedLanguage(sqftLanguage);

                // seqno is passed as text in the first position. An apply value of "1" becomes
                // true, and any other value, including NULL, becomes false.
                AddDataToPreDefined(sqftImgSeqno, (sqftApply == "1" ? true : false), sqftKind, sqftName, sqftDescription, sqftLanguage, sqftRemark);

                // Rows that are not applied stay visible in the grid but are left out of the
                // buffer.
                if (isUpdateBuffer && sqftApply == "1")
                {
                    PreDefinedRansomType PreDefinedFile = new PreDefinedRansomType()
                    {
                        TypeCode = sqftKind,
                        Name = sqftName,
                        Description = sqftDescription
                    };
                    gPreDefinedLists.Add(PreDefinedFile);
                }

            }

            rd.Close();

            // The minimum row height is set once after all rows are added, using
            // g_RowHeight_medium.
            refCommon.SetMinHeight(gridPreDefined, g_RowHeight_medium);


            if (this.gridPreDefined.Rows.Count > 0)
                this.gridPreDefined.CurrentRow = gridPreDefined.Rows[0];

        }

        /// <summary>
        /// Loads the allow-list of user-defined processes: the rows of tb_ransom_user_process whose
        /// allowtype is 'A', in seqno order. Unlike the folder readers, it skips no rows, so
        /// records with an empty name are still shown and buffered.
        /// </summary>
        private void ReadDataToUserDefined_allow(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            // All five type labels are refreshed from clsLang before any rows are added.
            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;


            if (isUpdateBuffer)
                gUserDefinedLists_allow.Clear();

            gridUserDefined_allow.Rows.Clear();
            gridUserDefined_allow.ClearSelection();

            EnableDisableControls_UserDefined_allow();

            string szFileName = "";
            string szInputName = "";
            string szSourceName = "";
            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, kind, name, targetname";
            szSQL += " from tb_ransom_user_process ";
            szSQL += " where allowtype = 'A' ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                // The kind column is passed as the type code, name as the entered name, and
                // targetname as the third value.
                szFileName = rd["kind"].ToString();
                szInputName = rd["name"].ToString();
                szSourceName = rd["targetname"].ToString();

                AddDataToUserDefined_allow(szFileName, szInputName, szSourceName, false);

                if (isUpdateBuffer)
                {
                    UserDefinedRansomType FileType = new UserDefinedRansomType()
                    {
                        TypeCode = szFileName,
                        Name = szInputName,
                        TargetName = szSourceName
                    };
                    gUserDefinedLists_allow.Add(FileType);
                }

            }

            rd.Close();

            if (this.gridUserDefined_allow.Rows.Count > 0)
                this.gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[0];

            EnableDisableControls_UserDefined_allow();

        }

        /// <summary>
        /// Mirror of ReadDataToUserDefined_allow for allowtype 'D', filling
        /// gridUserDefined_disallow and gUserDefinedLists_disallow. The two lists come from the
        /// same table and differ only in that filter, so a row with any other allowtype appears in
        /// neither.
        /// </summary>
        private void ReadDataToUserDefined_disallow(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

            if (isUpdateBuffer)
                gUserDefinedLists_disallow.Clear();

            gridUserDefined_disallow.Rows.Clear();
            gridUserDefined_disallow.ClearSelection();

            EnableDisableControls_UserDefined_disallow();

            string szFileName = "";
            string szInputName = "";
            string szSourceName = "";
            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, kind, name, targetname";
            szSQL += " from tb_ransom_user_process ";
            szSQL += " where allowtype = 'D' ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                szFileName = rd["kind"].ToString();
                szInputName = rd["name"].ToString();
                szSourceName = rd["targetname"].ToString();

                AddDataToUserDefined_disallow(szFileName, szInputName, szSourceName, false);

                if (isUpdateBuffer)
                {
                    UserDefinedRansomType FileType = new UserDefinedRansomType()
                    {
                        TypeCode = szFileName,
                        Name = szInputName,
                        TargetName = szSourceName
                    };
                    gUserDefinedLists_disallow.Add(FileType);
                }

            }

            rd.Close();

            if (this.gridUserDefined_disallow.Rows.Count > 0)
                this.gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[0];

            EnableDisableControls_UserDefined_disallow();

        }

        /// <summary>
        /// Loads the general options from tb_option: autorun, idle time and hot key. When
        /// isUpdateBuffer is true, it also copies them into mainOption and passes them on to
        /// refCommon.AutoRunInstall and SetIdleTimer. When it is false, it only sets the controls.
        /// </summary>
        private void ReadDataToOptionControl(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            int iAutoRun = 0;
            int iUsingIdleTime = 0;
            int iIdleTime = 0;

            int iUsingHotKey = 0;
            int iHotKeyCtrl = 0;
            int iHotKeyAlt = 0;
            int iHotKeyShift = 0;
            // The default hot key index is the distance from A to S in the Keys enum, 83 - 65 =
            // 18, and it is used when the table has no row.
            int iHotKeyIndex = (int)Keys.S - (int)Keys.A;


            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select autorun, usingidletime, idletime, ";
            szSQL += "  usinghotkey, ctrl, alt, shift, hotkey ";
            szSQL += " from tb_option ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            // As in the other option readers, the last row wins and every column is unboxed as
            // Int32.
            while (rd.Read())
            {
                iAutoRun = (int)rd["autorun"];
                iUsingIdleTime = (int)rd["usingidletime"];
                iIdleTime = (int)rd["idletime"];

                iUsingHotKey = (int)rd["usinghotkey"];
                iHotKeyCtrl = (int)rd["ctrl"];
                iHotKeyAlt = (int)rd["alt"];
                iHotKeyShift = (int)rd["shift"];
                iHotKeyIndex = (int)rd["hotkey"];
            }

            rd.Close();

            //AutoRun -------------
            if (iAutoRun == 1)
            {
                chkAutoRun.Checked = true;
            }
            else
            {
                chkAutoRun.Checked = false;
            }

            if (isUpdateBuffer)
            {
                mainOption.bAutoRun = chkAutoRun.Checked;
                // The startup command joins Application.StartupPath and g_StartupProcessName with
                // a backslash. This call runs on every buffered load, not only when the flag
                // changes.
                refCommon.AutoRunInstall(mainOption.bAutoRun, clsGlobal.clsGlobal.g_ProductName, Application.StartupPath + "\\" + g_StartupProcessName);
            }


            //IdleTime -------------
            if (iUsingIdleTime == 1)
            {
                chkUsingIdleTime.Checked = true;
            }
            else
            {
                chkUsingIdleTime.Checked = false;
            }

            // Zero or negative idle times fall back to 10. For example, a stored 0 shows 10 and,
            // when buffering, sets mainOption.iIdleTime to 10, because the buffer is read back
            // from intIdleTime.
            if (iIdleTime > 0)
            {
                intIdleTime.Value = iIdleTime;
            }
            else
            {
                intIdleTime.Value = 10;
            }

            if (isUpdateBuffer)
            {
                mainOption.bUsingIdleTime = chkUsingIdleTime.Checked;
                mainOption.iIdleTime = (int)intIdleTime.Value;
                // SetIdleTimer receives the values read back from the controls, not the raw column
                // values.
                SetIdleTimer(mainOption.bUsingIdleTime, mainOption.iIdleTime);
            }

            // Called after both controls hold their loaded values, so their enabled state is set
            // from the final check box state.
            refCommon.EnableDisableControlOfCheckBoxPlusOneControl(chkUsingIdleTime, intIdleTime);


            //HotKey -------------
            if (iUsingHotKey == 1)
            {
                chkUsingHotKey.Checked = true;
            }
            else
            {
                chkUsingHotKey.Checked = false;
            }

            // Each modifier key is stored separately as a flag, and only the value 1 checks its
            // box.
            if (iHotKeyCtrl == 1)
            {
                chkCtrl.Checked = true;
            }
            else
            {
                chkCtrl.Checked = false;
            }

            if (iHotKeyAlt == 1)
            {
                chkAlt.Checked = true;
            }
            else
            {
                chkAlt.Checked = false;
            }

            if (iHotKeyShift == 1)
            {
                chkShift.Checked = true;
            }
            else
            {
                chkShift.Checked = false;
            }

            // The stored hotkey column is used directly as an index into cboHotKey's items, not as
            // a Keys value.
            cboHotKey.SelectedIndex = iHotKeyIndex;

            // Called after all hot key values are loaded, so the modifier boxes and the key list
            // are enabled or disabled from the final state of chkUsingHotKey.
            refCommon.EnableDisableControlOfHotKey(chkUsingHotKey, chkCtrl, chkAlt, chkShift, cboHotKey);

            if (isUpdateBuffer)
            {
                mainOption.bHotKey = chkUsingHotKey.Checked;
                mainOption.bHotKey_Ctrl = chkCtrl.Checked;
                mainOption.bHotKey_Alt = chkAlt.Checked;
                mainOption.bHotKey_Shift = chkShift.Checked;
                // HotKey_Index is read back from cboHotKey.SelectedIndex, so it matches the index
                // the combo box actually holds.
                mainOption.HotKey_Index = cboHotKey.SelectedIndex;
            }

        }

        /// <summary>
        /// Fills two grids: gridBackupFolder from tb_backupsourcefolder, and
        /// gridBackupRansomWareFolder from tb_securefolder, the same table ReadDataToSecureFolder
        /// reads. Both skip rows with an empty targetfolder. The second grid shows every remaining
        /// secure folder with a check for isbackup, but only the checked ones go into
        /// gBackupRansomWareFolderLists.
        /// </summary>
        private void ReadDataToBackupFolder(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            // Both buffer lists are cleared together, and only when buffering.
            if (isUpdateBuffer)
            {
                gBackupFolderLists.Clear();
                gBackupRansomWareFolderLists.Clear();
            }

            gridBackupFolder.Rows.Clear();
            gridBackupFolder.ClearSelection();

            gridBackupRansomWareFolder.Rows.Clear();
            gridBackupRansomWareFolder.ClearSelection();

            EnableDisableControls_BackupFolder();

            string szSourceName = "";
            string szTargetName = "";
            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, folder, targetfolder";
            szSQL += " from tb_backupsourcefolder ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                szSourceName = rd["folder"].ToString();
                szTargetName = rd["targetfolder"].ToString();

                if (szTargetName.Length > 0)
                {
                    AddDataToBackupFolder(szSourceName, szTargetName, false);

                    if (isUpdateBuffer)
                    {
                        BackupFolderBackupType FileType = new BackupFolderBackupType()
                        {
                            Name = szSourceName,
                            TargetName = szTargetName
                        };
                        gBackupFolderLists.Add(FileType);
                    }
                }
            }

            // The first reader is closed before cmd and rd are reused for the second query on the
            // same connection.
            rd.Close();

            if (this.gridBackupFolder.Rows.Count > 0)
                this.gridBackupFolder.CurrentRow = gridBackupFolder.Rows[0];

            EnableDisableControls_BackupFolder();




            // A second pass over tb_securefolder, this time for the ransomware backup grid.
            string szIsBackup = "0";
            szSQL = "select seqno, folder, targetfolder, isbackup";
            szSQL += " from tb_securefolder ";
            szSQL += " order by seqno ";
            cmd = new SQLiteCommand(szSQL, sql_conn);
            rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                szSourceName = rd["folder"].ToString();
                szTargetName = rd["targetfolder"].ToString();
                szIsBackup = rd["isbackup"].ToString();

                if (szTargetName.Length > 0)
                {
                    // Each row is added inside its own BeginUpdate/EndUpdate pair. Its values are
                    // the check state, the flag text, the source folder and the target folder.
                    gridBackupRansomWareFolder.BeginUpdate();
                    // Only the text "1" counts as backed up. "0", NULL and any other value add an
                    // unchecked row with the flag "0".
                    if (szIsBackup == "1")
                    {
                        gridBackupRansomWareFolder.Rows.Add(true, "1", szSourceName, szTargetName);
                    }
                    else
                    {
                        gridBackupRansomWareFolder.Rows.Add(false, "0", szSourceName, szTargetName);
                    }
                    gridBackupRansomWareFolder.EndUpdate();

                    // Folders that are not checked are shown but not buffered.
                    if (isUpdateBuffer)
                    {
                        if (szIsBackup == "1")
                        {
                            BackupFolderBackupType FileType = new BackupFolderBackupType()
                            {
                                Name = szSourceName,
                                TargetName = szTargetName
                            };
                            gBackupRansomWareFolderLists.Add(FileType);
                        }
                    }
                }
            }

            rd.Close();

            // Makes the first ransomware-folder row current when any rows were added.
            if (gridBackupRansomWareFolder.Rows.Count > 0)
                this.gridBackupRansomWareFolder.CurrentRow = gridBackupRansomWareFolder.Rows[0];

        }

        /// <summary>
        /// Loads tb_backupprocess in seqno order into gridBackupProcess and, when buffering,
        /// gBackupProcessLists. Rows with an empty name are skipped.
        /// </summary>
        private void ReadDataToBackupProcess(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;


            if (isUpdateBuffer)
                gBackupProcessLists.Clear();

            gridBackupProcess.Rows.Clear();
            gridBackupProcess.ClearSelection();

            EnableDisableControls_BackupProcess();

            string szTypeCode = "";
            string szName = "";
            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, kind, name";
            szSQL += " from tb_backupprocess ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                szTypeCode = rd["kind"].ToString();
                szName = rd["name"].ToString();

                // A record with an empty name is neither shown nor buffered.
                if (szName.Length > 0)
                {
                    AddDataToBackupProcess(szTypeCode, szName, false);

                    if (isUpdateBuffer)
                    {
                        BackupProcessBackupType ProcessType = new BackupProcessBackupType()
                        {
                            TypeCode = szTypeCode,
                            Name = szName
                        };
                        gBackupProcessLists.Add(ProcessType);
                    }
                }
            }

            rd.Close();

            if (this.gridBackupProcess.Rows.Count > 0)
                this.gridBackupProcess.CurrentRow = gridBackupProcess.Rows[0];

            EnableDisableControls_BackupProcess();

        }

        /// <summary>
        /// Loads the predefined backup processes from tb_predefined_backup_process. As in
        /// ReadDataToPreDefined, every row is shown and only rows with apply "1" are buffered.
        /// Unlike it, there is no remark column and the description is the raw language value.
        /// </summary>
        private void ReadDataToBackupProcess_PreDefined(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;

            if (isUpdateBuffer)
                gBackupProcess_PreDefinedLists.Clear();

            gridBackupProcess_PreDefined.Rows.Clear();
            gridBackupProcess_PreDefined.ClearSelection();

            string sqftImgSeqno = "0";
            string sqftApply = "";
            string sqftKind = "";
            string sqftName = "";
            string sqftLanguage = "";
            string sqftDescription = "";

            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, apply, kind, name, language";
            szSQL += " from tb_predefined_backup_process ";
            szSQL += " order by seqno ";
            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                sqftImgSeqno = rd["seqno"].ToString();
                sqftApply = rd["apply"].ToString();
                sqftKind = rd["kind"].ToString();
                sqftName = rd["name"].ToString();
                sqftLanguage = rd["language"].ToString();

                // Here the description is the language column itself, without
                // ConvertPreDefinedLanguage.
                sqftDescription = sqftLanguage;

                AddDataToBackupProcess_PreDefined(sqftImgSeqno, (sqftApply == "1" ? true : false), sqftKind, sqftName, sqftDescription, sqftLanguage);

                if (isUpdateBuffer && sqftApply == "1")
                {
                    BackupProcessBackupType PreDefinedFile = new BackupProcessBackupType()
                    {
                        TypeCode = sqftKind,
                        Name = sqftName,
                        Description = sqftDescription
                    };
                    gBackupProcess_PreDefinedLists.Add(PreDefinedFile);
                }

            }

            rd.Close();

            refCommon.SetMinHeight(gridBackupProcess_PreDefined, g_RowHeight_medium);


            if (this.gridBackupProcess_PreDefined.Rows.Count > 0)
                this.gridBackupProcess_PreDefined.CurrentRow = gridBackupProcess_PreDefined.Rows[0];

        }

        /// <summary>
        /// Loads the predefined backup extension sets from tb_backup_predefined_ext, limited to
        /// allowtype 'A'. All such rows are shown with their apply flag. Only applied rows are
        /// buffered, each with a localized description and a display form of its extension list.
        /// </summary>
        private void ReadDataToPreDefinedExt(bool isUpdateBuffer)
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            if (isUpdateBuffer)
                gPreDefinedExtLists.Clear();

            gridPreDefinedExt.Rows.Clear();
            gridPreDefinedExt.ClearSelection();

            string sqftApply = "";
            string sqftLanguage = "";
            string sqftExt = "";
            string sqftDescription = "";
            string sqftViewExt = "";
            string szSQL = "";
            //DB Read Start -----------
            szSQL = "select seqno, apply, language, ext";
            szSQL += " from tb_backup_predefined_ext ";
            szSQL += " where allowtype = 'A' ";
            szSQL += " order by seqno ";

            SQLiteCommand cmd = new SQLiteCommand(szSQL, sql_conn);
            SQLiteDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                sqftApply = rd["apply"].ToString();
                sqftLanguage = rd["language"].ToString();
                sqftExt = rd["ext"].ToString();

                // The grid gets the raw language and ext values; conversion happens only for the
                // buffered rows.
                AddDataToPreDefinedExt((sqftApply == "1" ? true : false), sqftLanguage, sqftExt);

                if (isUpdateBuffer && sqftApply == "1")
                {
                    sqftDescription = ConvertPreDefinedLanguage(sqftLanguage);
                    // ViewExt removes every "*." and turns each "|" into ", ", so "*.txt|*.csv"
                    // becomes "txt, csv". Ext keeps the original pattern string.
                    sqftViewExt = sqftExt.Replace("*.", "");
                    sqftViewExt = sqftViewExt.Replace("|", ", ");
                    PreDefinedExtBackupType PreDefinedExtFile = new PreDefinedExtBackupType()
                    {
                        Ext = sqftExt,
                        Description = sqftDescription,
                        ViewExt = sqftViewExt
                    };
                    gPreDefinedExtLists.Add(PreDefinedExtFile);
                }

            }

            rd.Close();

            // The minimum row height is applied once after loading, as for the other predefined
            // grids.
            refCommon.SetMinHeight(gridPreDefinedExt, g_RowHeight_medium);


            if (this.gridPreDefinedExt.Rows.Count > 0)
                this.gridPreDefinedExt.CurrentRow = gridPreDefinedExt.Rows[0];

        }

        #endregion Add Data to Grid Control

    }
}
