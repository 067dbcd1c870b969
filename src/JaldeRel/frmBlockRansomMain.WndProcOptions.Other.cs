/*
 * Handles the options page, the user-defined allow and disallow grids, the secure-folder grid,
 * form closing and the window messages this form receives. A file, folder, drive or pattern chosen
 * for the user-defined lists is checked and passed to DecideUserDefined, and the matching grid
 * then moves to its last row. WM_COPYDATA messages with dwData 2 queue backup jobs in
 * g_BackupDataLists; timerBackup_Tick later drains that queue, copies files into
 * mainOption.BackupFolder and records them in tb_backup. Messages with dwData 4 and 5 log blocked
 * actions into tb_ransom and add processes to tb_ransom_user_process and the in-memory lists. The
 * option controls are compared with mainOption to enable Apply and Cancel, and Apply copies them
 * back into mainOption and rewrites tb_option.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using clsComFile;
using System.Data.SQLite;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Takes one selection from the add dialog and tries to add it to the allow or disallow
        /// list chosen by dwActionType. A file, folder or drive must pass every check in turn, and
        /// the first check that fails ends the method before anything is added. A pattern skips all
        /// checks and is used as given. DecideUserDefined receives both the selected path and the
        /// name used for lookup, and the grid is updated only when it returns true.
        /// </summary>
        void frmAddAllowedRansomware_GetData(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szSelectFile)
        {
            string szMsg;

            string szTargetName = "";
            string szFindName = "";

            // szTargetFile stays the raw selection even for links. Only szFindName gets the
            // resolved target, so DecideUserDefined receives both forms of the path.
            string szTargetFile = szSelectFile;

            if (dwFileFolderType == clsComFile.main.FileFolderType.File || dwFileFolderType == clsComFile.main.FileFolderType.Folder || dwFileFolderType == clsComFile.main.FileFolderType.Drive)
            {
                // An overlong path stops the add before any other check runs.
                if (refCommon.checkTooLongFile(this, szSelectFile, true) == false)
                    return;
                // 확장자 비교한다.
                if (dwFileFolderType == clsComFile.main.FileFolderType.File && refComFile.IsExecutableExtension(szSelectFile) == false)
                {
                    szMsg = clsLang.clsLang.msg_ransom_select_executable;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                // 링크인지 확인한다.
                szTargetName = refCommon.GetTargetPathName(szSelectFile);
                // A non-empty result from GetTargetPathName replaces the selection as the lookup
                // name. Example: for a link, the path it points to is checked against the network,
                // CD/DVD and SUBST tests instead of the link's own path.
                if (szTargetName != "")
                    szFindName = szTargetName;
                else
                    szFindName = szSelectFile;
                // 네트워크 드라이브 인지 확인한다.
                // 네트워크 폴더이면 원본과 대상폴더 경로가 달라서..
                if (refCommon.IsNetworkFolder(this, szFindName, szSelectFile, true) == true)
                    return;

                // CD/DVD Driver 확인한다.
                // CD/DVD인 경우 원본과 대상폴더 경로가 달라서..
                if (refCommon.IsCDDVDFolder(this, szFindName, szSelectFile, true) == true)
                    return;

                // SUBST로 생성한 Virtual Driver 확인한다.
                // SUBST로 생성한 Virtual Driver인 경우 원본과 대상폴더 경로가 달라서..
                if (refCommon.IsVirtualDrive(this, szFindName, szSelectFile, true) == true)
                    return;
            }
            else if (dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
            {
                // Patterns bypass every path check, so both names are simply the pattern text.
                szTargetFile = szSelectFile;
                szFindName = szSelectFile;
            }


            // When DecideUserDefined returns false, neither grid is scrolled and the button states
            // are left as they were.
            if (DecideUserDefined(dwFileFolderType, dwActionType, szTargetFile, szFindName))
            {
                if (dwActionType == clsCommon.main.ActionType.allow)
                {
                    // The count guard keeps Enumerable.Last from throwing on an empty row
                    // collection and keeps Rows[Count - 1] from indexing -1.
                    if (gridUserDefined_allow.Rows.Count > 0)
                    {
                        // Scrolls to the last row and makes it current, so the user sees the
                        // bottom of the list after an add.
                        gridUserDefined_allow.TableElement.ScrollToRow(Enumerable.Last<Telerik.WinControls.UI.GridViewRowInfo>(gridUserDefined_allow.Rows));
                        gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[gridUserDefined_allow.Rows.Count - 1];
                    }
                    // Runs even when the grid is empty. The button state refresh depends on the
                    // selection that SetSelectRow leaves behind.
                    refCommon.SetSelectRow(gridUserDefined_allow);
                    EnableDisableControls_UserDefined_allow();
                }
                else if (dwActionType == clsCommon.main.ActionType.disallow)
                {
                    // Same guard as the allow grid: Last and Rows[Count - 1] would fail if the
                    // grid had no rows.
                    if (gridUserDefined_disallow.Rows.Count > 0)
                    {
                        gridUserDefined_disallow.TableElement.ScrollToRow(Enumerable.Last<Telerik.WinControls.UI.GridViewRowInfo>(gridUserDefined_disallow.Rows));
                        gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[gridUserDefined_disallow.Rows.Count - 1];
                    }
                    refCommon.SetSelectRow(gridUserDefined_disallow);
                    EnableDisableControls_UserDefined_disallow();
                }
            }
        }

        /// <summary>
        /// Selecting every row changes what the allow grid's buttons can act on, so their states
        /// are recomputed straight away.
        /// </summary>
        private void cmdAddSelectAll_Click(object sender, EventArgs e)
        {
            gridUserDefined_allow.SelectAll();
            EnableDisableControls_UserDefined_allow();
        }

        /// <summary>
        /// Same as cmdAddSelectAll_Click, but for the disallow grid.
        /// </summary>
        private void cmdAddSelectAll_DA_Click(object sender, EventArgs e)
        {
            gridUserDefined_disallow.SelectAll();
            EnableDisableControls_UserDefined_disallow();
        }
        
        /// <summary>
        /// Removes every selected row from the allow grid. Nothing happens when no row is selected.
        /// </summary>
        private void cmdDeleteItems_Click(object sender, EventArgs e)
        {
            if (gridUserDefined_allow.SelectedRows.Count > 0)
            {
                // The selection is copied into a fixed array first. Removing rows shrinks the live
                // SelectedRows collection, so looping over it directly would skip rows or change
                // it while it is being walked.
                Telerik.WinControls.UI.GridViewDataRowInfo[] transferList = new Telerik.WinControls.UI.GridViewDataRowInfo[gridUserDefined_allow.SelectedRows.Count];
                gridUserDefined_allow.SelectedRows.CopyTo(transferList, 0);

                // BeginUpdate and EndUpdate enclose the removals so the grid redraws once for the
                // whole batch instead of once per removed row.
                gridUserDefined_allow.BeginUpdate();
                for (int i = 0; i < transferList.Length; i++)
                {
                    gridUserDefined_allow.Rows.Remove(transferList[i]);
                }
                gridUserDefined_allow.EndUpdate();
                // Only after all rows are gone is a new selection set and are the allow-grid
                // buttons recomputed for it.
                refCommon.SetSelectRow(gridUserDefined_allow);
                EnableDisableControls_UserDefined_allow();
            }
        }

        /// <summary>
        /// Mirror of cmdDeleteItems_Click for the disallow grid, with the same snapshot-then-remove
        /// order.
        /// </summary>
        private void cmdDeleteItems_DA_Click(object sender, EventArgs e)
        {
            if (gridUserDefined_disallow.SelectedRows.Count > 0)
            {
                Telerik.WinControls.UI.GridViewDataRowInfo[] transferList = new Telerik.WinControls.UI.GridViewDataRowInfo[gridUserDefined_disallow.SelectedRows.Count];
                gridUserDefined_disallow.SelectedRows.CopyTo(transferList, 0);

                gridUserDefined_disallow.BeginUpdate();
                for (int i = 0; i < transferList.Length; i++)
                {
                    gridUserDefined_disallow.Rows.Remove(transferList[i]);
                }
                gridUserDefined_disallow.EndUpdate();
                refCommon.SetSelectRow(gridUserDefined_disallow);
                EnableDisableControls_UserDefined_disallow();
            }
        }

        /// <summary>
        /// Every cell created for the block-control list view wraps its text, so long names take
        /// extra lines instead of being cut off.
        /// </summary>
        private void lstBlockControl_CellCreating(object sender, Telerik.WinControls.UI.ListViewCellElementCreatingEventArgs e)
        {
            e.CellElement.TextWrap = true;
        }

        /// <summary>
        /// Formatting can run again whenever cells are redrawn, and each pass reapplies the global
        /// grid font and colour.
        /// </summary>
        private void lstBlockControl_CellFormatting(object sender, Telerik.WinControls.UI.ListViewCellFormattingEventArgs e)
        {
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }

        /// <summary>
        /// Enables Apply and Cancel together only when at least one of the eight idle-time,
        /// auto-run or hotkey controls differs from the stored value in mainOption. Example:
        /// ticking Ctrl enables both buttons, and unticking it again makes every comparison equal,
        /// so both are disabled. Language and backup settings are not part of this comparison.
        /// </summary>
        void IsOptionsChanged()
        {
            if (chkAutoRun.Checked == mainOption.bAutoRun
                && chkUsingIdleTime.Checked == mainOption.bUsingIdleTime
                && (int)intIdleTime.Value == mainOption.iIdleTime
                && chkUsingHotKey.Checked == mainOption.bHotKey
                && chkCtrl.Checked == mainOption.bHotKey_Ctrl
                && chkAlt.Checked == mainOption.bHotKey_Alt
                && chkShift.Checked == mainOption.bHotKey_Shift
                && cboHotKey.SelectedIndex == mainOption.HotKey_Index
                )
            {
                cmdOptionApply.Enabled = false;
                cmdOptionCancel.Enabled = false;
            }
            else
            {
                cmdOptionApply.Enabled = true;
                cmdOptionCancel.Enabled = true;
            }
        }
        
        private void cmdOptionCancel_Click(object sender, EventArgs e)
        {
            // Reloads the option controls through ReadDataToOptionControl. The buttons are then
            // disabled directly, without calling IsOptionsChanged.
            ReadDataToOptionControl(false);
            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
        }
        /// <summary>
        /// The idle timer runs only when bSet is true and iMinute is positive. Zero or negative
        /// minutes always stop it. Example: (true, 5) enables it, (true, 0) disables it, and
        /// (false, 5) disables it.
        /// </summary>
        void SetIdleTimer(bool bSet, int iMinute)
        {
            if (iMinute > 0)
                tmrIdleTime.Enabled = bSet;
            else
                tmrIdleTime.Enabled = false;
        }
        /// <summary>
        /// Saves the option controls to mainOption and tb_option. Nothing is saved when there is no
        /// database connection or when the hotkey controls are rejected.
        /// </summary>
        private void cmdOptionApply_Click(object sender, EventArgs e)
        {
            if (!refSQLite.IsConnectionDB(true))
                return;

            SQLiteCommand sql_cmnd;
            int i_autorun = 0;
            int i_usingidletime = 0;
            int i_idletime = 0;

            int i_usinghotkey = 0;
            int i_ctrl = 0;
            int i_alt = 0;
            int i_shift = 0;
            int i_hotkey = 0;


            // The hotkey check runs before any mainOption field is written. If it rejects the
            // combination, both the in-memory options and the database stay unchanged.
            if (!refCommon.CheckControlOfHotKey(this, chkUsingHotKey, chkCtrl, chkAlt, chkShift))
                return;

            mainOption.bAutoRun = chkAutoRun.Checked;
            // Auto-run is installed or removed on every Apply, even when chkAutoRun is unchanged.
            // The program path is the startup folder joined with g_StartupProcessName.
            refCommon.AutoRunInstall(mainOption.bAutoRun, clsGlobal.clsGlobal.g_ProductName, Application.StartupPath + "\\" + clsGlobal.clsGlobal.g_StartupProcessName);
            i_autorun = (mainOption.bAutoRun == true) ? 1 : 0;

            // The idle timer is reset only when the checkbox or the minute value changed. The
            // integers below are taken from mainOption either way, so unchanged values are still
            // written.
            if (chkUsingIdleTime.Checked != mainOption.bUsingIdleTime || (int)intIdleTime.Value != mainOption.iIdleTime)
            {
                mainOption.bUsingIdleTime = chkUsingIdleTime.Checked;
                mainOption.iIdleTime = (int)intIdleTime.Value;
                // An idle time of 0 leaves the timer stopped even if chkUsingIdleTime is ticked.
                SetIdleTimer(mainOption.bUsingIdleTime, mainOption.iIdleTime);
            }
            i_usingidletime = (mainOption.bUsingIdleTime == true) ? 1 : 0;
            i_idletime = mainOption.iIdleTime;

            // The hotkey fields are copied only when at least one of the five hotkey controls
            // changed.
            if (chkUsingHotKey.Checked != mainOption.bHotKey
                || chkCtrl.Checked != mainOption.bHotKey_Ctrl
                || chkAlt.Checked != mainOption.bHotKey_Alt
                || chkShift.Checked != mainOption.bHotKey_Shift
                || cboHotKey.SelectedIndex != mainOption.HotKey_Index)
            {
                mainOption.bHotKey = chkUsingHotKey.Checked;
                mainOption.bHotKey_Ctrl = chkCtrl.Checked;
                mainOption.bHotKey_Alt = chkAlt.Checked;
                mainOption.bHotKey_Shift = chkShift.Checked;
                mainOption.HotKey_Index = cboHotKey.SelectedIndex;
            }
            // Each flag becomes 1 or 0 for the integer columns of tb_option, and the hotkey is
            // stored as the combo box index.
            i_usinghotkey = (mainOption.bHotKey == true) ? 1 : 0;
            i_ctrl = (mainOption.bHotKey_Ctrl == true) ? 1 : 0;
            i_alt = (mainOption.bHotKey_Alt == true) ? 1 : 0;
            i_shift = (mainOption.bHotKey_Shift == true) ? 1 : 0;
            i_hotkey = mainOption.HotKey_Index;


            // The table is emptied and then refilled with one row. After a successful Apply,
            // tb_option holds exactly the row inserted next.
            sql_cmnd = new SQLiteCommand("delete from tb_option ", clsSQLite.clsSQLite.sql_conn);
            sql_cmnd.ExecuteNonQuery();
            // Every value concatenated here is an integer. Example: auto-run on, idle time off at
            // 10 minutes, and Ctrl+Alt with combo index 3 gives values (1, 0, 10, 1, 1, 1, 0, 3).
            sql_cmnd = new SQLiteCommand("insert into tb_option " +
                " (autorun, usingidletime, idletime,    usinghotkey, ctrl, alt, shift, hotkey ) " +
                "  values ( " + i_autorun + ", " + i_usingidletime + ", " + i_idletime + ", " + i_usinghotkey + ", " + i_ctrl + ", " + i_alt + ", " + i_shift + ", " + i_hotkey + ") ",
                clsSQLite.clsSQLite.sql_conn);
            sql_cmnd.ExecuteNonQuery();

            // The controls and mainOption now match, so both buttons are disabled as
            // IsOptionsChanged would do.
            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
        }

        private void cboLanguage_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // SelectedIndex is negative when nothing is selected, and that case is ignored.
            int index = cboLanguage.SelectedIndex;
            if (index < 0)
                return;

            string szLangName = cboLanguage.Items[index].Text;
            // The item text is passed to SetLanguage as the language name, and the item Tag holds
            // the file name passed with it.
            string szFileName = (string)cboLanguage.Items[index].Tag;

            // While bIsIgnore is set, a selection change is accepted without loading any language.
            if (!bIsIgnore)
            {
                clsLang.clsLang refLang = new clsLang.clsLang();
                // The language, ransom popup and license texts are rebuilt only when SetLanguage
                // reports success. On failure the current texts stay.
                if (refLang.SetLanguage(szLangName, szFileName))
                {
                    InitializeLanguage();
                    InitializeRansomPopupString();
                    InitializeLanguage_License();
                }
            }
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The timer is disabled first so this runs once. bCloseByUninstall is set before Close so
        /// FormClosing finalizes without asking the user.
        /// </summary>
        private void tmrCloseMain_Tick(object sender, EventArgs e)
        {
            tmrCloseMain.Enabled = false;
            bCloseByUninstall = true;
            this.Close();
        }

        public void CloseByUninstall()
        {
            // Only the close timer is started here. The form closes on the timer's next tick,
            // after the invoked delegate has returned to the caller.
            Invoke((MethodInvoker)delegate // runs on UI thread
            {
                tmrCloseMain.Enabled = true;
            });
        }

        /// <summary>
        /// Decides whether a close goes ahead. Shutdown, uninstall and driver-error closes always
        /// finalize. A visible form with the close menu disabled and any Task Manager close are
        /// cancelled. A user close needs BeforeQuit to agree. Every other reason finalizes. The
        /// order matters: shutdown and uninstall are checked before the cancel rules, so those
        /// closes are never blocked.
        /// </summary>
        private void frmBlockRansomMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                FinalizeStep();
                return;
            }

            if (bCloseByUninstall)
            {
                FinalizeStep();
                return;
            }

            if (bErrorForceStopByDriver)
            {
                FinalizeStep();
                return;
            }

            // The close-menu block applies only while the form is visible. A hidden form falls
            // through to the remaining checks.
            if (bDisabledCloseMenu && Visible)
            {
                e.Cancel = true;
                return;
            }

            // A close requested from Task Manager is always cancelled at this point.
            if (e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                return;
            }

            if (e.CloseReason == CloseReason.UserClosing)
            {
                // When BeforeQuit returns false, the close is cancelled and FinalizeStep is not
                // run.
                if (!BeforeQuit())
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached for a user close that BeforeQuit accepted and for other reasons such as an
            // application exit call or an owner form closing.
            FinalizeStep();
            return;
        }

        /// <summary>
        /// Shows a five-second desktop alert on a red background. The process name is on one line
        /// and the shortened file path is on the next.
        /// </summary>
        void DisplayBlockAlert(string szProcess, string szFile)
        {
            Telerik.WinControls.UI.RadDesktopAlert refAlert = new Telerik.WinControls.UI.RadDesktopAlert();

            refAlert.AutoCloseDelay = 5;
            refAlert.FixedSize = new Size(300, 100);
            refAlert.Opacity = 0.9F;
            refAlert.PopupAnimationDirection = Telerik.WinControls.UI.RadDirection.Up;
            refAlert.ShowOptionsButton = false;
            refAlert.ShowPinButton = false;
            refAlert.ThemeName = "TelerikMetro";
            refAlert.CaptionText = clsLang.clsLang.msg_item_block_ransom;
            refAlert.Popup.AlertElement.BackColor = Color.FromArgb(255, 128, 128);


            string szTemp = clsLang.clsLang.msg_file + ": " + szFile;
            // The width passed is (300 - 80) * 2 = 440. strCenterEllipsis uses it with the alert's
            // content font to shorten the file line.
            string szGetName = refCommon.strCenterEllipsis(szTemp, (refAlert.FixedSize.Width - 80) * 2, refAlert.Popup.AlertElement.ContentElement.Font);
            refAlert.ContentText = clsLang.clsLang.msg_process + ": " + szProcess + "\n" + szGetName;
            refAlert.Show();
        }

        /// <summary>
        /// Handles WM_COPYDATA and WM_HOTKEY. Each break leaves the whole switch, so a rejected
        /// backup message also skips the block section for that message. Every message, handled or
        /// not, still reaches base.WndProc at the end.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x4A:      // WM_COPYDATA
                    {
                        // The backup section and the block section are gated separately. The same
                        // message passes through both when both options are on, and dwData selects
                        // which branch acts.
                        if (mainOption.bBackupActivate)
                        {
                            clsCommon.main.COPYDATASTRUCT mystr = (clsCommon.main.COPYDATASTRUCT)m.GetLParam(typeof(clsCommon.main.COPYDATASTRUCT));
                            if (mystr.dwData == (IntPtr)2)
                            {
                                string strMsg = mystr.lpData;
                                int iActionType = 0;
                                string szSource = "";
                                string szDestination = "";
                                string szProcess = "";

                                string[] arr = new string[] { g_delimeter };
                                string[] values = strMsg.Split(arr, StringSplitOptions.None);

                                // Exactly four fields are expected: action type, source,
                                // destination and process. Any other count leaves the switch
                                // without queuing anything.
                                if (values.Length != 4)
                                    break;

                                iActionType = int.Parse(values[0]);
                                szSource = values[1];
                                szDestination = values[2];
                                szProcess = values[3];

                                // A message with an empty process field is dropped before anything
                                // is queued.
                                if (szProcess.Length == 0)
                                    break;

                                // 쓰기 작업이 들어와도.. 대상 폴더가 없으면.. 이건.. 기본 폴더 감시다..
                                // 그냥 원본만 보낸다.. 1 또는 2로..
                                if (iActionType == (int)clsGlobal.clsGlobal.ActionType_Backup.Write && File.Exists(szDestination) == false)
                                {
                                    // A Write whose destination file does not exist becomes a
                                    // Create with an empty destination, but only if the source
                                    // exists. If both are missing, the item stays a Write.
                                    if (File.Exists(szSource))
                                    {
                                        iActionType = (int)clsGlobal.clsGlobal.ActionType_Backup.Create;
                                        szDestination = "";
                                    }
                                }

                                // Duplicates are dropped without regard to case. Create and Write
                                // items are matched on Source, and other actions on Destination.
                                // Example: with C:\A\x.doc already queued, a Write for c:\a\X.DOC
                                // is ignored.
                                bool bIsSame = false;
                                foreach (BackupDataType item in g_BackupDataLists)
                                {
                                    if (iActionType == (int)clsGlobal.clsGlobal.ActionType_Backup.Create || iActionType == (int)clsGlobal.clsGlobal.ActionType_Backup.Write)
                                    {
                                        if (String.Compare(item.Source, szSource, true) == 0)
                                        {
                                            bIsSame = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (String.Compare(item.Destination, szDestination, true) == 0)
                                        {
                                            bIsSame = true;
                                            break;
                                        }
                                    }
                                }
                                if (bIsSame)
                                    break;

                                refLog.WriteLogFile(String.Format("[Debug] CSharp Add New Data For Backup Action=[{0}] Source=[{1}], Destination=[{2}]  Process=[{3}]",
                                         iActionType, szSource, szDestination, szProcess), clsLog.main.LogType.Information);

                                // The item waits in g_BackupDataLists until timerBackup_Tick
                                // removes and processes it.
                                g_BackupDataLists.Add(new BackupDataType()
                                {
                                    ActionType = iActionType,
                                    Source = szSource,
                                    Destination = szDestination,
                                    Process = szProcess
                                });
                            }
                            // dwData 3 opens one frmNotify owned by this form. It does nothing
                            // when the show-today flag is set or when a form named frmNotify is
                            // already open.
                            if (mystr.dwData == (IntPtr)3)
                            {
                                if (clsGlobal.clsGlobal.g_DoNotShowToday_Backup_Explorer)
                                    break;

                                bool bAlreadyOpen = false;
                                foreach (Form form in Application.OpenForms)
                                {
                                    if (String.Compare(form.Name, "frmNotify", true) == 0)
                                    {
                                        bAlreadyOpen = true;
                                        break;
                                    }
                                }

                                if (!bAlreadyOpen)
                                {
                                    frmNotify refNotify;
                                    refNotify = new frmNotify();
                                    refNotify.Show(this);
                                }
                            }
                        }

                        if (mainOption.bBlockRansom)
                        {
                            // The structure is read again from LParam because this section does
                            // not depend on the backup section having run.
                            clsCommon.main.COPYDATASTRUCT mystr = (clsCommon.main.COPYDATASTRUCT)m.GetLParam(typeof(clsCommon.main.COPYDATASTRUCT));
                            if (mystr.dwData == (IntPtr)4)               // Block Notify from Driver
                            {
                                string strMsg = mystr.lpData;
                                string szType = "";
                                string szFile = "";
                                string szProcess = "";
                                string szProcessPath = "";

                                string[] arr = new string[] { g_delimeter };
                                string[] values = strMsg.Split(arr, StringSplitOptions.None);
                                // Four fields are expected: block type, file name, process name
                                // and process path.
                                if (values.Length != 4)
                                    break;

                                // D\t\t\tFile Name\t\t\tksh.exe (8284 bytes)
                                // D\t\t\tFile Name\t\t\tC:\Utility\sysinternals\windows\procexp.exe (1872 bytes)
                                // D\t\t\tFile Name\t\t\tC:\Utility\sysinternals\windows\procexp64.exe (1414 bytes)
                                // D\t\t\tFile Name\t\t\tC:\Utility\sysinternals\windows\procexp64a.exe (1243 bytes)
                                // D\t\t\tFile Name\t\t\t\??\C:\Utility\sysinternals\windows\\Copy of procexp.exe (1872 bytes)		            
                                szType = values[0];
                                szFile = values[1];
                                szProcess = values[2];
                                szProcessPath = values[3];

                                // An empty field or a missing database connection drops the
                                // notification without logging it.
                                if (szType.Length == 0 || szFile.Length == 0 || szProcess.Length == 0 || szProcessPath.Length == 0 || !refSQLite.IsConnectionDB(true))
                                    break;

                                // log DB Max 1024
                                if (szFile.Length >= 1024)
                                    szFile = szFile.Substring(0, 1024);
                                // process name max is 128
                                if (szProcess.Length >= 128)
                                    szProcess = szProcess.Substring(0, 128);
                                // process path max is 1024
                                if (szProcessPath.Length >= 1024)
                                    szProcessPath = szProcessPath.Substring(0, 1024);

                                // The insert is parameterized, and transdate is SQLite's local
                                // current time, not a value from the message.
                                SQLiteCommand sql_cmnd = new SQLiteCommand("insert into tb_ransom (type, filename, process, processpath, transdate) " +
                                    " values (@type, @filename, @process, @processpath,  DATETIME('now', 'localtime'))",
                                    clsSQLite.clsSQLite.sql_conn);
                                sql_cmnd.Parameters.AddWithValue("@type", szType);
                                sql_cmnd.Parameters.AddWithValue("@filename", szFile);
                                sql_cmnd.Parameters.AddWithValue("@process", szProcess);
                                sql_cmnd.Parameters.AddWithValue("@processpath", szProcessPath);
                                sql_cmnd.ExecuteNonQuery();

                                // window down alert message
                                if (mainOption.bDenyPopup)
                                {
                                    // A popup appears only for type D and only when bDenyPopup is
                                    // on. Other types are stored without a popup.
                                    if (szType == "D")
                                        DisplayBlockAlert(szProcess, szFile);
                                }
                            }
                            // Three fields are expected. The third is used as both the name and
                            // the target name.
                            if (mystr.dwData == (IntPtr)5)               // Add new userdefined white list from Driver
                            {
                                string strMsg = mystr.lpData;
                                string szType = "";
                                string szKind = "";
                                string szProcess = "";
                                string szProcessPath = "";

                                string[] arr = new string[] { g_delimeter };
                                string[] values = strMsg.Split(arr, StringSplitOptions.None);
                                if (values.Length != 3)
                                    break;

                                szType = values[0];     // A or D
                                szKind = values[1];     // P or F
                                szProcess = values[2];
                                szProcessPath = values[2];  // same

                                if (szType.Length == 0 || szKind.Length == 0 || szProcess.Length == 0 || szProcessPath.Length == 0 || !refSQLite.IsConnectionDB(true))
                                    break;

                                // process path max is 1024
                                if (szProcess.Length >= 1024)
                                    szProcess = szProcess.Substring(0, 1024);

                                // Every row inserted here gets seqno 100.
                                SQLiteCommand sql_cmnd = new SQLiteCommand("insert into tb_ransom_user_process (seqno, allowtype, kind, name, targetname) " +
                                    " values (100, @allowtype, @kind, @name, @targetname)",
                                    clsSQLite.clsSQLite.sql_conn);
                                sql_cmnd.Parameters.AddWithValue("@allowtype", szType);
                                sql_cmnd.Parameters.AddWithValue("@kind", szKind);
                                sql_cmnd.Parameters.AddWithValue("@name", szProcess);
                                sql_cmnd.Parameters.AddWithValue("@targetname", szProcess);
                                // The row is written whatever szType holds. Only A or D is then
                                // added to an in-memory list, so any other value reaches the table
                                // alone.
                                sql_cmnd.ExecuteNonQuery();

                                //add data to array so that already existed process does not block.
                                if (szType == "A")
                                    gUserDefinedLists_allow.Add(new UserDefinedRansomType() { TypeCode = szKind, Name = szProcess, TargetName = szProcess });
                                else if (szType == "D")
                                    gUserDefinedLists_disallow.Add(new UserDefinedRansomType() { TypeCode = szKind, Name = szProcess, TargetName = szProcess });

                                // The block-control list is refreshed after the in-memory lists
                                // have been updated.
                                Refresh_lstBlockControl();
                            }
                        }
                    }
                    break;

                // Acts only while the form is hidden and no logon dialog is open.
                case 0x312:     // WM_HOTKEY
                    if (!Visible && !bAlreadyDisplayLogonWindow)
                    {
                        // The flag is set before the modal ShowDialog because this window's
                        // messages keep being dispatched while the dialog is open. A second hotkey
                        // during the dialog therefore finds the flag set and does nothing.
                        bAlreadyDisplayLogonWindow = true;

                        frmLogon frmLogon = new frmLogon(clsLang.clsLang.msg_logon);
                        DialogResult dr = frmLogon.ShowDialog();

                        bAlreadyDisplayLogonWindow = false;

                        // The window is restored only after a successful logon. Cancelling the
                        // dialog leaves it hidden.
                        if (dr == DialogResult.OK)
                        {
                            RestoreWindow(true);
                        }
                    }
                    break;
            }
            // Called for every message, including those handled above, so default processing is
            // never skipped.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Records one finished backup in tb_backup. Exceptions are logged and not rethrown, so one
        /// failed insert does not stop the backup loop in timerBackup_Tick.
        /// </summary>
        void SQL_Insert(int dwActionType, string szSource, string szBackup, string szProcess)
        {
            try
            {
                if (!refSQLite.IsConnectionDB(true))
                    return;

                // Long values are cut to their first characters. Example: a 1500-character source
                // keeps its first 1024, while a value of exactly 1024 is unchanged.
                if (szSource.Length >= 1024)
                    szSource = szSource.Substring(0, 1024);
                if (szBackup.Length >= 1024)
                    szBackup = szBackup.Substring(0, 1024);
                if (szProcess.Length >= 128)
                    szProcess = szProcess.Substring(0, 128);

                SQLiteCommand sql_cmnd = new SQLiteCommand("insert into tb_backup (actiontype, source, backup, process, backupdate) " +
                    " values (@actiontype, @source, @backup, @process,  DATETIME('now', 'localtime'))",
                    clsSQLite.clsSQLite.sql_conn);
                sql_cmnd.Parameters.AddWithValue("@actiontype", dwActionType);
                sql_cmnd.Parameters.AddWithValue("@source", szSource);
                sql_cmnd.Parameters.AddWithValue("@backup", szBackup);
                sql_cmnd.Parameters.AddWithValue("@process", szProcess);
                sql_cmnd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(String.Format("Exception on SQL_Insert. Message={0}", ex.Message), clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Works through the queued backup jobs. It returns without touching the timer when backup
        /// is off, the queue is empty or no backup folder is set, so queued items wait for a later
        /// tick. Otherwise the timer is stopped for the loop and restarted at the end, so a tick
        /// cannot start while a message box from this loop is open.
        /// </summary>
        private void timerBackup_Tick(object sender, EventArgs e)
        {
            if (!mainOption.bBackupActivate)
                return;
            if (g_BackupDataLists.Count() == 0)
                return;

            bool bResult = false;
            int iAction = 0;
            string szSource = "";
            string szDestination = "";
            string szProcess = "";
            string szMainFolder = mainOption.BackupFolder;
            string szNewFileName = "";
            string szTemp = "";      // for cut
            int iErrorCode = 0;
            if (szMainFolder.Length <= 0)
                return;

            timerBackup.Enabled = false;

            // g_IsTooLong is cleared once per tick and read after each failed backup to decide
            // whether to show the too-long message.
            clsWipe.Main.g_IsTooLong = false;
            bool bAlreadyDisplyedErrorBox = false;

            // The loop runs from the end so RemoveAt(i) never shifts items not yet visited, which
            // means the newest items are handled first. Each item is removed before it is
            // processed, so a failed item is not retried.
            for (int i = g_BackupDataLists.Count - 1; i >= 0; i--)
            {
                iAction = g_BackupDataLists[i].ActionType;
                szSource = g_BackupDataLists[i].Source;
                szDestination = g_BackupDataLists[i].Destination;
                szProcess = g_BackupDataLists[i].Process;
                g_BackupDataLists.RemoveAt(i);

                // Create and Write jobs back up the source path. Any other action backs up the
                // destination path.
                if (iAction == (int)clsGlobal.clsGlobal.ActionType_Backup.Create || iAction == (int)clsGlobal.clsGlobal.ActionType_Backup.Write)
                    szTemp = szSource;
                else
                    szTemp = szDestination;

                // if the popup box has already opend, we don't display it for several times..
                bool bDisplayTooLongMsg = false;
                // Only the first error box of a tick is shown. Later overlong paths are only
                // logged.
                if (bAlreadyDisplyedErrorBox == false)
                    bDisplayTooLongMsg = true;
                
                // An overlong path is not backed up, but there is no continue here, so the desktop
                // alert below can still report it as a failure.
                if (refCommon.checkTooLongFile(this, szTemp, bDisplayTooLongMsg) == false)
                {
                    refLog.WriteLogFile(String.Format("Exceed path length 260.. file name {0}.. Process is {1}",
                         szTemp, szProcess), clsLog.main.LogType.Error);
                    bResult = false;
                    iAction = (int)clsGlobal.clsGlobal.ActionType_Backup.NA;
                    bAlreadyDisplyedErrorBox = true;
                }
                else
                {
                    // A missing file or one over the size limit is skipped with only a log entry,
                    // and no alert is shown.
                    if (File.Exists(szTemp) == false)
                    {
                        refLog.WriteLogFile(String.Format("{0} is not existed.. Process is {1}",
                             szTemp, szProcess), clsLog.main.LogType.Error);
                        continue;
                    }

                    FileInfo fi = new FileInfo(szTemp);
                    // MaxSize is in megabytes. Example: MaxSize 50 gives a limit of 52,428,800
                    // bytes, and a file of exactly that size is still backed up.
                    if (fi.Length > mainOption.MaxSize * 1024 * 1024)
                    {
                        refLog.WriteLogFile(String.Format("Target file {0} is exeed size {1} MB",
                             szTemp, mainOption.MaxSize), clsLog.main.LogType.Error);
                        continue;
                    }

                    szNewFileName = "";

                    // EachFileBackUp runs only when the item has a source path. It reports the new
                    // file name and an error code through its ref arguments.
                    if (szSource.Length > 0)
                    {
                        bResult = refWipe.EachFileBackUp(szTemp, szMainFolder, ref szNewFileName, ref iErrorCode);
                    }

                    if (bResult)
                    {
                        // tb_backup stores the path that was backed up as the source and the name
                        // returned by EachFileBackUp as the backup.
                        SQL_Insert(iAction, szTemp, szNewFileName, szProcess);
                    }
                    else
                    {
                        // The too-long box is shown at most once per tick, and only when
                        // EachFileBackUp set g_IsTooLong.
                        if (clsWipe.Main.g_IsTooLong && bAlreadyDisplyedErrorBox == false)
                        {
                            string szMsg = clsLang.clsLang.msg_folder_too_long + "\n\n" +
                                clsLang.clsLang.msg_fail_some_backup;
                            refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                            bAlreadyDisplyedErrorBox = true;
                        }
                    }
                }
                //display desktop alert
                if (mainOption.bDisplayBackup)
                {
                    // When bDisplayBackup is on, every item that reaches this point gets its own
                    // alert, whether it succeeded or failed.
                    Telerik.WinControls.UI.RadDesktopAlert refAlert = new Telerik.WinControls.UI.RadDesktopAlert();

                    refAlert.AutoCloseDelay = 4;
                    refAlert.FixedSize = new Size(300, 100);
                    refAlert.Opacity = 0.9F;
                    refAlert.PopupAnimationDirection = Telerik.WinControls.UI.RadDirection.Up;
                    refAlert.ShowOptionsButton = false;
                    refAlert.ShowPinButton = false;
                    refAlert.ThemeName = "TelerikMetro";

                    if (bResult == false)
                    {
                        // Both failure cases use the same caption. A positive iErrorCode chooses
                        // the stronger red.
                        if (iErrorCode > 0)
                        {
                            refAlert.CaptionText = clsLang.clsLang.msg_error + " : " + clsLang.clsLang.msg_backup_page_main;
                            refAlert.Popup.AlertElement.BackColor = Color.FromArgb(255, 128, 128);        // red
                        }
                        else
                        {
                            refAlert.CaptionText = clsLang.clsLang.msg_error + " : " + clsLang.clsLang.msg_backup_page_main;
                            refAlert.Popup.AlertElement.BackColor = Color.FromArgb(255, 225, 225);        // light red
                        }
                    }
                    else
                    {
                        refAlert.CaptionText = clsLang.clsLang.msg_backup_page_main;
                        refAlert.Popup.AlertElement.BackColor = Color.FromArgb(240, 243, 240);         // gray
                    }
                    string szTempMsg = clsLang.clsLang.msg_file + ": " + szTemp;
                    // The width passed is (300 - 80) * 3 = 660, one third more than the 440 used
                    // in DisplayBlockAlert.
                    string szGetName = refCommon.strCenterEllipsis(szTempMsg, (refAlert.FixedSize.Width - 80) * 3, refAlert.Popup.AlertElement.ContentElement.Font);

                    refAlert.ContentText = szGetName;
                    refAlert.Show();
                }
            }
            // Restarted only after every queued item has been removed and handled.
            timerBackup.Enabled = true;
        }

        private void chkAutoRun_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            IsOptionsChanged();
        }

        private void chkUsingIdleTime_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The idle-minute control is enabled or disabled with the checkbox before the change
            // check runs.
            refCommon.EnableDisableControlOfCheckBoxPlusOneControl(chkUsingIdleTime, intIdleTime);
            IsOptionsChanged();
        }

        private void chkUsingHotKey_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The modifier checkboxes and key combo are enabled or disabled with the hotkey
            // checkbox before the change check runs.
            refCommon.EnableDisableControlOfHotKey(chkUsingHotKey, chkCtrl, chkAlt, chkShift, cboHotKey);
            IsOptionsChanged();
        }

        private void chkCtrl_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Each option control change reruns the comparison that enables Apply and Cancel.
            IsOptionsChanged();
        }

        private void chkAlt_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            IsOptionsChanged();
        }

        private void chkShift_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            IsOptionsChanged();
        }

        private void intIdleTime_ValueChanged(object sender, EventArgs e)
        {
            IsOptionsChanged();
        }

        private void cboHotKey_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            IsOptionsChanged();
        }

        private void cmdSFSelectAll_Click(object sender, EventArgs e)
        {
            gridSecureFolder.SelectAll();
            EnableDisableControls_SecureFolder();
        }

        /// <summary>
        /// Uses the same pattern as the user-defined grids: snapshot the selection, remove the rows
        /// in one update, then reselect and refresh the buttons.
        /// </summary>
        private void cmdSFDeleteItems_Click(object sender, EventArgs e)
        {
            if (gridSecureFolder.SelectedRows.Count > 0)
            {
                Telerik.WinControls.UI.GridViewDataRowInfo[] transferList = new Telerik.WinControls.UI.GridViewDataRowInfo[gridSecureFolder.SelectedRows.Count];
                gridSecureFolder.SelectedRows.CopyTo(transferList, 0);

                gridSecureFolder.BeginUpdate();
                for (int i = 0; i < transferList.Length; i++)
                {
                    gridSecureFolder.Rows.Remove(transferList[i]);
                }
                gridSecureFolder.EndUpdate();
                refCommon.SetSelectRow(gridSecureFolder);
                EnableDisableControls_SecureFolder();
            }
        }
    }
}
