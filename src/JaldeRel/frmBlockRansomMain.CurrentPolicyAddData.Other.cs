/*
 * Mirrors the current protection and backup settings into the main form's read-only summary lists
 * and editable grids, and controls whether the window is shown or hidden to the tray.
 * DisplayDataToCurrentPolicy assigns the localized type labels (c_Type_*) and then calls
 * Refresh_lstBlockControl. DisplayDataToCurrentBackupPolicy and the AddDataTo* helpers also read
 * those labels to turn the one-letter type codes C, A, F, D and P into text. Each AddDataTo*
 * helper appends one grid row. Most of them first reject a duplicate through
 * refComTelerik.IsDuplicateExist and can show a warning. RestoreWindow switches between a visible
 * window and a hidden one reached through the tray icon or a hotkey, and the logon-gated tray menu
 * handlers call it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using JaldeRel.clsCommon;
using clsLang;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Puts localized captions on the license page. The serial box is the one control here that
        /// gets data rather than a caption: it is filled from clsGlobal.g_SerialNo, so calling this
        /// again replaces anything typed into it. Both license key labels get the same caption.
        /// </summary>
        private void InitializeLanguage_License()
        {
            lblLicMessage.Text = clsLang.clsLang.msg_register_licensekey_serialno;
            lblProductInformation.Text = clsLang.clsLang.msg_product_information;
            lblLicenseKeyInformation.Text = clsLang.clsLang.msg_licensekey_information;
            lblLicenseKeyInformation_2.Text = clsLang.clsLang.msg_licensekey_latest;
            lblLicSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            txtLicSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
            lblLicLicensekey_c.Text = clsLang.clsLang.msg_licensekey;
            lblLicLicensekey_c2.Text = clsLang.clsLang.msg_licensekey;
            lblLicProductType_c.Text = clsLang.clsLang.msg_product_type;
            linkGetLicenseKey.Text = clsLang.clsLang.msg_licensekey_forgot;
            lblLicPurchaseDate_c.Text = clsLang.clsLang.msg_purchase_date;
            lblLicLinkDate_c.Text = clsLang.clsLang.msg_register_date;
            lblLicPurchaseCount_c.Text = clsLang.clsLang.msg_purchase_period;
            lblLicExpireDate_c.Text = clsLang.clsLang.msg_expire_date;
            cmdLicenseOK.Text = clsLang.clsLang.msg_register;
            cmdLicenseCancel.Text = clsLang.clsLang.msg_cancel;
        }

        /// <summary>
        /// true shows the window and hides the tray icon. false hides the window and leaves either
        /// the tray icon or a registered hotkey as the way back, chosen by mainOption.bHotKey.
        /// After either branch the window handle is passed on again, so every change of visibility
        /// re-sends it.
        /// </summary>
        private void RestoreWindow(bool isRestore)
        {
            if (isRestore == true)
            {
                Show();
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
                // The title is rebuilt here because the hide branch clears it.
                this.Text = clsLang.clsLang.msg_company_name + " : " + clsLang.clsLang.msg_product_block_ransomware + "     " + clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo;
                MyNotify.Visible = false;
            }
            else
            {
                // Both overlay forms are closed and set to null before hiding so they don't stay
                // on screen over a hidden window. Setting ShadowTransForm to null also lets
                // GetSignatureFromFile create a new overlay later.
                if(ShadowTransForm != null)
                {
                    ShadowTransForm.Close();
                    ShadowTransForm = null;
                }
                if(clsCommon.main.MessageBoxTransForm != null)
                {
                    clsCommon.main.MessageBoxTransForm.Close();
                    clsCommon.main.MessageBoxTransForm = null;
                }
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                this.Text = "";
                Hide();
                // Tray icon and hotkey are alternatives. With the hotkey option off, only the icon
                // is shown. With it on, the icon stays hidden and the hotkey is registered
                // instead.
                if (mainOption.bHotKey == false)
                {
                    MyNotify.Visible = true;
                }
                else
                {
                    // The virtual key is HotKey_Index plus Keys.A's hash code. For an enum that
                    // hash is its underlying value, 65, so index 0 gives A and index 2 gives 67,
                    // which is C. The Ctrl/Alt/Shift flags are passed separately, and the hotkey
                    // id is 0.
                    refCommon.SetHotkey(this, this.Handle, (int)0, mainOption.bHotKey, mainOption.bHotKey_Ctrl, mainOption.bHotKey_Alt, mainOption.bHotKey_Shift, mainOption.HotKey_Index + Keys.A.GetHashCode());

                    MyNotify.Visible = false;
                }
            }
            // Runs on both the restore and the hide path.
            clsElbenor.clsElbenor.GetMainAppHWND(this.Handle);
            SendMainAppHWNDToFileBkMon();
        }
        /// <summary>
        /// The tray button only hides the window to the tray or hotkey state. It never restores it.
        /// </summary>
        private void TraybarButton_Click(object sender, EventArgs e)
        {
            RestoreWindow(false);
        }
        /// <summary>
        /// In guest mode (g_IsMaster false) the form hides itself before base.OnLoad raises the
        /// Load event, so any Load handlers run with the window already hidden. Master mode only
        /// writes a log line and shows normally.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if(clsGlobal.clsGlobal.g_IsMaster == false)
            {
                refLog.WriteLogFile("Exec Application with guest mode", clsLog.main.LogType.Information);
                this.ShowInTaskbar = false;
                RestoreWindow(false);
            }
            else
            {
                refLog.WriteLogFile("Exec Application with master mode", clsLog.main.LogType.Information);
            }
            base.OnLoad(e);
        }
        /// <summary>
        /// bIsMenuWaiting stays true while the logon dialog is open. On a cancelled logon it is
        /// reset before returning. On success it stays true until Close() has returned, so any
        /// closing logic that runs inside Close() still sees it set.
        /// </summary>
        private void mnuExit_Click(Object Sender, EventArgs e)
        {
            bIsMenuWaiting = true;
            frmLogon frmLogon = new frmLogon(clsLang.clsLang.msg_exit);
            if (frmLogon.ShowDialog() != DialogResult.OK)
            {
                bIsMenuWaiting = false;
                return;
            }
            this.Close();
            bIsMenuWaiting = false;
        }
        /// <summary>
        /// Unlike exit, this clears bIsMenuWaiting as soon as the logon dialog returns, before any
        /// restore. A failed or cancelled logon leaves the window hidden.
        /// </summary>
        private void mnuViewConsole_Click(Object Sender, EventArgs e)
        {
            bIsMenuWaiting = true;
            frmLogon frmLogon = new frmLogon(clsLang.clsLang.msg_tray_viewconsole);
            DialogResult dr = frmLogon.ShowDialog();
            bIsMenuWaiting = false;
            if (dr != DialogResult.OK)
            {
                return;
            }
            RestoreWindow(true);
        }


        /// <summary>
        /// Asks for confirmation with a Yes/No message box. Only Yes returns true; No or any other
        /// result returns false.
        /// </summary>
        private bool BeforeQuit()
        {
            string szMsg = "";
            DialogResult dlg;
            szMsg = clsLang.clsLang.msg_status_close;
            dlg = refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify);
            if (dlg != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The localized type labels must be assigned before the list refresh at the end, because
        /// Refresh_lstBlockControl and the AddDataTo* helpers read them. The method always returns
        /// true.
        /// </summary>
        private bool DisplayDataToCurrentPolicy()
        {
            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

            // The start switch is set through Value and gets a matching Activated/Deactivated
            // caption. The other three options are plain check boxes set through Checked.
            if(mainOption.bBlockRansom == true)
            {
                chkStartRansom_Current.Value = true;
                lblStartRansom_Status_Current.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                chkStartRansom_Current.Value = false;
                lblStartRansom_Status_Current.Text = clsLang.clsLang.msg_deactivated;
            }

            if(mainOption.bDisplayPopup == true)
            {
                chkDisplayPopup_Current.Checked = true;
            }
            else
            {
                chkDisplayPopup_Current.Checked = false;
            }

            if (mainOption.bDenyPopup == true)
            {
                chkDenyPopup_Current.Checked = true;
            }
            else
            {
                chkDenyPopup_Current.Checked = false;
            }

            if (mainOption.bKillProcess == true)
            {
                chkKillProcess_Current.Checked = true;
            }
            else
            {
                chkKillProcess_Current.Checked = false;
            }
            // The summary list is rebuilt last so it uses the labels assigned above.
            Refresh_lstBlockControl();
            return true;
        }

        /// <summary>
        /// Clears and rebuilds the read-only summary list from four in-memory lists, in this order:
        /// secure folders, user-defined allow, user-defined disallow, predefined. Each source goes
        /// into its own group. Every row has two subitems, a type label then a name. Entries with
        /// an empty type code or empty name are skipped, and calling it again does not duplicate
        /// rows.
        /// </summary>
        private void Refresh_lstBlockControl()
        {
            ListViewDataItem dataItem;
            string szTypeCode = "", szType = "", szName = "", szDescription = "";

            lstBlockControl.Items.Clear();

            lstBlockControl.BeginUpdate();

            // Every secure folder is labeled as a folder. These entries have no type code to
            // check, only a non-empty Name.
            for (int i=0;i<gSecureFolderLists.Count;i++)
            {
                szName = "";

                szName = gSecureFolderLists[i].Name;
                if (szName.Length > 0)
                {
                    szType = clsLang.clsLang.msg_explorer_folder;

                    dataItem = new ListViewDataItem();
                    dataItem.SubItems.Add(szType);
                    dataItem.SubItems.Add(szName);

                    dataItem.Group = SecureFolderGroup;
                    lstBlockControl.Items.Add(dataItem);
                }
            }

            for (int i = 0; i < gUserDefinedLists_allow.Count; i++)
            {
                szTypeCode = "";
                szType = "";
                szName = "";
                // The type code is checked before Name is read. Known codes map C/A/F/D/P to
                // company, application, folder, drive and pattern. Any other non-empty code, for
                // example "X", falls back to the application label.
                szTypeCode = gUserDefinedLists_allow[i].TypeCode;
                if (szTypeCode.Length > 0)
                {
                    szName = gUserDefinedLists_allow[i].Name;
                    
                    if (szName.Length > 0)
                    {
                        if (szTypeCode == "C")
                        {
                            szType = c_Type_Company;
                        }
                        else if (szTypeCode == "A")
                        {
                            szType = c_Type_Application;
                        }
                        else if (szTypeCode == "F")
                        {
                            szType = c_Type_Folder;
                        }
                        else if (szTypeCode == "D")
                        {
                            szType = c_Type_Drive;
                        }
                        else if (szTypeCode == "P")
                        {
                            szType = c_Type_Pattern;
                        }
                        else
                        {
                            szType = c_Type_Application;
                        }

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);

                        dataItem.Group = UserDefinedGroup_allow;
                        lstBlockControl.Items.Add(dataItem);
                    }
                }
            }

            for (int i = 0; i < gUserDefinedLists_disallow.Count; i++)
            {
                szTypeCode = "";
                szType = "";
                szName = "";
                // Same mapping and fallback as the allow loop, but rows go into the disallow
                // group.
                szTypeCode = gUserDefinedLists_disallow[i].TypeCode;
                if (szTypeCode.Length > 0)
                {
                    szName = gUserDefinedLists_disallow[i].Name;
                    
                    if (szName.Length > 0)
                    {
                        if (szTypeCode == "C")
                        {
                            szType = c_Type_Company;
                        }
                        else if (szTypeCode == "A")
                        {
                            szType = c_Type_Application;
                        }
                        else if (szTypeCode == "F")
                        {
                            szType = c_Type_Folder;
                        }
                        else if (szTypeCode == "D")
                        {
                            szType = c_Type_Drive;
                        }
                        else if (szTypeCode == "P")
                        {
                            szType = c_Type_Pattern;
                        }
                        else
                        {
                            szType = c_Type_Application;
                        }

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);

                        dataItem.Group = UserDefinedGroup_disallow;
                        lstBlockControl.Items.Add(dataItem);
                    }
                }
            }

            // For predefined entries only C is told apart; every other code shows as application.
            // Name only decides whether the row appears, and the second subitem shows Description.
            // So an entry with a Name but an empty Description gets a row with a blank second
            // column.
            for (int i = 0; i < gPreDefinedLists.Count; i++)
            {
                szTypeCode = "";
                szType = "";
                szName = "";
                szTypeCode = gPreDefinedLists[i].TypeCode;
                if (szTypeCode.Length > 0)
                {
                    szName = gPreDefinedLists[i].Name;
                    
                    if (szName.Length > 0)
                    {
                        szDescription = gPreDefinedLists[i].Description;
                        if (szTypeCode == "C")
                        {
                            szType = c_Type_Company;
                        }
                        else
                        {
                            szType = c_Type_Application;
                        }

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szDescription);
                        dataItem.Group = PreDefinedGroup;
                        lstBlockControl.Items.Add(dataItem);
                    }
                }
            }

            lstBlockControl.EndUpdate();
        }

        /// <summary>
        /// Mirrors the backup options into the backup page, rebuilds lstBlockControl_Backup, then
        /// enables or disables the two backup actions. Process rows use the c_Type_* labels, which
        /// DisplayDataToCurrentPolicy assigns. The method always returns true.
        /// </summary>
        private bool DisplayDataToCurrentBackupPolicy()
        {
            if (mainOption.bBackupActivate == true)
            {
                chkStartBackup_Current.Value = true;
                lblStartBackup_Status_Current.Text = clsLang.clsLang.msg_activated;
            }
            else 
            {
                chkStartBackup_Current.Value = false;
                lblStartBackup_Status_Current.Text = clsLang.clsLang.msg_deactivated;
            }

            // bBasedOnAllow decides both the group captions and, further down, which pair of
            // extension lists fills those same two groups: the allow lists or the *_Disallow
            // lists. A caption reads as the allowed or disallowed text followed by the extension
            // kind in parentheses.
            if (mainOption.bBasedOnAllow == true)
            {
                UserDefinedExtGroup.Text = clsLang.clsLang.msg_backup_allowed + " (" + clsLang.clsLang.msg_userdefined_extension + ")";
                PreDefinedExtGroup.Text = clsLang.clsLang.msg_backup_allowed + " (" + clsLang.clsLang.msg_predefined_extension + ")";
            }
            else
            {
                UserDefinedExtGroup.Text = clsLang.clsLang.msg_backup_disallowed + " (" + clsLang.clsLang.msg_userdefined_extension + ")";
                PreDefinedExtGroup.Text = clsLang.clsLang.msg_backup_disallowed + " (" + clsLang.clsLang.msg_predefined_extension + ")";
            }

            if (mainOption.bDisplayBackup == true)
            {
                chkDisplayBackup_Current.Checked = true;
            }
            else
            {
                chkDisplayBackup_Current.Checked = false;
            }
            
            if(mainOption.bExcludeWindow == true)
            {
                chkExcludeWindow_Current.Checked = true;
            }
            else
            {
                chkExcludeWindow_Current.Checked = false;
            }

            // Shows MaxSize followed by a space and the localized MB suffix; a MaxSize of 500
            // shows as "500" plus that suffix.
            lblBackupSize_Current.Text = mainOption.MaxSize.ToString() + " " + clsLang.clsLang.msg_explorer_mb;
            // The same folder string fills the current, initial and allow folder boxes.
            txtBackupFolder_Current.Text = mainOption.BackupFolder;
            txtBackupFolder_Initial.Text = mainOption.BackupFolder;
            txtBackupFolder_Allow.Text = mainOption.BackupFolder;
            

            ListViewDataItem dataItem;
            string szTypeCode = "", szType = "", szName = "";

            lstBlockControl_Backup.Items.Clear();

            lstBlockControl_Backup.BeginUpdate();

            // Ransomware backup folders and ordinary backup folders share BackupFolderGroup. The
            // ransomware ones are added first, and both are labeled as folders.
            for (int i = 0; i < gBackupRansomWareFolderLists.Count; i++)
            {
                szName = "";

                szName = gBackupRansomWareFolderLists[i].Name;
                if (szName.Length > 0)
                {
                    szType = clsLang.clsLang.msg_explorer_folder;

                    dataItem = new ListViewDataItem();
                    dataItem.SubItems.Add(szType);
                    dataItem.SubItems.Add(szName);

                    dataItem.Group = BackupFolderGroup;
                    lstBlockControl_Backup.Items.Add(dataItem);
                }
            }
            for (int i = 0; i < gBackupFolderLists.Count; i++)
            {
                szName = "";

                szName = gBackupFolderLists[i].Name;
                if (szName.Length > 0)
                {
                    szType = clsLang.clsLang.msg_explorer_folder;

                    dataItem = new ListViewDataItem();
                    dataItem.SubItems.Add(szType);
                    dataItem.SubItems.Add(szName);

                    dataItem.Group = BackupFolderGroup;
                    lstBlockControl_Backup.Items.Add(dataItem);
                }
            }
            if (mainOption.bBasedOnAllow == true)
            {
                // User-defined extension rows show the Ext value itself.
                for (int i = 0; i < gUserDefinedExtLists.Count; i++)
                {
                    szName = "";

                    szName = gUserDefinedExtLists[i].Ext;
                    if (szName.Length > 0)
                    {
                        szType = clsLang.clsLang.msg_explorer_extension;

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);

                        dataItem.Group = UserDefinedExtGroup;
                        lstBlockControl_Backup.Items.Add(dataItem);
                    }
                }
                for (int i = 0; i < gPreDefinedExtLists.Count; i++)
                {
                    szName = "";

                    // Predefined extension rows show Description rather than the extension
                    // patterns.
                    szName = gPreDefinedExtLists[i].Description;
                    if (szName.Length > 0)
                    {
                        szType = clsLang.clsLang.msg_explorer_extension;

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);

                        dataItem.Group = PreDefinedExtGroup;
                        lstBlockControl_Backup.Items.Add(dataItem);
                    }
                }
            }
            else
            {
                for (int i = 0; i < gUserDefinedExt_DisallowLists.Count; i++)
                {
                    szName = "";

                    szName = gUserDefinedExt_DisallowLists[i].Ext;
                    if (szName.Length > 0)
                    {
                        szType = clsLang.clsLang.msg_explorer_extension;

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);

                        dataItem.Group = UserDefinedExtGroup;
                        lstBlockControl_Backup.Items.Add(dataItem);
                    }
                }
                for (int i = 0; i < gPreDefinedExt_DisallowLists.Count; i++)
                {
                    szName = "";

                    szName = gPreDefinedExt_DisallowLists[i].Description;
                    // Of the loops in this method, only this one checks Description for null
                    // before testing its length.
                    if (szName != null)
                    {
                        if (szName.Length > 0)
                        {
                            szType = clsLang.clsLang.msg_explorer_extension;

                            dataItem = new ListViewDataItem();
                            dataItem.SubItems.Add(szType);
                            dataItem.SubItems.Add(szName);

                            dataItem.Group = PreDefinedExtGroup;
                            lstBlockControl_Backup.Items.Add(dataItem);
                        }
                    }
                }
            }
            // User-defined backup process rows use the same C/A/F/D/P mapping, with application as
            // the fallback for unknown codes.
            for (int i = 0; i < gBackupProcessLists.Count; i++)
            {
                szTypeCode = "";
                szType = "";
                szName = "";
                szTypeCode = gBackupProcessLists[i].TypeCode;
                if (szTypeCode.Length > 0)
                {
                    szName = gBackupProcessLists[i].Name;
                    
                    if (szName.Length > 0)
                    {
                        if (szTypeCode == "C")
                        {
                            szType = c_Type_Company;
                        }
                        else if (szTypeCode == "A")
                        {
                            szType = c_Type_Application;
                        }
                        else if (szTypeCode == "F")
                        {
                            szType = c_Type_Folder;
                        }
                        else if (szTypeCode == "D")
                        {
                            szType = c_Type_Drive;
                        }
                        else if (szTypeCode == "P")
                        {
                            szType = c_Type_Pattern;
                        }
                        else
                        {
                            szType = c_Type_Application;
                        }

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);
                        dataItem.Group = BackupProcessGroup;
                        lstBlockControl_Backup.Items.Add(dataItem);
                    }
                }
            }

            // Predefined backup process rows tell apart only C from everything else. They show
            // Name and share BackupProcessGroup with the user-defined rows above.
            for (int i = 0; i < gBackupProcess_PreDefinedLists.Count; i++)
            {
                szTypeCode = "";
                szType = "";
                szName = "";
                szTypeCode = gBackupProcess_PreDefinedLists[i].TypeCode;
                if (szTypeCode.Length > 0)
                {
                    szName = gBackupProcess_PreDefinedLists[i].Name;
                    
                    if (szName.Length > 0)
                    {
                        string szDescription = "";
                        szDescription = gBackupProcess_PreDefinedLists[i].Description;
                        if (szTypeCode == "C")
                        {
                            szType = c_Type_Company;
                        }
                        else
                        {
                            szType = c_Type_Application;
                        }

                        dataItem = new ListViewDataItem();
                        dataItem.SubItems.Add(szType);
                        dataItem.SubItems.Add(szName);
                        dataItem.Group = BackupProcessGroup;
                        lstBlockControl_Backup.Items.Add(dataItem);
                    }
                }
            }
            lstBlockControl_Backup.EndUpdate();

            // Initial backup is available only while backup is active. Open folder is available
            // only when BackupFolder is a non-empty string.
            if (mainOption.bBackupActivate == true)
            {
                backupPage_InitialBackup.Enabled = true;
            }
            else
            {
                backupPage_InitialBackup.Enabled = false;
            }
            if(mainOption.BackupFolder.Length > 0)
            {
                backupPage_OpenFolder.Enabled = true;
            }
            else
            {
                backupPage_OpenFolder.Enabled = false;
            }

            return true;
        }

        /// <summary>
        /// Appends a secure-folder row of name, target, backup flag string and check image. It
        /// returns false without adding when column 0 already holds szName or column 1 already
        /// holds szTargetName, and warns only if isDisplayMessage is true. It returns true after
        /// adding.
        /// </summary>
        private bool AddDataToSecureFolder(string szName, string szTargetName, string szIsBackup, bool isDisplayMessage)
        {
            string szMsg = "";
            Bitmap temp;

            if (refComTelerik.IsDuplicateExist(gridSecureFolder, 0, szName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }
            if (refComTelerik.IsDuplicateExist(gridSecureFolder, 1, szTargetName) == true)
            {
                if (isDisplayMessage == true)
                {
                    string szTemp = "";
                    // The target duplicate warning shows target then name, such as "D:\Work ( Work
                    // )", so the user can see which registered entry clashed.
                    szTemp = szTargetName + " ( " + szName + " )";
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szTemp);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }

            temp = null;

            // Only the exact string "1" gets the check image. "0", "" or any other value get no
            // image, but the raw string is still stored in column 2.
            if (szIsBackup == "1")
            {
                temp = JaldeRel.Properties.Resources.Checked;
            }
            else
            {
                temp = null;
            }

            gridSecureFolder.BeginUpdate();
            gridSecureFolder.Rows.Add(
                new object[] {
                            szName, szTargetName, szIsBackup, temp
                });
            gridSecureFolder.EndUpdate();

            return true;
        }

        /// <summary>
        /// Appends a predefined row with no duplicate check, so calling it twice with the same data
        /// adds two rows. Only C maps to the company label; every other code maps to application.
        /// It always returns true.
        /// </summary>
        private bool AddDataToPreDefined(string szSeqNo, bool isApply, string szTypeCode, string szName, string szDescription, string szLanguage, string szRemark)
        {
            string szTag = "";

            if(szTypeCode == "C")
            {
                szTag = c_Type_Company;
            }
            else
            {
                szTag = c_Type_Application;
            }
            
            gridPreDefined.BeginUpdate();
            gridPreDefined.Rows.Add(
                new object[] { 
                            szSeqNo, isApply, szTypeCode, szTag, szName, szDescription, szLanguage, szRemark
                });
            gridPreDefined.EndUpdate();

            return true;
        }

        /// <summary>
        /// The duplicate check compares only column 2, the name. The same name with a different
        /// type code is still rejected, and the target name is not checked at all.
        /// </summary>
        private bool AddDataToUserDefined_allow(string szTypeCode, string szName, string szTargetName, bool isDisplayMessage)
        {
            string szMsg = "";
            string szTag = "";

            if (refComTelerik.IsDuplicateExist(gridUserDefined_allow, 2, szName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }

            // Unknown or empty type codes fall back to the application label, the same as in the
            // summary list.
            szTag = "";
            if (szTypeCode == "C")
            {
                szTag = c_Type_Company;
            }
            else if (szTypeCode == "A")
            {
                szTag = c_Type_Application;
            }
            else if (szTypeCode == "F")
            {
                szTag = c_Type_Folder;
            }
            else if (szTypeCode == "D")
            {
                szTag = c_Type_Drive;
            }
            else if (szTypeCode == "P")
            {
                szTag = c_Type_Pattern;
            }
            else
            {
                szTag = c_Type_Application;
            }

            gridUserDefined_allow.BeginUpdate();
            gridUserDefined_allow.Rows.Add(
                new object[] {
                            szTypeCode, szTag, szName, szTargetName
                });
            gridUserDefined_allow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Duplicates are checked only within the disallow grid. A name already in the allow grid
        /// can still be added here.
        /// </summary>
        private bool AddDataToUserDefined_disallow(string szTypeCode, string szName, string szTargetName, bool isDisplayMessage)
        {
            string szMsg = "";
            string szTag = "";

            if (refComTelerik.IsDuplicateExist(gridUserDefined_disallow, 2, szName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }

            szTag = "";
            if (szTypeCode == "C")
            {
                szTag = c_Type_Company;
            }
            else if (szTypeCode == "A")
            {
                szTag = c_Type_Application;
            }
            else if (szTypeCode == "F")
            {
                szTag = c_Type_Folder;
            }
            else if (szTypeCode == "D")
            {
                szTag = c_Type_Drive;
            }
            else if (szTypeCode == "P")
            {
                szTag = c_Type_Pattern;
            }
            else
            {
                szTag = c_Type_Application;
            }

            gridUserDefined_disallow.BeginUpdate();
            gridUserDefined_disallow.Rows.Add(
                new object[] {
                            szTypeCode, szTag, szName, szTargetName
                });
            gridUserDefined_disallow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Appends a backup-folder row after three duplicate checks: name in column 0, target in
        /// column 1, and target against column 3 of the ransomware backup folder grid. So a folder
        /// already in that other grid cannot be added as an ordinary backup folder. It returns true
        /// only when the row is added.
        /// </summary>
        private bool AddDataToBackupFolder(string szName, string szTargetName, bool isDisplayMessage)
        {
            string szMsg = "";

            if (refComTelerik.IsDuplicateExist(gridBackupFolder, 0, szName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }
            if (refComTelerik.IsDuplicateExist(gridBackupFolder, 1, szTargetName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szTargetName + " ( " + szName + " )");
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }
            // This clash is found in a different grid, and the warning shows only szName, not the
            // target.
            if (refComTelerik.IsDuplicateExist(gridBackupRansomWareFolder, 3, szTargetName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }

            gridBackupFolder.BeginUpdate();
            gridBackupFolder.Rows.Add(
                new object[] {
                            szName, szTargetName
                });
            gridBackupFolder.EndUpdate();

            return true;
        }

        /// <summary>
        /// Decides the type code for an executable. A file with no publisher returns "A" and true
        /// without asking. A signed file opens frmSelectExe: OK returns "A" (allow as an
        /// application), Yes returns "C" (allow by publisher), and any other result returns false
        /// with szRetTypeCode unchanged.
        /// </summary>
        private bool GetSignatureFromFile(string szFile, ref string szRetTypeCode, ref string szRetPublisherName)
        {
            DialogResult dlg;
            int nSignatureStatus = 0;
            bool isAlreadyExistShadow = false;

            // Cleared before the call, so a value passed in by the caller can't be mistaken for
            // this file's publisher if the call leaves it untouched.
            szRetPublisherName = "";

            nSignatureStatus = 0;

            refCommon.GetFileSignature(szFile, ref szRetPublisherName, ref nSignatureStatus);

            if (szRetPublisherName.Length <= 0)
            {
                szRetTypeCode = "A";
                return true;
            }

            // If an overlay already exists, it belongs to whoever opened it. This method then
            // reuses it and leaves it open, and closes only an overlay it created itself.
            isAlreadyExistShadow = false;
            if(ShadowTransForm != null)
            {
                isAlreadyExistShadow = true;
            }
            if(isAlreadyExistShadow == false)
            {
                // The overlay is a borderless black form at 60% opacity with the main window's
                // position and size. It is shown without blocking, which dims the main window
                // while the modal dialog is up.
                ShadowTransForm = new Form();
                ShadowTransForm.StartPosition = FormStartPosition.Manual;
                ShadowTransForm.Location = this.Location;
                ShadowTransForm.Size = this.Size;
                ShadowTransForm.ShowInTaskbar = false;
                // set no-border to your transparent form
                ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
                ShadowTransForm.BackColor = Color.Black;
                ShadowTransForm.Opacity = 0.6;
                ShadowTransForm.Show();
            }

            frmSelectExe selectExe = new frmSelectExe(this, clsCommon.main.ActionType.allow, szFile, szRetPublisherName);
            dlg = selectExe.ShowDialog();

            // Closed before the result is read, so the overlay goes away whether the user chose
            // OK, Yes or cancel.
            if (isAlreadyExistShadow == false)
            {
                if(ShadowTransForm != null)
                {
                    ShadowTransForm.Close();
                    ShadowTransForm = null;
                }
            }

            if (dlg == DialogResult.OK)
            {
                szRetTypeCode = "A";
                return true;
            }
            else if(dlg == DialogResult.Yes)
            {
                szRetTypeCode = "C";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends a backup-process row of code, label and name. A duplicate name in column 2 is
        /// rejected and optionally warned about. Unknown codes get the application label.
        /// </summary>
        private bool AddDataToBackupProcess(string szTypeCode, string szName, bool isDisplayMessage)
        {
            string szMsg = "";
            string szTag = "";

            if (refComTelerik.IsDuplicateExist(gridBackupProcess, 2, szName) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }

            szTag = "";
            if (szTypeCode == "C")
            {
                szTag = c_Type_Company;
            }
            else if (szTypeCode == "A")
            {
                szTag = c_Type_Application;
            }
            else if (szTypeCode == "F")
            {
                szTag = c_Type_Folder;
            }
            else if (szTypeCode == "D")
            {
                szTag = c_Type_Drive;
            }
            else if (szTypeCode == "P")
            {
                szTag = c_Type_Pattern;
            }
            else
            {
                szTag = c_Type_Application;
            }

            gridBackupProcess.BeginUpdate();
            gridBackupProcess.Rows.Add(
                new object[] {
                            szTypeCode, szTag, szName
                });
            gridBackupProcess.EndUpdate();

            return true;
        }

        /// <summary>
        /// Appends a predefined backup-process row with no duplicate check. Only C is told apart
        /// from the application label, and the method always returns true.
        /// </summary>
        private bool AddDataToBackupProcess_PreDefined(string szSeqNo, bool isApply, string szTypeCode, string szName, string szDescription, string szLanguage)
        {
            string szTag = "";

            szTag = "";
            if (szTypeCode == "C")
            {
                szTag = c_Type_Company;
            }
            else
            {
                szTag = c_Type_Application;
            }

            gridBackupProcess_PreDefined.BeginUpdate();
            gridBackupProcess_PreDefined.Rows.Add(
                new object[] { 
                            szSeqNo, isApply, szTypeCode, szTag, szName, szDescription, szLanguage
                });
            gridBackupProcess_PreDefined.EndUpdate();

            return true;
        }
        
        /// <summary>
        /// Turns a stored message key into its localized text by exact, case-sensitive string
        /// comparison. Any key not listed is returned unchanged, so "custom_group" stays
        /// "custom_group". It covers both the predefined extension groups and the two predefined
        /// allow keys.
        /// </summary>
        private string ConvertPreDefinedLanguage(string szLanguage)
        {
            string szName = szLanguage;

            if (szLanguage == "msg_predefined_ext_ms_office")
            {
                szName = clsLang.clsLang.msg_predefined_ext_ms_office;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_open_office")
            {
                szName = clsLang.clsLang.msg_predefined_ext_open_office;
                return szName;
            }

            if (szLanguage == "msg_predefined_ext_document")
            {
                szName = clsLang.clsLang.msg_predefined_ext_document;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_pdf")
            {
                szName = clsLang.clsLang.msg_predefined_ext_pdf;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_image")
            {
                szName = clsLang.clsLang.msg_predefined_ext_image;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_movie")
            {
                szName = clsLang.clsLang.msg_predefined_ext_movie;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_music")
            {
                szName = clsLang.clsLang.msg_predefined_ext_music;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_web")
            {
                szName = clsLang.clsLang.msg_predefined_ext_web;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_zip")
            {
                szName = clsLang.clsLang.msg_predefined_ext_zip;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_execution")
            {
                szName = clsLang.clsLang.msg_predefined_ext_execution;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_system")
            {
                szName = clsLang.clsLang.msg_predefined_ext_system;
                return szName;
            }
            if (szLanguage == "msg_predefined_ext_temporary")
            {
                szName = clsLang.clsLang.msg_predefined_ext_temporary;
                return szName;
            }
            if (szLanguage == "msg_predefined_allow_microsoft")
            {
                szName = clsLang.clsLang.msg_predefined_allow_microsoft;
                return szName;
            }
            if (szLanguage == "msg_predefined_allow_windows")
            {
                szName = clsLang.clsLang.msg_predefined_allow_windows;
                return szName;
            }
            return szName;
        }

        /// <summary>
        /// Appends a predefined extension row of apply flag, raw key, localized name, raw pattern
        /// and display list. The raw key and pattern are kept next to the display text. There is no
        /// duplicate check, and it always returns true.
        /// </summary>
        private bool AddDataToPreDefinedExt(bool isApply, string szLanguage, string szExt)
        {
            string szName = "", szTempExt="";

            szName = ConvertPreDefinedLanguage(szLanguage);


            // Builds the readable extension list from the pattern string: "*.doc|*.docx" first
            // loses each "*." to give "doc|docx", then the bar becomes a comma, giving "doc,
            // docx".
            szTempExt = szExt.Replace("*.", "");
            szTempExt = szTempExt.Replace("|", ", ");

            gridPreDefinedExt.BeginUpdate();
            gridPreDefinedExt.Rows.Add(
                new object[] {
                            isApply, szLanguage, szName, szExt, szTempExt
                });
            gridPreDefinedExt.EndUpdate();

            return true;
        }

        /// <summary>
        /// Same row layout and pattern conversion as AddDataToPreDefinedExt, written to the
        /// disallow grid.
        /// </summary>
        private bool AddDataToPreDefinedExt_Disallow(bool isApply, string szLanguage, string szExt)
        {
            string szName = "", szTempExt = "";

            szName = ConvertPreDefinedLanguage(szLanguage);

            szTempExt = szExt.Replace("*.", "");
            szTempExt = szTempExt.Replace("|", ", ");

            gridPreDefinedExt_Disallow.BeginUpdate();
            gridPreDefinedExt_Disallow.Rows.Add(
                new object[] {
                            isApply, szLanguage, szName, szExt, szTempExt
                });
            gridPreDefinedExt_Disallow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Appends a user-defined extension and description. Duplicates are matched on the
        /// extension text in column 0 only; the description is not compared. It returns false on a
        /// duplicate, true after adding.
        /// </summary>
        private bool AddDataToUserDefinedExt(string szExt, string szDescription, bool isDisplayMessage)
        {
            string szMsg = "";

            if (refComTelerik.IsDuplicateExist(gridUserDefinedExt, 0, szExt) == true)
            {
                if (isDisplayMessage == true)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szExt);
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                }
                return false;
            }
            
            gridUserDefinedExt.BeginUpdate();
            gridUserDefinedExt.Rows.Add(
                new object[] {
                            szExt, szDescription
                });
            gridUserDefinedExt.EndUpdate();

            return true;
        }

    }
}
