/*
 * Fills the main window's policy screens and editing grids from the loaded option values and rule
 * lists, and switches the window between a visible state and a hidden state reached through a tray
 * icon or a hotkey. The Display methods copy mainOption flags into read-only "Current" controls
 * and rebuild the two summary list views from the g-prefixed rule collections. They use the
 * localized type captions that DisplayDataToCurrentPolicy stores in the c_Type_* fields, and the
 * AddDataTo helpers read the same fields when they turn a type code into grid text. Most AddDataTo
 * helpers first reject duplicates through refComTelerik.IsDuplicateExist and warn the user only
 * when asked to. GetSignatureFromFile dims the window with ShadowTransForm while the user decides
 * how to register a signed file, and RestoreWindow closes that same overlay when it hides the
 * window.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web;
using System.Security.Cryptography.X509Certificates;

using clsCommon;
using clsLog;
using clsLang;
using clsGlobal;
using clsElbenor;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Commands;
using System.Security.Cryptography;
using System.IO;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Sets the licence page captions from clsLang strings and prefills the serial-number box
        /// with g_SerialNo; it only assigns text, so calling it again rewrites the same controls
        /// with the current strings.
        /// </summary>
        private void InitializeLanguage_License()
        {
            this.lblLicMessage.Text = clsLang.clsLang.msg_register_licensekey_serialno;

            this.lblProductInformation.Text = clsLang.clsLang.msg_product_information;
            this.lblLicenseKeyInformation.Text = clsLang.clsLang.msg_licensekey_information;
            this.lblLicenseKeyInformation_2.Text = clsLang.clsLang.msg_licensekey_latest;

            this.lblLicSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            this.txtLicSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;

            this.lblLicLicensekey_c.Text = clsLang.clsLang.msg_licensekey;
            this.lblLicLicensekey_c2.Text = clsLang.clsLang.msg_licensekey;
            this.lblLicProductType_c.Text = clsLang.clsLang.msg_product_type;
            this.linkGetLicenseKey.Text = clsLang.clsLang.msg_licensekey_forgot;

            this.lblLicPurchaseDate_c.Text = clsLang.clsLang.msg_purchase_date;
            this.lblLicLinkDate_c.Text = clsLang.clsLang.msg_register_date;
            this.lblLicPurchaseCount_c.Text = clsLang.clsLang.msg_purchase_period;
            this.lblLicExpireDate_c.Text = clsLang.clsLang.msg_expire_date;

            this.cmdLicenseOK.Text = clsLang.clsLang.msg_register;
            this.cmdLicenseCancel.Text = clsLang.clsLang.msg_cancel;
        }
        #region "Interface, File Control"
        //########################################################################################################################################################
        //## Interface
        //########################################################################################################################################################
        // 윈도우를 restore 시킬 것인가, closing 시킬 것인가. isRestore = true/false
        private void RestoreWindow(bool isRestore)
        {
            // The restore branch makes the form visible again and undoes each setting the hide
            // branch changed: visibility, minimized state, taskbar entry, title and tray icon.
            if (isRestore)
            {
                // Show comes first so the hidden form exists on screen before it is taken out of
                // the minimized state that the hide branch left it in.
                this.Show();
                this.WindowState = FormWindowState.Normal;
                this.ShowInTaskbar = true;
                // The hide branch blanks the title, so it is rebuilt here each time as company
                // name, " : ", product name, five spaces, the version label, ": " and g_VersionNo.
                this.Text = (clsLang.clsLang.msg_company_name + " : " + clsLang.clsLang.msg_product_block_ransomware) + "     " + clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo;
                // While the window is visible the tray icon is hidden, so the window and the icon
                // never show at the same time from this method.
                MyNotify.Visible = false;
            }
            else
            {
                // Any dimming overlay and the shared message-box overlay are closed and their
                // fields nulled before hiding. A translucent form therefore never stays over the
                // desktop without its window, and later callers such as GetSignatureFromFile see
                // null and create a new one.
                if (ShadowTransForm != null)
                {
                    ShadowTransForm.Close();
                    ShadowTransForm = null;
                }

                if (clsCommon.main.MessageBoxTransForm != null)
                {
                    clsCommon.main.MessageBoxTransForm.Close();
                    clsCommon.main.MessageBoxTransForm = null;
                }

                // In WinForms, changing ShowInTaskbar on a form whose handle exists recreates that
                // handle, which is why the hotkey registration and the handle report below come
                // after this step.
                this.ShowInTaskbar = false;
                this.WindowState = FormWindowState.Minimized;
                this.Text = "";
                this.Hide();

                // With the hotkey off, the tray icon is the visible way back. With it on, the
                // hotkey is registered and no tray icon is shown.
                if (mainOption.bHotKey == false)
                {
                    MyNotify.Visible = true;
                }
                else
                {
                    // The key passed is HotKey_Index plus Keys.A's hash code, which for an enum is
                    // its underlying value 65. Index 0 gives 65 (A) and index 3 gives 68 (D);
                    // Ctrl, Alt and Shift are passed as separate flags.
                    refCommon.SetHotkey(this, this.Handle, 0, mainOption.bHotKey, mainOption.bHotKey_Ctrl, mainOption.bHotKey_Alt, mainOption.bHotKey_Shift, mainOption.HotKey_Index + Keys.A.GetHashCode());

                    MyNotify.Visible = false;
                }
            }

            // Both branches finish by reporting this.Handle to clsElbenor and the file monitor.
            // Since the taskbar change above can recreate the handle, reporting it last hands them
            // the handle that currently exists.
            clsElbenor.clsElbenor.GetMainAppHWND(this.Handle);
            this.SendMainAppHWNDToFileBkMon();
        }

        //########################################################################################################################################################
        //## Tray
        //########################################################################################################################################################
        private void TraybarButton_Click(object sender, EventArgs e)
        {
            // The tray-bar button takes the same hide path as minimizing to the tray, including
            // hotkey registration when it is enabled.
            this.RestoreWindow(false);
        }

        //########################################################################################################################################################
        //## On Load
        //########################################################################################################################################################
        protected override void OnLoad(EventArgs e)
        {
           // In guest mode the form is hidden before base.OnLoad raises the Load event, so the
           // window is already hidden when Load handlers run; master mode only logs and shows
           // normally.
           if (clsGlobal.clsGlobal.g_IsMaster == false)
           {
               refLog.WriteLogFile("Exec Application with guest mode", clsLog.main.LogType.Information);
               this.ShowInTaskbar = false;
               this.RestoreWindow(false);
           }
           else
           {
               // Master mode changes nothing about visibility; the window appears as usual once
               // base.OnLoad runs.
               refLog.WriteLogFile("Exec Application with master mode", clsLog.main.LogType.Information);
           }
            base.OnLoad(e);
        }

        //########################################################################################################################################################
        //## Tray Menu
        //########################################################################################################################################################

        // Tray menu - Exit
        private void mnuExit_Click(Object Sender, EventArgs e)
        {
            // bIsMenuWaiting stays true while the modal logon dialog is open, and it is cleared on
            // both the cancel path and the success path.
            bIsMenuWaiting = true;

            frmLogon logonForm = new frmLogon(clsLang.clsLang.msg_exit);
            DialogResult dialogResult = logonForm.ShowDialog();

            // Any result other than OK, including closing the logon dialog, leaves the application
            // running and just clears the flag.
            if (dialogResult != DialogResult.OK)
            {
                bIsMenuWaiting = false;
                return;
            }

            // Close runs before the flag is cleared, so any closing handlers that Close raises
            // still see bIsMenuWaiting as true.
            this.Close();
            bIsMenuWaiting = false;
        }

        private void mnuViewConsole_Click(Object Sender, EventArgs e)
        {
            bIsMenuWaiting = true;

            // The logon prompt is given the view-console caption, so the user sees which action
            // the password is for.
            frmLogon logonForm = new frmLogon(clsLang.clsLang.msg_tray_viewconsole);
            DialogResult dialogResult = logonForm.ShowDialog();

            // Unlike the exit handler, the flag is cleared before the result is checked, so one
            // assignment covers both outcomes.
            bIsMenuWaiting = false;

            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            // Only a successful logon brings the window back, through the same restore path the
            // rest of the form uses.
            this.RestoreWindow(true);
        }
        #endregion

        #region "Common"
        /// <summary>
        /// Asks a Yes/No notify box with msg_status_close and returns true only for Yes; No or any
        /// other dialog result returns false.
        /// </summary>
        private bool BeforeQuit()
        {
            string szMessage = "";

            szMessage =  clsLang.clsLang.msg_status_close;

            DialogResult dlgRes = refCommon.ShowMyMessageBox(this, szMessage, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify);
            if (dlgRes != DialogResult.Yes)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors the ransomware-blocking options into read-only controls and then rebuilds
        /// lstBlockControl.
        /// </summary>
        private bool DisplayDataToCurrentPolicy()
        {
            // These captions are cached in fields because Refresh_lstBlockControl and every
            // AddDataTo helper read them to turn a one-letter type code into display text.
            c_Type_Company = clsLang.clsLang.msg_company;
            c_Type_Application = clsLang.clsLang.msg_application;
            c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

            
            // 경 고
            if (mainOption.bBlockRansom == true)
            {
                // The main switch takes a Value, and its status label shows the activated or
                // deactivated text to match it.
                chkStartRansom_Current.Value = true;
                lblStartRansom_Status_Current.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                chkStartRansom_Current.Value = false;
                lblStartRansom_Status_Current.Text = clsLang.clsLang.msg_deactivated;
            }

            // Each checkbox is set to its mainOption flag, so the Current page shows the same
            // state the options hold.
            if (mainOption.bDisplayPopup == true)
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


            // 보안폴더 & Default DB set
            this.Refresh_lstBlockControl();

            // Always returns true; there is no failure path in this method.
            return true;
        }


        /// <summary>
        /// Rebuilds the summary list from four collections in a fixed order: secure folders,
        /// user-defined allow, user-defined disallow, then predefined. Each item gets two subitems
        /// (type caption and text) and a group, and entries whose TypeCode or Name is empty are
        /// skipped.
        /// </summary>
        private void Refresh_lstBlockControl()
        {
            // The list is cleared first, so repeated refreshes never duplicate items and the view
            // reflects only the current collections.
            lstBlockControl.Items.Clear();

            // Repainting is suspended until EndUpdate at the end; the method has no early return,
            // so EndUpdate is always reached.
            this.lstBlockControl.BeginUpdate();

            string _szTypeCode;
            string _szTypeTitle;
            string _szName;
            string _szDescript;

            // Secure folders carry no type code, so every non-empty one is listed with the folder
            // caption in SecureFolderGroup.
            foreach (SecureFolderRansomType pData in gSecureFolderLists)
            {
                _szName = "";

                _szName = pData.Name;

                // Name is read through .Length directly, so each entry is expected to hold a
                // non-null string here and in the loops below.
                if (_szName.Length > 0)
                {
                    _szTypeTitle = clsLang.clsLang.msg_explorer_folder;
                    
                    ListViewDataItem _lvData = new ListViewDataItem();
                    _lvData.SubItems.Add(_szTypeTitle);
                    _lvData.SubItems.Add(_szName);
                    _lvData.Group = SecureFolderGroup;
                    lstBlockControl.Items.Add(_lvData);

                }
            }

            foreach (UserDefinedRansomType pData in gUserDefinedLists_allow)
            {
                _szTypeCode = "";
                _szTypeTitle = "";
                _szName = "";

                _szTypeCode = pData.TypeCode;

                if (_szTypeCode.Length > 0)
                {
                    _szName = pData.Name;

                    if (_szName.Length > 0)
                    {
                        // Codes map as C to company, A to application, F to folder, D to drive and
                        // P to pattern; any other non-empty code, for example "X", falls back to
                        // the application caption.
                        if (_szTypeCode == "C")
                        {
                            _szTypeTitle = c_Type_Company;
                        }
                        else if (_szTypeCode == "A")
                        {
                            _szTypeTitle = c_Type_Application;
                        }
                        else if (_szTypeCode == "F")
                        {
                            _szTypeTitle = c_Type_Folder;
                        }
                        else if (_szTypeCode == "D")
                        {
                            _szTypeTitle = c_Type_Drive;
                        }
                        else if (_szTypeCode == "P")
                        {
                            _szTypeTitle = c_Type_Pattern;
                        }
                        else
                        {
                            _szTypeTitle = c_Type_Application;
                        }

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = UserDefinedGroup_allow;
                        lstBlockControl.Items.Add(_lvData);
                    }
                }
            }

            // Disallow entries use the same mapping but go into UserDefinedGroup_disallow, so the
            // same name can appear once under each group.
            foreach (UserDefinedRansomType pData in gUserDefinedLists_disallow)
            {
                _szTypeCode = "";
                _szTypeTitle = "";
                _szName = "";

                _szTypeCode = pData.TypeCode;

                if (_szTypeCode.Length > 0)
                {
                    _szName = pData.Name;

                    if (_szName.Length > 0)
                    {
                        if (_szTypeCode == "C")
                        {
                            _szTypeTitle = c_Type_Company;
                        }
                        else if (_szTypeCode == "A")
                        {
                            _szTypeTitle = c_Type_Application;
                        }
                        else if (_szTypeCode == "F")
                        {
                            _szTypeTitle = c_Type_Folder;
                        }
                        else if (_szTypeCode == "D")
                        {
                            _szTypeTitle = c_Type_Drive;
                        }
                        else if (_szTypeCode == "P")
                        {
                            _szTypeTitle = c_Type_Pattern;
                        }
                        else
                        {
                            _szTypeTitle = c_Type_Application;
                        }

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = UserDefinedGroup_disallow;
                        lstBlockControl.Items.Add(_lvData);
                    }
                }
            }


            // Predefined entries only distinguish C (company) from everything else (application).
            foreach (PreDefinedRansomType pData in gPreDefinedLists)
            {
                _szTypeCode = "";
                _szTypeTitle = "";
                _szName = "";

                _szTypeCode = pData.TypeCode;

                if (_szTypeCode.Length > 0)
                {
                    _szName = pData.Name;

                    if (_szName.Length > 0)
                    {
                        // The second column of a predefined item shows Description rather than
                        // Name; Name only decides whether the entry is listed at all.
                        _szDescript = pData.Description;

                        if (_szTypeCode == "C")
                        {
                            _szTypeTitle = c_Type_Company;
                        }
                        else
                        {
                            _szTypeTitle = c_Type_Application;
                        }


                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szDescript);
                        _lvData.Group = PreDefinedGroup;
                        lstBlockControl.Items.Add(_lvData);

                    }
                }
            }

            // Ends the batch begun before the loops, so the rebuilt list paints once.
            this.lstBlockControl.EndUpdate();
        }






        /// <summary>
        /// Mirrors the backup options into the Current page, rebuilds lstBlockControl_Backup from
        /// the backup collections, and enables the initial-backup and open-folder pages according
        /// to the options. It always returns true.
        /// </summary>
        private bool DisplayDataToCurrentBackupPolicy()
        {
            if (this.mainOption.bBackupActivate == true)
            {
                this.chkStartBackup_Current.Value = true;
                this.lblStartBackup_Status_Current.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                this.chkStartBackup_Current.Value = false;
                this.lblStartBackup_Status_Current.Text = clsLang.clsLang.msg_deactivated;
            }

            // The two extension group captions follow bBasedOnAllow, for example the allowed text
            // followed by " (" and the user-defined extension text and ")". This matches which
            // pair of lists is loaded below.
            if (this.mainOption.bBasedOnAllow == true)
            {
                this.UserDefinedExtGroup.Text = clsLang.clsLang.msg_backup_allowed + " (" + clsLang.clsLang.msg_userdefined_extension + ")";
                this.PreDefinedExtGroup.Text = clsLang.clsLang.msg_backup_allowed + " (" + clsLang.clsLang.msg_predefined_extension + ")";
            }
            else
            {
                this.UserDefinedExtGroup.Text = clsLang.clsLang.msg_backup_disallowed + " (" + clsLang.clsLang.msg_userdefined_extension + ")";
                this.PreDefinedExtGroup.Text = clsLang.clsLang.msg_backup_disallowed + " (" + clsLang.clsLang.msg_predefined_extension + ")";
            }


            if (this.mainOption.bDisplayBackup == true)
            {
                chkDisplayBackup_Current.Checked = true;
            }
            else
            {
                chkDisplayBackup_Current.Checked = false;
            }

            if (mainOption.bExcludeWindow == true)
            {
                chkExcludeWindow_Current.Checked = true;
            }
            else
            {
                chkExcludeWindow_Current.Checked = false;
            }

            // MaxSize is shown as a number followed by the msg_explorer_mb text; a MaxSize of 500
            // displays "500 " plus that text.
            this.lblBackupSize_Current.Text = this.mainOption.MaxSize.ToString() + " " + clsLang.clsLang.msg_explorer_mb;

            // The same backup folder path is copied into three text boxes on different pages, so
            // all three show the value currently in mainOption.
            this.txtBackupFolder_Current.Text = this.mainOption.BackupFolder;
            this.txtBackupFolder_Initial.Text = this.mainOption.BackupFolder;
            this.txtBackupFolder_Allow.Text = this.mainOption.BackupFolder;

            /////////////////////////////////////////////////////////////
            // Display Backup Control
            /////////////////////////////////////////////////////////////
            this.lstBlockControl_Backup.Items.Clear();

            // Same clear-then-batch pattern as Refresh_lstBlockControl: the list is emptied and
            // repainting waits until EndUpdate after the process loops.
            this.lstBlockControl_Backup.BeginUpdate();

            string _szTypeCode;
            string _szTypeTitle;
            string _szName;
            string _szDescript;



            // BackupRansomWareFolder
            foreach (BackupFolderBackupType pData in gBackupRansomWareFolderLists)
            {
                // Both the ransomware backup folders and the ordinary backup folders go into
                // BackupFolderGroup with the folder caption, so this list does not tell them
                // apart.
                _szName = "";

                _szName = pData.Name;

                if (_szName.Length > 0)
                {
                    _szTypeTitle = clsLang.clsLang.msg_explorer_folder;

                    ListViewDataItem _lvData = new ListViewDataItem();
                    _lvData.SubItems.Add(_szTypeTitle);
                    _lvData.SubItems.Add(_szName);
                    _lvData.Group = BackupFolderGroup;
                    lstBlockControl_Backup.Items.Add(_lvData);

                }
            }

            foreach (BackupFolderBackupType pData in gBackupFolderLists)
            {
                _szName = "";

                _szName = pData.Name;

                if (_szName.Length > 0)
                {
                    _szTypeTitle = clsLang.clsLang.msg_explorer_folder;

                    ListViewDataItem _lvData = new ListViewDataItem();
                    _lvData.SubItems.Add(_szTypeTitle);
                    _lvData.SubItems.Add(_szName);
                    _lvData.Group = BackupFolderGroup;
                    lstBlockControl_Backup.Items.Add(_lvData);

                }
            }

            // Only one pair of extension lists is shown, chosen by bBasedOnAllow: the allow pair
            // when true, the disallow pair otherwise. Both pairs use UserDefinedExtGroup and
            // PreDefinedExtGroup, whose captions were set above.
            if (mainOption.bBasedOnAllow == true)
            {
                foreach (UserDefinedExtBackupType pData in gUserDefinedExtLists)
                {
                    _szName = "";

                    // User-defined extension entries are listed by their Ext value under the
                    // extension caption.
                    _szName = pData.Ext;

                    if (_szName.Length > 0)
                    {
                        _szTypeTitle = clsLang.clsLang.msg_explorer_extension;

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = UserDefinedExtGroup;
                        this.lstBlockControl_Backup.Items.Add(_lvData);

                    }
                }

                foreach (PreDefinedExtBackupType pData in gPreDefinedExtLists)
                {
                    _szName = "";

                    // Predefined extension entries are listed by Description rather than by their
                    // patterns.
                    _szName = pData.Description;

                    if (_szName.Length > 0)
                    {
                        _szTypeTitle = clsLang.clsLang.msg_explorer_extension;

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = PreDefinedExtGroup;
                        this.lstBlockControl_Backup.Items.Add(_lvData);
                    }
                }
            }
            else
            {
                foreach (UserDefinedExtBackupType pData in gUserDefinedExt_DisallowLists)
                {
                    _szName = "";

                    _szName = pData.Ext;

                    if (_szName.Length > 0)
                    {
                        _szTypeTitle = clsLang.clsLang.msg_explorer_extension;

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = UserDefinedExtGroup;
                        this.lstBlockControl_Backup.Items.Add(_lvData);

                    }
                }

                foreach (PreDefinedExtBackupType pData in gPreDefinedExt_DisallowLists)
                {
                    _szName = "";

                    _szName = pData.Description;

                    // Only this loop also accepts a null Description and skips it; the other loops
                    // read .Length directly.
                    if (_szName != null && _szName.Length > 0)
                    {
                        _szTypeTitle = clsLang.clsLang.msg_explorer_extension;

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = PreDefinedExtGroup;
                        this.lstBlockControl_Backup.Items.Add(_lvData);
                    }
                }
            }

            // User-defined backup processes use the full C/A/F/D/P mapping with application as the
            // fallback, the same as the ransomware lists.
            foreach (BackupProcessBackupType pData in gBackupProcessLists)
            {
                _szTypeCode = "";
                _szTypeTitle = "";
                _szName = "";

                _szTypeCode = pData.TypeCode;

                if (_szTypeCode.Length > 0)
                {
                    _szName = pData.Name;

                    if (_szName.Length > 0)
                    {
                        if (_szTypeCode == "C")
                        {
                            _szTypeTitle = c_Type_Company;
                        }
                        else if (_szTypeCode == "A")
                        {
                            _szTypeTitle = c_Type_Application;
                        }
                        else if (_szTypeCode == "F")
                        {
                            _szTypeTitle = c_Type_Folder;
                        }
                        else if (_szTypeCode == "D")
                        {
                            _szTypeTitle = c_Type_Drive;
                        }
                        else if (_szTypeCode == "P")
                        {
                            _szTypeTitle = c_Type_Pattern;
                        }
                        else
                        {
                            _szTypeTitle = c_Type_Application;
                        }

                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = BackupProcessGroup;
                        lstBlockControl_Backup.Items.Add(_lvData);
                    }
                }
            }

            // Predefined backup processes only distinguish C from everything else. They share
            // BackupProcessGroup with the user-defined ones, so both kinds appear together.
            foreach (BackupProcessBackupType pData in gBackupProcess_PreDefinedLists)
            {
                _szTypeCode = "";
                _szTypeTitle = "";
                _szName = "";

                _szTypeCode = pData.TypeCode;

                if (_szTypeCode.Length > 0)
                {
                    _szName = pData.Name;

                    if (_szName.Length > 0)
                    {
                        _szDescript = pData.Description;

                        if (_szTypeCode == "C")
                        {
                            _szTypeTitle = c_Type_Company;
                        }
                        else
                        {
                            _szTypeTitle = c_Type_Application;
                        }


                        // Unlike the predefined ransomware list, this row shows Name in the second
                        // column.
                        ListViewDataItem _lvData = new ListViewDataItem();
                        _lvData.SubItems.Add(_szTypeTitle);
                        _lvData.SubItems.Add(_szName);
                        _lvData.Group = BackupProcessGroup;
                        lstBlockControl_Backup.Items.Add(_lvData);

                    }
                }
            }

            lstBlockControl_Backup.EndUpdate();

            /////////////////////////////////////////////////////////////
            // Display Initial Backup Control
            /////////////////////////////////////////////////////////////
            if (this.mainOption.bBackupActivate == true)
            {
                // The initial-backup page can only be used while backup is activated.
                this.backupPage_InitialBackup.Enabled = true;
            }
            else
            {
                this.backupPage_InitialBackup.Enabled = false;
            }

            // BackupFolder is read through .Length, so it must be non-null; an empty path disables
            // the open-folder page.
            if (this.mainOption.BackupFolder.Length > 0)
            {
                this.backupPage_OpenFolder.Enabled = true;
            }
            else
            {
                this.backupPage_OpenFolder.Enabled = false;
            }

            // Always returns true, matching DisplayDataToCurrentPolicy.
            return true;
        }

        /// <summary>
        /// Adds one secure-folder row unless its name or target path already exists in the grid.
        /// When isDisplayMessage is false, a duplicate is rejected silently; otherwise a warning is
        /// shown, and the result is false either way.
        /// </summary>
        private bool AddDataToSecureFolder(string szName, string szTargetName, string szIsBackup, bool isDisplayMessage)
        {
            // Column 0 holds the folder name, so this check rejects a second entry with the same
            // name.
            if (refComTelerik.IsDuplicateExist(this.gridSecureFolder, 0, szName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                // The warning is built by formatting msg_already_register_data with the duplicate
                // name.
                string _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }

            // Column 1 holds the target path. The warning shows it as "target ( name )", e.g.
            // "C:\Data ( Work )".
            if (refComTelerik.IsDuplicateExist(this.gridSecureFolder, 1, szTargetName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage;
                string _szContents;

                _szContents = szTargetName + " ( " + szName + " )";
                _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, _szContents);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }

            Bitmap bmpChecked = null;

            // Only the exact string "1" gets the check image; "0", an empty string or "true" get a
            // null image. The raw flag is stored either way in column 2.
            if (szIsBackup == "1")
            {
                bmpChecked = JaldeRel.Properties.Resources.Checked;
            }
            else
            {
                bmpChecked = null;
            }
           
            // Row layout is name, target, backup flag, image, so later reads depend on this column
            // order.
            this.gridSecureFolder.BeginUpdate();
            this.gridSecureFolder.Rows.Add(new object[] { szName, szTargetName, szIsBackup, bmpChecked });
            this.gridSecureFolder.EndUpdate();

            return true;
        }

        /// <summary>
        /// Adds a predefined rule row with no duplicate check and always returns true. Type code C
        /// becomes the company caption and any other code the application caption. Layout is
        /// sequence, apply flag, code, caption, name, description, language, remark.
        /// </summary>
        private bool AddDataToPreDefined(string szSeqNo, bool isApply, string szTypeCode, string szName, string szDescription, string szLanguage, string szRemark)
        {
            string _szTypeName = "";

            if (szTypeCode == "C")
            {
                _szTypeName = c_Type_Company;
            }
            else
            {
                _szTypeName = c_Type_Application;
            }


            this.gridPreDefined.BeginUpdate();
            this.gridPreDefined.Rows.Add(new object[] { szSeqNo, isApply, szTypeCode, _szTypeName, szName, szDescription, szLanguage, szRemark });
            this.gridPreDefined.EndUpdate();

            return true;
        }

        /// <summary>
        /// Rejects a name already in column 2 of the allow grid only. The target is not compared,
        /// and the disallow grid is not consulted, so the same name may be in both grids.
        /// </summary>
        private bool AddDataToUserDefined_allow(string szTypeCode, string szName, string szTargetName, bool isDisplayMessage)
        {
            if (refComTelerik.IsDuplicateExist(this.gridUserDefined_allow, 2, szName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }


            string _szTypeName = "";

            // Same code-to-caption mapping as Refresh_lstBlockControl, including the application
            // fallback for unknown codes.
            if (szTypeCode == "C")
            {
                _szTypeName = c_Type_Company;
            }
            else if (szTypeCode == "A")
            {
                _szTypeName = c_Type_Application;
            }
            else if (szTypeCode == "F")
            {
                _szTypeName = c_Type_Folder;
            }
            else if (szTypeCode == "D")
            {
                _szTypeName = c_Type_Drive;
            }
            else if (szTypeCode == "P")
            {
                _szTypeName = c_Type_Pattern;
            }
            else
            {
                _szTypeName = c_Type_Application;
            }
            

            // Row layout is code, caption, name, target; the name column is the one the duplicate
            // check above reads.
            this.gridUserDefined_allow.BeginUpdate();
            this.gridUserDefined_allow.Rows.Add(new object[] { szTypeCode, _szTypeName, szName, szTargetName });
            this.gridUserDefined_allow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Mirror of AddDataToUserDefined_allow for the disallow grid, with the same duplicate rule
        /// on column 2 and the same row layout.
        /// </summary>
        private bool AddDataToUserDefined_disallow(string szTypeCode, string szName, string szTargetName, bool isDisplayMessage)
        {
            if (refComTelerik.IsDuplicateExist(this.gridUserDefined_disallow, 2, szName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }


            string _szTypeName = "";

            if (szTypeCode == "C")
            {
                _szTypeName = c_Type_Company;
            }
            else if (szTypeCode == "A")
            {
                _szTypeName = c_Type_Application;
            }
            else if (szTypeCode == "F")
            {
                _szTypeName = c_Type_Folder;
            }
            else if (szTypeCode == "D")
            {
                _szTypeName = c_Type_Drive;
            }
            else if (szTypeCode == "P")
            {
                _szTypeName = c_Type_Pattern;
            }
            else
            {
                _szTypeName = c_Type_Application;
            }
            

            this.gridUserDefined_disallow.BeginUpdate();
            this.gridUserDefined_disallow.Rows.Add(new object[] { szTypeCode, _szTypeName, szName, szTargetName });
            this.gridUserDefined_disallow.EndUpdate();

            return true;
        }

        /// <summary>
        /// Adds a backup folder after three duplicate checks: its name against column 0, its target
        /// against column 1, and its target against column 3 of gridBackupRansomWareFolder.
        /// </summary>
        private bool AddDataToBackupFolder(string szName, string szTargetName, bool isDisplayMessage)
        {
            if (refComTelerik.IsDuplicateExist(this.gridBackupFolder, 0, szName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }

            // A matching target path is reported as "target ( name )", the same format as in
            // AddDataToSecureFolder.
            if (refComTelerik.IsDuplicateExist(this.gridBackupFolder, 1, szTargetName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage;
                string _szContents;

                _szContents = szTargetName + " ( " + szName + " )";
                _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, _szContents);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }


            // 중복되면 혼란이 옴
            if (refComTelerik.IsDuplicateExist(this.gridBackupRansomWareFolder, 3, szTargetName) == true)
            {
                // This rejection keeps a path that is already in the ransomware backup grid out of
                // this grid; the warning here shows only szName.
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }


            // Row layout is name then target.
            this.gridBackupFolder.BeginUpdate();
            this.gridBackupFolder.Rows.Add(new object[] { szName, szTargetName });
            this.gridBackupFolder.EndUpdate();

            return true;
        }

        //########################################################################################################################################################
        //## 일반 메소드
        //########################################################################################################################################################
        private bool GetSignatureFromFile(string szFile, ref string szRetTypeCode, ref string szRetPublisherName)
        {
            // Reads a file's signer through refCommon.GetFileSignature and returns the type code
            // to register it under. The publisher output is cleared first so a caller's old value
            // never survives an unsigned file.
            szRetPublisherName = "";
            int _iRetCode =0;

            // Only the publisher name returned here decides what happens next; an empty name means
            // no signer was obtained.
            refCommon.GetFileSignature(szFile, ref szRetPublisherName, ref _iRetCode);

            // 아무것도 얻어지지 않았다.
            if (szRetPublisherName.Length <= 0)
            {
               // Files without a publisher are registered as applications ("A") at once, with no
               // overlay and no dialog.
               szRetTypeCode = "A";
               return true;
            }


            // 이미, show되었는지 여부... 되었으면 종료시키지 말자.
            bool _bIsShadow = false;

            // If an overlay already exists, it is reused and left open afterwards, so an outer
            // caller that created it keeps control of closing it.
            if (this.ShadowTransForm != null)
            {
                _bIsShadow = true;
            }

            if (_bIsShadow == false)
            {
                // The new overlay is a borderless black form at 60% opacity with the main window's
                // location and size, shown before the modal dialog so the window appears dimmed
                // behind it.
                this.ShadowTransForm = new Form();
                this.ShadowTransForm.StartPosition = FormStartPosition.Manual;
                this.ShadowTransForm.Location = this.Location;
                this.ShadowTransForm.Size = this.Size;
                this.ShadowTransForm.ShowInTaskbar = false;
                this.ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
                this.ShadowTransForm.BackColor = Color.Black;
                this.ShadowTransForm.Opacity = 0.6;
                this.ShadowTransForm.Show();
            }

            // The dialog receives the file and its publisher with the allow action, and its result
            // decides the type code.
            frmSelectExe frmSelectExe = new frmSelectExe(this, clsCommon.main.ActionType.allow, szFile, szRetPublisherName);
            DialogResult dialogResult = frmSelectExe.ShowDialog();

            // Only an overlay created by this call is closed and nulled here.
            if (_bIsShadow == false)
            {
                if (this.ShadowTransForm != null)
                {
                    this.ShadowTransForm.Close();
                    this.ShadowTransForm = null;
                }
            }


            // OK selects application ("A") and Yes selects company ("C"). Any other result returns
            // false and leaves szRetTypeCode as the caller passed it.
            if (dialogResult == DialogResult.OK)
            {
                szRetTypeCode = "A";
                return true;
            }
            else if (dialogResult == DialogResult.Yes)
            {
                szRetTypeCode = "C";
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a backup process row unless the name already exists in column 2, with the same
        /// silent-or-warn behaviour as the other helpers. The type code uses the full C/A/F/D/P
        /// mapping, and the layout is code, caption, name.
        /// </summary>
        private bool AddDataToBackupProcess(string szTypeCode, string szName, bool isDisplayMessage)
        {
            if (refComTelerik.IsDuplicateExist(this.gridBackupProcess, 2, szName) == true)
            {
                if (isDisplayMessage == false)
                {
                    return false;
                }

                string _szMessage = string.Format(clsLang.clsLang.msg_already_register_data, szName);
                refCommon.ShowMyMessageBox(this, _szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return false;
            }


            string _szTypeName = "";

            if (szTypeCode == "C")
            {
                _szTypeName = c_Type_Company;
            }
            else if (szTypeCode == "A")
            {
                _szTypeName = c_Type_Application;
            }
            else if (szTypeCode == "F")
            {
                _szTypeName = c_Type_Folder;
            }
            else if (szTypeCode == "D")
            {
                _szTypeName = c_Type_Drive;
            }
            else if (szTypeCode == "P")
            {
                _szTypeName = c_Type_Pattern;
            }
            else
            {
                _szTypeName = c_Type_Application;
            }


            this.gridBackupProcess.BeginUpdate();
            this.gridBackupProcess.Rows.Add(new object[] { szTypeCode, _szTypeName, szName });
            this.gridBackupProcess.EndUpdate();

            return true;
        }

        /// <summary>
        /// Adds a predefined backup process row with no duplicate check and always returns true. C
        /// becomes the company caption and everything else the application caption; the layout is
        /// sequence, apply flag, code, caption, name, description, language.
        /// </summary>
        private bool AddDataToBackupProcess_PreDefined(string szSeqNo, bool isApply, string szTypeCode, string szName, string szDescription, string szLanguage)
        {
            string _szTypeName = "";

            if (szTypeCode == "C")
            {
                _szTypeName = c_Type_Company;
            }
            else
            {
                _szTypeName = c_Type_Application;
            }


            this.gridBackupProcess_PreDefined.BeginUpdate();
            this.gridBackupProcess_PreDefined.Rows.Add(new object[] { szSeqNo, isApply, szTypeCode, _szTypeName, szName, szDescription, szLanguage });
            this.gridBackupProcess_PreDefined.EndUpdate();

            return true;
        }


        /// <summary>
        /// Turns a stored resource key such as "msg_predefined_ext_pdf" into its localized clsLang
        /// text by exact, case-sensitive string comparison; it returns at the first match.
        /// </summary>
        private string ConvertPreDefinedLanguage(string szLanguage)
        {
            /// microsoft.office
            string _szConvertLang = szLanguage;

            if (szLanguage == "msg_predefined_ext_ms_office")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_ms_office;
                return _szConvertLang;
            }


            if (szLanguage == "msg_predefined_ext_open_office")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_open_office;
                return _szConvertLang;
            }

            // document
            if (szLanguage == "msg_predefined_ext_document")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_document;
                return _szConvertLang;
            }

            if (szLanguage == "msg_predefined_ext_pdf")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_pdf;
                return _szConvertLang;
            }


            // image
            if (szLanguage == "msg_predefined_ext_image")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_image;
                return _szConvertLang;
            }


            // video
            if (szLanguage == "msg_predefined_ext_movie")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_movie;
                return _szConvertLang;
            }

            // music
            if (szLanguage == "msg_predefined_ext_music")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_music;
                return _szConvertLang;
            }


            // web
            if (szLanguage == "msg_predefined_ext_web")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_web;
                return _szConvertLang;
            }


            // zip
            if (szLanguage == "msg_predefined_ext_zip")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_zip;
                return _szConvertLang;
            }


            // execution
            if (szLanguage == "msg_predefined_ext_execution")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_execution;
                return _szConvertLang;
            }

            // system
            if (szLanguage == "msg_predefined_ext_system")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_system;
                return _szConvertLang;
            }

            // temporary
            if (szLanguage == "msg_predefined_ext_temporary")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_ext_temporary;
                return _szConvertLang;
            }

            // predefined_allow_microsoft
            if (szLanguage == "msg_predefined_allow_microsoft")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_allow_microsoft;
                return _szConvertLang;
            }

            // predefined_allow_windows
            if (szLanguage == "msg_predefined_allow_windows")
            {
                _szConvertLang = clsLang.clsLang.msg_predefined_allow_windows;
                return _szConvertLang;
            }


            // An unrecognised key is returned unchanged; "custom" comes back as "custom", so the
            // grid shows the raw key.
            return _szConvertLang;
        }

        /// <summary>
        /// Adds a predefined extension row with no duplicate check. The row keeps the raw language
        /// key and raw pattern next to their display forms: isApply, key, localized text, pattern,
        /// readable list.
        /// </summary>
        private bool AddDataToPreDefinedExt(bool isApply, string szLanguage, string szExt)
        {
            string _szConvertLang = ConvertPreDefinedLanguage(szLanguage);
            // Every "*." is removed, then each "|" becomes ", ", so "*.doc|*.docx" is shown as
            // "doc, docx".
            string _szConvertExt = szExt.Replace("*.", "");
            _szConvertExt = _szConvertExt.Replace("|", ", ");

            this.gridPreDefinedExt.BeginUpdate();
            this.gridPreDefinedExt.Rows.Add(new object[] { isApply, szLanguage, _szConvertLang, szExt, _szConvertExt });
            this.gridPreDefinedExt.EndUpdate();

            return true;
        }

        /// <summary>
        /// Same conversion and column layout as AddDataToPreDefinedExt, but the row goes to the
        /// disallow grid.
        /// </summary>
        private bool AddDataToPreDefinedExt_Disallow(bool isApply, string szLanguage, string szExt)
        {
            string _szConvertLang = ConvertPreDefinedLanguage(szLanguage);
            string _szConvertExt = szExt.Replace("*.", "");
            _szConvertExt = _szConvertExt.Replace("|", ", ");

            this.gridPreDefinedExt_Disallow.BeginUpdate();
            this.gridPreDefinedExt_Disallow.Rows.Add(new object[] { isApply, szLanguage, _szConvertLang, szExt, _szConvertExt });
            this.gridPreDefinedExt_Disallow.EndUpdate();

            return true;
        }
        #endregion
    }
}
