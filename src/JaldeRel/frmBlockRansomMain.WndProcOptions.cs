/*
 * Handles the main form's user-defined allow/deny lists, its option page, its closing rules, and
 * the window messages sent by the file monitor. WM_COPYDATA payloads are text fields joined by
 * g_delimeter. Backup events are queued in g_BackupDataLists, and timerBackup_Tick later drains
 * that queue, copies each file with refWipe.EachFileBackUp and records it in tb_backup. Ransom
 * events go straight into tb_ransom, and user allow/deny decisions go into tb_ransom_user_process
 * and the in-memory lists. The mainOption field is the saved snapshot of the options.
 * IsOptionsChanged compares the controls against it, and cmdOptionApply_Click writes the controls
 * back into it and into tb_option.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JaldeRel;
using System.Reflection;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Data;
using Microsoft.Win32;
using WaitForms;
using System.Diagnostics.PerformanceData;
using System.Runtime.CompilerServices;

namespace JaldeRel
{
    // Ransom List
    //  typecode : D - Deny.   A - Allow (Not Block)
    // 
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        // ----------------------------------------------------------

        private MainOptionType mainOption;


        // ----------------------------------------------------------

        // ---------------------------------------------------------------------------
        // 

        #region UserDefined_Allow
        private void cmdAddItems_Click(System.Object sender, System.EventArgs e)
        {
            // Builds a borderless black window at 60% opacity with the same location and size as
            // this form, and shows it without blocking. The main window therefore looks dimmed
            // while the add dialog below is open.
            ShadowTransForm = new System.Windows.Forms.Form();
            ShadowTransForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ShadowTransForm.Location = this.Location;
            ShadowTransForm.Size = this.Size;
            ShadowTransForm.ShowInTaskbar = false;
            ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
            ShadowTransForm.BackColor = Color.Black;
            ShadowTransForm.Opacity = 0.6;
            ShadowTransForm.Show();

            // The dialog is opened in allow mode. Its GetData event calls
            // frmAddAllowedRansomware_GetData, which runs while ShowDialog is still blocking, so
            // the overlay stays visible during validation and any warning boxes.
            frmAddAllowedRansomware = new JaldeRel.frmFolderOrUser(this, clsCommon.main.ActionType.allow);
            frmAddAllowedRansomware.GetData += frmAddAllowedRansomware_GetData;
            frmAddAllowedRansomware.ShowDialog();

            // Once the dialog returns, the overlay is closed and the field is cleared, so the next
            // click builds a new one.
            if (ShadowTransForm != null)
            {
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }
        }
        /// <summary>
        /// Same flow as cmdAddItems_Click, but the dialog is opened with ActionType.disallow. The
        /// item it returns therefore lands in the deny grid. The same dialog field and GetData
        /// handler serve both lists.
        /// </summary>
        private void cmdAddItems_DA_Click(System.Object sender, System.EventArgs e)
        {
            ShadowTransForm = new System.Windows.Forms.Form();
            ShadowTransForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ShadowTransForm.Location = this.Location;
            ShadowTransForm.Size = this.Size;
            ShadowTransForm.ShowInTaskbar = false;
            ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
            ShadowTransForm.BackColor = Color.Black;
            ShadowTransForm.Opacity = 0.6;
            ShadowTransForm.Show();

            frmAddAllowedRansomware = new JaldeRel.frmFolderOrUser(this, clsCommon.main.ActionType.disallow);
            frmAddAllowedRansomware.GetData += frmAddAllowedRansomware_GetData;
            frmAddAllowedRansomware.ShowDialog();

            if (ShadowTransForm != null)
            {
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }
        }

        /// <summary>
        /// Checks the item chosen in the add dialog, works out the folder used for the location
        /// checks, and hands both to DecideUserDefined. Only when that call returns true does it
        /// scroll to and select the last row of the matching grid. Any check that fails returns
        /// before anything is added. A type that is none of File, Folder, Drive or Pattern reaches
        /// DecideUserDefined with an empty target folder.
        /// </summary>
        private void frmAddAllowedRansomware_GetData(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szSelectFile)
        {
            string szMsg = "";
            string szTargetPath = "";
            string szTargetFolder = "";
            string szPath = szSelectFile;

            if (dwFileFolderType == clsComFile.main.FileFolderType.File ||
                   dwFileFolderType == clsComFile.main.FileFolderType.Folder ||
                   dwFileFolderType == clsComFile.main.FileFolderType.Drive)
            {
                // Files, folders and drives all pass the path-length check first; a path that
                // fails it is dropped before any other test.
                if (!refCommon.checkTooLongFile(this, szPath, true)) return;

                if (dwFileFolderType == clsComFile.main.FileFolderType.File)
                {
                    // Only plain files must carry an executable extension; folders and drives skip
                    // this check and go straight to resolving the target path.
                    if (!refComFile.IsExecutableExtension(szPath))
                    {
                        // 특정 확장자 파일이 아님
                        szMsg = clsLang.clsLang.msg_ransom_select_executable;
                        refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                        return;
                    }
                }

                // A non-empty result of GetTargetPathName becomes the folder tested below. When it
                // returns "", the selected path itself is tested instead, so szTargetFolder is
                // never left empty for these three types.
                szTargetPath = refCommon.GetTargetPathName(szPath);
                if (szTargetPath != "")
                    szTargetFolder = szTargetPath;
                else
                    szTargetFolder = szPath;

                // Network folders, CD/DVD locations and virtual drives are each rejected in turn.
                // The first check that returns true ends the method, so later checks are skipped.
                if (refCommon.IsNetworkFolder(this, szTargetFolder, szPath, true)) return;
                if (refCommon.IsCDDVDFolder(this, szTargetFolder, szPath, true)) return;
                if (refCommon.IsVirtualDrive(this, szTargetFolder, szPath, true)) return;
            }
            else if (dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
            {
                // A pattern is not a real path, so no file-system checks apply: the text is passed
                // unchanged as both the path and the target.
                szPath = szSelectFile;
                szTargetFolder = szSelectFile;
            }

            if (DecideUserDefined(dwFileFolderType, dwActionType, szPath, szTargetFolder))
            {
                if (dwActionType == clsCommon.main.ActionType.allow)
                {
                    // The count guard matters because Rows.Last() throws on an empty sequence and
                    // Rows[Count - 1] would index -1. The new row is appended, so selecting the
                    // last row highlights it.
                    if (gridUserDefined_allow.Rows.Count > 0)
                    {
                        gridUserDefined_allow.TableElement.ScrollToRow(gridUserDefined_allow.Rows.Last());
                        gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[gridUserDefined_allow.Rows.Count - 1]; // 마지막 줄 선택
                    }

                    // SetSelectRow runs even when the grid is empty, and the button states are
                    // then recomputed from the new selection.
                    refCommon.SetSelectRow(gridUserDefined_allow);
                    EnableDisableControls_UserDefined_allow();
                }
                else if (dwActionType == clsCommon.main.ActionType.disallow)
                {
                    if (gridUserDefined_disallow.Rows.Count > 0)
                    {
                        gridUserDefined_disallow.TableElement.ScrollToRow(gridUserDefined_disallow.Rows.Last());
                        gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[gridUserDefined_disallow.Rows.Count - 1]; // 마지막 줄 선택
                    }

                    refCommon.SetSelectRow(gridUserDefined_disallow);
                    EnableDisableControls_UserDefined_disallow();
                }
            }
        }

        /// <summary>
        /// Selecting every row changes which buttons apply, so the allow-grid controls are
        /// refreshed right after.
        /// </summary>
        private void cmdAddSelectAll_Click(System.Object sender, System.EventArgs e)
        {
            gridUserDefined_allow.SelectAll();
            EnableDisableControls_UserDefined_allow();
        }
        /// <summary>
        /// Deny-grid counterpart of cmdAddSelectAll_Click.
        /// </summary>
        private void cmdAddSelectAll_DA_Click(System.Object sender, System.EventArgs e)
        {
            gridUserDefined_disallow.SelectAll();
            EnableDisableControls_UserDefined_disallow();
        }

        private void cmdDeleteItems_Click(System.Object sender, System.EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo[] tRows;
            // Nothing happens when no row is selected. Otherwise the selected rows are first
            // copied into an array, so the loop does not depend on SelectedRows while removals
            // change the selection.
            if (this.gridUserDefined_allow.SelectedRows.Count > 0)
            {
                tRows = new Telerik.WinControls.UI.GridViewDataRowInfo[this.gridUserDefined_allow.SelectedRows.Count];
                this.gridUserDefined_allow.SelectedRows.CopyTo(tRows, 0);
                // BeginUpdate/EndUpdate wrap the removals so the grid refreshes once after the
                // whole batch rather than after each row.
                this.gridUserDefined_allow.BeginUpdate();
                for (int i = 0; i < tRows.Length; i++)
                {
                    this.gridUserDefined_allow.Rows.Remove(tRows[i]);
                }
                this.gridUserDefined_allow.EndUpdate();

                // After removal the selection and button states are recomputed, because the rows
                // that drove them are gone.
                refCommon.SetSelectRow(this.gridUserDefined_allow);
                EnableDisableControls_UserDefined_allow();
            }
        }

        /// <summary>
        /// Deny-grid counterpart of cmdDeleteItems_Click, with the same copy-then-remove order.
        /// </summary>
        private void cmdDeleteItems_DA_Click(System.Object sender, System.EventArgs e)
        {
            Telerik.WinControls.UI.GridViewDataRowInfo[] tRows;
            if (this.gridUserDefined_disallow.SelectedRows.Count > 0)
            {
                tRows = new Telerik.WinControls.UI.GridViewDataRowInfo[this.gridUserDefined_disallow.SelectedRows.Count];
                this.gridUserDefined_disallow.SelectedRows.CopyTo(tRows, 0);
                this.gridUserDefined_disallow.BeginUpdate();
                for (int i = 0; i < tRows.Length; i++)
                {
                    this.gridUserDefined_disallow.Rows.Remove(tRows[i]);
                }
                this.gridUserDefined_disallow.EndUpdate();

                refCommon.SetSelectRow(this.gridUserDefined_disallow);
                EnableDisableControls_UserDefined_disallow();
            }
        }

        #endregion
        // '---------------------------------------------------------------------------

        private void lstBlockControl_CellCreating(object sender, Telerik.WinControls.UI.ListViewCellElementCreatingEventArgs e)
        {
            // Lets long entries in the list view cells wrap onto several lines.
            e.CellElement.TextWrap = true;
        }

        private void lstBlockControl_CellFormatting(object sender, Telerik.WinControls.UI.ListViewCellFormattingEventArgs e)
        {
            // Each formatting pass reapplies the shared global grid font and text colour, so list
            // cells match the grids.
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }

        // -----------------------------------------------------------
        // Option Page


        private void IsOptionsChanged()
        {
            // Apply and Cancel are enabled only when at least one of the eight option controls
            // differs from the mainOption snapshot. For example, ticking chkCtrl and then
            // unticking it makes every value equal again, so both buttons are disabled. The
            // language box is not part of this comparison.
            if (this.chkAutoRun.Checked == mainOption.bAutoRun && this.chkUsingIdleTime.Checked == mainOption.bUsingIdleTime && (int)this.intIdleTime.Value == mainOption.iIdleTime && this.chkUsingHotKey.Checked == mainOption.bHotKey && this.chkCtrl.Checked == mainOption.bHotKey_Ctrl && this.chkAlt.Checked == mainOption.bHotKey_Alt && this.chkShift.Checked == mainOption.bHotKey_Shift && this.cboHotKey.SelectedIndex == mainOption.HotKey_Index)
            {
                this.cmdOptionApply.Enabled = false;
                this.cmdOptionCancel.Enabled = false;
            }
            else
            {
                this.cmdOptionApply.Enabled = true;
                this.cmdOptionCancel.Enabled = true;
            }
        }

        private void cmdOptionCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Reloads the controls from the stored options, then disables both buttons directly,
            // without calling IsOptionsChanged.
            this.ReadDataToOptionControl(false);
            this.cmdOptionApply.Enabled = false;
            this.cmdOptionCancel.Enabled = false;
        }

        private void SetIdleTimer(bool bSet, int iMinute)
        {
            // The idle timer runs only when bSet is true and the minute count is positive; for
            // example bSet = true with 0 minutes still leaves it off. iMinute is only tested here,
            // not used as an interval.
            if (iMinute > 0)
            {
                this.tmrIdleTime.Enabled = bSet;
            }
            else
            {
                this.tmrIdleTime.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the option page. It needs a database connection and an accepted hotkey
        /// combination, and either failure returns before mainOption or the autorun setting is
        /// touched. It then copies the controls into mainOption, writes tb_option, and disables
        /// Apply and Cancel because the controls now match the snapshot.
        /// </summary>
        private void cmdOptionApply_Click(System.Object sender, System.EventArgs e)
        {
            int iAutoRun = 0;
            int iUsingIdleTime = 0;
            int iIdleTime = 0;
            int iUsingHotKey = 0;
            int iHotKey_Ctrl = 0;
            int iHotKey_Alt = 0;
            int iHotKey_Shift = 0;
            int iHotKey = 0;

            if (!refSQLite.IsConnectionDB(true)) return;

            // V1.7.7
            iHotKey = Keys.S - Keys.A;

            if (!refCommon.CheckControlOfHotKey(this, this.chkUsingHotKey, this.chkCtrl, this.chkAlt, this.chkShift)) return;

            mainOption.bAutoRun = this.chkAutoRun.Checked;
            // The autorun setting is applied on every Apply, whether or not it changed, using the
            // executable path Application.StartupPath plus g_StartupProcessName.
            refCommon.AutoRunInstall(this.mainOption.bAutoRun, clsGlobal.clsGlobal.g_ProductName, Application.StartupPath + "\\" + clsGlobal.clsGlobal.g_StartupProcessName);
            iAutoRun = this.mainOption.bAutoRun ? 1 : 0;


            // The idle timer is reconfigured only when the checkbox or the minute value differs
            // from the snapshot. An Apply that changes only the hotkey leaves the timer's current
            // state alone.
            if (this.chkUsingIdleTime.Checked != mainOption.bUsingIdleTime || (int)this.intIdleTime.Value != mainOption.iIdleTime)
            {
                mainOption.bUsingIdleTime = this.chkUsingIdleTime.Checked;
                mainOption.iIdleTime = (int)this.intIdleTime.Value;
                SetIdleTimer(mainOption.bUsingIdleTime, mainOption.iIdleTime);
            }

            // Booleans are stored as 1 or 0 integers in tb_option.
            iUsingIdleTime = this.mainOption.bUsingIdleTime ? 1 : 0;
            iIdleTime = this.mainOption.iIdleTime;

            // The hotkey fields are copied only when any of them differ. Either way, the values
            // written below are read from mainOption, which at this point equals the controls.
            if ((this.chkUsingHotKey.Checked != this.mainOption.bHotKey) || (this.chkCtrl.Checked != this.mainOption.bHotKey_Ctrl) || (this.chkAlt.Checked != this.mainOption.bHotKey_Alt) || (this.chkShift.Checked != this.mainOption.bHotKey_Shift) || (this.cboHotKey.SelectedIndex != this.mainOption.HotKey_Index))
            {
                this.mainOption.bHotKey = this.chkUsingHotKey.Checked;
                this.mainOption.bHotKey_Ctrl = this.chkCtrl.Checked;
                this.mainOption.bHotKey_Alt = this.chkAlt.Checked;
                this.mainOption.bHotKey_Shift = this.chkShift.Checked;
                this.mainOption.HotKey_Index = this.cboHotKey.SelectedIndex;
            }

            iUsingHotKey = this.mainOption.bHotKey ? 1 : 0;
            iHotKey_Ctrl = this.mainOption.bHotKey_Ctrl ? 1 : 0;
            iHotKey_Alt = this.mainOption.bHotKey_Alt ? 1 : 0;
            iHotKey_Shift = this.mainOption.bHotKey_Shift ? 1 : 0;
            // The hotkey column stores the combo box's selected index, not a Keys value.
            iHotKey = this.mainOption.HotKey_Index;

            // ---------------
            string szQuery = "delete from tb_option ";

            // Every existing row is deleted first, so tb_option ends up with only the row inserted
            // next.
            SQLiteCommand sqlCmd = new SQLiteCommand(szQuery, clsSQLite.clsSQLite.sql_conn);
            sqlCmd.ExecuteNonQuery();

            // The eight integers are concatenated in the same order as the column list; all are
            // numbers, so none are quoted.
            szQuery = "insert into tb_option " + " (autorun, usingidletime, idletime,    usinghotkey, ctrl, alt, shift, hotkey ) " + "  values ( " + iAutoRun.ToString() + ", " + iUsingIdleTime.ToString() + ", " + iIdleTime.ToString() + ", " + iUsingHotKey.ToString() + ", " + iHotKey_Ctrl.ToString() + ", " + iHotKey_Alt.ToString() + ", " + iHotKey_Shift.ToString() + ", " + iHotKey.ToString() + ") ";

            sqlCmd = new SQLiteCommand(szQuery, clsSQLite.clsSQLite.sql_conn);
            sqlCmd.ExecuteNonQuery();

            this.cmdOptionApply.Enabled = false;
            this.cmdOptionCancel.Enabled = false;
        }

        private void cboLanguage_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            string szLanguageName;
            string szLanguageFile;

            // A negative index means nothing is selected, and the handler does nothing.
            int iSelectedIndex = this.cboLanguage.SelectedIndex;
            if (iSelectedIndex < 0) return;

            szLanguageName = this.cboLanguage.Items[iSelectedIndex].Text;
            // Each combo item carries the display name in Text and the language file name as a
            // string in Tag.
            szLanguageFile = (string)this.cboLanguage.Items[iSelectedIndex].Tag;
            // While bIsIgnore is set, the selection change is not applied. When SetLanguage
            // succeeds, the main form, the ransom popup strings and the license page are all
            // relabelled.
            if (!bIsIgnore)
            {
                // '20200423 
                clsLang.clsLang cLanguage = new clsLang.clsLang();
                if (cLanguage.SetLanguage(szLanguageName, szLanguageFile))
                {
                    InitializeLanguage();
                    InitializeRansomPopupString();
                    InitializeLanguage_License();
                }
            }
        }

        #region Close Figure (Pressing the (X) Button)

        private void cmdClose_Click(object sender, System.EventArgs e)
        {
            // Goes through frmBlockRansomMain_FormClosing, so the close button is subject to the
            // same cancel rules as any user close.
            this.Close();
        }
        #endregion

        // ----------------------------------------------------------------------------------------------------

        private void tmrCloseMain_Tick(object sender, System.EventArgs e)
        {
            // The timer turns itself off first so it fires only once. It then sets
            // bCloseByUninstall, which makes FormClosing finalize without asking BeforeQuit.
            tmrCloseMain.Enabled = false;
            bCloseByUninstall = true;
            Close();
        }

        /// <summary>
        /// Callable from another thread. Invoke runs only the timer enable on the UI thread, and
        /// the actual Close happens on the following tick, after this call has returned.
        /// </summary>
        public void CloseByUninstall()
        {
            Invoke((MethodInvoker)(() => {
                tmrCloseMain.Enabled = true;
            }));
        }

        private void frmBlockRansomMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Windows shutdown, uninstall and a driver-forced stop are checked first. Each one
            // finalizes and closes at once, ahead of every rule below that could cancel.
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

            // The disabled-close flag blocks closing only while the window is visible. A hidden
            // form with the flag set falls through to the later checks.
            if (bDisabledCloseMenu && Visible)
            {
                e.Cancel = true; // close button ignore
                return;
            }

            if (e.CloseReason == CloseReason.TaskManagerClosing)
            {
                // A close request from Task Manager is cancelled.
                e.Cancel = true; // close button ignore
                return;
            }

            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close goes ahead only when BeforeQuit returns true; otherwise the close
                // is cancelled and nothing is finalized.
                if (!BeforeQuit())
                {
                    e.Cancel = true; // close button ignore
                    return;
                }
            }

            // Reached by an approved user close and by any other close reason not handled above,
            // and all of them run FinalizeStep.
            FinalizeStep();
        }

        private void DisplayBlockAlert(string szProcess, string szFile)
        {
            // Shows a popup for a blocked process. Auto-close delay is 5, the fixed size is
            // 300x100 and the fill is light red.
            var desktopAlert = new Telerik.WinControls.UI.RadDesktopAlert();

            desktopAlert.AutoCloseDelay = 5;
            desktopAlert.FixedSize = new Size(300, 100);
            desktopAlert.Opacity = 0.9f;
            desktopAlert.PopupAnimationDirection = RadDirection.Up;
            desktopAlert.ShowOptionsButton = false;
            desktopAlert.ShowPinButton = false;
            desktopAlert.ThemeName = "TelerikMetro";
            desktopAlert.CaptionText = clsLang.clsLang.msg_item_block_ransom;
            desktopAlert.Popup.AlertElement.BackColor = Color.FromArgb(255, 128, 128); // Red

            string szText = clsLang.clsLang.msg_file + ": " + szFile;
            // The file line is shortened in the middle to a width budget of (300 - 80) * 2 = 440
            // measured with the alert's content font. The process line above it is not shortened.
            string szText2 = refCommon.strCenterEllipsis(szText, (desktopAlert.FixedSize.Width - 80) * 2, desktopAlert.Popup.AlertElement.ContentElement.Font);
            desktopAlert.ContentText = clsLang.clsLang.msg_process + ": " + szProcess + "\n" + szText2;

            desktopAlert.Show();
        }



        // Window messages
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            frmLogon frmLogonParent;

            // Only the two custom messages are handled here. Every break, including the early ones
            // on bad payloads, leaves the switch and still reaches base.WndProc, so default
            // processing always runs.
            switch (m.Msg)
            {
                case clsCommon.main.WM_COPYDATA:
                    {
                        // The backup section runs only with backup enabled and when dwData equals
                        // g_FileMon_Receive_Info. The payload is action, source, destination and
                        // process, and any other field count is dropped. Because that break leaves
                        // the whole switch, a bad backup payload also skips the ransom section
                        // below for the same message.
                        if (mainOption.bBackupActivate)
                        {
                            clsCommon.main.COPYDATASTRUCT cds;
                            cds = (clsCommon.main.COPYDATASTRUCT)m.GetLParam(typeof(clsCommon.main.COPYDATASTRUCT));
                            if ((int)cds.dwData == g_FileMon_Receive_Info)
                            {
                                string szMsg = cds.lpData;
                                int iAction = 0;
                                string szSource = "";
                                string szDest = "";
                                string szProcess = "";
                                string[] arrSp = { g_delimeter };
                                string[] arrMsg = { };

                                arrMsg = szMsg.Split(arrSp, StringSplitOptions.None);
                                if (arrMsg.Length != 4)
                                    break;

                                // A non-numeric first field makes int.Parse throw here.
                                iAction = int.Parse(arrMsg[0]);
                                szSource = arrMsg[1];
                                szDest = arrMsg[2];
                                szProcess = arrMsg[3];

                                // An event without a process name is ignored.
                                if (szProcess.Length == 0)
                                    break;

                                // ------ 20150927
                                if (iAction == (int)clsWipe.Main.eActionType.WA_RENAME)
                                {
                                    // A rename whose destination is missing but whose source
                                    // exists is queued as a create of the source with no
                                    // destination. For example, a.doc renamed to b.doc, with only
                                    // a.doc on disk, is queued as a create of a.doc.
                                    if (!System.IO.File.Exists(szDest) && System.IO.File.Exists(szSource))
                                    {
                                        iAction = (int)clsWipe.Main.eActionType.WA_CREATE;
                                        szDest = "";
                                    }
                                }

                                // Check already exist or not
                                // If exist then ignore
                                // But multiple action like old name & new name backup.. all recorded...

                                bool bFind = false;
                                // Duplicate check against the queue, case-insensitive. A create or
                                // execute event matches on source path, and any other action
                                // matches on destination path. The kind of the incoming event
                                // decides which field is compared.
                                foreach (BackupDataType item in g_BackupDataLists)
                                {
                                    if (iAction == (int)clsWipe.Main.eActionType.WA_CREATE || iAction == (int)clsWipe.Main.eActionType.WA_EXECUTE)
                                    {
                                        if (String.Compare(item.Source, szSource, true) != 0)
                                            continue;

                                        bFind = true;
                                        break;
                                    }

                                    // ELSE
                                    if (String.Compare(item.Destination, szDest, true) == 0)
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }

                                // A duplicate leaves the switch, so it is neither queued nor
                                // passed to the ransom section.
                                if (bFind) break;
                                refLog.WriteLogFile(String.Format("[Debug] CSharp Add New Data For Backup Action=[{0}] Source=[{1}], Destination=[{2}]  Process=[{3}]", iAction, szSource, szDest, szProcess), clsLog.main.LogType.Information);
                                // Queued entries are consumed later by timerBackup_Tick, not here.
                                g_BackupDataLists.Add(new BackupDataType() { ActionType = iAction, Source = szSource, Destination = szDest, Process = szProcess });
                            }
                        }

                        // --------------------
                        if (mainOption.bBlockRansom)
                        {
                            clsCommon.main.COPYDATASTRUCT cds2;
                            cds2 = (clsCommon.main.COPYDATASTRUCT)m.GetLParam(typeof(clsCommon.main.COPYDATASTRUCT));
                            // A ransom event carries a type code, file, process and target name.
                            // All four must be non-empty and the database connected, or the event
                            // is dropped.
                            if ((int)cds2.dwData == g_FileMon_For_Ransom)
                            {
                                string szMsg = cds2.lpData;

                                string szTypeCode = "";
                                string szFile = "";
                                string szProcess = "";
                                string szTargetName = "";

                                string[] arrSp = { g_delimeter };
                                string[] arrMsg = { };

                                // Length
                                arrMsg = szMsg.Split(arrSp, StringSplitOptions.None);
                                if (arrMsg.Length != 4)
                                    break;

                                szTypeCode = arrMsg[0];
                                szFile = arrMsg[1];
                                szProcess = arrMsg[2];
                                szTargetName = arrMsg[3];

                                // Validate
                                if (szTypeCode.Length == 0 || szFile.Length == 0 ||szProcess.Length == 0 || szTargetName.Length == 0 || !this.refSQLite.IsConnectionDB(true))
                            	    break;

                                // insert
                                if (szFile.Length >= 1024)
                                    szFile = szFile.Substring(0, 1024);

                                if (szProcess.Length >= 128)
                                    szProcess = szProcess.Substring(0, 128);

                                if (szTargetName.Length >= 1024)
                                    szTargetName = szTargetName.Substring(0, 1024);

                                // Single quotes are doubled so each value stays inside its SQL
                                // string literal. The timestamp is computed by SQLite in local
                                // time.
                                string szQuery = "insert into tb_ransom " +
                                    "(type, filename, process, processpath, transdate) " + 
                                " values ('" + szTypeCode.Replace("'", "''") + "', '" + szFile.Replace("'", "''") + "', '" +
                                szProcess.Replace("'", "''") + "', '" + szTargetName.Replace("'", "''") + "', " + 
                                " DATETIME('now', 'localtime'))";

	                            SQLiteCommand sqlCmd = new SQLiteCommand(szQuery, clsSQLite.clsSQLite.sql_conn);
            	                sqlCmd.ExecuteNonQuery();

                                // V2.5.5
                                if (mainOption.bDenyPopup && szTypeCode == "D")
                                {
                                    DisplayBlockAlert(szProcess, szFile);
                                }
                            }

                            // V2.5.5 Block. Allow. action
                            if (cds2.dwData == (IntPtr)clsCommon.main.WM_COPYDATA_FOR_RANSOMWARE_USER_PROCESS)
                            {
                                // A user decision carries allow type, kind and name. The name is
                                // saved both as name and as targetname, and seqno is always 100.
                                string szMsg = cds2.lpData;

                                string szAllowType = "";
                                string szKind = "";
                                string szName = "";

                                string[] arrSp = { g_delimeter };
                                string[] arrMsg = { };

                                // Length
                                arrMsg = szMsg.Split(arrSp, StringSplitOptions.None);
                                if (arrMsg.Length != 3)
                                    break;

                                szAllowType = arrMsg[0];
                                szKind = arrMsg[1];
                                szName = arrMsg[2];

                                // Validate
                                if (szAllowType.Length == 0 || szKind.Length == 0 || szName.Length == 0 || !this.refSQLite.IsConnectionDB(true))
                            	    break;

                                // insert
                                if (szName.Length >= 1024)
                                    szName = szName.Substring(0, 1024);

                                string szQuery = "insert into tb_ransom_user_process " +
                                    "(seqno, allowtype, kind, name, targetname) " +
                                " values (100, '" + szAllowType.Replace("'", "''") + "', '" + szKind.Replace("'", "''") + "', '" + szName.Replace("'", "''") + "', '" + szName.Replace("'", "''") + "')";

	                            SQLiteCommand sqlCmd = new SQLiteCommand(szQuery, clsSQLite.clsSQLite.sql_conn);
            	                sqlCmd.ExecuteNonQuery();

                                // "A" entries join the allow list and "D" entries the deny list.
                                // Any other code is saved to the table but added to neither list.
                                // The block-control list is refreshed in every case.
                                if (szAllowType == "A")
                                {
                                    this.gUserDefinedLists_allow.Add( new UserDefinedRansomType() { TypeCode = szKind, Name = szName, TargetName = szName });
                                }
                                else if (szAllowType == "D")
                                {
                                    this.gUserDefinedLists_disallow.Add( new UserDefinedRansomType() { TypeCode = szKind, Name = szName, TargetName = szName });
                                }

                                Refresh_lstBlockControl();
                            }

                            // V2.5.5 Start Explorer
                            if (cds2.dwData == (IntPtr)clsCommon.main.WM_COPYDATA_FOR_BACKUP_EXPLORER_ROAMING)
                            {
                                // The notice is skipped when the "do not show today" flag is set,
                                // or when a form named frmNotify is already open
                                // (case-insensitive). At most one notice is therefore shown at a
                                // time, owned by this form.
                                if (clsGlobal.clsGlobal.g_DoNotShowToday_Backup_Explorer == false)
                                {
                                    bool bFind = false;

                                    foreach (Form item in Application.OpenForms)
                                    {
                                        if (String.Compare(item.Name, "frmNotify", true) == 0)
                                        {
                                            bFind = true;
                                            break;
                                        }
                                    }

                                    if (!bFind)
                                    {
                                        frmNotify frmNotifyParent = new JaldeRel.frmNotify();
                                        frmNotifyParent.Show(this);
                                    }
                                }
                            }
                        }
                        break;
                    }

                case clsCommon.main.WM_LOGON_FORE_OR_INACTIVE:
                    {
                        // The logon prompt appears only while the main form is hidden.
                        if (!this.Visible)
                        {
                            if (!this.bAlreadyDisplayLogonWindow)
                            {
                                // ShowDialog keeps pumping messages, so the same message can
                                // arrive again while the prompt is open. The flag prevents a
                                // second prompt and is cleared once the dialog returns.
                                this.bAlreadyDisplayLogonWindow = true;

                                var fLow = (int)m.LParam;
                                var fLow2 = (int)m.LParam;
                                int fHigh = (int)m.WParam;

                                frmLogonParent = new frmLogon(clsLang.clsLang.msg_logon);

                                DialogResult dialogResult = frmLogonParent.ShowDialog();

                                this.bAlreadyDisplayLogonWindow = false;

                                // Only a confirmed logon restores the main window.
                                if (dialogResult == DialogResult.OK)
                                {
                                    this.RestoreWindow(true);
                                }
                            }
                        }

                        break;
                    }
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// Writes one completed backup to tb_backup, truncating to the same limits as the ransom
        /// insert. It returns quietly without a connection. Any exception is logged and not
        /// rethrown, so the calling loop keeps going.
        /// </summary>
        private void SQL_Insert(int dwActionType, string szSource, string szBackup, string szProcess)
        {
            try
            {
                if (!this.refSQLite.IsConnectionDB(true)) return;

                if (szSource.Length >= 1024) szSource = szSource.Substring(0, 1024);
                if (szBackup.Length >= 1024) szBackup = szBackup.Substring(0, 1024);
                if (szProcess.Length >= 128) szProcess = szProcess.Substring(0, 128);
	
                string szQuery = "insert into tb_backup " +  "(actiontype, source, backup, process, backupdate) values (" + dwActionType + ", '" + szSource.Replace("'", "''") + "', '" + szBackup.Replace("'", "''") + "', '" + szProcess.Replace("'", "''") + "',  DATETIME('now', 'localtime'))";
                SQLiteCommand sqlCmd = new SQLiteCommand(szQuery, clsSQLite.clsSQLite.sql_conn);

                sqlCmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                refLog.WriteLogFile(String.Format("Exception on SQL_Insert. Message={0}", e.Message), clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Drains the backup queue on each tick. It returns early, with the timer still running,
        /// when backup is off, the queue is empty or no backup folder is set. Otherwise the timer
        /// is stopped for the whole pass, so a message box opened inside the loop cannot start a
        /// second pass, and it is re-enabled at the end.
        /// </summary>
        private void timerBackup_Tick(object sender, System.EventArgs e)
        {
            bool bResult = false;
            int iAction;
            string szSource;
            string szDest;
            string szProcess;
            string szBackupFolder;
            string szBackupFile;
            string szError;
            int iSts;


            if (!mainOption.bBackupActivate) return;
            if (g_BackupDataLists.Count() == 0) return;

            bResult = false;
            iAction = 0;
            szSource = "";
            szDest = "";
            szProcess = "";
            szBackupFolder = mainOption.BackupFolder;
            szBackupFile = "";
            szError = "";
            iSts = 0;

            if (szBackupFolder.Length <= 0) return;

            timerBackup.Enabled = false;
            // The global too-long flag is reset here and read after a failed EachFileBackUp call.
            clsWipe.Main.g_IsTooLong = false;

            bool isTooLongMsg = false;
            // The loop runs from the end so RemoveAt(i) never shifts entries not yet visited;
            // since events are appended, the newest are handled first. Each entry is removed
            // before it is processed, so a failed backup is not retried.
            for (int i = g_BackupDataLists.Count - 1; i >= 0; i--)
            {
                iAction = g_BackupDataLists[i].ActionType;
                szSource = g_BackupDataLists[i].Source;
                szDest = g_BackupDataLists[i].Destination;
                szProcess = g_BackupDataLists[i].Process;

                g_BackupDataLists.RemoveAt(i);

                // For create and execute the file to copy is the source; for other actions it is
                // the destination.
                if (iAction == (int)clsWipe.Main.eActionType.WA_CREATE || iAction == (int)clsWipe.Main.eActionType.WA_EXECUTE)
                {
                    szDest = szSource;
                }

                bool is0K = false;

                // The third argument is true only until the first over-long path of this pass has
                // been reported.
                if (isTooLongMsg == false) is0K = true;

                if (!refCommon.checkTooLongFile(this, szDest, is0K))
                {
                    // An over-long path is not skipped: it is marked failed with action 0 and
                    // still reaches the popup below.
                    refLog.WriteLogFile(String.Format("Exceed path length 260.. file name {0}.. Process is {1}", szDest, szProcess), clsLog.main.LogType.Error);
                    bResult = false;
                    iAction = 0;
                    isTooLongMsg = true;
                }
                else
                {
                    // Missing files and files above MaxSize megabytes are logged and skipped with
                    // continue, so no popup is shown for them. For example, MaxSize 10 allows up
                    // to 10,485,760 bytes.
                    if (!System.IO.File.Exists(szDest))
                    {
                        refLog.WriteLogFile(String.Format("{0} is not existed.. Process is {1}", szDest, szProcess), clsLog.main.LogType.Error);
                        continue;
                    }

                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(szDest);
                    if (fileInfo.Length > mainOption.MaxSize * 1024 * 1024)
                    {
                        refLog.WriteLogFile(String.Format("Target file {0} is exeed size {1} MB", szDest, mainOption.MaxSize), clsLog.main.LogType.Error);
                        continue;
                    }

                    szBackupFile = "";
                    bResult = false;

                    // The copy is attempted only when the entry has a source path; otherwise
                    // bResult stays false. EachFileBackUp returns the backup file name and a
                    // status code through its ref arguments.
                    if (szSource.Length > 0)
                    {
                        bResult = this.refWipe.EachFileBackUp(szDest, szBackupFolder, ref szBackupFile, ref iSts);
                    }

                    if (bResult == true)
                    {
                        // ' 백업 테이블에 저장
                        SQL_Insert(iAction, szDest, szBackupFile, szProcess);
                    }
                    else
                    {
                        // The too-long message box appears at most once per pass, even when
                        // several copies fail for that reason.
                        if (clsWipe.Main.g_IsTooLong && !isTooLongMsg)
                        {
                            string szMsg = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_fail_some_backup;
                            refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                            isTooLongMsg = true;
                        }

                    }
                }

                // One popup is shown per processed entry when bDisplayBackup is on: gray for
                // success, red for failure.
                if (this.mainOption.bDisplayBackup)
                {
                    var desktopAlert = new RadDesktopAlert();

                    desktopAlert.AutoCloseDelay = 4;
                    desktopAlert.FixedSize = new Size(300, 100);
                    desktopAlert.Opacity = 0.9f;
                    desktopAlert.PopupAnimationDirection = RadDirection.Up;
                    desktopAlert.ShowOptionsButton = false;
                    desktopAlert.ShowPinButton = false;
                    desktopAlert.ThemeName = "TelerikMetro";


                    if (bResult == false)
                    {
                        // Both failure cases share one caption. A positive status gives a strong
                        // red, and any other status a pale red.
                        if (iSts > 0) // Normal Backup's Status is 0
                        {
                            desktopAlert.CaptionText = clsLang.clsLang.msg_error + " : " + clsLang.clsLang.msg_backup_page_main;
                            desktopAlert.Popup.AlertElement.BackColor = Color.FromArgb(255, 128, 128); // Red
                        }
                        else
                        {
                            desktopAlert.CaptionText = clsLang.clsLang.msg_error + " : " + clsLang.clsLang.msg_backup_page_main;
                            desktopAlert.Popup.AlertElement.BackColor = Color.FromArgb(255, 225, 225); // Red
                        }
                    }
                    else
                    {
                        desktopAlert.CaptionText = clsLang.clsLang.msg_backup_page_main;
                        desktopAlert.Popup.AlertElement.BackColor = Color.FromArgb(240, 243, 240); // Gray
                    }


                    string szText = clsLang.clsLang.msg_file + ": " + szDest;
                    // The file line is ellipsized to (300 - 80) * 3 = 660, a larger budget than
                    // the block alert's 440.
                    string szText2 = refCommon.strCenterEllipsis(szText, (desktopAlert.FixedSize.Width - 80) * 3, desktopAlert.Popup.AlertElement.ContentElement.Font); // Not accessable createGraphics in desktopAlert
                    desktopAlert.ContentText = szText2;

                    desktopAlert.Show();
                }
            }

            // Re-enabled only after the whole queue has been walked; entries queued meanwhile wait
            // for the next tick.
            timerBackup.Enabled = true;
        }

        private void chkAutoRun_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Each option control's change handler re-runs IsOptionsChanged to update Apply and
            // Cancel.
            IsOptionsChanged();
        }

        private void chkUsingIdleTime_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The minute box is enabled or disabled with its checkbox before the comparison runs.
            refCommon.EnableDisableControlOfCheckBoxPlusOneControl(this.chkUsingIdleTime, this.intIdleTime);

            IsOptionsChanged();
        }

        private void chkUsingHotKey_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The modifier boxes and key combo follow the hotkey checkbox before the comparison
            // runs.
            refCommon.EnableDisableControlOfHotKey(this.chkUsingHotKey, this.chkCtrl, this.chkAlt, this.chkShift, this.cboHotKey);
            IsOptionsChanged();
        }

        private void chkCtrl_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            IsOptionsChanged();
        }
        private void chkAlt_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            IsOptionsChanged();
        }
        private void chkShift_ToggleStateChanged(object sender, StateChangedEventArgs args)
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
        private void cmdSFSelectAll_Click(System.Object sender, System.EventArgs e)
        {
            // Selects every secure-folder row and refreshes that page's buttons to match.
            gridSecureFolder.SelectAll();
            EnableDisableControls_SecureFolder();
        }
    }
}
