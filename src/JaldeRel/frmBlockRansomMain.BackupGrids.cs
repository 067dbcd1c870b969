/*
 * Manages the two backup lists on the main form: protected backup folders in gridBackupFolder and
 * process entries in gridBackupProcess, plus the backup destination text box. Paths come from
 * elevated drag-drop, a folder picker, or the GetData event of the frmFolderOrUser dialog. Each
 * path goes through a chain of refCommon checks, and the first failing check stops the work. A
 * path that passes is handed to AddDataToBackupFolder or AddDataToBackupProcess. Any row change
 * sets bIsChangedPolicy, and row or selection changes call EnableDisableControls_*, whose button
 * state drives the EnabledChanged handlers that swap between enable and disable images.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using JaldeRel.Properties;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : IMyBackupInterface
    {
        #region "grid_BackupFolder"

        /// <summary>
        /// Removes every selected folder row in one batch, then reselects a row and refreshes the
        /// toolbar buttons. Does nothing when no row is selected.
        /// </summary>
        private void cmdBFDeleteItems_Click(object sender, EventArgs e)
        {
            if(gridBackupFolder.SelectedRows.Count > 0)
            {
                // The selection is copied into a fixed array first, so the loop does not walk the
                // live SelectedRows collection while removing rows changes it.
                GridViewDataRowInfo[] selectRows = new GridViewDataRowInfo[gridBackupFolder.SelectedRows.Count];
                gridBackupFolder.SelectedRows.CopyTo(selectRows, 0);


                // BeginUpdate and EndUpdate wrap the removals so the grid refreshes once after the
                // whole batch instead of once per row.
                gridBackupFolder.BeginUpdate();
                for(int i = 0; i < selectRows.Length; i++)
                {
                    gridBackupFolder.Rows.Remove(selectRows[i]);
                }
                gridBackupFolder.EndUpdate();

                // Runs after the rows are gone, so it works on the remaining rows. The button
                // refresh follows because the selection has just changed.
                refCommon.SetSelectRow(gridBackupFolder);


                EnableDisableControls_BackupFolder();
            }
        }

        /// <summary>
        /// Keeps the toolbar image in step with the button state. Code only toggles Enabled, and
        /// this handler picks the matching enable or disable bitmap.
        /// </summary>
        private void cmdBFDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdBFDeleteItems.Enabled == true)
            {
                this.cmdBFDeleteItems.Image = Resources.tb_delete_item_enable;
            }
            else
            {
                this.cmdBFDeleteItems.Image = Resources.tb_delete_item_disable;
            }
        }

        /// <summary>
        /// Selecting all rows does not reliably leave the buttons in the right state by itself, so
        /// the refresh is called directly afterwards.
        /// </summary>
        private void cmdBFSelectAll_Click(object sender, EventArgs e)
        {
            gridBackupFolder.SelectAll();

            EnableDisableControls_BackupFolder();

        }

        private void cmdBFSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdBFSelectAll.Enabled == true)
            {
                this.cmdBFSelectAll.Image = Resources.tb_select_all_enable;
            }
            else
            {
                this.cmdBFSelectAll.Image = Resources.tb_select_all_disable;
            }
        }

        /// <summary>
        /// Adds each dropped folder or drive to the backup folder grid. A failed check uses return,
        /// which leaves the whole drop and also skips the scroll, select and refresh steps at the
        /// end. A failed add uses break, so rows added earlier are kept and the end steps still
        /// run. For example, if the second of three dropped folders fails the network check, the
        /// first stays added but the grid is not scrolled to it.
        /// </summary>
        private void gridBackupFolder_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            foreach (string szFile in e.Files)
            {
                string szFullPath = szFile;
                string sourceFile = szFullPath;
                string szActualPath = "";


                if (refCommon.checkTooLongFile(this, sourceFile) == false)
                {
                    return;
                }


                // A dropped shortcut is replaced by its target, and both the display path and the
                // working path are updated. If the shortcut cannot be resolved, both keep the .lnk
                // path, which then fails the folder-or-drive test below.
                if (Path.GetExtension(sourceFile).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    if (refCommon.GetShortcutPath(sourceFile, ref szActualPath) == true)
                    {
                        szFullPath = szActualPath;
                        sourceFile = szActualPath;
                    }
                }  //File lnk


                // An empty result from GetTargetPathName means there is nothing to resolve, so the
                // path is used as dropped. Later checks and the stored row use this resolved
                // value.
                string szDstPath = refCommon.GetTargetPathName(sourceFile);
                string dstPath = "";
                if (szDstPath != "")
                {
                    dstPath = szDstPath;
                }
                else
                {
                    dstPath = sourceFile;
                }


                // Plain files are rejected here; only folders and drives may be backup folders.
                if (refComFile.IsFileOrFolder(dstPath) != clsComFile.main.FileFolderType.Folder &&
                    refComFile.IsFileOrFolder(dstPath) != clsComFile.main.FileFolderType.Drive)
                {
                    String szMsgLang = clsLang.clsLang.msg_folder_drive_inquiry;

                    refCommon.ShowMyMessageBox(this,
                        szMsgLang, MessageBoxButtons.OK,
                        clsCommon.main.MessageType.Warning
                        );
                    return;
                }


                if (refCommon.IsAllowedFolder(this, dstPath, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed) == false)
                {
                    return;
                }

              
                // The network, CD/DVD and virtual-drive checks each receive both the resolved path
                // and the path as dropped, and each one ends the drop when it returns true.
                if (refCommon.IsNetworkFolder(this, dstPath, szFullPath, true) == true)
                {
                    return;
                }

                if (refCommon.IsCDDVDFolder(this, dstPath, szFullPath, true) == true)
                {
                    return;
                }

                if (refCommon.IsVirtualDrive(this, dstPath, szFullPath, true) == true)
                {
                    return;
                }


                // The third argument is passed as true for every drop. A false result ends the
                // loop without running the remaining items.
                if (AddDataToBackupFolder(szFullPath, dstPath, true) == false)
                {
                    break;
                }

            }

            //Move to end + modify selections
            if (gridBackupFolder.Rows.Count > 0)
            {
                // The row-count guard matters because LINQ Last throws on an empty sequence. This
                // can happen when every drop failed to add.
                gridBackupFolder.TableElement.ScrollToRow(gridBackupFolder.Rows.Last());
                gridBackupFolder.CurrentRow = gridBackupFolder.Rows[gridBackupFolder.Rows.Count - 1];
            }

            refCommon.SetSelectRow(gridBackupFolder);

            EnableDisableControls_BackupFolder();
        }

        /// <summary>
        /// Every add or removal counts as an unsaved policy change, whether it came from the user
        /// or from code.
        /// </summary>
        private void gridBackupFolder_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            EnableDisableControls_BackupFolder();
        }

        private void gridBackupFolder_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableControls_BackupFolder();
        }

        /// <summary>
        /// Applies the global grid font and colour to each cell as it is drawn, so the settings
        /// must be set before the grid paints.
        /// </summary>
        private void gridBackupFolder_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }

        /// <summary>
        /// Lets the user pick the backup destination. The chosen folder goes through the same
        /// resolve-and-check chain as dropped folders, and the text box then receives the chosen
        /// path with a Backup subfolder appended.
        /// </summary>
        private void cmdBackupFolder_Click(object sender, EventArgs e)
        {
            String szMsgLang = "";

            // The old text is captured before the dialog opens, so the comparison below sees the
            // value as it was before this pick.
            string szOldBackupFolder = txtBackupFolder.Text.Trim();
            FolderDialog.dalmeTix.FolderSelectDialog dlg = new FolderDialog.dalmeTix.FolderSelectDialog();

            dlg.InitialDirectory = clsGlobal.clsGlobal.g_InitialDialog;
            dlg.Title = clsLang.clsLang.msg_select_folder;
            if (dlg.Show(this.Handle))
            {
                string szFullPath = dlg.FileName;
                string sourceFile = szFullPath;


                // Each failed check returns without touching the text box, so an invalid pick
                // leaves the current destination unchanged.
                if (refCommon.checkTooLongFile(this, sourceFile) == false)
                {
                    return;
                }


                string szActualPath = refCommon.GetTargetPathName(sourceFile);
                string szFilePath = "";
                if (szActualPath != "")
                {
                    szFilePath = szActualPath;
                }
                else
                {
                    szFilePath = sourceFile;
                }


                if (refComFile.IsFileOrFolder(szFilePath) != clsComFile.main.FileFolderType.Folder &&
                    refComFile.IsFileOrFolder(szFilePath) != clsComFile.main.FileFolderType.Drive)
                {
                    szMsgLang = clsLang.clsLang.msg_folder_inquiry;

                    refCommon.ShowMyMessageBox(this,
                        szMsgLang, MessageBoxButtons.OK,
                        clsCommon.main.MessageType.Warning
                        );
                    return;
                }


                if (refCommon.IsAllowedFolder(this, szFilePath, true, true, clsLang.clsLang.msg_folder_drive_is_not_allowed) == false)
                {
                    return;
                }             


                if (refCommon.IsNetworkFolder(this, szFilePath, szFullPath, true) == true)
                {
                    return;
                }

                if (refCommon.IsCDDVDFolder(this, szFilePath, szFullPath, true) == true)
                {
                    return;
                }

                if (refCommon.IsVirtualDrive(this, szFilePath, szFullPath, true) == true)
                {
                    return;
                }


                // The resolved path differs from the path the user picked. The user is warned with
                // both paths, but the code goes on and uses the resolved one.
                if (szFilePath != szFullPath)
                {
                    szMsgLang = string.Format(clsLang.clsLang.msg_same_folder, szFullPath, szFilePath);
                    refCommon.ShowMyMessageBox(this,
                        szMsgLang, MessageBoxButtons.OK,
                        clsCommon.main.MessageType.Warning
                        );
                }

                // A drive root such as "D:\" gets "Backup" added directly, giving "D:\Backup". A
                // folder such as "D:\Data" needs the separator, giving "D:\Data\Backup".
                if (refComFile.IsFileOrFolder(szFilePath) == clsComFile.main.FileFolderType.Drive)
                {
                    this.txtBackupFolder.Text = szFilePath + "Backup";
                }
                else
                {
                    this.txtBackupFolder.Text = szFilePath + @"\Backup";
                }

                if (szOldBackupFolder != szFilePath)
                {
                    bIsChangedPolicy = true;
                }

                //Save in order to display initialdirectory of dialog folder
                clsGlobal.clsGlobal.g_InitialDialog = szFullPath;
            }
        }


        /// <summary>
        /// Builds a low-space warning for the drive that holds the backup folder. It returns an
        /// empty string when there is enough space and also when the free-space query fails.
        /// Callers can therefore treat an empty result as "no warning".
        /// </summary>
        private string GetCurrentFreeSpaceString(string szBackupFolder)
        {
            ulong FreeBytesAvailableToCaller = 0;
            ulong TotalNumberOfBytes = 0;
            ulong TotalNumberOfFreeBytes = 0;
            string szText = "";
            // The root of the full path, e.g. "D:\Backup" gives "D:\".
            string szBackupFolderNew = Path.GetPathRoot(Path.GetFullPath(szBackupFolder));
            String szMsgLang = "";

            // The threshold is compared against the bytes available to the caller, which can be
            // less than the total free bytes on the drive. A value equal to g_WarningSize_Backup
            // already counts as low.
            if (refCommon.GetDiskFreeSpace(szBackupFolderNew, out FreeBytesAvailableToCaller, out TotalNumberOfBytes, out TotalNumberOfFreeBytes) == true)
            {
                if (FreeBytesAvailableToCaller <= g_WarningSize_Backup)
                {
                    String szSize = "";
                    // The unsigned byte count is cast to long for SizeSuffix.
                    szSize = refCommon.SizeSuffix((long)FreeBytesAvailableToCaller);

                    // The trailing backslash is trimmed so a root like "D:\" appears as "D:" in
                    // the message.
                    szMsgLang = string.Format(clsLang.clsLang.msg_backup_not_enough_space, szBackupFolderNew.TrimEnd('\\'));
                    // The message is followed by a blank line and then the localized free-space
                    // label with the formatted size.
                    szText = szMsgLang + "\n\n" + clsLang.clsLang.msg_explorer_freespace + " : " + szSize;
                    return szText;
                }
            }

            return "";
        }
        #endregion


        #region "grid_BackupProcess"

        /// <summary>
        /// Shows a borderless, 60% opaque black form over the main window's bounds as a dimming
        /// backdrop, then opens the add dialog modally. ShowDialog blocks until the dialog closes,
        /// and any selection comes back through GetData while it is open.
        /// </summary>
        private void cmdBPAddItems_Click(object sender, EventArgs e)
        {
            ShadowTransForm = new System.Windows.Forms.Form()
            {
                StartPosition = FormStartPosition.Manual,
                Location = this.Location,
                Size = this.Size,
                ShowInTaskbar = false,
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None,
                BackColor = System.Drawing.Color.Black,
                Opacity = .6d
            };
            ShadowTransForm.Show();


            // A new dialog is created on every click and its GetData event is subscribed each
            // time. The allow action type is passed to the dialog.
            frmAddExcludeBackup = new frmFolderOrUser(this, clsCommon.main.ActionType.allow);
            frmAddExcludeBackup.GetData += new frmFolderOrUser.GetDataHandler(frmAddExcludeBackup_GetData);

            frmAddExcludeBackup.ShowDialog();

            // The backdrop is closed and the field cleared once the dialog returns, so later code
            // can tell that no overlay is showing.
            if (ShadowTransForm != null)
            {
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }
        }

        /// <summary>
        /// Turns a dialog selection into a process entry. The entry is a one-letter kind plus a
        /// value. A file, folder or drive goes through the length, executable, network, CD/DVD and
        /// virtual-drive checks and a signature lookup. A pattern skips all checks and is stored as
        /// typed with kind P.
        /// </summary>
        private void frmAddExcludeBackup_GetData(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szSelectFile)
        {
            String szMsgLang = "";
            string szActualPath = "";
            string szFilePath = "";
            string szFullPath = szSelectFile;
            string szWhichPart = "";
            string szValue = "";


            if (dwFileFolderType == clsComFile.main.FileFolderType.File ||
                dwFileFolderType == clsComFile.main.FileFolderType.Folder ||
                dwFileFolderType == clsComFile.main.FileFolderType.Drive)
            {
                if (refCommon.checkTooLongFile(this, szFullPath) == false)
                {
                    return;
                }

                // Only files must pass the executable-extension test. Folders and drives skip it.
                if (dwFileFolderType == clsComFile.main.FileFolderType.File)
                {
                    if (refComFile.IsExecutableExtension(szFullPath) == false)
                    {
                        szMsgLang = clsLang.clsLang.msg_ransom_select_executable;

                        refCommon.ShowMyMessageBox(this,
                            szMsgLang, MessageBoxButtons.OK,
                            clsCommon.main.MessageType.Warning
                            );

                        return;
                    }//Not Execute
                }//File

                // Location checks and the stored path use the resolved path. The signature lookup
                // below still reads the path as selected.
                szActualPath = refCommon.GetTargetPathName(szSelectFile);

                if (szActualPath != "")
                {
                    szFilePath = szActualPath;
                }
                else
                {
                    szFilePath = szSelectFile;
                }


                if (refCommon.IsNetworkFolder(this, szFilePath, szFullPath, true) == true)
                {
                    return;
                }

                if (refCommon.IsCDDVDFolder(this, szFilePath, szFullPath, true) == true)
                {
                    return;
                }

                if (refCommon.IsVirtualDrive(this, szFilePath, szFullPath, true) == true)
                {
                    return;
                }

                string szSignature = "";
                // The signature lookup runs for folders and drives as well as files. A false
                // result drops the selection without adding anything.
                if (GetSignatureFromFile(szSelectFile, ref szWhichPart, ref szSignature) == false)
                {
                    return;
                }


                // When the lookup reports kind C, the entry holds the signature text and keeps
                // kind C. Otherwise the kind from the lookup is replaced according to the selected
                // type.
                if (szWhichPart == "C")
                {
                    szValue = szSignature;  //Cert path name
                }
                else
                {
                    szValue = szFilePath;


                    if (dwFileFolderType == clsComFile.main.FileFolderType.File)
                    {
                        szWhichPart = "A";  //File
                    }

                    if (dwFileFolderType == clsComFile.main.FileFolderType.Folder)
                    {
                        szWhichPart = "F";  //Folder

                        // Folders are stored as wildcards. For example, "D:\Tools" becomes
                        // "D:\Tools\*" with kind F.
                        szValue = szFilePath + @"\*";
                    }

                    if (dwFileFolderType == clsComFile.main.FileFolderType.Drive)
                    {
                        szWhichPart = "D";  //Drive

                        // A drive root already ends in a separator, so "E:\" becomes "E:\*" with
                        // kind D.
                        szValue = szFilePath + @"*";
                    }
                }
            }
            //File, Folder or Drive
            else if (dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
            {
                szWhichPart = "P";  //Pattern

                szValue = szSelectFile;
            }


            // The grid scrolls to and selects the last row only after a successful add. A failed
            // add leaves the grid as it was.
            if (AddDataToBackupProcess(szWhichPart, szValue, true) == true)
            {
                if (gridBackupProcess.Rows.Count > 0)
                {
                    gridBackupProcess.TableElement.ScrollToRow(gridBackupProcess.Rows.Last());
                    gridBackupProcess.CurrentRow = gridBackupProcess.Rows[gridBackupProcess.Rows.Count - 1];
                }

                refCommon.SetSelectRow(gridBackupProcess);


                EnableDisableControls_BackupProcess();
            }
        }

        /// <summary>
        /// Removes the selected process rows in the same way as the folder grid: copy the
        /// selection, remove in one update batch, then reselect and refresh.
        /// </summary>
        private void cmdBPDeleteItems_Click(object sender, EventArgs e)
        {
            if (gridBackupProcess.SelectedRows.Count > 0)
            {
                GridViewDataRowInfo[] selectRows = new GridViewDataRowInfo[gridBackupProcess.SelectedRows.Count];
                gridBackupProcess.SelectedRows.CopyTo(selectRows, 0);
                gridBackupProcess.BeginUpdate();
                for (int i = 0; i < selectRows.Length; i++)
                {
                    gridBackupProcess.Rows.Remove(selectRows[i]);
                }
                gridBackupProcess.EndUpdate();

                refCommon.SetSelectRow(gridBackupProcess);

                EnableDisableControls_BackupProcess();
            }
        }

        private void cmdBPSelectAll_Click(object sender, EventArgs e)
        {
            gridBackupProcess.SelectAll();

            EnableDisableControls_BackupProcess();
        }

        private void cmdBPAddItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdBPAddItems.Enabled == true)
            {
                this.cmdBPAddItems.Image = Resources.tb_add_item_enable;
            }
            else
            {
                this.cmdBPAddItems.Image = Resources.tb_add_item_disable;
            }
        }

        private void cmdBPDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdBPDeleteItems.Enabled == true)
            {
                this.cmdBPDeleteItems.Image = Resources.tb_delete_item_enable;
            }
            else
            {
                this.cmdBPDeleteItems.Image = Resources.tb_delete_item_disable;
            }
        }

        private void cmdBPSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdBPSelectAll.Enabled == true)
            {
                this.cmdBPSelectAll.Image = Resources.tb_select_all_enable;
            }
            else
            {
                this.cmdBPSelectAll.Image = Resources.tb_select_all_disable;
            }
        }

        /// <summary>
        /// Accepts a single dropped item as a process entry. Anything more than one item is refused
        /// up front, so the loop runs at most once, and break and return end the handler in the
        /// same way.
        /// </summary>
        private void gridBackupProcess_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            String szMsgLang;

            if (e.Files.Count() > 1)
            {
                szMsgLang = clsLang.clsLang.msg_ransom_drag_1_file;

                refCommon.ShowMyMessageBox(this,
                    szMsgLang, MessageBoxButtons.OK,
                    clsCommon.main.MessageType.Warning
                    );

                return;
            }


            foreach (string szFile in e.Files)
            {
                string szFullPath = szFile;
                string sourceFile = szFullPath;
                // Starts as the dropped path so that GetShortcutPath has a value to overwrite. The
                // fallback below puts the .lnk path back if resolution fails.
                string szActualPath = sourceFile;


                if (refCommon.checkTooLongFile(this, sourceFile) == false)
                {
                    break;
                }


                if (Path.GetExtension(sourceFile).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    if (refCommon.GetShortcutPath(sourceFile, ref szActualPath) == true)
                    {
                        sourceFile = szActualPath;
                    }
                    else
                    {
                        sourceFile = szFullPath;
                    }
                }



                // A dropped file must have an executable extension. Folders and drives pass this
                // step unchecked.
                if (refComFile.IsFileOrFolder(sourceFile) == clsComFile.main.FileFolderType.File)
                {
                    if (refComFile.IsExecutableExtension(sourceFile) == false)
                    {
                        szMsgLang = clsLang.clsLang.msg_ransom_select_executable;

                        refCommon.ShowMyMessageBox(this,
                            szMsgLang, MessageBoxButtons.OK,
                            clsCommon.main.MessageType.Warning
                            );

                        break;
                    }//Not Execute
                }//File



                // The resolved path is passed as both arguments, so any message shows the shortcut
                // target rather than the .lnk path.
                if (refCommon.IsNetworkFolder(this, sourceFile, sourceFile, true) == true)
                {
                    break;
                }

                if (refCommon.IsCDDVDFolder(this, sourceFile, sourceFile, true) == true)
                {
                    break;
                }


                string szWhichPart = "";
                string szSignature = "";
                string szAddValue = "";


                // For a file, the signature lookup decides the kind. Kind C stores the signature
                // text. Any other kind stores the full file path under whatever kind the lookup
                // returned.
                if (refComFile.IsFileOrFolder(sourceFile) == clsComFile.main.FileFolderType.File)
                {
                    if (GetSignatureFromFile(sourceFile, ref szWhichPart, ref szSignature) == false)
                    {
                        break;
                    }

                    if (szWhichPart == "C")
                    {
                        szAddValue = szSignature;
                    }
                    else
                    {
                        szAddValue = sourceFile;
                    }

                    // As in the dialog path, the grid scrolls and selects only when the add
                    // succeeds.
                    if (AddDataToBackupProcess(szWhichPart, szAddValue, true) == true)
                    {
                        if (gridBackupProcess.Rows.Count > 0)
                        {
                            gridBackupProcess.TableElement.ScrollToRow(gridBackupProcess.Rows.Last());
                            gridBackupProcess.CurrentRow = gridBackupProcess.Rows[gridBackupProcess.Rows.Count - 1];
                        }

                        refCommon.SetSelectRow(gridBackupProcess);

                        EnableDisableControls_BackupProcess();
                    }
                    else
                    {
                        break;
                    }
                } //File


                else if (refComFile.IsFileOrFolder(sourceFile) == clsComFile.main.FileFolderType.Folder ||
                         refComFile.IsFileOrFolder(sourceFile) == clsComFile.main.FileFolderType.Drive)
                {

                    // This default is replaced below for both folders and drives, so the value
                    // always ends in a wildcard.
                    szAddValue = sourceFile;

                    if (refComFile.IsFileOrFolder(sourceFile) == clsComFile.main.FileFolderType.Folder)
                    {
                        szWhichPart = "F";
                        szAddValue = sourceFile + @"\*";
                    }
                    else if (refComFile.IsFileOrFolder(sourceFile) == clsComFile.main.FileFolderType.Drive)
                    {
                        szWhichPart = "D";
                        szAddValue = sourceFile + @"*";
                    }


                    if (AddDataToBackupProcess(szWhichPart, szAddValue, true) == true)
                    {
                        if (gridBackupProcess.Rows.Count > 0)
                        {
                            gridBackupProcess.TableElement.ScrollToRow(gridBackupProcess.Rows.Last());
                            gridBackupProcess.CurrentRow = gridBackupProcess.Rows[gridBackupProcess.Rows.Count - 1];
                        }

                        refCommon.SetSelectRow(gridBackupProcess);

                        EnableDisableControls_BackupProcess();
                    }
                    else
                    {
                        break;
                    }
                } //Folder Drive

                else
                {
                    // The item is neither a file, a folder nor a drive, for example a shortcut
                    // whose target no longer exists. The one-item warning is reused here.
                    szMsgLang = clsLang.clsLang.msg_ransom_drag_1_file;

                    refCommon.ShowMyMessageBox(this,
                        szMsgLang, MessageBoxButtons.OK,
                        clsCommon.main.MessageType.Warning
                        );

                    return;
                }
            }//end of foreach

        }

        /// <summary>
        /// Same as the folder grid: any row change marks the policy as changed and refreshes the
        /// process toolbar buttons.
        /// </summary>
        private void gridBackupProcess_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;

            EnableDisableControls_BackupProcess();
        }

        /// <summary>
        /// Selection changes only affect which process buttons are enabled, so no policy flag is
        /// set here.
        /// </summary>
        private void gridBackupProcess_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableControls_BackupProcess();
        }

        #endregion
    }
}
