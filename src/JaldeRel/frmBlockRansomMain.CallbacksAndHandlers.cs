using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        #region "Interface"

        /// <summary>
        /// Called by the backup engine (clsWipe.Main), possibly from its own thread.
        /// Display: the file list is gathered and copying starts, so the marquee gives way to the
        /// progress bar. Delete: files were deleted in the backup folder, so the backup log is read
        /// again when it is showing. Maximumsize: a file larger than the maximum size was skipped.
        /// </summary>
        public void MyBackupMessage(MyBackupType GetValue)
        {
            this.Invoke((MethodInvoker)delegate
            {
                switch (GetValue)
                {
                    case MyBackupType.Display:
                        DisplayStartBackup();
                        break;
                    case MyBackupType.Delete:
                        refLog.WriteLogFile(L_BackupDivision + " Files deleted in the backup folder " + mainOption.BackupFolder, clsLog.main.LogType.Information);
                        if (panBackupMain.Visible && backupPage.SelectedPage == backupPage_ViewLog)
                        {
                            ReadDataToViewBackupLog();
                        }
                        break;
                    case MyBackupType.Maximumsize:
                        refLog.WriteLogFile(String.Format(L_BackupDivision + " A file over {0} MB was not backed up", mainOption.MaxSize), clsLog.main.LogType.Warning);
                        lblFile.Text = clsLang.clsLang.msg_backup_max_size + " : " + mainOption.MaxSize.ToString() + " " + clsLang.clsLang.msg_explorer_mb;
                        break;
                }
            });
        }

        /// <summary>
        /// Called through the pipe server when another program asks this one to close: the
        /// uninstaller (Timer), the version update (VersionUpdate) or the registration
        /// (Register). Each closes through tmrCloseMain, as CloseByUninstall does, so no logon is
        /// asked.
        /// </summary>
        public void MyRansomCloseMessage(MyRansomCloseType GetValue)
        {
            refLog.WriteLogFile(L_Division + " Close requested by " + GetValue.ToString(), clsLog.main.LogType.Information);
            CloseByUninstall();
        }
        #endregion

        #region "Report, License, Resize"

        private void cmdCloseReport_Click(object sender, EventArgs e)
        {
            HideLogInfo("HideLogInfo_Ransom");
            panReportMain_ransom.Visible = false;
            panReportSub_ransom.Visible = false;
        }

        private void cmdCloseReport_backup_Click(object sender, EventArgs e)
        {
            HideLogInfo("HideLogInfo_Backup");
            panReportMain_backup.Visible = false;
            panReportSub_backup.Visible = false;
        }

        /// <summary>
        /// Saves the choice in Option.ini, where frmBlockRansomMain_Shown reads it back.
        /// </summary>
        private void HideLogInfo(string szKey)
        {
            try
            {
                string szOptionIni = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
                clsCommon.main.WritePrivateProfileString("Option", szKey, "1", szOptionIni);
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(String.Format("HideLogInfo {0} : {1}", szKey, ex.Message), clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Links the typed licence key to this serial number on the server, then shows the licence
        /// data as it now stands.
        /// </summary>
        private void cmdLicenseOK_Click(object sender, EventArgs e)
        {
            string szMsg;
            string szLicenseKey = txtLicenseKey.Text.Trim();

            if (szLicenseKey.Length == 0)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_input_licensekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtLicenseKey.Focus();
                return;
            }

            clsRegister.clsRegister refReg = new clsRegister.clsRegister();
            WaitForms.WaitForm wfm = new WaitForms.WaitForm();
            wfm.Show(this, null);
            clsRegister.clsRegister.LicenseType dwResult = refReg.SetLinkLicenseKey(clsGlobal.clsGlobal.g_SerialNo, szLicenseKey);
            wfm.Dispose();

            WriteLicenseData();

            switch (dwResult)
            {
                case clsRegister.clsRegister.LicenseType.Success:
                    txtLicenseKey.Value = "";
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_success_licensekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    break;
                case clsRegister.clsRegister.LicenseType.Error_Network:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_network_fail, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
                case clsRegister.clsRegister.LicenseType.Error_WrongSerialNo:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
                case clsRegister.clsRegister.LicenseType.Error_WrongLicenseKey:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_licensekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                case clsRegister.clsRegister.LicenseType.AlreadyUsed:
                    // The server names the serial number the key is already linked to.
                    if (clsGlobal.clsGlobal.g_Link_SerialNo == clsGlobal.clsGlobal.g_SerialNo)
                    {
                        szMsg = clsLang.clsLang.msg_register_already_same_used_licensekey;
                    }
                    else
                    {
                        szMsg = String.Format(clsLang.clsLang.msg_register_already_used_licensekey, clsGlobal.clsGlobal.g_Link_SerialNo);
                    }
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                default:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_internal_error, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
            }
        }

        /// <summary>
        /// Leaves the licence panel for the main pages; also reached by Escape and the home button.
        /// </summary>
        private void cmdLicenseCancel_Click(object sender, EventArgs e)
        {
            this.panLicense.Visible = false;
            this.panMain.Visible = true;

            EnableCloseButton(panMain.Visible);
        }

        /// <summary>
        /// Asks the server to mail the licence key to the registered address; clsRegister shows
        /// the outcome.
        /// </summary>
        private void linkGetLicenseKey_Click(object sender, EventArgs e)
        {
            clsRegister.clsRegister refReg = new clsRegister.clsRegister();
            refReg.GetLicenseKey(this);
        }

        /// <summary>
        /// Minimising sends the window to the tray (or to the hot key). RestoreWindow(false)
        /// clears ShowInTaskbar before it minimises, so its own resize does not come back here.
        /// </summary>
        private void frmBlockRansomMain_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized && this.ShowInTaskbar && bFormLoaded)
            {
                RestoreWindow(false);
            }
        }
        #endregion
    }
}
