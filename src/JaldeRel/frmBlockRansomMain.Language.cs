/*
 * Applies the current clsLang strings to every caption, menu item, tab page, group box, button and
 * grid column header on the main form, and rebuilds the texts that depend on state
 * (activated/deactivated, allowed/disallowed) from the current control and option values. Once the
 * form has loaded, it also rewrites display cells in grids that are already filled. It does this
 * by turning a stored language key into a translated name, and a one-letter type code into one of
 * the c_Type_* captions set near the top of the method. Last, it picks the intro PDF for the
 * current language code, falling back to the English file, and loads it into the PDF viewer. Every
 * text is worked out from whatever the controls and options hold at the moment of the call.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Data.SQLite;
using Microsoft.VisualBasic;
using System.Security.Permissions;

namespace JaldeRel
{
    using clsGlobal;
    using clsLang;

    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Sets every localized text in one pass, in a fixed order: the static captions first, then
        /// the state-dependent labels, then the grid cell rewrites guarded by bFormLoaded, and last
        /// the intro PDF. The c_Type_* fields must be assigned before the grid loops run, because
        /// those loops copy them into the type cells.
        /// </summary>
        private void InitializeLanguage()
        {
            // The window title joins company name, product name and version, with a colon after
            // the company and after the version label, e.g. "<company> : <product>     <version
            // label>: " followed by clsGlobal.g_VersionNo; only the labels are translated, the
            // version number is shown as stored.
            this.Text = clsLang.msg_company_name + " : " + clsLang.msg_product_block_ransomware + "     " + clsLang.msg_version_no + ": " + clsGlobal.g_VersionNo;
            
            this.linkMainPage.Text = clsLang.msg_visit_page + ": www.dalmeTix.com";

            // These five captions are kept in fields so the row loops below can map the codes C,
            // A, F, D and P to readable type names without reading clsLang again for each row.
            c_Type_Company = clsLang.msg_company;
            c_Type_Application = clsLang.msg_application;
            c_Type_Folder = clsLang.msg_explorer_folder;
            c_Type_Drive = clsLang.msg_explorer_drive;
            c_Type_Pattern = clsLang.msg_explorer_pattern;

            // Texts of the tray menu: one item sends the window to the tray, one shows the console
            // again, and one exits.
            this.TraybarButton.Text = clsLang.msg_movetotray;
            this.mnuExit.Text = clsLang.msg_exit;
            this.mnuViewConsole.Text = clsLang.msg_tray_viewconsole;

            // The notify icon uses the product name for its hover text and for both the balloon
            // title and the balloon body.
            this.MyNotify.Text = clsLang.msg_product_block_ransomware;
            this.MyNotify.BalloonTipText = clsLang.msg_product_block_ransomware;
            this.MyNotify.BalloonTipTitle = clsLang.msg_product_block_ransomware;

            // Captions of the top-level tab pages, one per main area of the application.
            this.mainPage_Intro.Text = clsLang.msg_introduce;
            this.mainPage_RansomMain.Text = clsLang.msg_ransom_page_main;
            this.mainPage_BackupMain.Text = clsLang.msg_backup_page_main;
            this.mainPage_ChangePassword.Text = clsLang.msg_page_change_email_and_password;
            this.mainPage_Option.Text = clsLang.msg_page_option;
            this.mainPage_Purchase.Text = clsLang.msg_purchase;
            this.mainPage_Exit.Text = clsLang.msg_exit;

            // Step labels of the ransomware policy editor, shown next to the Prev/Next/Cancel
            // buttons set just below.
            this.lblMenu00.Text = clsLang.msg_ransom_secure_folder;
            this.lblMenu01.Text = clsLang.msg_item_custom_allow;
            this.lblMenu02.Text = clsLang.msg_item_custom_disallow;
            this.lblMenu03.Text = clsLang.msg_item_predefined;
            this.lblMenu04.Text = clsLang.msg_item_block_ransom;

            this.cmdPrev.Text = clsLang.msg_prev;
            this.cmdNext.Text = clsLang.msg_next;
            this.cmdCancel.Text = clsLang.msg_cancel;

            // Controls of the ransomware log page: interval filter, block-only filter, search,
            // delete, and export with its Excel and CSV menu items.
            this.lblInterval.Text = clsLang.msg_log_duration;
            this.chkBlockLogOnly.Text = clsLang.msg_view_block_log_only;
            this.cmdSearch.Text = clsLang.msg_log_search;
            this.cmdDelete.Text = clsLang.msg_log_delete;
            this.cmdToFile.Text = clsLang.msg_log_export;
            this.mnuExportToExcel.Text = clsLang.msg_log_export_excel;
            this.mnuExportToCSV.Text = clsLang.msg_log_export_text;
            this.lblLogDeleteInfo_ransom.Text = clsLang.msg_log_delete_info;
			this.cmdCloseReport.Text = clsLang.msg_log_hide_part;

            // Grid headers are addressed by fixed column position, so these indices must match the
            // column order defined for each grid; columns that are not listed keep the header they
            // already have.
            this.gridViewLog.Columns[2].HeaderText = clsLang.msg_explorer_type;
            this.gridViewLog.Columns[3].HeaderText = clsLang.msg_log_trans_date;
            this.gridViewLog.Columns[4].HeaderText = clsLang.msg_file;
            this.gridViewLog.Columns[5].HeaderText = clsLang.msg_process;
            this.gridViewLog.Columns[6].HeaderText = clsLang.msg_process_path;

            this.gridSecureFolder.Columns[0].HeaderText = clsLang.msg_ransom_secure_folder;
            this.gridSecureFolder.Columns[3].HeaderText = clsLang.msg_backup_whether;
            
            // In gridPreDefined, column 1 is the apply checkbox, column 3 shows the type caption
            // and column 5 the translated name. The loop further down fills those cells from the
            // code in column 2 and the key in column 6.
            this.gridPreDefined.Columns[1].HeaderText = clsLang.msg_apply;
            this.gridPreDefined.Columns[3].HeaderText = clsLang.msg_explorer_type;
            this.gridPreDefined.Columns[4].HeaderText = clsLang.msg_explorer_name;

            // Columns 4 and 5 both get the name header; column 5 is the one whose cells are
            // rewritten with translated names when the form is already loaded.
            this.gridPreDefined.Columns[5].HeaderText = clsLang.msg_explorer_name;
            this.gridPreDefined.Columns[7].HeaderText = clsLang.msg_remark;

            this.gridUserDefined_allow.Columns[1].HeaderText = clsLang.msg_explorer_type;
            this.gridUserDefined_allow.Columns[2].HeaderText = clsLang.msg_explorer_name;
            
            this.gridUserDefined_disallow.Columns[1].HeaderText = clsLang.msg_explorer_type;
            this.gridUserDefined_disallow.Columns[2].HeaderText = clsLang.msg_explorer_name;

            // lstBlockControl uses the same type/name header pair as the user-defined allow and
            // disallow grids.
            this.lstBlockControl.Columns[0].HeaderText = clsLang.msg_explorer_type;
            this.lstBlockControl.Columns[1].HeaderText = clsLang.msg_explorer_name;

            // Group box titles of the policy editor reuse the same texts as the matching step
            // labels above.
            this.SecureFolderGroup.Text = clsLang.msg_ransom_secure_folder;
            this.PreDefinedGroup.Text = clsLang.msg_item_predefined;
            this.UserDefinedGroup_allow.Text = clsLang.msg_item_custom_allow;
            this.UserDefinedGroup_disallow.Text = clsLang.msg_item_custom_disallow;

            this.grpCurrentPolicy.Text = clsLang.msg_summary;

            this.lblStartRansom.Text = clsLang.msg_ransom_page_main;
            this.lblStartRansom_Current.Text = clsLang.msg_ransom_page_main;
            this.grpAllowList.Text = clsLang.msg_page_policy_current;
            this.chkDisplayPopup_Current.Text = clsLang.msg_ransom_opt_alarm;
            this.chkDenyPopup_Current.Text = clsLang.msg_ransom_deny_alarm;
            this.chkKillProcess_Current.Text = clsLang.msg_ransom_kill_process;

            // The status text follows the checkbox value at the time of the call, so it shows the
            // translated activated or deactivated word for the current state, not a saved setting.
            if (this.chkStartRansom.Value == true)
            {
                this.lblStartRansom_Status.Text = clsLang.msg_activated;
            }
            else
            {
                this.lblStartRansom_Status.Text = clsLang.msg_deactivated;
            }

            // The secure-folder, allow and disallow lists each have their own add, delete and
            // select-all buttons, all with the same short captions.
            this.cmdSFAddItems.Text = clsLang.msg_short_additem;
            this.cmdSFDeleteItems.Text = clsLang.msg_short_deleteitem;
            this.cmdSFSelectAll.Text = clsLang.msg_short_selectallitem;

            this.cmdAddItems.Text = clsLang.msg_short_additem;
            this.cmdDeleteItems.Text = clsLang.msg_short_deleteitem;
            this.cmdAddSelectAll.Text = clsLang.msg_short_selectallitem;

            this.cmdAddItems_DA.Text = clsLang.msg_short_additem;
            this.cmdDeleteItems_DA.Text = clsLang.msg_short_deleteitem;
            this.cmdAddSelectAll_DA.Text = clsLang.msg_short_selectallitem;

            this.ransomPage_Main.Text = clsLang.msg_ransom_page_main;
            this.ransomPage_CurrentPolicy.Text = clsLang.msg_page_policy_current;
            this.ransomPage_EditPolicy.Text = clsLang.msg_page_policy_edit;
            this.ransomPage_ViewLog.Text = clsLang.msg_page_view_log;
            this.ransomPage_ToHome.Text = clsLang.msg_backup_page_to_home;


            // The backup area has its own tab set, with extra pages for the initial backup and for
            // opening the backup folder.
            this.backupPage_Main.Text = clsLang.msg_backup_page_main;
            this.backupPage_CurrentPolicy.Text = clsLang.msg_page_policy_current;
            this.backupPage_EditPolicy.Text = clsLang.msg_page_policy_edit;
            this.backupPage_ViewLog.Text = clsLang.msg_page_view_log;
            this.backupPage_InitialBackup.Text = clsLang.msg_backup_page_initial;
            this.backupPage_OpenFolder.Text = clsLang.msg_backup_page_open_folder;
            this.backupPage_ToHome.Text = clsLang.msg_backup_page_to_home;
            
            // Step labels of the backup policy editor: source folders, extension choice,
            // extensions, excluded processes, target folder and options.
            this.lblMenu00_Backup.Text = clsLang.msg_backup_source_folder;
            this.lblMenu01_Backup.Text = clsLang.msg_backup_choose_extension;
            this.lblMenu02_Backup.Text = clsLang.msg_backup_extension;
            this.lblMenu03_Backup.Text = clsLang.msg_backup_exclude_process;
            this.lblMenu04_Backup.Text = clsLang.msg_backup_target_folder;
            this.lblMenu05_Backup.Text = clsLang.msg_backup_option;

            this.cmdPrev_Backup.Text = clsLang.msg_prev;
            this.cmdNext_Backup.Text = clsLang.msg_next;
            this.cmdCancel_Backup.Text = clsLang.msg_cancel;

            this.cmdBFAddItems.Text = clsLang.msg_short_additem;
            this.cmdBFDeleteItems.Text = clsLang.msg_short_deleteitem;
            this.cmdBFSelectAll.Text = clsLang.msg_short_selectallitem;

            this.BF_RansomWare.Text = clsLang.msg_ransom_secure_folder;
            this.BF_UserDefined.Text = clsLang.msg_item_userdefined;

            this.cmdBPAddItems.Text = clsLang.msg_short_additem;
            this.cmdBPDeleteItems.Text = clsLang.msg_short_deleteitem;
            this.cmdBPSelectAll.Text = clsLang.msg_short_selectallitem;

            this.BP_UserDefined.Text = clsLang.msg_item_userdefined;
            this.BP_PreDefined.Text = clsLang.msg_item_predefined;

            this.lblInterval_Backup.Text = clsLang.msg_log_duration;
            this.lblSource_Backup.Text = clsLang.msg_file_source;
            this.cmdSearch_Backup.Text = clsLang.msg_log_search;
            this.cmdDelete_Backup.Text = clsLang.msg_log_delete;
            this.cmdToFile_Backup.Text = clsLang.msg_log_export;
            this.mnuExportToExcel_Backup.Text = clsLang.msg_log_export_excel;
            this.mnuExportToCSV_Backup.Text = clsLang.msg_log_export_text;
            this.lblLogDeleteInfo_backup.Text = clsLang.msg_log_delete_info;
            this.cmdCloseReport_backup.Text = clsLang.msg_log_hide_part;

            // The first backup log column keeps the literal header "RowID" in every language.
            this.gridViewBackupLog.Columns[0].HeaderText = "RowID";
            this.gridViewBackupLog.Columns[1].HeaderText = clsLang.msg_explorer_file_operation;
            this.gridViewBackupLog.Columns[2].HeaderText = clsLang.msg_file_source;
            this.gridViewBackupLog.Columns[3].HeaderText = clsLang.msg_file_backup;
            this.gridViewBackupLog.Columns[4].HeaderText = clsLang.msg_process;
            this.gridViewBackupLog.Columns[5].HeaderText = clsLang.msg_log_trans_date;

            this.gridBackupFolder.Columns[0].HeaderText = clsLang.msg_backup_source_folder;
            
            // In gridBackupRansomWareFolder the apply checkbox is column 0, while in
            // gridPreDefined it is column 1, so the indices are not interchangeable between grids.
            this.gridBackupRansomWareFolder.Columns[0].HeaderText = clsLang.msg_apply;
            this.gridBackupRansomWareFolder.Columns[2].HeaderText = clsLang.msg_ransom_secure_folder;

            this.gridBackupProcess.Columns[1].HeaderText = clsLang.msg_explorer_type;
            this.gridBackupProcess.Columns[2].HeaderText = clsLang.msg_explorer_name;

            // gridBackupProcess_PreDefined uses the same header layout as gridPreDefined for
            // columns 1, 3, 4 and 5.
            this.gridBackupProcess_PreDefined.Columns[1].HeaderText = clsLang.msg_apply;
            this.gridBackupProcess_PreDefined.Columns[3].HeaderText = clsLang.msg_explorer_type;
            this.gridBackupProcess_PreDefined.Columns[4].HeaderText = clsLang.msg_explorer_name;
            this.gridBackupProcess_PreDefined.Columns[5].HeaderText = clsLang.msg_explorer_name;

            // The allow and disallow predefined-extension grids share one layout: apply in column
            // 0, translated name in column 2 (also rewritten below) and extension in column 4.
            this.gridPreDefinedExt.Columns[0].HeaderText = clsLang.msg_apply;
            this.gridPreDefinedExt.Columns[2].HeaderText = clsLang.msg_explorer_name;
            this.gridPreDefinedExt.Columns[4].HeaderText = clsLang.msg_explorer_extension;

            this.gridPreDefinedExt_Disallow.Columns[0].HeaderText = clsLang.msg_apply;
            this.gridPreDefinedExt_Disallow.Columns[2].HeaderText = clsLang.msg_explorer_name;
            this.gridPreDefinedExt_Disallow.Columns[4].HeaderText = clsLang.msg_explorer_extension;

            this.gridUserDefinedExt.Columns[0].HeaderText = clsLang.msg_explorer_extension;
            this.gridUserDefinedExt.Columns[1].HeaderText = clsLang.msg_remark;

            this.gridUserDefinedExt_Disallow.Columns[0].HeaderText = clsLang.msg_explorer_extension;
            this.gridUserDefinedExt_Disallow.Columns[1].HeaderText = clsLang.msg_remark;

            this.lstBlockControl_Backup.Columns[0].HeaderText = clsLang.msg_explorer_type;
            this.lstBlockControl_Backup.Columns[1].HeaderText = clsLang.msg_explorer_name;

            this.BackupFolderGroup.Text = clsLang.msg_backup_source_folder;
            this.BackupProcessGroup.Text = clsLang.msg_backup_exclude_process;

            // mainOption.bBasedOnAllow decides the wording of the extension group titles, e.g.
            // when it is true the user-defined group reads "<allowed> (<user-defined extension>)",
            // and when it is false the same title is built with the disallowed word.
            if (mainOption.bBasedOnAllow == true)
            {
                this.UserDefinedExtGroup.Text = clsLang.msg_backup_allowed + " (" + clsLang.msg_userdefined_extension + ")";
                this.PreDefinedExtGroup.Text = clsLang.msg_backup_allowed + " (" + clsLang.msg_predefined_extension + ")";
            }
            else
            {
                this.UserDefinedExtGroup.Text = clsLang.msg_backup_disallowed + " (" + clsLang.msg_userdefined_extension + ")";
                this.PreDefinedExtGroup.Text = clsLang.msg_backup_disallowed + " (" + clsLang.msg_predefined_extension + ")";
            }

            // The allow and disallow extension panels have separate labels but show the same two
            // texts.
            this.lblUserDefinedExt.Text = clsLang.msg_userdefined_extension;
            this.lblPreDefinedExt.Text = clsLang.msg_predefined_extension;

            this.lblUserDefinedExt_Disallow.Text = clsLang.msg_userdefined_extension;
            this.lblPreDefinedExt_Disallow.Text = clsLang.msg_predefined_extension;

            // The allow/disallow option buttons use the same words as the group titles chosen
            // above.
            this.lblBasedOn.Text = clsLang.msg_backup_comment_02;
            this.optBasedOnAllow.Text = clsLang.msg_backup_allowed;
            this.optBasedOnDisallow.Text = clsLang.msg_backup_disallowed;
            this.grpAllowList_Backup.Text = clsLang.msg_page_policy_current;
            this.lblBackupFolder.Text = clsLang.msg_backup_target_folder;
            this.cmdBackupFolder.Text = clsLang.msg_folder_set;

            this.chkDisplayBackup.Text = clsLang.msg_backup_popup;
            this.chkExcludeWindow.Text = clsLang.msg_backup_exclude_window;
            this.grpMaxSize.Text = clsLang.msg_backup_max_size;
            // Only the unit is translated; the numbers 100, 200, 300 and 500 are fixed text placed
            // in front of the localized MB label.
            this.optSize_100.Text = "100 " + clsLang.msg_explorer_mb;
            this.optSize_200.Text = "200 " + clsLang.msg_explorer_mb;
            this.optSize_300.Text = "300 " + clsLang.msg_explorer_mb;
            this.optSize_500.Text = "500 " + clsLang.msg_explorer_mb;

            this.lblStartBackup.Text = clsLang.msg_backup_enable;
            // Two messages are joined with a blank line between them, e.g. "<delete
            // note>\n\n<backup info>".
            this.lblBackupInfo.Text = clsLang.msg_backup_delete_file + "\n\n" + clsLang.msg_backup_info;

            // The backup status is written to both the editing page label and the current-policy
            // page label, so both show the same word for chkStartBackup's current value.
            if (this.chkStartBackup.Value == true)
            {
                this.lblStartBackup_Status.Text = clsLang.msg_activated;
                this.lblStartBackup_Status_Current.Text = clsLang.msg_activated;
            }
            else
            {
                this.lblStartBackup_Status.Text = clsLang.msg_deactivated;
                this.lblStartBackup_Status_Current.Text = clsLang.msg_deactivated;
            }

            this.grpCurrentPolicy_Backup.Text = clsLang.msg_summary;
            this.lblStartBackup_Current.Text = clsLang.msg_backup_enable;
            this.lblTargetFolder.Text = clsLang.msg_backup_target_folder;
            this.chkDisplayBackup_Current.Text = clsLang.msg_backup_popup;
            this.chkExcludeWindow_Current.Text = clsLang.msg_backup_exclude_window;
            this.lblBackupSize.Text = clsLang.msg_backup_max_size;

            // Texts of the initial full backup panel, which reuses the source and target folder
            // labels of the policy pages.
            this.grpFullBackup.Text = clsLang.msg_backup_page_initial;
            this.lblSourceFolder.Text = clsLang.msg_backup_source_folder;
            this.lblTargetFolder2.Text = clsLang.msg_backup_target_folder;
            this.lblInitialBackup.Text = clsLang.msg_backup_initial_strat;
            this.lblRecentTime01.Text = clsLang.msg_backup_recent_time;
            this.cmdBackup.Text = clsLang.msg_backup_start;
            this.cmdBackupCancel.Text = clsLang.msg_cancel;

            this.lblTargetFolder3.Text = clsLang.msg_backup_target_folder;
            this.cmdOpenFolder.Text = clsLang.msg_open_folder;

            this.lblFilePermission.Text = clsLang.msg_file_permission;
            this.lblFilePermissionAllow.Text = clsLang.msg_backup_folder_allow;

            // E-mail and password change pages; chkSavePassword's caption is the translated text
            // for saving to the server.
            this.grpEMail.Text = clsLang.msg_email_update;
            this.lblChangeEMail.Text = clsLang.msg_change_email_title;
            this.lblUpdateEMail.Text = clsLang.msg_email;
            this.cmdUpdateEMail.Text = clsLang.msg_email_update;

            this.grpPassword.Text = clsLang.msg_password_update ;
            this.lblChangePassword.Text = clsLang.msg_change_password_title;
            this.lblCurPassword.Text = clsLang.msg_change_cur_password;
            this.lblPassword.Text = clsLang.msg_change_chg_password;
            this.lblConfirmPassword.Text = clsLang.msg_confirmpassword;
            this.chkSavePassword.Text = clsLang.msg_change_save_to_server;
            this.cmdChangePassword.Text = clsLang.msg_password_update;

            // Option page apply and cancel use the short forms of the captions.
            this.cmdOptionApply.Text = clsLang.msg_short_apply;
            this.cmdOptionCancel.Text = clsLang.msg_short_cancel;

            // Autorun and idle-time options each have a checkbox caption and a separate
            // descriptive label; lblMinutes is the unit shown after the idle time value.
            this.chkAutoRun.Text = clsLang.msg_restart_msg_01;
            this.lblAutoRun.Text = clsLang.msg_restart_msg_02;

            this.chkUsingIdleTime.Text = clsLang.msg_idle_msg;
            this.lblUsingIdleTime.Text = clsLang.msg_idletime;
            this.lblMinutes.Text = clsLang.msg_minutes;

            this.chkDisplayPopup.Text = clsLang.msg_ransom_opt_alarm;
            this.chkDenyPopup.Text = clsLang.msg_ransom_deny_alarm;
            this.chkKillProcess.Text = clsLang.msg_ransom_kill_process;

			// The hide hotkey option has a checkbox, a description and three modifier checkboxes
			// for Ctrl, Alt and Shift.
			this.chkUsingHotKey.Text = clsLang.msg_hide_msg_01;
            this.lblUsingHotKey.Text = clsLang.msg_hide_msg_02;
			this.chkCtrl.Text = clsLang.msg_ctrl;
			this.chkAlt.Text = clsLang.msg_alt;
			this.chkShift.Text = clsLang.msg_shift;
			
			this.lblQuitApplication.Text = clsLang.msg_status_close;
            this.cmdClose.Text = clsLang.msg_exit;
            
            // The two leading newlines push the hint text two lines down inside each drop-target
            // label. Folder drop zones get the folders-only hint, process drop zones get the
            // process-control hint.
            this.lblDropSecureFolder.Text = "\n\n" + clsLang.msg_drop_only_folder;
            this.lblDropUserAllow.Text = "\n\n" + clsLang.msg_drop_process_control;

            this.lblDropUserDisallow.Text = "\n\n" + clsLang.msg_drop_process_control;
            this.lblDropBackupFolder.Text = "\n\n" + clsLang.msg_drop_only_folder;

            this.lblDropBackupProcess.Text = "\n\n" + clsLang.msg_drop_process_control;

            // The serial number text box is filled from clsGlobal.g_SerialNo as stored; only the
            // captions around it are translated.
            this.lblSerialNo_c.Text = clsLang.msg_serialno;
            this.txtSerialNo.Text = clsGlobal.g_SerialNo;
            this.lblProductType_c.Text = clsLang.msg_product_type;
            this.lblExpireDate_c.Text = clsLang.msg_expire_date;

            this.lblPurchase.Text = clsLang.msg_purchase_using;
            this.cmdPurchase.Text = clsLang.msg_purchase;
            this.cmdLicense.Text = clsLang.msg_register_licensekey;

            // Before the form has finished loading, the grids may not hold their rows yet, so cell
            // rewriting is skipped; when the form is loaded, each call translates the rows again
            // from the language-neutral keys and codes kept in their own cells.
            if (bFormLoaded == true)
            {
                string szType;
                string szName;
                string szTypeValue;

                // For each predefined extension row, the key is read from the Language column
                // (index taken from clsComFile.PreDefinedExtColumnIndex) and the translated name
                // goes to column 2. Rows whose key is "" keep their current name. A null cell
                // casts to null, which is not equal to "", so it is still passed to
                // ConvertPreDefinedLanguage.
                for (int i = 0; i < gridPreDefinedExt.Rows.Count; i++)
                {
                    szType = "";
                    szName = "";

                    szType = (string)gridPreDefinedExt.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Language].Value;

                    if (szType != "")
                    {
                        szName = ConvertPreDefinedLanguage(szType);

                        gridPreDefinedExt.Rows[i].Cells[2].Value = szName;
                    }
                }

                // The disallow extension grid uses the same key column and name column as the
                // allow grid, so both are translated the same way.
                for (int i = 0; i < gridPreDefinedExt_Disallow.Rows.Count; i++)
                {
                    szType = "";
                    szName = "";

                    szType = (string)gridPreDefinedExt_Disallow.Rows[i].Cells[(int)clsComFile.PreDefinedExtColumnIndex.Language].Value;

                    if (szType != "")
                    {
                        szName = ConvertPreDefinedLanguage(szType);

                        gridPreDefinedExt_Disallow.Rows[i].Cells[2].Value = szName;
                    }
                }

                // For each predefined process row, the key in cell 6 gives the translated name for
                // cell 5. The code in cell 2 chooses the type caption for cell 3: only "C" gives
                // the company caption, and every other value, including null, gives the
                // application caption.
                for (int i = 0; i < gridPreDefined.Rows.Count; i++)
                {
                    szType = "";
                    szName = "";

                    szType = (string)gridPreDefined.Rows[i].Cells[6].Value;

                    if (szType != "")
                    {
                        szName = ConvertPreDefinedLanguage(szType);

                        gridPreDefined.Rows[i].Cells[5].Value = szName;
                    }

                    szTypeValue = (string)gridPreDefined.Rows[i].Cells[2].Value;

                    if (szTypeValue == "C")
                    {
                        gridPreDefined.Rows[i].Cells[3].Value = c_Type_Company;
                    }
                    else
                    {
                        gridPreDefined.Rows[i].Cells[3].Value = c_Type_Application;
                    }
                }

                // Backup exclusion rows keep a code in cell 0 and show its caption in cell 1. C,
                // A, F, D and P map to company, application, folder, drive and pattern, e.g. "D"
                // shows c_Type_Drive, which holds msg_explorer_drive. Any other code, including
                // null, falls back to the application caption.
                for (int i = 0; i < gridBackupProcess.Rows.Count; i++)
                {
                    szTypeValue = (string)gridBackupProcess.Rows[i].Cells[0].Value;

                    if (szTypeValue == "C")
                    {
                        gridBackupProcess.Rows[i].Cells[1].Value = c_Type_Company;
                    }
                    else if (szTypeValue == "A")
                    {
                        gridBackupProcess.Rows[i].Cells[1].Value = c_Type_Application;
                    }
                    else if (szTypeValue == "F")
                    {
                        gridBackupProcess.Rows[i].Cells[1].Value = c_Type_Folder;
                    }
                    else if (szTypeValue == "D")
                    {
                        gridBackupProcess.Rows[i].Cells[1].Value = c_Type_Drive;
                    }
                    else if (szTypeValue == "P")
                    {
                        gridBackupProcess.Rows[i].Cells[1].Value = c_Type_Pattern;
                    }
                    else
                    {
                        gridBackupProcess.Rows[i].Cells[1].Value = c_Type_Application;
                    }
                }

                // Predefined backup exclusions only tell company from application: the code column
                // comes from clsComFile.BackupProcess_PreDefinedColumnIndex.Code, and anything but
                // "C" is shown as application in cell 3.
                for (int i = 0; i < gridBackupProcess_PreDefined.Rows.Count; i++)
                {
                    szTypeValue = (string)gridBackupProcess_PreDefined.Rows[i].Cells[(int)clsComFile.BackupProcess_PreDefinedColumnIndex.Code].Value;

                    if (szTypeValue == "C")
                    {
                        gridBackupProcess_PreDefined.Rows[i].Cells[3].Value = c_Type_Company;
                    }
                    else
                    {
                        gridBackupProcess_PreDefined.Rows[i].Cells[3].Value = c_Type_Application;
                    }
                }


            }

            // The intro file path is StartupPath\Language\RBIntro_<code>.pdf, e.g. language code
            // "de" gives RBIntro_de.pdf. When that file does not exist, the English file
            // RBIntro_en.pdf is tried instead.
            szIntroPDFFile = System.Windows.Forms.Application.StartupPath + "\\Language\\RBIntro_" + clsLang.g_LanguageCode + ".pdf";

            if (System.IO.File.Exists(szIntroPDFFile) == false)
            {
                szIntroPDFFile = System.Windows.Forms.Application.StartupPath + "\\Language\\RBIntro_en.pdf";
            }

            // If neither file exists, the viewer is left as it is and szIntroPDFFile still holds
            // the English path.
            if (System.IO.File.Exists(szIntroPDFFile) == true)
            {
                // The document is loaded first and the viewer is then switched to text selection
                // mode.
                pdfIntro.LoadDocument(szIntroPDFFile);

                this.pdfIntro.ViewerMode = Telerik.WinControls.UI.FixedDocumentViewerMode.TextSelection;
            }

        }
    }
}
