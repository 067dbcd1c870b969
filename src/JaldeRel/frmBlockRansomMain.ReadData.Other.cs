/*
 * Loads saved settings and lists from SQLite tables into the form's Telerik controls and, on
 * request, into in-memory buffers. Each ReadDataTo method first checks the connection with
 * refSQLite.IsConnectionDB, then runs fixed queries on the shared clsSQLite.clsSQLite.sql_conn.
 * Option readers set pairs of main and _Current controls together, and list readers rebuild a grid
 * row by row. The isUpdateBuffer flag decides whether mainOption fields and the g...Lists
 * collections are rebuilt as well; with false, only the controls change. Most mainOption fields
 * are read back from the controls after they are set, so the buffer matches what is shown.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Adds one extension row to gridUserDefinedExt_Disallow unless
        /// refComTelerik.IsDuplicateExist reports szExt already in column 0. Returns true only when
        /// a row was added. A duplicate returns false, and the warning box appears only when
        /// isDisplayMessage is true, so bulk loads can pass false and skip repeats silently.
        /// </summary>
        private bool AddDataToUserDefinedExt_Disallow(string szExt, string szDescription, bool isDisplayMessage)
        {
            if (refComTelerik.IsDuplicateExist(gridUserDefinedExt_Disallow, 0, szExt))  //제목 중복 체크
            {
                // Silent path for callers that add many rows and must not stop on each repeat.
                if (!isDisplayMessage) return false;

                // szExt is the format argument, so the message names the repeated extension.
                string szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szExt);

                refCommon.ShowMyMessageBox(
                    this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                return false;
            }

            // BeginUpdate and EndUpdate bracket the add so the grid refreshes once after the row
            // is in, and the two calls must stay paired.
            gridUserDefinedExt_Disallow.BeginUpdate();
            // Column order matches the duplicate check: extension in column 0, description in
            // column 1.
            gridUserDefinedExt_Disallow.Rows.Add(szExt, szDescription);
            gridUserDefinedExt_Disallow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Loads the tb_ransom_option values into the main and _Current controls, and into
        /// mainOption when isUpdateBuffer is true. Without a connection it returns before touching
        /// any control.
        /// </summary>
        private void ReadDataToBlockMain(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            // These defaults of 0 mean that if tb_ransom_option has no row, every option below
            // shows as off.
            int iStart = 0;
            int iDenyPopup = 0;
            int iKillProcess = 0;

            // The query has no where clause, so if several rows exist the loop overwrites the
            // locals each time and the last row returned wins.
            SQLiteDataReader reader = new SQLiteCommand(
                "select start_ransom, display_popup, deny_popup, kill_process "
                + " from tb_ransom_option "
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                iStart = (int)reader["start_ransom"];
                int iDisplayPopup = (int)reader["display_popup"]; //always 1
                iDenyPopup = (int)reader["deny_popup"];
                iKillProcess = (int)reader["kill_process"];
            }

            reader.Close();

            // Only the value 1 counts as on, and 0, any other number or a missing row show the
            // feature as deactivated. Both checkbox and label pairs change together so the
            // settings page and the _Current view agree.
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

            // The buffer copies the control rather than iStart, so mainOption.bBlockRansom always
            // equals what chkStartRansom shows.
            if (isUpdateBuffer) mainOption.bBlockRansom = chkStartRansom.Value;

            // These two boxes are checked whatever the stored display_popup column holds, so
            // bDisplayPopup below is true whenever the buffer is updated.
            chkDisplayPopup.Checked = true;
            chkDisplayPopup_Current.Checked = true;

            // Same rule as iStart: only 1 checks both deny boxes.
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

            // bDisplayPopup and bDenyPopup are copied together, after both pairs of boxes are
            // final.
            if (isUpdateBuffer)
            {
                mainOption.bDisplayPopup = chkDisplayPopup.Checked;
                mainOption.bDenyPopup = chkDenyPopup.Checked;
            }

            // Same rule again, so for example a stored kill_process of 2 leaves both kill boxes
            // unchecked and bKillProcess false.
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

            if (isUpdateBuffer) mainOption.bKillProcess = chkKillProcess.Checked;
        }

        /// <summary>
        /// Loads the tb_backup_option values into the backup page controls and, when isUpdateBuffer
        /// is true, into mainOption. Each column goes through an empty-string test first, so a NULL
        /// value falls back to the same default used when the table has no row at all.
        /// </summary>
        private void ReadDataToBackupMain(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            // Defaults used when tb_backup_option has no row: backup off, empty folder, disallow
            // mode "D", size 100, no popup, and 0 as the last backup date.
            int iStart = 0;
            string szFolder = "";
            string szAllow = "D";
            int iMaxSize = 100;
            int iDisplay = 0;
            int? iLatestBackupDate = 0;

            SQLiteDataReader reader = new SQLiteCommand(
                "select start_backup, target_folder, base_on_allow, maxsize, display_popup, latest_backup_date "
                + " from tb_backup_option "
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                // DBNull.ToString() returns an empty string, so this test catches a NULL column
                // before the cast, which cannot convert DBNull to int.
                if (reader["start_backup"].ToString() != "")
                {
                    iStart = (int)reader["start_backup"];
                }
                else
                {
                    iStart = 0;
                }

                if (reader["target_folder"].ToString() != "")
                {
                    szFolder = (string)reader["target_folder"];
                }
                else
                {
                    szFolder = "";
                }

                if (reader["base_on_allow"].ToString() != "")
                {
                    szAllow = (string)reader["base_on_allow"];
                }
                else
                {
                    szAllow = "D";  //기본 차단에 한번도 체크하지 않았다면, D로 초기화
                }

                if (reader["maxsize"].ToString() != "")
                {
                    iMaxSize = (int)reader["maxsize"];
                }
                else
                {
                    iMaxSize = 100;
                }

                if (reader["display_popup"].ToString() != "")
                {
                    iDisplay = (int)reader["display_popup"];
                }
                else
                {
                    iDisplay = 0;
                }

                // A NULL latest_backup_date becomes 0, which the display step below treats as no
                // backup yet.
                if (reader["latest_backup_date"].ToString() != "")
                {
                    iLatestBackupDate = (int?)reader["latest_backup_date"];
                }
                else
                {
                    iLatestBackupDate = 0;
                }
            }

            reader.Close();

            // Only 1 activates, and the main and _Current checkbox and label pairs always change
            // together.
            if (iStart == 1)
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

            if (isUpdateBuffer) mainOption.bBackupActivate = chkStartBackup.Value;

            // 0 marks that no backup has run. Any other value goes through
            // refCommon.UnixTimeStampToDateTime and is shown as the short date, a space, then the
            // short time of the same timestamp.
            if (iLatestBackupDate == 0)
            {
                lblRecentTime02.Text = clsLang.clsLang.msg_backup_not_yet;
            }
            else
            {
                lblRecentTime02.Text = refCommon.UnixTimeStampToDateTime((int)iLatestBackupDate).ToShortDateString() +
                " " + refCommon.UnixTimeStampToDateTime((int)iLatestBackupDate).ToShortTimeString();
            }

            // Only the exact string "D" selects disallow mode, and any other stored text, such as
            // "A", selects allow mode.
            if (szAllow == "D")
            {
                optBasedOnDisallow.IsChecked = true;
            }
            else
            {
                optBasedOnAllow.IsChecked = true;
            }

            // bBasedOnAllow is read from the allow radio, so it is false exactly when szAllow was
            // "D".
            if (isUpdateBuffer) mainOption.bBasedOnAllow = optBasedOnAllow.IsChecked;

            if (iDisplay == 1)
            {
                chkDisplayBackup.Checked = true;
                chkDisplayBackup_Current.Checked = true;
            }
            else
            {
                chkDisplayBackup.Checked = false;
                chkDisplayBackup_Current.Checked = false;
            }

            if (isUpdateBuffer) mainOption.bDisplayBackup = chkDisplayBackup.Checked;


            // bExcludeWindow is set to true even when isUpdateBuffer is false, and both checkboxes
            // are forced on. No stored column feeds this option.
            mainOption.bExcludeWindow = true;
            chkExcludeWindow.Checked = true;
            chkExcludeWindow_Current.Checked = true;

            if (isUpdateBuffer) mainOption.bExcludeWindow = chkExcludeWindow.Checked;

            // One folder value feeds four text boxes, so the different pages all show the same
            // backup target after a load.
            txtBackupFolder.Text = szFolder;
            txtBackupFolder_Current.Text = szFolder;
            txtBackupFolder_Initial.Text = szFolder;
            txtBackupFolder_Allow.Text = szFolder;

            // txtBackupFolder.Text equals szFolder at this point, so the buffer gets the stored
            // folder.
            if (isUpdateBuffer) mainOption.BackupFolder = txtBackupFolder.Text;

            // Only 100, 200, 300 and 500 have a radio button. Any other size, including 0, selects
            // the 100 button and label.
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

            // The buffer gets iMaxSize itself rather than the chosen button, so a stored 400 shows
            // the 100 option while mainOption.MaxSize holds 400.
            if (isUpdateBuffer) mainOption.MaxSize = iMaxSize;
        }

        /// <summary>
        /// Rebuilds gridSecureFolder from tb_securefolder in seqno order and, when isUpdateBuffer
        /// is true, gSecureFolderLists as well. The grid is emptied first, so repeated calls
        /// replace its rows instead of appending.
        /// </summary>
        private void ReadDataToSecureFolder(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            // The buffer is cleared only when it will be refilled. With isUpdateBuffer false it
            // keeps its earlier contents while the grid reloads.
            if (isUpdateBuffer) gSecureFolderLists.Clear();

            gridSecureFolder.Rows.Clear();
            gridSecureFolder.ClearSelection();

            // Called here with the grid empty and again at the end with the loaded rows, so the
            // controls follow both states.
            EnableDisableControls_SecureFolder();

            string szFolder = "";
            string szTargetFolder = "";
            string szIsBackup = "0";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, folder, targetfolder, isbackup "
                + " from tb_securefolder "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szFolder = reader["folder"].ToString();
                szTargetFolder = reader["targetfolder"].ToString();
                szIsBackup = reader["isbackup"].ToString();

                // Rows with an empty targetfolder, including NULL, are left out of both the grid
                // and the buffer.
                if (szTargetFolder.Length > 0)
                {
                    // isbackup is passed on as its raw string, such as "1" or "0", not converted
                    // to bool.
                    AddDataToSecureFolder(szFolder, szTargetFolder, szIsBackup, false);

                    if (isUpdateBuffer)
                    {
                        gSecureFolderLists.Add(new SecureFolderRansomType()
                        {
                            Name = szFolder,
                            TargetName = szTargetFolder,
                            IsBackup = szIsBackup
                        });
                    }
                }
            }

            reader.Close();

            // Makes the first row current when any were loaded, and an empty grid keeps no current
            // row.
            if (gridSecureFolder.Rows.Count > 0)
            {
                gridSecureFolder.CurrentRow = gridSecureFolder.Rows[0];
            }

            EnableDisableControls_SecureFolder();
        }

        /// <summary>
        /// Loads tb_predefined_ransom_process in seqno order. Every row goes into gridPreDefined
        /// with its apply state, but only rows whose apply column is "1" go into gPreDefinedLists.
        /// </summary>
        private void ReadDataToPreDefined(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            // c_Type_Company and c_Type_Application are reassigned from clsLang on each call, so
            // they follow the current language text.
            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;

            if (isUpdateBuffer) gPreDefinedLists.Clear();

            gridPreDefined.Rows.Clear();
            gridPreDefined.ClearSelection();

            string szSeqno = "0";

            string szIsApply = "";
            string szKind = "";
            string szName = "";
            string szViewKind = "";
            string szLanguage = "";
            string szRemark = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, apply, kind, name, language, remark "
                + " from tb_predefined_ransom_process "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szSeqno = reader["seqno"].ToString();
                szIsApply = reader["apply"].ToString();
                szKind = reader["kind"].ToString();
                szName = reader["name"].ToString();
                szLanguage = reader["language"].ToString();
                szRemark = reader["remark"].ToString();

                // ConvertPreDefinedLanguage turns the language column into display text. The grid
                // receives both that text and the raw value, while the buffer keeps only the
                // converted one as Description.
                szViewKind = ConvertPreDefinedLanguage(szLanguage);

                // apply becomes true only for the exact string "1", and "0", NULL read as "" or
                // any other value give false.
                AddDataToPreDefined(szSeqno, (szIsApply == "1" ? true : false), szKind, szName, szViewKind, szLanguage, szRemark);

                if (isUpdateBuffer)
                {
                    // Rows that are not applied stay visible in the grid but are left out of the
                    // buffer.
                    if (szIsApply == "1")
                    {
                        gPreDefinedLists.Add(new PreDefinedRansomType()
                        {
                            TypeCode = szKind,
                            Name = szName,
                            Description = szViewKind
                        });
                    }
                }
            }

            reader.Close();

            // The minimum row height is set after all rows are added, using the shared
            // g_RowHeight_medium value.
            int iMinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            refCommon.SetMinHeight(gridPreDefined, iMinHeight);

            if (gridPreDefined.Rows.Count > 0) gridPreDefined.CurrentRow = gridPreDefined.Rows[0];
        }

        /// <summary>
        /// Loads the allowtype 'A' rows of tb_ransom_user_process into gridUserDefined_allow and,
        /// when isUpdateBuffer is true, into gUserDefinedLists_allow.
        /// ReadDataToUserDefined_disallow does the same for the 'D' rows of that table.
        /// </summary>
        private void ReadDataToUserDefined_allow(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            // All five type captions are refreshed from clsLang before any row is added.
            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

            if (isUpdateBuffer) gUserDefinedLists_allow.Clear();

            gridUserDefined_allow.Rows.Clear();
            gridUserDefined_allow.ClearSelection();

            EnableDisableControls_UserDefined_allow();

            string szKind = "";
            string szName = "";
            string szTargetName = "";

            // No row is filtered on an empty name or target here, unlike the folder loaders, so
            // every 'A' row reaches the grid and the buffer.
            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, kind, name, targetname "
                + " from tb_ransom_user_process "
                + " where allowtype = 'A' "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szKind = reader["kind"].ToString();
                szName = reader["name"].ToString();
                szTargetName = reader["targetname"].ToString();

                // Kind, name and target go in as read, and the buffer entry holds the same three
                // strings.
                AddDataToUserDefined_allow(szKind, szName, szTargetName, false);
                if (isUpdateBuffer)
                {
                    gUserDefinedLists_allow.Add(new UserDefinedRansomType()
                    {
                        TypeCode = szKind,
                        Name = szName,
                        TargetName = szTargetName
                    });
                }
            }
            reader.Close();

            // The first row becomes current, then the enable step runs again against the filled
            // grid.
            if (gridUserDefined_allow.Rows.Count > 0) gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[0];

            EnableDisableControls_UserDefined_allow();
        }

        /// <summary>
        /// Same steps as ReadDataToUserDefined_allow, but for allowtype 'D' rows, filling
        /// gridUserDefined_disallow and gUserDefinedLists_disallow.
        /// </summary>
        private void ReadDataToUserDefined_disallow(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

            if (isUpdateBuffer) gUserDefinedLists_disallow.Clear();

            gridUserDefined_disallow.Rows.Clear();
            gridUserDefined_disallow.ClearSelection();

            EnableDisableControls_UserDefined_disallow();

            string szKind = "";
            string szName = "";
            string szTargetName = "";

            // Only the where clause differs from the allow query. A row of tb_ransom_user_process
            // lands in at most one of the two lists, chosen by its allowtype.
            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, kind, name, targetname "
                + " from tb_ransom_user_process "
                + " where allowtype = 'D' "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szKind = reader["kind"].ToString();
                szName = reader["name"].ToString();
                szTargetName = reader["targetname"].ToString();

                AddDataToUserDefined_disallow(szKind, szName, szTargetName, false);
                if (isUpdateBuffer)
                {
                    gUserDefinedLists_disallow.Add(new UserDefinedRansomType()
                    {
                        TypeCode = szKind,
                        Name = szName,
                        TargetName = szTargetName
                    });
                }
            }
            reader.Close();

            if (gridUserDefined_disallow.Rows.Count > 0) gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[0];

            EnableDisableControls_UserDefined_disallow();
        }

        /// <summary>
        /// Loads tb_option into the autorun, idle-time and hot key controls. When isUpdateBuffer is
        /// true it also copies them into mainOption and applies them through
        /// refCommon.AutoRunInstall and SetIdleTimer. A call with false only changes what the
        /// controls show.
        /// </summary>
        private void ReadDataToOptionControl(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            int iAutoRun = 0;
            int iUsingIdleTime = 0;
            int iIdleTime = 0;
            int iUsingHotKey = 0;
            int iCtrl = 0;
            int iAlt = 0;
            int iShift = 0;
            // Sets the default combo index used when tb_option has no row. A Keys value's hash
            // code equals its numeric value, so 83 - 65 gives 18, the offset of S from A.
            int iHotKey = (Keys.S.GetHashCode() - Keys.A.GetHashCode());

            SQLiteDataReader reader = new SQLiteCommand(
                "select autorun, usingidletime, idletime, "
                + "  usinghotkey, ctrl, alt, shift, hotkey "
                + " from tb_option "
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            // With several rows the last one wins, as in the other option readers.
            while (reader.Read())
            {
                iAutoRun = (int)reader["autorun"];
                iUsingIdleTime = (int)reader["usingidletime"];
                iIdleTime = (int)reader["idletime"];
                iUsingHotKey = (int)reader["usinghotkey"];
                iCtrl = (int)reader["ctrl"];
                iAlt = (int)reader["alt"];
                iShift = (int)reader["shift"];
                iHotKey = (int)reader["hotkey"];
            }

            reader.Close();

            // As elsewhere, only 1 means checked.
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
                // Autorun is installed or removed on each buffered load, using the product name
                // and the startup process path built from Application.StartupPath with a
                // backslash.
                refCommon.AutoRunInstall(mainOption.bAutoRun, clsGlobal.clsGlobal.g_ProductName, Application.StartupPath + "\\" + clsGlobal.clsGlobal.g_StartupProcessName);
            }

            if (iUsingIdleTime == 1)
            {
                chkUsingIdleTime.Checked = true;
            }
            else
            {
                chkUsingIdleTime.Checked = false;
            }

            // An idle time of 0 or less, including the default when no row exists, is replaced by
            // 10.
            if (iIdleTime > 0)
            {
                intIdleTime.Value = iIdleTime;
            }
            else
            {
                intIdleTime.Value = 10;
            }

            // The buffer and the timer take the control's value, so a stored 0 starts the timer
            // with 10.
            if (isUpdateBuffer)
            {
                mainOption.bUsingIdleTime = chkUsingIdleTime.Checked;
                mainOption.iIdleTime = (int)intIdleTime.Value;
                SetIdleTimer(mainOption.bUsingIdleTime, mainOption.iIdleTime);
            }

            // Runs whether or not the buffer is updated, so intIdleTime is enabled or disabled to
            // match the checkbox on every load.
            refCommon.EnableDisableControlOfCheckBoxPlusOneControl(chkUsingIdleTime, intIdleTime);

            if (iUsingHotKey == 1)
            {
                chkUsingHotKey.Checked = true;
            }
            else
            {
                chkUsingHotKey.Checked = false;
            }

            if (iCtrl == 1)
            {
                chkCtrl.Checked = true;
            }
            else
            {
                chkCtrl.Checked = false;
            }

            if (iAlt == 1)
            {
                chkAlt.Checked = true;
            }
            else
            {
                chkAlt.Checked = false;
            }

            if (iShift == 1)
            {
                chkShift.Checked = true;
            }
            else
            {
                chkShift.Checked = false;
            }

            // The stored hotkey number is used directly as a position in cboHotKey, not as a Keys
            // value.
            cboHotKey.SelectedIndex = iHotKey;

            // Called after all five hot key controls are set, so it sees their final state.
            refCommon.EnableDisableControlOfHotKey(chkUsingHotKey, chkCtrl, chkAlt, chkShift, cboHotKey);

            if (isUpdateBuffer)
            {
                mainOption.bHotKey = chkUsingHotKey.Checked;
                mainOption.bHotKey_Ctrl = chkCtrl.Checked;
                mainOption.bHotKey_Alt = chkAlt.Checked;
                mainOption.bHotKey_Shift = chkShift.Checked;
                // HotKey_Index is read back from the combo, so the buffer holds the index the
                // combo actually took.
                mainOption.HotKey_Index = cboHotKey.SelectedIndex;
            }
        }

        /// <summary>
        /// Fills two grids: gridBackupFolder from tb_backupsourcefolder and
        /// gridBackupRansomWareFolder from tb_securefolder, the same table ReadDataToSecureFolder
        /// reads. With isUpdateBuffer true it also rebuilds gBackupFolderLists and
        /// gBackupRansomWareFolderLists.
        /// </summary>
        private void ReadDataToBackupFolder(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            // Both buffers are cleared together so they stay in step with the two grids rebuilt
            // below.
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

            string szFolder = "";
            string szTargetFolder = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, folder, targetfolder "
                + " from tb_backupsourcefolder "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szFolder = reader["folder"].ToString();
                szTargetFolder = reader["targetfolder"].ToString();

                // As in ReadDataToSecureFolder, rows without a target folder are skipped for both
                // the grid and the buffer.
                if (szTargetFolder.Length > 0)
                {
                    AddDataToBackupFolder(szFolder, szTargetFolder, false);

                    if (isUpdateBuffer)
                    {
                        gBackupFolderLists.Add(new BackupFolderBackupType()
                        {
                            Name = szFolder,
                            TargetName = szTargetFolder
                        });
                    }
                }
            }

            reader.Close();

            if (gridBackupFolder.Rows.Count > 0) gridBackupFolder.CurrentRow = gridBackupFolder.Rows[0];

            // EnableDisableControls_BackupFolder brackets only the first grid, and the second grid
            // gets no such call.
            EnableDisableControls_BackupFolder();


            // Second pass: the reader variable is reused once the first reader has been closed.
            string szIsBackup = "0";

            reader = new SQLiteCommand(
                "select seqno, folder, targetfolder, isbackup "
                + " from tb_securefolder "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szFolder = reader["folder"].ToString();
                szTargetFolder = reader["targetfolder"].ToString();
                szIsBackup = reader["isbackup"].ToString();

                if (szTargetFolder.Length > 0)
                {
                    // BeginUpdate and EndUpdate wrap each single add.
                    gridBackupRansomWareFolder.BeginUpdate();
                    // Only "1" counts as backed up and gives a checked box with the text "1". "0",
                    // NULL or any other value gives an unchecked box and "0", so the second column
                    // holds a normalized copy of the flag.
                    if (szIsBackup == "1")
                    {
                        gridBackupRansomWareFolder.Rows.Add(true, "1", szFolder, szTargetFolder);
                    }
                    else
                    {
                        gridBackupRansomWareFolder.Rows.Add(false, "0", szFolder, szTargetFolder);
                    }
                    gridBackupRansomWareFolder.EndUpdate();

                    // Every secure folder with a target is shown, but only those flagged "1" enter
                    // gBackupRansomWareFolderLists.
                    if (isUpdateBuffer && szIsBackup == "1")
                    {
                        gBackupRansomWareFolderLists.Add(new BackupFolderBackupType()
                        {
                            Name = szFolder,
                            TargetName = szTargetFolder
                        });
                    }
                }
            }

            reader.Close();

            if (gridBackupRansomWareFolder.Rows.Count > 0) gridBackupRansomWareFolder.CurrentRow = gridBackupRansomWareFolder.Rows[0];
        }

        /// <summary>
        /// Loads tb_backupprocess in seqno order into gridBackupProcess and, when isUpdateBuffer is
        /// true, into gBackupProcessLists. Rows with an empty name are skipped in both.
        /// </summary>
        private void ReadDataToBackupProcess(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

            if (isUpdateBuffer) gBackupProcessLists.Clear();

            gridBackupProcess.Rows.Clear();
            gridBackupProcess.ClearSelection();

            EnableDisableControls_BackupProcess();

            string szKind = "";
            string szName = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, kind, name "
                + " from tb_backupprocess "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szKind = reader["kind"].ToString();
                szName = reader["name"].ToString();

                // An empty or NULL name skips the row, and kind is not checked.
                if (szName.Length > 0)
                {
                    AddDataToBackupProcess(szKind, szName, false);

                    if (isUpdateBuffer)
                    {
                        gBackupProcessLists.Add(new BackupProcessBackupType()
                        {
                            TypeCode = szKind,
                            Name = szName
                        });
                    }
                }
            }

            reader.Close();

            if (gridBackupProcess.Rows.Count > 0) gridBackupProcess.CurrentRow = gridBackupProcess.Rows[0];

            EnableDisableControls_BackupProcess();
        }

        /// <summary>
        /// Loads tb_predefined_backup_process. All rows go into gridBackupProcess_PreDefined with
        /// their apply state, but only rows with apply "1" go into gBackupProcess_PreDefinedLists.
        /// </summary>
        private void ReadDataToBackupProcess_PreDefined(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;

            if (isUpdateBuffer) gBackupProcess_PreDefinedLists.Clear();

            gridBackupProcess_PreDefined.Rows.Clear();
            gridBackupProcess_PreDefined.ClearSelection();

            string szSeqno = "0";

            string szIsApply = "";
            string szKind = "";
            string szName = "";
            string szViewKind = "";
            string szLanguage = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, apply, kind, name, language "
                + " from tb_predefined_backup_process "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szSeqno = reader["seqno"].ToString();
                szIsApply = reader["apply"].ToString();
                szKind = reader["kind"].ToString();
                szName = reader["name"].ToString();
                szLanguage = reader["language"].ToString();

                // Unlike ReadDataToPreDefined, the language value is used as display text without
                // ConvertPreDefinedLanguage, so the buffer's Description is the raw language
                // column.
                szViewKind = szLanguage;

                AddDataToBackupProcess_PreDefined(szSeqno, (szIsApply == "1" ? true : false), szKind, szName, szViewKind, szLanguage);

                if (isUpdateBuffer)
                {
                    if (szIsApply == "1")
                    {
                        gBackupProcess_PreDefinedLists.Add(new BackupProcessBackupType()
                        {
                            TypeCode = szKind,
                            Name = szName,
                            Description = szViewKind
                        });
                    }
                }
            }

            reader.Close();

            int iMinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            // The row height is fixed after loading, as for the other predefined grids.
            refCommon.SetMinHeight(gridBackupProcess_PreDefined, iMinHeight);

            if (gridBackupProcess_PreDefined.Rows.Count > 0) gridBackupProcess_PreDefined.CurrentRow = gridBackupProcess_PreDefined.Rows[0];
        }

        /// <summary>
        /// Loads the allowtype 'A' rows of tb_backup_predefined_ext. The grid receives every row
        /// with its raw ext pattern, and only applied rows are transformed and added to
        /// gPreDefinedExtLists.
        /// </summary>
        private void ReadDataToPreDefinedExt(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            if (isUpdateBuffer) gPreDefinedExtLists.Clear();

            gridPreDefinedExt.Rows.Clear();
            gridPreDefinedExt.ClearSelection();

            string szIsApply = "";
            string szLanguage = "";
            string szExt = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, apply, language, ext "
                + " from tb_backup_predefined_ext "
                + " where allowtype = 'A' "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szIsApply = reader["apply"].ToString();
                szLanguage = reader["language"].ToString();
                szExt = reader["ext"].ToString();

                // The grid gets the stored pattern unchanged, and the readable forms are built
                // only for the buffer.
                AddDataToPreDefinedExt((szIsApply == "1" ? true : false), szLanguage, szExt);

                if (isUpdateBuffer)
                {
                    if (szIsApply == "1")
                    {
                        //-------- transform : start
                        string szDescription = ConvertPreDefinedLanguage(szLanguage);

                        // Turns a pattern list into readable text: "*.doc|*.docx" becomes
                        // "doc|docx" after every "*." is removed, then "doc, docx" after each "|"
                        // is replaced. A pattern with neither passes through unchanged.
                        string szViewExt = szExt.Replace("*.", "");
                        szViewExt = szViewExt.Replace("|", ", ");
                        //-------- transform : end

                        gPreDefinedExtLists.Add(new PreDefinedExtBackupType()
                        {
                            Ext = szExt,
                            Description = szDescription,
                            ViewExt = szViewExt
                        });
                    }
                }
            }

            reader.Close();

            int iMinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            refCommon.SetMinHeight(gridPreDefinedExt, iMinHeight);

            if (gridPreDefinedExt.Rows.Count > 0) gridPreDefinedExt.CurrentRow = gridPreDefinedExt.Rows[0];
        }

        /// <summary>
        /// Same as ReadDataToPreDefinedExt but for allowtype 'D' rows, filling
        /// gridPreDefinedExt_Disallow and gPreDefinedExt_DisallowLists.
        /// </summary>
        private void ReadDataToPreDefinedExt_Disallow(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            if (isUpdateBuffer) gPreDefinedExt_DisallowLists.Clear();

            gridPreDefinedExt_Disallow.Rows.Clear();
            gridPreDefinedExt_Disallow.ClearSelection();

            string szIsApply = "";
            string szLanguage = "";
            string szExt = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, apply, language, ext "
                + " from tb_backup_predefined_ext "
                + " where allowtype = 'D' "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szIsApply = reader["apply"].ToString();
                szLanguage = reader["language"].ToString();
                szExt = reader["ext"].ToString();

                AddDataToPreDefinedExt_Disallow((szIsApply == "1" ? true : false), szLanguage, szExt);

                if (isUpdateBuffer)
                {
                    if (szIsApply == "1")
                    {
                        //-------- transform : start
                        string szDescription = ConvertPreDefinedLanguage(szLanguage);

                        // Same two-step transform, so "*.zip|*.rar" becomes "zip, rar".
                        string szViewExt = szExt.Replace("*.", "");
                        szViewExt = szViewExt.Replace("|", ", ");
                        //-------- transform : end

                        gPreDefinedExt_DisallowLists.Add(new PreDefinedExtBackupType()
                        {
                            Ext = szExt,
                            Description = szDescription,
                            ViewExt = szViewExt
                        });
                    }
                }
            }

            reader.Close();

            int iMinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            refCommon.SetMinHeight(gridPreDefinedExt_Disallow, iMinHeight);

            if (gridPreDefinedExt_Disallow.Rows.Count > 0) gridPreDefinedExt_Disallow.CurrentRow = gridPreDefinedExt_Disallow.Rows[0];
        }

        /// <summary>
        /// Loads the allowtype 'A' rows of tb_backup_userdefined_ext into gridUserDefinedExt and,
        /// when isUpdateBuffer is true, into gUserDefinedExtLists. No row is skipped, and there is
        /// no row-height or enable step here.
        /// </summary>
        private void ReadDataToUserDefinedExt(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            if (isUpdateBuffer) gUserDefinedExtLists.Clear();

            gridUserDefinedExt.Rows.Clear();
            gridUserDefinedExt.ClearSelection();

            string szExt = "";
            string szDescription = "";

            SQLiteDataReader reader = new SQLiteCommand(
                "select seqno, ext, description "
                + " from tb_backup_userdefined_ext "
                + " where allowtype = 'A' "
                + " order by seqno"
                , clsSQLite.clsSQLite.sql_conn).ExecuteReader();

            while (reader.Read())
            {
                szExt = reader["ext"].ToString();
                szDescription = reader["description"].ToString();

                // The buffer entry keeps the same ext and description strings, with no ViewExt
                // transform as for predefined extensions.
                AddDataToUserDefinedExt(szExt, szDescription, false);

                if (isUpdateBuffer)
                {
                    gUserDefinedExtLists.Add(new UserDefinedExtBackupType()
                    {
                        Ext = szExt,
                        Description = szDescription
                    });
                }
            }

            reader.Close();

            // Makes the first row current when any were loaded.
            if (gridUserDefinedExt.Rows.Count > 0) gridUserDefinedExt.CurrentRow = gridUserDefinedExt.Rows[0];
        }
    }
}
