/*
 * Handles the UI events of the main form's backup section. Most handlers set bIsChangedPolicy when
 * a grid's rows change, a check box editor changes a value, or a toggle changes, which marks the
 * policy as edited. The page view handler intercepts tab changes. Choosing the edit tab reloads
 * the policy into the edit panels and keeps the current-policy tab highlighted, while choosing the
 * initial backup tab fills the source grid from the two global folder lists. The
 * SelectedPageChanged handler swaps tab icons so only the selected tab shows its highlighted
 * image, and the user extension grids refuse values that end in a dot.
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
using clsBackupList;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : IMyBackupInterface
    {
        #region "grid_BackupFolder"


        #region "Predefined RansomWare Process"
        /// <summary>
        /// Any add, remove or reset of rows in the predefined process grid counts as a policy edit.
        /// </summary>
        private void gridBackupProcess_PreDefined_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;
        }

        private void gridBackupProcess_PreDefined_ValueChanged(object sender, EventArgs e)
        {
            // Only edits made through a check box editor mark the policy as changed; other editors
            // in this grid do not set the flag here.
            if (gridPreDefined.ActiveEditor is RadCheckBoxEditor)
            {
                bIsChangedPolicy = true;
            }
        }
        #endregion
        #endregion


        #region "backupPage"

        private void backupPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // The incoming tab gets the shared solid blue fill, and the tab that is still selected
            // has its local overrides cleared, so only one tab looks active.
            e.Page.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
            e.Page.Item.DrawFill = true;
            e.Page.Item.GradientStyle = GradientStyles.Solid;

            backupPage.SelectedPage.Item.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
            backupPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            backupPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);


            // Any tab change unchecks the file operation toggle, so it does not carry over to
            // another tab.
            if (chkAllowFileOperation.Value == true)
            {
                chkAllowFileOperation.Value = false;
            }


            // The edit tab is never actually shown as selected; it swaps the main panel for the
            // edit panel instead.
            if (e.Page == backupPage_EditPolicy)
            {
                // The flag is cleared only after loading. If filling the grids raises the change
                // handlers in this file, the flag they set is undone, so a freshly loaded policy
                // starts out unchanged.
                ReadDataToBackupFolder();
                DisplayDataToCurrentBackupPolicy();
                bIsChangedPolicy = false;

                this.cmdPrev_Backup.Enabled = true;
                this.cmdNext_Backup.Enabled = true;
                this.cmdCancel_Backup.Enabled = true;
                this.cmdToHome01_Backup.Enabled = true;

                // The edit panels start at index 0, with all navigation buttons enabled.
                curPanelIndex_Backup = 0;
                ShowPanel_Backup(curPanelIndex_Backup);


                // Cancelling keeps the current-policy tab selected. The highlight set at the top
                // is moved back to that tab by hand, and the edit tab's local styling is reset.
                e.Cancel = true;  //Canceled Pages selection
                backupPage_CurrentPolicy.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
                backupPage_CurrentPolicy.Item.DrawFill = true;
                backupPage_CurrentPolicy.Item.GradientStyle = GradientStyles.Solid;

                backupPage_EditPolicy.Item.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                backupPage_EditPolicy.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                backupPage_EditPolicy.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);

                backupPage.SelectedPage = backupPage_CurrentPolicy;

                panBackupMain.Visible = false;
                panBackupEdit.Visible = true;

                // panBackupMain was just hidden, so this passes false.
                EnableCloseButton(panBackupMain.Visible);
            }


            else if (e.Page == backupPage_InitialBackup)
            {
                // Backup can start, cancel stays off, and progress stays hidden until a run
                // begins.
                this.cmdBackup.Enabled = true;
                this.cmdBackupCancel.Enabled = false;
                this.panProgress.Visible = false;
                // The grid is rebuilt each time this tab opens, so rows from earlier visits do not
                // pile up.
                gridBackupSource.Rows.Clear();       
                gridBackupSource.ClearSelection();

                // BeginUpdate and EndUpdate group all the adds into one refresh.
                gridBackupSource.BeginUpdate();
                foreach(BackupFolderBackupType rBackupFolder in gBackupFolderLists) 
                {
                    // Folders with an empty TargetName are skipped, and each row that is kept
                    // starts checked. For example, three folders with one empty target give two
                    // rows.
                    if (rBackupFolder.TargetName.Length == 0)
                        continue;
                    gridBackupSource.Rows.Add(true, rBackupFolder.Name, rBackupFolder.TargetName);
                }
                // Ransomware folders go into the same grid under the same rule, after the regular
                // folders.
                foreach (BackupFolderBackupType rBackupFolder in gBackupRansomWareFolderLists)
                {
                    if (rBackupFolder.TargetName.Length == 0)
                        continue;
                    gridBackupSource.Rows.Add(true, rBackupFolder.Name, rBackupFolder.TargetName);
                }
                gridBackupSource.EndUpdate();
            }

            else if (e.Page == backupPage_ToHome)
            {
                // Going home swaps panel visibility.
                panBackupMain.Visible = false;
                panMain.Visible = true;
            }
        }

        void backupPage_SelectedPageChanged(object sender, EventArgs e)
        {
            // Every tab first gets its plain icon, and then the chain below gives the selected tab
            // its highlighted icon, so no two tabs look selected at once.
            this.backupPage_CurrentPolicy.Image = Resources.pv_current_policy;
            this.backupPage_EditPolicy.Image = Resources.pv_edit_policy;
            this.backupPage_ViewLog.Image = Resources.pv_log;
            this.backupPage_InitialBackup.Image = Resources.pv_backup_initial;
            this.backupPage_OpenFolder.Image = Resources.pv_backup_open_folder;
            this.backupPage_ToHome.Image = Resources.pv_to_home;


            if (backupPage.SelectedPage == backupPage_CurrentPolicy)
            {
                backupPage_CurrentPolicy.Image = Resources.pv_current_policy_select;
            }
            else if (backupPage.SelectedPage == backupPage_EditPolicy)
            {
                backupPage_EditPolicy.Image = Resources.pv_edit_policy_select;
            }
            else if (backupPage.SelectedPage == backupPage_ViewLog)
            {
                backupPage_ViewLog.Image = Resources.pv_log_select;
            }
            else if (backupPage.SelectedPage == backupPage_InitialBackup)
            {
                backupPage_InitialBackup.Image = Resources.pv_backup_initial_select;
            }
            else if (backupPage.SelectedPage == backupPage_OpenFolder)
            {
                backupPage_OpenFolder.Image = Resources.pv_backup_open_folder_select;
            }
            else if (backupPage.SelectedPage == backupPage_ToHome)
            {
                backupPage_ToHome.Image = Resources.pv_to_home_select;
            }

        }


        private void lstBlockControl_Backup_CellCreating(object sender, ListViewCellElementCreatingEventArgs e)
        {
            // Wrapping lets long block-control entries show in full instead of being cut off.
            e.CellElement.TextWrap = true;
        }

        private void lstBlockControl_Backup_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            // Cells use the shared grid font and colour, matching the other grids.
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }
        #endregion

        #region "gridPreDefinedExt, gridUserDefinedExt"

        #region "gridPreDefinedExt"
        private void gridPreDefinedExt_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // Changes to the predefined extension row collection mark the policy as edited.
            bIsChangedPolicy = true;
        }

        private void gridPreDefinedExt_ValueChanged(object sender, EventArgs e)
        {
            if (gridPreDefinedExt.ActiveEditor is RadCheckBoxEditor)
            {
                bIsChangedPolicy = true;
            }
        }
        #endregion

        #region "gridPreDefinedExt_Disallow"
        private void gridPreDefinedExt_Disallow_ValueChanged(object sender, EventArgs e)
        {
            // Only a check box editor in the disallow grid marks the policy as edited.
            if (gridPreDefinedExt_Disallow.ActiveEditor is RadCheckBoxEditor)
            {
                bIsChangedPolicy = true;
            }
        }
        #endregion

        #region "gridUserDefinedExt"
        private void gridUserDefinedExt_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;


            // The first column shows the "ex) txt" placeholder only while the grid has no rows.
            // Once rows exist, the placeholder is blanked so new empty cells show nothing.
            if (gridUserDefinedExt.Rows.Count > 0)
            {
                gridUserDefinedExt.Columns[0].NullValue = "";
            }
            else
            {
                gridUserDefinedExt.Columns[0].NullValue = "ex) txt";
            }
        }
        #endregion

        #region "gridUserDefinedExt_Disallow"
        private void gridUserDefinedExt_Disallow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;


            // Same placeholder rule as the allow grid, applied to the disallow grid.
            if (gridUserDefinedExt_Disallow.Rows.Count > 0)
            {
                gridUserDefinedExt_Disallow.Columns[0].NullValue = "";
            }
            else
            {
                gridUserDefinedExt_Disallow.Columns[0].NullValue = "ex) txt";
            }
        }
        #endregion
        #endregion


        #region "chkNotifyEvent"

        private void chkStartBackup_ValueChanged(object sender, EventArgs e)
        {
            // The status label follows the toggle, and any change marks the policy as edited.
            if (chkStartBackup.Value == true)
            {
                lblStartBackup_Status.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                lblStartBackup_Status.Text = clsLang.clsLang.msg_deactivated;
            }

            bIsChangedPolicy = true;
        }

        private void chkDisplayBackup_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // These toggles mark the policy as edited on any state change, including a change back
            // to the earlier state.
            bIsChangedPolicy = true;
        }

        private void chkExcludeWindow_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        private void optSize_100_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }
        #endregion

        private void gridUserDefinedExt_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // In the first column, a value whose last character is a dot is refused: "txt." is
            // cancelled, while "tx.t" is accepted. The length check skips empty values, so
            // Substring never gets a negative start.
            if (this.gridUserDefinedExt.CurrentColumn.Index == 0 &&
                e.NewValue.ToString().Length > 0)
            {
                if (e.NewValue.ToString().Substring(e.NewValue.ToString().Length - 1, 1) == ".")
                {
                    e.Cancel = true;
                }
            }
        }

        private void gridUserDefinedExt_Disallow_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Same trailing-dot rule for the disallow grid's first column.
            if (this.gridUserDefinedExt_Disallow.CurrentColumn.Index == 0 &&
                e.NewValue.ToString().Length > 0)
            {
                if (e.NewValue.ToString().Substring(e.NewValue.ToString().Length - 1, 1) == ".")
                {
                    e.Cancel = true;
                }
            }
        }

    }
}
