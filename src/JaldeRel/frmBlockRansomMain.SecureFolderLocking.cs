/*
 * Manages the protected ("secure") folder list, the user-defined allow and disallow program lists,
 * and the ransom log view. Folders reach gridSecureFolder from a folder dialog or a drag-drop.
 * Each path first has any shortcut resolved, then its link target resolved, then passes a chain of
 * rejecting checks, and finally goes to AddDataToSecureFolder. ApplyLocking pushes
 * gPreDefinedLists, both user-defined lists and gSecureFolderLists into clsElbenor and into
 * refElbenor policies on G_AFP_Handle under L_Division, then saves them to the registry. Log
 * deletion runs DeleteRansomLog on the UI thread through Invoke from a worker thread while the
 * caller pumps messages.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using WaitForms;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Removes the selected rows from gridSecureFolder, then reselects a row and refreshes the
        /// button state. With no selection it does nothing.
        /// </summary>
        private void cmdSFDeleteItems_Click(object sender, EventArgs e)
        {
            if (gridSecureFolder.SelectedRows.Count <= 0)
                return;

            // The selection is copied into an array first, so the removal loop walks a fixed
            // snapshot rather than the selection collection that changes as rows are removed.
            GridViewDataRowInfo[] guidList = new GridViewDataRowInfo[gridSecureFolder.SelectedRows.Count];
            gridSecureFolder.SelectedRows.CopyTo(guidList, 0);

            // BeginUpdate/EndUpdate group all the removals into one grid update instead of a
            // refresh per row.
            gridSecureFolder.BeginUpdate();

            for (int i = 0; i < guidList.Length; i++)
                gridSecureFolder.Rows.Remove(guidList[i]);

            gridSecureFolder.EndUpdate();
            // SetSelectRow runs after EndUpdate so it sees the final row set.
            // EnableDisableControls_SecureFolder then hides or shows the drop hint and sets the
            // buttons from that result.
            refCommon.SetSelectRow(gridSecureFolder);
            EnableDisableControls_SecureFolder();
        }

        /// <summary>
        /// Adds one folder or drive chosen in a folder dialog. The dialog opens at
        /// clsGlobal.g_InitialDialog, and that value is only updated once the add succeeds.
        /// </summary>
        private void cmdSFAddItems_Click(object sender, EventArgs e)
        {
            FolderDialog.dalmeTix.FolderSelectDialog xDialog = new FolderDialog.dalmeTix.FolderSelectDialog();

            xDialog.InitialDirectory = clsGlobal.clsGlobal.g_InitialDialog;
            xDialog.Title = clsLang.clsLang.msg_select_folder;

            if (xDialog.Show(this.Handle))
            {
                string szSource = xDialog.FileName;
                string szSourceName = szSource;
                string szPath = szSource;
                string szTargetName = "";

                // A path that fails the length check ends the handler before any resolution is
                // done.
                if (!refCommon.checkTooLongFile(this, szPath, true))
                    return;

                string szSourceExt = Path.GetExtension(szPath);

                // 바로가기인지 검사하여 맞으면 바로가기를 풀어준다.
                if (szSourceExt.Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A .lnk selection is replaced by its shortcut target. When GetShortcutPath
                    // fails, szPath and szSourceName keep the .lnk path unchanged.
                    if (refCommon.GetShortcutPath(szPath, ref szTargetName))
                    {
                        // szSourceName is the path passed to the checks as the display name.
                        // szTargetName, set below, is the path that is actually checked and
                        // stored.
                        szSourceName = szTargetName;
                        szPath = szTargetName;
                    }
                }

                // An empty result from GetTargetPathName means there is no separate real target,
                // so the path itself is used. For example, a plain folder "D:\Work" gives
                // szTargetName = "D:\Work".
                string szRealLinkName = refCommon.GetTargetPathName(szPath);

                if (szRealLinkName != "")
                    szTargetName = szRealLinkName;
                else
                    szTargetName = szPath;

                // Only a Folder or a Drive is accepted. A file, or any other type IsFileOrFolder
                // reports, gets a warning and the handler stops.
                if (refComFile.IsFileOrFolder(szTargetName) != clsComFile.main.FileFolderType.Folder && refComFile.IsFileOrFolder(szTargetName) != clsComFile.main.FileFolderType.Drive)
                {
                    string strMsg = clsLang.clsLang.msg_folder_drive_inquiry;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);

                    return;
                }

                // IsAllowedFolder must return true to pass. The three checks that follow have the
                // opposite sense: they return true to reject. Any rejection ends the handler
                // without adding anything.
                if (!refCommon.IsAllowedFolder(this, szTargetName, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed, false))
                    return;

                if (refCommon.IsNetworkFolder(this, szTargetName, szSourceName, true))
                    return;

                if (refCommon.IsCDDVDFolder(this, szTargetName, szSourceName, true))
                    return;

                if (refCommon.IsVirtualDrive(this, szTargetName, szSourceName, true))
                    return;

                // IsCheckProperFolderToBackup is the last gate and rejects a folder that lies
                // inside the active backup folder.
                if (!IsCheckProperFolderToBackup(szTargetName, szSourceName, true))
                    return;

                // The folder is added with "1" and true. If this returns false, the handler stops
                // before the grid is scrolled and before the initial-dialog path is remembered.
                if (AddDataToSecureFolder(szSourceName, szTargetName, "1", true) == false)
                    return;

                // The view scrolls to the last row and makes it current, on the basis that the new
                // entry was appended at the end.
                if (gridSecureFolder.Rows.Count > 0)
                {
                    gridSecureFolder.TableElement.ScrollToRow(gridSecureFolder.Rows.Last());
                    gridSecureFolder.CurrentRow = gridSecureFolder.Rows[gridSecureFolder.Rows.Count - 1];
                }

                // The original dialog selection is stored, even when it was a shortcut, so the
                // next dialog opens there.
                clsGlobal.clsGlobal.g_InitialDialog = szSource;

                refCommon.SetSelectRow(gridSecureFolder); // Must be called after adding

                EnableDisableControls_SecureFolder();
            }
        }

        /// <summary>
        /// Returns true unless backup is active, BackupFolder is non-empty, and szPath contains
        /// BackupFolder anywhere, compared case-insensitively. For example, with BackupFolder
        /// "D:\Backup", the path "D:\Backup\Docs" gives IndexOf 0 and the method returns false.
        /// </summary>
        private bool IsCheckProperFolderToBackup(string szPath, string szDisplayPath, bool bIsDisplayMessage)
        {
            string strMsg;

            // 백업 중에는 보호폴더를 두지 못하도록 막는다.
            if (!mainOption.bBackupActivate)
                return true;

            // An empty backup folder path cannot be tested for containment, so everything is
            // accepted.
            if (mainOption.BackupFolder.Length <= 0)
                return true;

            // 보호 폴더가 백업 폴더 경로에 있지 않은지 알아본다.
            if (szPath.IndexOf(mainOption.BackupFolder, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // When bIsDisplayMessage is false the rejection is silent and the caller only sees
                // the false return value.
                if (bIsDisplayMessage)
                {
                    strMsg = clsLang.clsLang.msg_backup_ransom + "\n\n" + szDisplayPath;

                    // 백업 건너 뛰기 메시지
                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Error,
                                                "",
                                                null,
                                                -1);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same per-path pipeline as cmdSFAddItems_Click for each dropped path. Most
        /// rejections return from the whole handler, so the remaining dropped paths and the final
        /// grid refresh are skipped.
        /// </summary>
        private void gridSecureFolder_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            foreach (string szPath in e.Files)
            {
                string szSourceName = szPath;

                string szPathName = szPath;
                string szShortcutTargetName = "";
                string szTargetName = "";

                // szPathName is the path being resolved. szSourceName is kept for the display
                // arguments of the checks.
                if (!refCommon.checkTooLongFile(this, szPathName, true))
                    return;

                string szShortcutExt = Path.GetExtension(szPathName);

                // 바로가기인지 검사하여 맞으면 바로가기를 풀어준다.
                if (szShortcutExt.Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (refCommon.GetShortcutPath(szPathName, ref szShortcutTargetName))
                    {
                        szSourceName = szShortcutTargetName;
                        szPathName = szShortcutTargetName;
                    }
                }

                string szRealLinkName = refCommon.GetTargetPathName(szPathName);

                if (szRealLinkName != "")
                    szTargetName = szRealLinkName;
                else
                    szTargetName = szPathName;

                // As with the dialog, only a Folder or a Drive passes. A dropped file stops the
                // whole drop with a warning.
                if (refComFile.IsFileOrFolder(szTargetName) != clsComFile.main.FileFolderType.Folder && refComFile.IsFileOrFolder(szTargetName) != clsComFile.main.FileFolderType.Drive)
                {
                    string strMsg = clsLang.clsLang.msg_folder_drive_inquiry;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);

                    return;
                }

                if (!refCommon.IsAllowedFolder(this, szTargetName, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed, false))
                    return;

                if (refCommon.IsNetworkFolder(this, szTargetName, szSourceName, true))
                    return;

                if (refCommon.IsCDDVDFolder(this, szTargetName, szSourceName, true))
                    return;

                if (refCommon.IsVirtualDrive(this, szTargetName, szSourceName, true))
                    return;

                if (!IsCheckProperFolderToBackup(szTargetName, szSourceName, true))
                    return;

                // A failed add uses break rather than return, so the loop ends but the scroll,
                // selection and button refresh below still run.
                if (AddDataToSecureFolder(szSourceName, szTargetName, "1", true) == false)
                    break;
            }

            // This runs once after the loop, so after several successful drops the current row is
            // the last one added.
            if (gridSecureFolder.Rows.Count > 0)
            {
                gridSecureFolder.TableElement.ScrollToRow(gridSecureFolder.Rows.Last());
                gridSecureFolder.CurrentRow = gridSecureFolder.Rows[gridSecureFolder.Rows.Count - 1];
            }

            refCommon.SetSelectRow(gridSecureFolder); // Must be called after adding

            EnableDisableControls_SecureFolder();
        }

        /// <summary>
        /// Converts the popup and kill-process options into 0/1 integers and passes them, with the
        /// localized alert strings, to clsElbenor.InitializeCallbackString. ApplyLocking calls this
        /// after InitializeRansomInformation and before it adds any ransom entries.
        /// </summary>
        private void InitializeRansomPopupString()
        {
            int nMode = 1;      // 0 : background mode (pop-up을 안 보여주고 백그라운드 모드로 실행함), 1 : foreground mode (기본적으로 pop-up을 보여 줌)
            int bDisplayPopup = 0;
            int bKillProcess = 0;

            if (mainOption.bDisplayPopup)
                bDisplayPopup = 1;

            if (mainOption.bKillProcess)
                bKillProcess = 1;

            // The arguments are positional, so the order of the sixteen strings and flags must
            // match what InitializeCallbackString expects.
            clsElbenor.clsElbenor.InitializeCallbackString(   nMode,
                                                        bDisplayPopup,
                                                        bKillProcess,
                                                        clsLang.clsLang.msg_alert_title,
                                                        clsLang.clsLang.msg_alert_program_detail,
                                                        clsLang.clsLang.msg_alert_ransom_notify_message,
                                                        clsLang.clsLang.msg_application,
                                                        clsLang.clsLang.msg_company,
                                                        clsLang.clsLang.msg_folder_location,
                                                        clsLang.clsLang.msg_alert_apply_to,
                                                        clsLang.clsLang.msg_alert_about_application,
                                                        clsLang.clsLang.msg_alert_about_company,
                                                        clsLang.clsLang.msg_alert_take_action,
                                                        clsLang.clsLang.msg_alert_always,
                                                        clsLang.clsLang.msg_alert_until_reboot,
                                                        clsLang.clsLang.msg_alert_allow,
                                                        clsLang.clsLang.msg_alert_block);
        }

        /// <summary>
        /// Rebuilds the protection state from the in-memory lists. When blocking is off, only the
        /// release-and-save branch runs. Otherwise it reloads the ransom information lists and
        /// re-adds one set of folder policies per secure folder, then saves to the registry once at
        /// the end.
        /// </summary>
        private void ApplyLocking()
        {
            string strTarget;
            string strOperationRansom = "";
            int nSeq = -1;

            uint nRansomOperation = 0;
            string szTmp = "";
            string szFolder = "";

            // With blocking disabled, the policies under L_Division are released and the now-empty
            // state is saved before returning. In that case no ransom information is loaded.
            if (mainOption.bBlockRansom == false)
            {
                refElbenor.ReleasePolicy(G_AFP_Handle, L_Division);
                refElbenor.SaveToRegistry(G_AFP_Handle);
                refLog.WriteLogFile("Release Ransom policy", clsLog.main.LogType.Information);
                return;
            }

            // The ransom information is initialized before any AddRansomInformation call, and the
            // popup strings are set before the entries are added.
            clsElbenor.clsElbenor.InitializeRansomInformation();

            InitializeRansomPopupString();

            // The first argument of AddRansomInformation is 0 for this list and the allow list,
            // and 1 for the disallow list. The second argument is 0 when TypeCode is "C" and 1 for
            // any other non-empty code. Predefined entries pass Name, while user-defined entries
            // pass TargetName.
            foreach (PreDefinedRansomType item in gPreDefinedLists)
            {
                string szTypeCode = item.TypeCode;

                if (szTypeCode.Length > 0)
                {
                    string szName = item.Name;

                    if (szName.Length > 0)
                    {
                        if (szTypeCode == "C")
                            clsElbenor.clsElbenor.AddRansomInformation(0, 0, szName);
                        else
                            clsElbenor.clsElbenor.AddRansomInformation(0, 1, szName);
                    }
                }
            }

            // An allow entry is added only when its TypeCode, Name and TargetName are all
            // non-empty. Anything missing skips that entry silently.
            foreach (UserDefinedRansomType item in gUserDefinedLists_allow)
            {
                string szTypeCode = item.TypeCode;

                if (szTypeCode.Length > 0)
                {
                    string szName = item.Name;

                    if (szName.Length > 0)
                    {
                        string szTargetName = item.TargetName;

                        if (szTargetName.Length > 0)
                        {
                            if (szTypeCode == "C")
                                clsElbenor.clsElbenor.AddRansomInformation(0, 0, szTargetName);
                            else
                                clsElbenor.clsElbenor.AddRansomInformation(0, 1, szTargetName);
                        }
                    }
                }
            }

            // The disallow entries follow the same rules as the allow entries but use first
            // argument 1.
            foreach (UserDefinedRansomType item in gUserDefinedLists_disallow)
            {
                string szTypeCode = item.TypeCode;

                if (szTypeCode.Length > 0)
                {
                    string szName = item.Name;

                    if (szName.Length > 0)
                    {
                        string szTargetName = item.TargetName;

                        if (szTargetName.Length > 0)
                        {
                            if (szTypeCode == "C")
                                clsElbenor.clsElbenor.AddRansomInformation(1, 0, szTargetName);
                            else
                                clsElbenor.clsElbenor.AddRansomInformation(1, 1, szTargetName);
                        }
                    }
                }
            }

            clsElbenor.clsElbenor.DisplayRansomInformation();

            // Existing policies under L_Division are released before the loop, so the loop re-adds
            // policies starting from that released state rather than on top of the previous ones.
            refElbenor.ReleasePolicy(G_AFP_Handle, L_Division);

            foreach (SecureFolderRansomType item in gSecureFolderLists)
            {
                // nSeq and the operation are reset on each pass, so one folder's result does not
                // carry into the next.
                nSeq = -1;
                nRansomOperation = clsElbenor.clsElbenor.G_OperationWriteCallback;

                strTarget = item.TargetName;
                szFolder = strTarget;

                // An empty TargetName is skipped entirely. This also keeps the Substring call
                // below from receiving a start index of -1.
                if (strTarget.Length > 0)
                {
                    strOperationRansom = L_Division + L_RansomCallback;

                    // A trailing backslash is ensured and then "*" is appended. For example,
                    // "C:\Data" becomes "C:\Data\*", and "C:\Data\" becomes the same.
                    if (strTarget.Substring(strTarget.Length - 1, 1) != "\\")
                        strTarget += "\\";

                    strTarget += "*";

                    // The policy string is L_Division + L_RansomCallback, then "|", then the
                    // wildcard path, and "|" and "*" are passed as the following arguments. A
                    // failure (nSeq < 0) is logged and the loop continues with the next folder.
                    nSeq = refElbenor.AddPolicy(G_AFP_Handle,
                                                nRansomOperation,
                                                strOperationRansom + "|" + strTarget,
                                                "|",
                                                "*",
                                                clsElbenor.clsElbenor.g_AFP_ExcludeProcess,
                                                1,
                                                true);

                    if (nSeq < 0)
                        refLog.WriteLogFile(string.Format("Error. Add Policy {0} - ApplyLocking", strTarget), clsLog.main.LogType.Error);

                    // 보호폴더의 상위 폴더가 있는지 알아본다.
                    szTmp = refComFile.GetFolderSplit(szFolder);

                    // When GetFolderSplit returns a non-empty path for this folder, a second
                    // policy with the deny-rename/delete operation is added on L_Division + "|" +
                    // that path.
                    if (szTmp.Length != 0)
                    {
                        nSeq = refElbenor.AddPolicy(G_AFP_Handle,
                                                clsElbenor.clsElbenor.G_OperationDenyFolderRenameDelete,
                                                L_Division + "|" + szTmp,
                                                "|",
                                                "*",
                                                clsElbenor.clsElbenor.g_AFP_ExcludeProcess,
                                                1,
                                                true);

                        // This error log names the protected folder's wildcard path, strTarget,
                        // rather than szTmp.
                        if (nSeq < 0)
                            refLog.WriteLogFile(string.Format("Error. Add Policy {0} - ApplyLocking - Parent Folder", strTarget), clsLog.main.LogType.Error);
                    }
                }
            }

            // All the added policies are saved in one call after the loop. If the loop fails
            // partway, nothing is saved.
            refElbenor.SaveToRegistry(G_AFP_Handle);
        }

        /// <summary>
        /// When the grid is empty, both buttons are disabled and the drop hint is shown. Otherwise
        /// select-all is enabled, the hint is hidden, and delete is enabled only when at least one
        /// row is selected.
        /// </summary>
        private void EnableDisableControls_SecureFolder()
        {
            if (gridSecureFolder.Rows.Count > 0)
            {
                cmdSFSelectAll.Enabled = true;
                lblDropSecureFolder.Visible = false;
            }
            else
            {
                cmdSFDeleteItems.Enabled = false;
                cmdSFSelectAll.Enabled = false;
                lblDropSecureFolder.Visible = true;
                return;
            }

            if (gridSecureFolder.SelectedRows.Count > 0)
            {
                cmdSFDeleteItems.Enabled = true;
                return;
            }
            else
            {
                cmdSFDeleteItems.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Follows the same empty/selection rules for the allow grid and its controls.
        /// </summary>
        private void EnableDisableControls_UserDefined_allow()
        {
            if (gridUserDefined_allow.Rows.Count > 0)
            {
                cmdAddSelectAll.Enabled = true;
                lblDropUserAllow.Visible = false;
            }
            else
            {
                cmdDeleteItems.Enabled = false;
                cmdAddSelectAll.Enabled = false;
                lblDropUserAllow.Visible = true;
                return;
            }

            if (gridUserDefined_allow.SelectedRows.Count > 0)
            {
                cmdDeleteItems.Enabled = true;
                return;
            }
            else
            {
                cmdDeleteItems.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Follows the same rules for the disallow grid and its _DA controls.
        /// </summary>
        private void EnableDisableControls_UserDefined_disallow()
        {
            if (gridUserDefined_disallow.Rows.Count > 0)
            {
                cmdAddSelectAll_DA.Enabled = true;
                lblDropUserDisallow.Visible = false;
            }
            else
            {
                cmdDeleteItems_DA.Enabled = false;
                cmdAddSelectAll_DA.Enabled = false;
                lblDropUserDisallow.Visible = true;
                return;
            }

            if (gridUserDefined_disallow.SelectedRows.Count > 0)
            {
                cmdDeleteItems_DA.Enabled = true;
                return;
            }
            else
            {
                cmdDeleteItems_DA.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Follows the same rules for the backup folder grid.
        /// </summary>
        private void EnableDisableControls_BackupFolder()
        {
            if (gridBackupFolder.Rows.Count > 0)
            {
                cmdBFSelectAll.Enabled = true;
                lblDropBackupFolder.Visible = false;
            }
            else
            {
                cmdBFDeleteItems.Enabled = false;
                cmdBFSelectAll.Enabled = false;
                lblDropBackupFolder.Visible = true;
                return;
            }

            if (gridBackupFolder.SelectedRows.Count > 0)
            {
                cmdBFDeleteItems.Enabled = true;
                return;
            }
            else
            {
                cmdBFDeleteItems.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Follows the same rules for the backup process grid.
        /// </summary>
        private void EnableDisableControls_BackupProcess()
        {
            if (gridBackupProcess.Rows.Count > 0)
            {
                cmdBPSelectAll.Enabled = true;
                lblDropBackupProcess.Visible = false;
            }
            else
            {
                cmdBPDeleteItems.Enabled = false;
                cmdBPSelectAll.Enabled = false;
                lblDropBackupProcess.Visible = true;
                return;
            }

            if (gridBackupProcess.SelectedRows.Count > 0)
            {
                cmdBPDeleteItems.Enabled = true;
                return;
            }
            else
            {
                cmdBPDeleteItems.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Centers the drop hint label in the grid, using lblDropShadow, which is given the same
        /// text, as the size to center by.
        /// </summary>
        private void gridSecureFolder_Resize(object sender, EventArgs e)
        {
            this.lblDropShadow.Text = this.lblDropSecureFolder.Text;
            // DoEvents lets pending UI messages run after the text change and before the shadow
            // label's Width and Height are read.
            System.Windows.Forms.Application.DoEvents();

            // For example, a 400x300 grid and a 120x20 shadow label give the location (140, 140).
            this.lblDropSecureFolder.Location = new System.Drawing.Point((this.gridSecureFolder.Width - this.lblDropShadow.Width) / 2, (this.gridSecureFolder.Height - this.lblDropShadow.Height) / 2);
        }

        /// <summary>
        /// Accepts exactly one dropped executable file, folder or drive and passes it to
        /// DecideUserDefined as an allow entry. Every path through the loop body returns, so at
        /// most one item is ever processed.
        /// </summary>
        private void gridUserDefined_allow_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            string strMsg;

            // A drop of more than one item is refused as a whole. A drop with no items skips the
            // loop and does nothing.
            if (e.Files.Count() > 1)
            {
                strMsg = clsLang.clsLang.msg_ransom_drag_1_file;

                refCommon.ShowMyMessageBox(this,
                                            strMsg,
                                            MessageBoxButtons.OK,
                                            clsCommon.main.MessageType.Warning,
                                            "",
                                            null,
                                            -1);
                return;

            }

            foreach (string szPath in e.Files)
            {
                string szShortcutTargetName = "";
                string szTargetName = "";
                string szPathName = szPath;

                if (!refCommon.checkTooLongFile(this, szPathName, true))
                    return;

                string szShortcutExt = Path.GetExtension(szPathName);

                // 바로가기인지 검사하여 맞으면 바로가기를 풀어준다.
                if (szShortcutExt.Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    // When shortcut resolution fails, the .lnk path itself continues through the
                    // checks.
                    if (!refCommon.GetShortcutPath(szPath, ref szShortcutTargetName))
                        szPathName = szPath;
                    else
                        szPathName = szShortcutTargetName;
                }

                // 파일인데 실행파일이 아니라면 패스한다.
                if ((refComFile.IsFileOrFolder(szPathName) == clsComFile.main.FileFolderType.File) &&
                    !refComFile.IsExecutableExtension(szPathName))
                {
                    strMsg = clsLang.clsLang.msg_ransom_select_executable;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);
                    return;
                }

                string szRealLinkName = refCommon.GetTargetPathName(szPathName);

                if (szRealLinkName != "") 
                    szTargetName = szRealLinkName;
                else 
                    szTargetName = szPathName;

                if (refCommon.IsNetworkFolder(this, szTargetName, szPathName, true))
                    return;

                if (refCommon.IsCDDVDFolder(this, szTargetName, szPathName, true))
                    return;

                if (refCommon.IsVirtualDrive(this, szTargetName, szPathName, true))
                    return;

                // Anything that is not a File, Folder or Drive falls to the else branch and gets
                // the one-file warning.
                if ((refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.File) ||
                    (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Folder) ||
                    (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Drive))
                {
                    clsComFile.main.FileFolderType nFileFolderType;

                    if (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.File)
                        nFileFolderType = clsComFile.main.FileFolderType.File;
                    else if (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Folder)
                        nFileFolderType = clsComFile.main.FileFolderType.Folder;
                    else if (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Drive)
                        nFileFolderType = clsComFile.main.FileFolderType.Drive;
                    else
                        nFileFolderType = clsComFile.main.FileFolderType.File;

                    // Only when DecideUserDefined returns true are the grid scrolled, the row
                    // selected and the controls refreshed.
                    if (DecideUserDefined(nFileFolderType,
                                        clsCommon.main.ActionType.allow,
                                        szPathName,
                                        szTargetName))
                    {
                        if (gridUserDefined_allow.Rows.Count > 0)
                        {
                            gridUserDefined_allow.TableElement.ScrollToRow(gridUserDefined_allow.Rows.Last());
                            gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[gridUserDefined_allow.Rows.Count - 1];
                        }

                        refCommon.SetSelectRow(gridUserDefined_allow); // Must be called after adding

                        EnableDisableControls_UserDefined_allow();
                    }

                    return;                    
                }
                else
                {
                    // This branch reuses the one-item message for a target of any unaccepted type.
                    strMsg = clsLang.clsLang.msg_ransom_drag_1_file;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);

                    return;
                }
            }
        }

        /// <summary>
        /// Centers lblDropUserAllow in gridUserDefined_allow, measured with lblDropShadow in the
        /// same way as gridSecureFolder_Resize.
        /// </summary>
        private void gridUserDefined_allow_Resize(object sender, EventArgs e)
        {
            this.lblDropShadow.Text = this.lblDropUserAllow.Text;
            System.Windows.Forms.Application.DoEvents();

            this.lblDropUserAllow.Location = new System.Drawing.Point((this.gridUserDefined_allow.Width - this.lblDropShadow.Width) / 2,
                                                    (this.gridUserDefined_allow.Height - this.lblDropShadow.Height) / 2);
        }

        /// <summary>
        /// Mirrors gridUserDefined_allow_ElevatedDragDrop, but passes ActionType.disallow and
        /// refreshes the disallow grid and its controls.
        /// </summary>
        private void gridUserDefined_disallow_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            string strMsg;

            if (e.Files.Count() > 1)
            {
                strMsg = clsLang.clsLang.msg_ransom_drag_1_file;

                refCommon.ShowMyMessageBox(this,
                                            strMsg,
                                            MessageBoxButtons.OK,
                                            clsCommon.main.MessageType.Warning,
                                            "",
                                            null,
                                            -1);
                return;
            }

            foreach (string szPath in e.Files)
            {
                string szShortcutTargetName = "";
                string szTargetName = "";
                string szPathName = szPath;

                if (!refCommon.checkTooLongFile(this, szPathName, true))
                    return;

                string szShortcutExt = Path.GetExtension(szPathName);

                // 바로가기인지 검사하여 맞으면 바로가기를 풀어준다.
                if (szShortcutExt.Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!refCommon.GetShortcutPath(szPath, ref szShortcutTargetName))
                        szPathName = szPath;
                    else
                        szPathName = szShortcutTargetName;
                }

                // 파일인데 실행파일이 아니라면 패스한다.
                if ((refComFile.IsFileOrFolder(szPathName) == clsComFile.main.FileFolderType.File) &&
                    !refComFile.IsExecutableExtension(szPathName))
                {
                    strMsg = clsLang.clsLang.msg_ransom_select_executable;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);
                    return;
                }

                string szRealLinkName = refCommon.GetTargetPathName(szPathName);

                if (szRealLinkName != "")
                    szTargetName = szRealLinkName;
                else
                    szTargetName = szPathName;

                if (refCommon.IsNetworkFolder(this, szTargetName, szPathName, true))
                    return;

                if (refCommon.IsCDDVDFolder(this, szTargetName, szPathName, true))
                    return;

                if (refCommon.IsVirtualDrive(this, szTargetName, szPathName, true))
                    return;

                if ((refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.File) ||
                    (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Folder) ||
                    (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Drive))
                {
                    clsComFile.main.FileFolderType nFileFolderType;

                    if (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.File)
                        nFileFolderType = clsComFile.main.FileFolderType.File;
                    else if (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Folder)
                        nFileFolderType = clsComFile.main.FileFolderType.Folder;
                    else if (refComFile.IsFileOrFolder(szTargetName) == clsComFile.main.FileFolderType.Drive)
                        nFileFolderType = clsComFile.main.FileFolderType.Drive;
                    else
                        nFileFolderType = clsComFile.main.FileFolderType.File;

                    if (DecideUserDefined(nFileFolderType,
                                        clsCommon.main.ActionType.disallow,
                                        szPathName,
                                        szTargetName))
                    {
                        if (gridUserDefined_disallow.Rows.Count > 0)
                        {
                            gridUserDefined_disallow.TableElement.ScrollToRow(gridUserDefined_disallow.Rows.Last());
                            gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[gridUserDefined_disallow.Rows.Count - 1];
                        }

                        refCommon.SetSelectRow(gridUserDefined_disallow); // Must be called after adding

                        EnableDisableControls_UserDefined_disallow();
                    }

                    return;
                }
                else
                {
                    strMsg = clsLang.clsLang.msg_ransom_drag_1_file;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);

                    return;
                }
            }
        }

        /// <summary>
        /// Centers lblDropUserDisallow in gridUserDefined_disallow, measured with lblDropShadow.
        /// </summary>
        private void gridUserDefined_disallow_Resize(object sender, EventArgs e)
        {
            this.lblDropShadow.Text = this.lblDropUserDisallow.Text;
            System.Windows.Forms.Application.DoEvents();

            this.lblDropUserDisallow.Location = new System.Drawing.Point((this.gridUserDefined_disallow.Width - this.lblDropShadow.Width) / 2,
                                                    (this.gridUserDefined_disallow.Height - this.lblDropShadow.Height) / 2);
        }

        /// <summary>
        /// On the ransom page this calls ReadDataToUserDefined_allow and
        /// ReadDataToUserDefined_disallow and then DisplayDataToCurrentPolicy, in that order. On
        /// the backup page it calls only DisplayDataToCurrentBackupPolicy. On any other page it
        /// does nothing.
        /// </summary>
        private void mainPage_Click(object sender, EventArgs e)
        {
            if (mainPage.SelectedPage == mainPage_RansomMain)
            {
                ReadDataToUserDefined_allow(true);
                ReadDataToUserDefined_disallow(true);

                DisplayDataToCurrentPolicy();
            }

            if (mainPage.SelectedPage == mainPage_BackupMain)
            {
                DisplayDataToCurrentBackupPolicy();
            }
        }

        /// <summary>
        /// Delete and export are enabled only when the log grid has at least one row.
        /// </summary>
        private void EnableDisableControls_Search()
        {
            if (gridViewLog.Rows.Count <= 0)
            {
                cmdDelete.Enabled = false;
                cmdToFile.Enabled = false;
            }
            else
            {
                cmdDelete.Enabled = true;
                cmdToFile.Enabled = true;
            }
        }

        /// <summary>
        /// Disabling turns everything off, including delete and export. Re-enabling then narrows
        /// delete and export back to the row-count rule.
        /// </summary>
        private void EnableDisable_SearchControls(bool bEnabled)
        {
            dateFrom.Enabled = bEnabled;
            dateTo.Enabled = bEnabled;
            chkBlockLogOnly.Enabled = bEnabled;

            cmdSearch.Enabled = bEnabled;

            cmdDelete.Enabled = bEnabled;
            cmdToFile.Enabled = bEnabled;

            if (bEnabled)
                EnableDisableControls_Search();

            // DoEvents lets the enabled-state changes appear before the caller starts its
            // synchronous work.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Both dates are truncated to midnight before conversion, so only whole days are compared.
        /// From 5 and To 3 of the same month is rejected, while equal dates pass.
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            DateTime dFrom = dateFrom.Value.Date;
            DateTime dTo = dateTo.Value.Date;

            long from = refCommon.DateTimeToUnixTimeStamp(dFrom);
            long to = refCommon.DateTimeToUnixTimeStamp(dTo);

            if (from > to)
            {
                string strMsg = clsLang.clsLang.msg_log_check_duration;

                refCommon.ShowMyMessageBox(this,
                                            strMsg,
                                            MessageBoxButtons.OK,
                                            clsCommon.main.MessageType.Warning,
                                            "",
                                            null,
                                            -1);

                return;
            }

            EnableDisable_SearchControls(false);

            WaitForms.WaitForm fw = new WaitForms.WaitForm();
            fw.Show(this, null);

            // The log is read synchronously on the UI thread while the wait form is shown. The
            // controls are re-enabled afterward.
            ReadDataToViewLog();

            fw.Dispose();

            EnableDisable_SearchControls(true);
        }

        /// <summary>
        /// After a Yes answer, deletes the selected log rows from the database by marshalling
        /// DeleteRansomLog back onto the UI thread, then calls DeleteRansomLogData. Any answer
        /// other than Yes returns with nothing changed.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            string strMsg = clsLang.clsLang.msg_log_delete_confirm;

            DialogResult dResult = refCommon.ShowMyMessageBox(this,
                                                                strMsg,
                                                                MessageBoxButtons.YesNo,
                                                                clsCommon.main.MessageType.Notify,
                                                                "",
                                                                null,
                                                                -1);

            if (dResult != System.Windows.Forms.DialogResult.Yes)
                return;

            EnableDisable_SearchControls(false);
            gridViewLog.Enabled = false;

            WaitForms.WaitForm fw = new WaitForms.WaitForm();
            fw.Show(this, null);

            // 로그 삭제
            Thread thread = new Thread(() =>
            {
                // The worker only posts DeleteRansomLog to the UI thread through Invoke, so the
                // deletion itself runs on the UI thread, and the worker stays alive until it
                // completes.
                this.Invoke(new MethodInvoker(DeleteRansomLog));
            });

            thread.IsBackground = true; // foreground is bad
            // As a background thread, the worker does not keep the process alive if the
            // application exits while it is waiting.
            thread.Start();

            while (!thread.IsAlive) ;

            // The first loop above spins until the thread reports alive. That ensures the
            // following loop does not see a not-yet-started thread and exit at once.
            Thread.Sleep(1);

            // This loop has to pump messages. This method holds the UI thread, so without DoEvents
            // the Invoke call could never run and the worker would never finish.
            while (thread.IsAlive)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
            }

            // 로그 파일 리셋
            DeleteRansomLogData();

            // DeleteRansomLogData runs only after the worker has ended, that is, after the row
            // deletions are done.
            fw.Dispose();

            gridViewLog.Enabled = true;
            EnableDisable_SearchControls(true);
        }

        /// <summary>
        /// Deletes every selected log row from tb_ransom, using the rowid taken from each row's
        /// first cell. It changes only the database and does not remove rows from gridViewLog.
        /// </summary>
        private void DeleteRansomLog()
        {
            Thread.Sleep(10);

            try
            {
                // IndexOf gives a negative value when CurrentRow is not in the grid's rows, which
                // also covers an empty grid. That case shows a warning and deletes nothing.
                if (gridViewLog.Rows.IndexOf(gridViewLog.CurrentRow) < 0)
                {
                    string strMsg = clsLang.clsLang.msg_log_delete_select;

                    refCommon.ShowMyMessageBox(this,
                                                strMsg,
                                                MessageBoxButtons.OK,
                                                clsCommon.main.MessageType.Warning,
                                                "",
                                                null,
                                                -1);
                    return;
                }

                // With no database connection the method returns without a message from this code.
                if (!refSQLite.IsConnectionDB(true))
                    return;

                // The rows are scanned from the last index down to 0, and each selected row's key
                // is read independently.
                for (int i = gridViewLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewLog.Rows[i].IsSelected)
                    {
                        // The cell value is cast to string. A non-string value throws here and
                        // ends in the catch, which stops the remaining deletions.
                        string strGUID = (string)gridViewLog.Rows[i].Cells[0].Value;

                        long nRowId;
                        // A key that does not parse as a long is skipped and does not stop the
                        // loop.
                        if (!long.TryParse(strGUID, out nRowId))
                            continue;

                        string sql = "delete from tb_ransom where rowid = @rowid";

                        // Each row is deleted in its own parameterized command with no surrounding
                        // transaction, so rows deleted before an exception stay deleted.
                        SQLiteCommand cmd = new SQLiteCommand(sql, clsSQLite.clsSQLite.sql_conn);
                        cmd.Parameters.AddWithValue("@rowid", nRowId);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error text is msg_com_error_01 formatted with the exception message,
                // followed by the method name. It is both shown to the user and written to the
                // log.
                string strMsg = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\n" + "DeleteRansomLog";

                refCommon.ShowMyMessageBox(this,
                                            strMsg,
                                            MessageBoxButtons.OK,
                                            clsCommon.main.MessageType.Error,
                                            "",
                                            null,
                                            -1);

                refLog.WriteLogFile(strMsg, clsLog.main.LogType.Error);
            }
        }
        
    }
}
