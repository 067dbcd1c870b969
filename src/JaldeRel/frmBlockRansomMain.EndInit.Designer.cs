namespace JaldeRel
{
    using System.ComponentModel;
    using System.Deployment.Application;
    using System.Diagnostics.Eventing.Reader;
    using System.Security.Cryptography;
    using System.Security.Permissions;
    using System.Security.Principal;
    using System.Windows.Forms;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Telerik.WinControls.Themes;

    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {

        #region "부분 클래스내 컨트롤 정의 - Part08"

        private void InitializeComponentPart8()
        {
            ((System.Windows.Forms.Control)this.grpMaxSize).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optSize_500)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optSize_200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optSize_100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optSize_300)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayBackup)).EndInit();
            this.pan04_Backup.ResumeLayout(false);
            this.pan04_Backup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBackupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBackupFolder)).EndInit();
            this.pan03_Backup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BP_PageMain)).EndInit();
            ((System.Windows.Forms.Control)this.BP_PageMain).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.BP_UserDefined).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupProcess.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupProcess)).EndInit();
            ((System.Windows.Forms.Control)this.gridBackupProcess).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.gridBackupProcess).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropBackupProcess)).EndInit();
            this.pan02_Backup_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdBPDeleteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBPAddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBPSelectAll)).EndInit();
            ((System.Windows.Forms.Control)this.BP_PreDefined).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupProcess_PreDefined.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupProcess_PreDefined)).EndInit();
            this.pan02_Backup_Disallow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitBackupExt_Disallow)).EndInit();
            ((System.Windows.Forms.Control)(this.splitBackupExt_Disallow)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            ((System.Windows.Forms.Control)(this.splitPanel1)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefinedExt_Disallow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefinedExt_Disallow)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPreDefinedExt_Disallow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            ((System.Windows.Forms.Control)this.splitPanel2).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefinedExt_Disallow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefinedExt_Disallow)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblUserDefinedExt_Disallow)).EndInit();
            this.pan02_Backup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitBackupExt)).EndInit();
            ((System.Windows.Forms.Control)(this.splitBackupExt)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            ((System.Windows.Forms.Control)(this.splitPanel3)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefinedExt.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefinedExt)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblPreDefinedExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
            ((System.Windows.Forms.Control)(this.splitPanel4)).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefinedExt.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefinedExt)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblUserDefinedExt)).EndInit();
            this.pan01_Backup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optBasedOnAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optBasedOnDisallow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBasedOn)).EndInit();
            this.pan00_Backup.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.BF_PageMain)).EndInit();
            ((System.Windows.Forms.Control)this.BF_PageMain).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.BF_RansomWare).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupRansomWareFolder.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupRansomWareFolder)).EndInit();
            ((System.Windows.Forms.Control)this.BF_UserDefined).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupFolder.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupFolder)).EndInit();
            ((System.Windows.Forms.Control)this.gridBackupFolder).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.gridBackupFolder).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropBackupFolder)).EndInit();
            this.pan00_Backup_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdBFDeleteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBFAddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBFSelectAll)).EndInit();

            this.panBackup_Menu.ResumeLayout(false);
            this.panBackup_Menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu05_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu04_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu03_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu02_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu01_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu00_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuMark_Backup)).EndInit();
            this.panBackup_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdNext_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPrev_Backup)).EndInit();
            this.panBackup_Top.ResumeLayout(false);
            this.panBackup_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToHome01_Backup)).EndInit();
            this.panBackupMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.backupPage)).EndInit();
            ((System.Windows.Forms.Control)this.backupPage).ResumeLayout(false);

            ((System.Windows.Forms.Control)this.backupPage_CurrentPolicy).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAllowList_Backup)).EndInit();
            ((System.Windows.Forms.Control)this.grpAllowList_Backup).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.backupPage_ViewLog).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBackupLog.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBackupLog)).EndInit();

            this.panReportMain_backup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLogDeleteInfo_backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCloseReport_backup)).EndInit();
            this.panBackupLog_Top.ResumeLayout(false);
            this.panBackupLog_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDelete_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSource_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInterval_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToFile_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSearch_Backup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo_Backup)).EndInit();

            ((System.Windows.Forms.Control)this.backupPage_InitialBackup).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.backupPage_InitialBackup).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFullBackup)).EndInit();
            ((System.Windows.Forms.Control)this.grpFullBackup).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.grpFullBackup).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupFolder_Initial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupSource.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBackupSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBackupCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSourceFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTargetFolder2)).EndInit();
            this.panProgress.ResumeLayout(false);
            this.panProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRemainTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCaption02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCaption01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecentTime02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecentTime01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInitialBackup)).EndInit();

            ((System.Windows.Forms.Control)this.backupPage_OpenFolder).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.backupPage_OpenFolder).PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOpenFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupFolder_Allow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTargetFolder3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFilePermission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFilePermissionAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowFileOperation)).EndInit();

            this.panRansomMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ransomPage)).EndInit();
            ((System.Windows.Forms.Control)this.ransomPage).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.ransomPage_CurrentPolicy).ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAllowList)).EndInit();
            ((System.Windows.Forms.Control)this.grpAllowList).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.ransomPage_ViewLog).ResumeLayout(false);

            this.panReportMain_ransom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLogDeleteInfo_ransom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCloseReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropShadow)).EndInit();

            this.panLicense.ResumeLayout(false);
            this.panLicense_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdLicenseCancel)).EndInit();
            this.panLicense_Info.ResumeLayout(false);
            this.panLicense_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseKeyInformation_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatestLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLinkDate_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLicensekey_c2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLinkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseCount_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseDate_c)).EndInit();

            this.panLicense_Action.ResumeLayout(false);
            this.panLicense_Action.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseKeyInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLicenseOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLicensekey_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkGetLicenseKey)).EndInit();
            this.panLicense_Current.ResumeLayout(false);
            this.panLicense_Current.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicSerialNo_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicProductType_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicExpireDate_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicExpireDate)).EndInit();

            this.panLicense_Title.ResumeLayout(false);
            this.panLicense_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToHomeLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicMessage)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
            ((System.Windows.Forms.Control)this).PerformLayout();

        }

        #endregion 
    }
}
