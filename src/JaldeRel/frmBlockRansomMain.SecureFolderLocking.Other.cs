/*
 * Manages the secure-folder and user-defined allow/disallow pages of the main form and the log
 * search page, and pushes the protection policy to the refElbenor and clsElbenor layer. Paths come
 * from a folder dialog or from elevated drag-and-drop. Each path is resolved through shortcuts and
 * mapped drives, then filtered by a chain of checks that each return early, and only then handed
 * to the Add/Decide methods that fill the grids. ApplyLocking reads the in-memory lists, releases
 * the L_Division policies, re-adds them and saves to the registry. Log deletion runs the SQLite
 * deletes on a background thread while the UI thread pumps messages, then removes the rows from
 * the grid.
 */
using System;
using Microsoft.VisualBasic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Data;
using Telerik.WinControls.Styles;
using Telerik.WinControls.Keyboard;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.Export;
using WaitForms;
using FolderDialog.dalmeTix;
using ExecProcess;
using System.Data.SQLite;
using System.Drawing;
using Microsoft.VisualBasic.PowerPacks;
using System.Windows;
using Point = System.Drawing.Point;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.Web;
using System.Security.AccessControl;
using System.Web.Hosting;
using ElevatedDrop;
using ExtensionMethod;
using System.Linq;
using System.Collections.Generic;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Adds one folder to the secure-folder grid from a folder picker. The dialog starts at
        /// g_InitialDialog. That value is updated to the raw dialog result only after a successful
        /// add, so a rejected folder does not move the next dialog's starting point.
        /// </summary>
        private void cmdSFAddItems_Click(System.Object sender, System.EventArgs e)
        {
            FolderSelectDialog FolderBrowserDialog = new FolderSelectDialog();
            
            FolderBrowserDialog.InitialDirectory = clsGlobal.clsGlobal.g_InitialDialog;
           
            FolderBrowserDialog.Title = clsLang.clsLang.msg_select_folder;

            if (FolderBrowserDialog.Show(this.Handle))
            {
                // szTemp keeps the raw dialog result. szDisplayPath is what messages and the grid
                // show, while szTargetPath becomes the real location after mapped-drive
                // translation.
                string szTemp = FolderBrowserDialog.FileName;
                string szDisplayPath = szTemp;
                string szPath = szTemp;
                string szRemotePath = "";
                string szTargetPath = "";
                
                // A path rejected as too long ends the handler before any shortcut or drive
                // resolution.
                if (!refCommon.checkTooLongFile(this, szPath)) return;

                // Check for Shortcut (".lnk")
                if (Path.GetExtension(szPath).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A shortcut replaces both the display and working path with its target only
                    // when resolution succeeds; otherwise the .lnk path itself continues
                    // unchanged.
                    if (refCommon.GetShortcutPath(szPath, ref szRemotePath))
                    {
                        szDisplayPath = szRemotePath;
                        szPath = szRemotePath;
                    }
                }

                // A non-empty result means the path was translated (marked in the code as a UNC
                // drive). The translated path is used for every type and policy check, while
                // szDisplayPath keeps the form the user picked.
                string szLanTarget = refCommon.GetTargetPathName(szPath);
                if (szLanTarget != "") // UNC Drive!!
                    szTargetPath = szLanTarget;
                else
                    szTargetPath = szPath;

                // Only folders and drives can be secured. A file, or anything else IsFileOrFolder
                // reports, gets a warning and nothing is added.
                if (refComFile.IsFileOrFolder(szTargetPath) != clsComFile.main.FileFolderType.Folder && refComFile.IsFileOrFolder(szTargetPath) != clsComFile.main.FileFolderType.Drive)
                {
                    string szMessage = clsLang.clsLang.msg_folder_drive_inquiry;
                    refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                // The first failing check ends the handler. In order, it refuses disallowed
                // folders, network, CD/DVD and virtual locations, and finally anything inside the
                // backup folder.
                if (!refCommon.IsAllowedFolder(this, szTargetPath, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed, false)) return;
                if (refCommon.IsNetworkFolder(this, szTargetPath, szDisplayPath, true)) return;
                if (refCommon.IsCDDVDFolder(this, szTargetPath, szDisplayPath, true)) return;
                if (refCommon.IsVirtualDrive(this, szTargetPath, szDisplayPath, true)) return;
                if (!IsCheckProperFolderToBackup(szTargetPath, szDisplayPath, true)) return;

                // After a successful add, the last grid row is scrolled into view and made
                // current, then the control states are refreshed for the new row count.
                if (AddDataToSecureFolder(szDisplayPath, szTargetPath, "1", true))
                {
                    if (gridSecureFolder.Rows.Count > 0)
                    {
                        // Selects the last added row.
                        gridSecureFolder.TableElement.ScrollToRow(gridSecureFolder.Rows.Last());
                        gridSecureFolder.CurrentRow = this.gridSecureFolder.Rows[this.gridSecureFolder.Rows.Count - 1];
                    }
                    clsGlobal.clsGlobal.g_InitialDialog = szTemp;
                    refCommon.SetSelectRow(gridSecureFolder);
                    EnableDisableControls_SecureFolder();
                }
            }
        }

        /// <summary>
        /// Returns false when szPath contains the configured backup folder anywhere in it, compared
        /// without case. The test is skipped (true) when backup is off or no backup folder is set.
        /// Example: BackupFolder "D:\Bak" rejects "d:\bak\docs" and also "D:\Bak2", because this is
        /// a substring test rather than a path-prefix test.
        /// </summary>
        private bool IsCheckProperFolderToBackup(string szPath, string szDisplayPath, bool bIsDisplayMessage)
        {
            if (!mainOption.bBackupActivate) return true;
            if (mainOption.BackupFolder.Length <= 0) return true;
            if (szPath.IndexOf(mainOption.BackupFolder, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                // bIsDisplayMessage lets callers run the test silently; both callers in this class
                // pass true.
                if (bIsDisplayMessage)
                {
                    string szMessage = clsLang.clsLang.msg_backup_ransom + "\n\n" + szDisplayPath;
                    refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Drag-and-drop version of cmdSFAddItems_Click that runs the same resolution and checks
        /// for each dropped path. A failing check returns from the whole handler, so later dropped
        /// items are not processed and the selection and control refresh at the end are skipped. A
        /// failed AddDataToSecureFolder instead breaks out of the loop and still reaches that
        /// refresh.
        /// </summary>
        private void gridSecureFolder_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            foreach (string pathName in e.Files)
            {
                string szTemp = pathName;
                string szDisplayPath = szTemp;
                string szPath = szTemp;
                string szRemotePath = "";
                string szTargetPath = "";

                if (!refCommon.checkTooLongFile(this, szPath)) return;

                // Check for Shortcut (".lnk")
                if (Path.GetExtension(szPath).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (refCommon.GetShortcutPath(szPath, ref szRemotePath))
                    {
                        szDisplayPath = szRemotePath;
                        szPath = szRemotePath;
                    }
                }

                string szLanTarget = refCommon.GetTargetPathName(szPath);
                if (szLanTarget != "") // UNC Drive!!
                {
                    szTargetPath = szLanTarget;
                }
                else
                    szTargetPath = szPath;

                if (refComFile.IsFileOrFolder(szTargetPath) != clsComFile.main.FileFolderType.Folder && refComFile.IsFileOrFolder(szTargetPath) != clsComFile.main.FileFolderType.Drive)
                {
                    string szMessage = clsLang.clsLang.msg_folder_drive_inquiry;
                    refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                if (!refCommon.IsAllowedFolder(this, szTargetPath, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed, false)) return;
                if (refCommon.IsNetworkFolder(this, szTargetPath, szDisplayPath, true)) return;
                if (refCommon.IsCDDVDFolder(this, szTargetPath, szDisplayPath, true)) return;
                if (refCommon.IsVirtualDrive(this, szTargetPath, szDisplayPath, true)) return;
                if (!IsCheckProperFolderToBackup(szTargetPath, szDisplayPath, true)) return;

                if (!AddDataToSecureFolder(szDisplayPath, szTargetPath, "1", true))
                {
                    break;
                }
            }

            // Runs once after the loop, so with several dropped folders only the last grid row
            // ends up current. Drops do not update g_InitialDialog.
            if (gridSecureFolder.Rows.Count > 0)
            {
                // Selects the last added row.
                gridSecureFolder.TableElement.ScrollToRow(gridSecureFolder.Rows.Last());
                gridSecureFolder.CurrentRow = gridSecureFolder.Rows[gridSecureFolder.Rows.Count - 1];
            }
            refCommon.SetSelectRow(gridSecureFolder);
            EnableDisableControls_SecureFolder();
        }

        /// <summary>
        /// Builds the alert popup settings for clsElbenor. nAllow is always 1, while nDisplay and
        /// nKill are 1 only when the bDisplayPopup and bKillProcess options are on. ApplyLocking
        /// calls this on every apply, so option changes reach clsElbenor on the next apply.
        /// </summary>
        private void InitializeRansomPopupString()
        {
            int nAllow = 1;
            int nDisplay = 0;
            int nKill = 0;

            if (mainOption.bDisplayPopup)
                nDisplay = 1;

            if (mainOption.bKillProcess)
                nKill = 1;

            // Arguments are positional, so the order of the localized strings must match
            // InitializeCallbackString's parameter order; one slot receives an empty string.
            clsElbenor.clsElbenor.InitializeCallbackString(nAllow, nDisplay, nKill, clsLang.clsLang.msg_alert_title, clsLang.clsLang.msg_alert_program_detail, clsLang.clsLang.msg_alert_ransom_notify_message, clsLang.clsLang.msg_application, clsLang.clsLang.msg_company, clsLang.clsLang.msg_folder_location, "", clsLang.clsLang.msg_alert_apply_to, clsLang.clsLang.msg_alert_about_application, clsLang.clsLang.msg_alert_about_company, clsLang.clsLang.msg_alert_take_action, clsLang.clsLang.msg_alert_always, clsLang.clsLang.msg_alert_until_reboot, clsLang.clsLang.msg_alert_allow, clsLang.clsLang.msg_alert_block);
        }
        /// <summary>
        /// Rebuilds the protection policy from the current lists. With bBlockRansom off, the
        /// division's policies are released, the result is saved and the method stops. Otherwise
        /// the rule lists are loaded into clsElbenor, the division's policies are released and
        /// re-added for each secure folder, and SaveToRegistry runs last so the stored state
        /// matches what was just built.
        /// </summary>
        private void ApplyLocking()
        {
            uint nCallbackOp = 0;
            string szPolicy = "";
            string szLanParent = "";
            string szSearchFolder = "";
            
            if (mainOption.bBlockRansom == false)
            {
                refElbenor.ReleasePolicy(G_AFP_Handle, L_Division);
                refElbenor.SaveToRegistry(G_AFP_Handle);
                refLog.WriteLogFile("Release Ransom policy", clsLog.main.LogType.Information);
                return;
            }

            // The information entries follow a fixed sequence: InitializeRansomInformation, then
            // predefined, allow and disallow entries, then DisplayRansomInformation.
            clsElbenor.clsElbenor.InitializeRansomInformation();
            InitializeRansomPopupString();

            //-- Display Pre-defined Information
            foreach (PreDefinedRansomType preDefinedList in gPreDefinedLists)
            {
                // Entries with an empty type code or name are skipped. Type code "C" maps to
                // second argument 0 and any other code to 1. Predefined entries always use 0 as
                // the first argument and pass Name.
                string sTypeCode = preDefinedList.TypeCode;
                if (sTypeCode.Length > 0)
                {
                    string sName = preDefinedList.Name;
                    if (sName.Length > 0)
                    {
                        if (sTypeCode == "C")
                        {
                            clsElbenor.clsElbenor.AddRansomInformation(0, 0, sName);
                        }
                        else
                        {
                            clsElbenor.clsElbenor.AddRansomInformation(0, 1, sName);
                        }
                    }
                }
            }

            //-- Display User-defined Information(Allow)
            foreach (UserDefinedRansomType userDefinedList in gUserDefinedLists_allow)
            {
                // Allow entries need type code, name and TargetName all non-empty. Unlike
                // predefined ones they pass TargetName, with first argument 0 and the same "C"
                // rule for the second.
                string sTypeCode = userDefinedList.TypeCode;
                string sName = userDefinedList.Name;

                if (sTypeCode.Length > 0 && sName.Length > 0)
                {
                    string sTargetName = userDefinedList.TargetName;
                    if (sTargetName.Length > 0)
                    {
                        if (sTypeCode == "C")
                        {
                            clsElbenor.clsElbenor.AddRansomInformation(0, 0, sTargetName);
                        }
                        else
                        {
                            clsElbenor.clsElbenor.AddRansomInformation(0, 1, sTargetName);
                        }
                    }
                }
            }

            //-- Display User-defined Information(Disallow)
            foreach (UserDefinedRansomType userDefinedList in gUserDefinedLists_disallow)
            {
                // Disallow entries follow the allow rules but pass 1 as the first argument, which
                // is the only thing separating the two lists here.
                string sTypeCode = userDefinedList.TypeCode;
                string sName = userDefinedList.Name;

                if (sTypeCode.Length > 0 && sName.Length > 0)
                {
                    string sTargetName = userDefinedList.TargetName;
                    if (sTargetName.Length > 0)
                    {
                        if (sTypeCode == "C")
                        {
                            clsElbenor.clsElbenor.AddRansomInformation(1, 0, sTargetName);
                        }
                        else
                        {
                            clsElbenor.clsElbenor.AddRansomInformation(1, 1, sTargetName);
                        }
                    }
                }
            }
            clsElbenor.clsElbenor.DisplayRansomInformation();

            // Because the division is released first, only folders still in gSecureFolderLists are
            // added back below.
            refElbenor.ReleasePolicy(G_AFP_Handle, L_Division);
            foreach (SecureFolderRansomType secureFolderRansomList in gSecureFolderLists)
            {
                // nCallbackOp is reassigned on every pass. szLanParent keeps the folder path from
                // before the wildcard is appended, for the parent-folder rule.
                nCallbackOp = clsElbenor.clsElbenor.G_OperationWriteCallback;
                string FolderPath = secureFolderRansomList.TargetName;
                szLanParent = FolderPath;
                if (FolderPath.Length > 0)
                {
                    szPolicy = L_Division + L_RansomCallback;

                    // The pattern covers everything under the folder: "D:\Docs" becomes
                    // "D:\Docs\*", and "E:\" becomes "E:\*" without a doubled backslash. The
                    // Length > 0 test above keeps Substring in range.
                    if (FolderPath.Substring(FolderPath.Length - 1, 1) != "\\")
                        FolderPath = FolderPath + "\\";
                    FolderPath = FolderPath + "*";

                    // The policy string is L_Division + L_RansomCallback, then "|", then the
                    // pattern, and "|" is also passed as the separator. A negative result is only
                    // logged, so one failing folder does not stop the rest.
                    if (refElbenor.AddPolicy(G_AFP_Handle, nCallbackOp, szPolicy + "|" + FolderPath, "|", "*", clsElbenor.clsElbenor.g_AFP_ExcludeProcess, 1) < 0)
                    {
                        refLog.WriteLogFile(string.Format("Error. Add Policy {0} - ApplyLocking", FolderPath), clsLog.main.LogType.Error);
                    }
                    // GetFolderSplit derives a second path from the original folder. When it is
                    // non-empty, a rename/delete deny rule under plain L_Division is added for it.
                    // Its error log quotes the wildcard pattern, not szSearchFolder.
                    szSearchFolder = refComFile.GetFolderSplit(szLanParent);
                    if (szSearchFolder.Length > 0)
                    {
                        if (refElbenor.AddPolicy(G_AFP_Handle, clsElbenor.clsElbenor.G_OperationDenyFolderRenameDelete, L_Division + "|" + szSearchFolder, "|", "*", clsElbenor.clsElbenor.g_AFP_ExcludeProcess, 1) < 0)
                        {
                            refLog.WriteLogFile(string.Format("Error. Add Policy {0} - ApplyLocking - Parent Folder", FolderPath), clsLog.main.LogType.Error);
                        }
                    }
                }
            }
            refElbenor.SaveToRegistry(G_AFP_Handle);
        }

        /// <summary>
        /// With an empty grid, delete and select-all are disabled and the drop hint label is shown.
        /// Otherwise select-all is enabled, the hint is hidden, and delete is enabled only while at
        /// least one row is selected. The four methods below apply the same rule to their own grid,
        /// buttons and hint label.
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
                cmdSFDeleteItems.Enabled = true;
            else
                cmdSFDeleteItems.Enabled = false;
        }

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
                cmdDeleteItems.Enabled = true;
            else
                cmdDeleteItems.Enabled = false;
        }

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
                cmdDeleteItems_DA.Enabled = true;
            else
                cmdDeleteItems_DA.Enabled = false;
        }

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
                cmdBFDeleteItems.Enabled = true;
            else
                cmdBFDeleteItems.Enabled = false;
        }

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
                cmdBPDeleteItems.Enabled = true;
            else
                cmdBPDeleteItems.Enabled = false;
        }

        /// <summary>
        /// Centres the drop hint over the grid, using lblDropShadow to measure. Its text is set to
        /// the hint's text, and DoEvents lets pending messages run before its size is read.
        /// Example: a 400x300 grid and a 180x20 shadow give location (110,140); odd remainders are
        /// truncated by integer division.
        /// </summary>
        private void gridSecureFolder_Resize(object sender, EventArgs e)
        {
            lblDropShadow.Text = lblDropSecureFolder.Text;
            Application.DoEvents();
            lblDropSecureFolder.Location = new Point((gridSecureFolder.Width - lblDropShadow.Width)/2, (gridSecureFolder.Height - lblDropShadow.Height)/2);
        }

        /// <summary>
        /// Adds one entry to the user-defined allow list from a drop. More than one dropped item is
        /// refused up front, so the loop body runs at most once and every path through it returns.
        /// </summary>
        private void gridUserDefined_allow_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            string szMessage;

            if (e.Files.Count() > 1)
            {
                szMessage = clsLang.clsLang.msg_ransom_drag_1_file;
                refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }

            foreach (string pathName in e.Files)
            {
                string szTemp = pathName;
                string szLanTarget;
                string szTargetPath = "";
                string szPath = szTemp;

                if (!refCommon.checkTooLongFile(this, szPath)) return;

                // Check for Shortcut (".lnk")
                if (Path.GetExtension(szPath).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    // If the shortcut cannot be resolved, the .lnk path is kept. There is no
                    // separate display path here: szPath is passed as the display value to the
                    // checks and to DecideUserDefined.
                    if (!refCommon.GetShortcutPath(pathName, ref szPath))
                        szPath = pathName;
                }

                // A file must have an executable extension; folders and drives skip this test. The
                // test uses szPath, before mapped-drive translation.
                if (refComFile.IsFileOrFolder(szPath) == clsComFile.main.FileFolderType.File)
                {
                    if (!refComFile.IsExecutableExtension(szPath))
                    {
                        szMessage = clsLang.clsLang.msg_ransom_select_executable;
                        refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                        return;
                    }
                }

                szLanTarget = refCommon.GetTargetPathName(szPath);
                if (szLanTarget != "") // UNC Drive!!
                    szTargetPath = szLanTarget;
                else
                    szTargetPath = szPath;

                // Unlike the secure-folder handlers, there is no IsAllowedFolder or backup-folder
                // check here; only network, CD/DVD and virtual locations are refused.
                if (refCommon.IsNetworkFolder(this, szTargetPath, szPath, true)) return;
                if (refCommon.IsCDDVDFolder(this, szTargetPath, szPath, true)) return;
                if (refCommon.IsVirtualDrive(this, szTargetPath, szPath, true)) return;

                // Anything IsFileOrFolder reports as neither file, folder nor drive gets the
                // one-file warning. The if/else chain only copies the detected type into
                // fileFolderID for DecideUserDefined.
                if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.File || refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Folder || refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Drive)
                {
                    clsComFile.main.FileFolderType fileFolderID;
                    if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.File)
                        fileFolderID = clsComFile.main.FileFolderType.File;
                    else if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Folder)
                        fileFolderID = clsComFile.main.FileFolderType.Folder;
                    else if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Drive)
                        fileFolderID = clsComFile.main.FileFolderType.Drive;
                    else
                        fileFolderID = clsComFile.main.FileFolderType.File;
                    // DecideUserDefined gets the allow action, the display path and the resolved
                    // target. Only when it returns true is the grid scrolled to its last row and
                    // the controls refreshed.
                    if (DecideUserDefined(fileFolderID, clsCommon.main.ActionType.allow, szPath, szTargetPath))
                    {
                        if (gridUserDefined_allow.Rows.Count > 0)
                        {
                            // Selects the last added row.
                            gridUserDefined_allow.TableElement.ScrollToRow(gridUserDefined_allow.Rows.Last());
                            gridUserDefined_allow.CurrentRow = this.gridUserDefined_allow.Rows[this.gridUserDefined_allow.Rows.Count - 1];
                        }
                        refCommon.SetSelectRow(gridUserDefined_allow);
                        EnableDisableControls_UserDefined_allow();
                    }
                    return;
                }
                else
                {
                    szMessage = clsLang.clsLang.msg_ransom_drag_1_file;
                    refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }
            }
        }

        /// <summary>
        /// Same centring as gridSecureFolder_Resize, for the allow-list hint; all three resize
        /// handlers share lblDropShadow for measuring.
        /// </summary>
        private void gridUserDefined_allow_Resize(object sender, EventArgs e)
        {
            lblDropShadow.Text = lblDropUserAllow.Text;
            Application.DoEvents();
            lblDropUserAllow.Location = new Point((gridUserDefined_allow.Width - lblDropShadow.Width)/2, (gridUserDefined_allow.Height - lblDropShadow.Height)/2);
        }

        /// <summary>
        /// Mirror of gridUserDefined_allow_ElevatedDragDrop for the disallow list. It differs only
        /// in passing ActionType.disallow and in the grid and controls it refreshes afterwards.
        /// </summary>
        private void gridUserDefined_disallow_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            string szMessage;

            if (e.Files.Count() > 1)
            {
                szMessage = clsLang.clsLang.msg_ransom_drag_1_file;
                refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }
            foreach (string pathName in e.Files)
            {
                string szTemp = pathName;
                string szLanTarget;
                string szTargetPath = "";
                string szPath = szTemp;

                if (!refCommon.checkTooLongFile(this, szPath)) return;

                // Check for Shortcut (".lnk")
                if (Path.GetExtension(szPath).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!refCommon.GetShortcutPath(pathName, ref szPath))
                        szPath = pathName;
                }

                if (refComFile.IsFileOrFolder(szPath) == clsComFile.main.FileFolderType.File)
                {
                    if (!refComFile.IsExecutableExtension(szPath))
                    {
                        szMessage = clsLang.clsLang.msg_ransom_select_executable;
                        refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                        return;
                    }
                }

                szLanTarget = refCommon.GetTargetPathName(szPath);
                if (szLanTarget != "") // UNC Drive!!
                    szTargetPath = szLanTarget;
                else
                    szTargetPath = szPath;

                if (refCommon.IsNetworkFolder(this, szTargetPath, szPath, true)) return;
                if (refCommon.IsCDDVDFolder(this, szTargetPath, szPath, true)) return;
                if (refCommon.IsVirtualDrive(this, szTargetPath, szPath, true)) return;

                if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.File || refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Folder || refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Drive)
                {
                    clsComFile.main.FileFolderType fileFolderID;
                    if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.File)
                        fileFolderID = clsComFile.main.FileFolderType.File;
                    else if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Folder)
                        fileFolderID = clsComFile.main.FileFolderType.Folder;
                    else if (refComFile.IsFileOrFolder(szTargetPath) == clsComFile.main.FileFolderType.Drive)
                        fileFolderID = clsComFile.main.FileFolderType.Drive;
                    else
                        fileFolderID = clsComFile.main.FileFolderType.File;
                    if (DecideUserDefined(fileFolderID, clsCommon.main.ActionType.disallow, szPath, szTargetPath))
                    {
                        if (gridUserDefined_disallow.Rows.Count > 0)
                        {
                            // Selects the last added row.
                            gridUserDefined_disallow.TableElement.ScrollToRow(gridUserDefined_disallow.Rows.Last());
                            gridUserDefined_disallow.CurrentRow = this.gridUserDefined_disallow.Rows[this.gridUserDefined_disallow.Rows.Count - 1];
                        }
                        refCommon.SetSelectRow(gridUserDefined_disallow);
                        EnableDisableControls_UserDefined_disallow();
                    }
                    return;
                }
                else
                {
                    szMessage = clsLang.clsLang.msg_ransom_drag_1_file;
                    refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }
            }
        }

        private void gridUserDefined_disallow_Resize(object sender, EventArgs e)
        {
            lblDropShadow.Text = lblDropUserDisallow.Text;
            Application.DoEvents();
            lblDropUserDisallow.Location = new Point((gridUserDefined_disallow.Width - lblDropShadow.Width)/2, (gridUserDefined_disallow.Height - lblDropShadow.Height)/2);
        }

        private void mainPage_Click(object sender, EventArgs e)
        {
            if (mainPage.SelectedPage == mainPage_RansomMain)
            {
                //Read data and display gridUserDefined_allow and gridUserDefined_disallow..
                //If new items are added and you move the tab to Backup and return to Ransom, the new items will not be displayed.
                ReadDataToUserDefined_allow(true);
                ReadDataToUserDefined_disallow(true);
                // Runs after both user-defined grids have been reloaded.
                DisplayDataToCurrentPolicy();
            }
            // Opening the Backup page refreshes its policy view; other pages trigger nothing here.
            if (mainPage.SelectedPage == mainPage_BackupMain)
            {
                DisplayDataToCurrentBackupPolicy();
            }
        }

        /// <summary>
        /// Delete and export are usable only while the log grid has rows.
        /// </summary>
        private void EnableDisableControls_Search()
        {
            if (this.gridViewLog.Rows.Count <= 0)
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
        /// Toggles every search-page control together. On re-enable, EnableDisableControls_Search
        /// turns delete and export back off if the grid is empty. DoEvents lets the change paint
        /// before the caller continues.
        /// </summary>
        private void EnableDisable_SearchControls(bool bEnabled)
        {
            dateFrom.Enabled = bEnabled;
            dateTo.Enabled = bEnabled;
            chkBlockLogOnly.Enabled = bEnabled;
            cmdSearch.Enabled = bEnabled;
            cmdDelete.Enabled = bEnabled;
            cmdToFile.Enabled = bEnabled;
            
            if (bEnabled == true)
                EnableDisableControls_Search();

            Application.DoEvents();
        }

        private void cmdSearch_Click(System.Object sender, System.EventArgs e)
        {
            // Both pickers are truncated to midnight before conversion. Choosing the same day for
            // both passes this check; only a From day after the To day is refused.
            long lFromTime = refCommon.DateTimeToUnixTimeStamp(dateFrom.Value.Date);
            long lToTime = refCommon.DateTimeToUnixTimeStamp(dateTo.Value.Date);

            if (lFromTime > lToTime)
            {
                string szMessage = clsLang.clsLang.msg_log_check_duration;
                refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }

            EnableDisable_SearchControls(false);
            // The wait form stays up while ReadDataToViewLog runs on this thread and is disposed
            // right after it returns.
            WaitForm frm = new WaitForm();
            frm.Show(this, null);

            ReadDataToViewLog();
            
            frm.Dispose();
            EnableDisable_SearchControls(true);
        }

        /// <summary>
        /// Deletes the selected log rows after confirmation. The database deletes run on a
        /// background thread, then DeleteRansomLogData removes the rows from the grid on the UI
        /// thread.
        /// </summary>
        private void cmdDelete_Click(System.Object sender, System.EventArgs e)
        {
            string szMessage = clsLang.clsLang.msg_log_delete_confirm;
            if (refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify) != DialogResult.Yes)
                return;

            EnableDisable_SearchControls(false);
            // Disabling the grid during the wait keeps the user from changing the selection that
            // the worker reads through Invoke.
            this.gridViewLog.Enabled = false;
            
            WaitForm frm = new WaitForm();
            frm.Show(this, null);
            Thread t = new Thread(() => { DeleteRansomLog(); });
            t.IsBackground = true;
            t.Start();
            while (!t.IsAlive);
            Thread.Sleep(1);
            // The UI thread waits by pumping messages with DoEvents every millisecond. This is
            // needed because DeleteRansomLog calls this.Invoke, which completes only when the UI
            // thread processes messages; a blocking Join here would leave both threads waiting on
            // each other.
            while (true)
            {
                if (t.IsAlive == false)
                    break;
                Application.DoEvents();
                Thread.Sleep(1);
            }

            // Runs after the worker has ended, whatever its outcome; which rows leave the grid is
            // decided by DeleteRansomLogData's own selection check.
            DeleteRansomLogData();
            frm.Dispose();

            this.gridViewLog.Enabled = true;
            EnableDisable_SearchControls(true);
        }
        
        /// <summary>
        /// Worker-thread part of log deletion. It reads the selection into seqList through Invoke,
        /// then deletes one tb_ransom row per collected rowid on the shared clsSQLite.sql_conn.
        /// </summary>
        private void DeleteRansomLog()
        {
            Thread.Sleep(10);
            try
            {
                // Grid rows, message boxes and the connection check are handled on the UI thread;
                // only the database deletes run on this thread.
                bool bProceed = false;
                List<string> seqList = new List<string>();
                // bProceed is set only at the end of the invoked block. A missing current row or a
                // failed IsConnectionDB leaves it false, so no delete runs; the returns inside the
                // lambda leave only the lambda.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (this.gridViewLog.Rows.IndexOf(gridViewLog.CurrentRow) < 0)
                    {
                        string szMessage = clsLang.clsLang.msg_log_delete_select;
                        refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                        return;
                    }

                    string seq;

                    if (!refSQLite.IsConnectionDB(true))
                        return;

                    // Cell 0 of each selected row holds the rowid as a string. Rows are scanned
                    // from last to first, so seqList is in reverse grid order.
                    for (int i = gridViewLog.RowCount - 1; i >= 0; i--)
                    {
                        if (gridViewLog.Rows[i].IsSelected)
                        {
                            seq = (string)this.gridViewLog.Rows[i].Cells[0].Value;
                            seqList.Add(seq);
                        }
                    }
                    bProceed = true;
                }));

                if (!bProceed)
                    return;

                foreach (string szRowId in seqList)
                {
                    // Using a SQLite command and a parameter.
                    var oCmd = new SQLiteCommand(@"delete from tb_ransom where rowid = @rowid", clsSQLite.clsSQLite.sql_conn);
                    // The rowid is bound as a parameter rather than concatenated into the SQL.
                    // Each command runs separately, so an exception stops at the failing row after
                    // earlier rows are already deleted.
                    oCmd.Parameters.AddWithValue("@rowid", szRowId);
                    oCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The catch runs on the worker thread, so the message box is marshalled to the UI
                // thread with Invoke, while the log write happens here directly.
                string szMessage = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteRansomLog";
                this.Invoke(new MethodInvoker(() => refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error)));
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Removes the selected rows from the grid on the UI thread. It repeats the current-row
        /// check because it runs independently of the worker's result.
        /// </summary>
        private void DeleteRansomLogData()
        {
            try
            {
                if (this.gridViewLog.Rows.IndexOf(gridViewLog.CurrentRow) < 0)
                {
                    string szMessage = clsLang.clsLang.msg_log_delete_select;
                    refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                gridViewLog.BeginUpdate();
                // Removing from the last index down keeps the indices of rows not yet visited
                // valid. BeginUpdate and EndUpdate suspend grid updates while rows are removed.
                for (int i = gridViewLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewLog.Rows[i].IsSelected)
                        gridViewLog.Rows.RemoveAt(i);
                }
                gridViewLog.EndUpdate();
            }
            catch (Exception ex)
            {
                string szMessage = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteRansomLogData";
                refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
            }
        }

    }
}
