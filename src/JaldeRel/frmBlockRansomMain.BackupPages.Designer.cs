using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Ionic.Zip;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        #region Controls (Initialize Component)

        /// <summary>
        /// Keep the add order on the log page: WinForms docks the last-added control first, so the
        /// filter bar takes the top and the grid fills the rest.
        /// </summary>
        private void InitializeComponentPart6()
        {
            #region  backupPage_Main

            this.panBackupMain.Controls.Add(this.backupPage);
            this.panBackupMain.Location = new System.Drawing.Point(23, 15);
            this.panBackupMain.Name = "panBackupMain";
            this.panBackupMain.Size = new System.Drawing.Size(114, 152);
            this.panBackupMain.TabIndex = 32;
            // 
            // backupPage
            // 
            this.backupPage.Controls.Add(this.backupPage_Main);
            this.backupPage.Controls.Add(this.backupPage_CurrentPolicy);
            this.backupPage.Controls.Add(this.backupPage_EditPolicy);
            this.backupPage.Controls.Add(this.backupPage_ViewLog);
            this.backupPage.Controls.Add(this.backupPage_InitialBackup);
            this.backupPage.Controls.Add(this.backupPage_OpenFolder);
            this.backupPage.Controls.Add(this.backupPage_ToHome);
            this.backupPage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupPage.ItemSize = new System.Drawing.Size(250, 50);
            this.backupPage.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.backupPage.Location = new System.Drawing.Point(15, 21);
            this.backupPage.MinimumSize = new System.Drawing.Size(250, 50);
            this.backupPage.Name = "backupPage";
            this.backupPage.RootElement.MinSize = new System.Drawing.Size(250, 50);
            this.backupPage.SelectedPage = this.backupPage_Main;
            this.backupPage.Size = new System.Drawing.Size(992, 665);
            this.backupPage.TabIndex = 29;
            this.backupPage.Text = "radPageView1";
            this.backupPage.ThemeName = "TelerikMetroBlue";
            this.backupPage.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.backupPage_SelectedPageChanging);
            this.backupPage.SelectedPageChanged += new System.EventHandler(this.backupPage_SelectedPageChanged);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.backupPage.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.backupPage.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.backupPage.GetChildAt(0)))).ItemDragMode = Telerik.WinControls.UI.PageViewItemDragMode.Preview;
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.backupPage.GetChildAt(0)))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.backupPage.GetChildAt(0)))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
            // 
            // backupPage_Main
            // 
            this.backupPage_Main.BackColor = System.Drawing.Color.White;
            this.backupPage_Main.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupPage_Main.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_Main.Location = new System.Drawing.Point(256, 5);
            this.backupPage_Main.Name = "backupPage_Main";
            this.backupPage_Main.Size = new System.Drawing.Size(731, 655);
            this.backupPage_Main.Text = "backupPage_Main";
            // 
            // backupPage_CurrentPolicy
            // 
            this.backupPage_CurrentPolicy.Controls.Add(this.grpAllowList_Backup);
            this.backupPage_CurrentPolicy.Controls.Add(this.grpCurrentPolicy_Backup);
            this.backupPage_CurrentPolicy.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_CurrentPolicy.Location = new System.Drawing.Point(256, 5);
            this.backupPage_CurrentPolicy.Name = "backupPage_CurrentPolicy";
            this.backupPage_CurrentPolicy.Size = new System.Drawing.Size(731, 655);
            this.backupPage_CurrentPolicy.Text = "backupPage_CurrentPolicy";
            // 
            // grpAllowList_Backup
            // 
            this.grpAllowList_Backup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAllowList_Backup.Controls.Add(this.lstBlockControl_Backup);
            this.grpAllowList_Backup.HeaderText = "Current Status";
            this.grpAllowList_Backup.Location = new System.Drawing.Point(30, 268);
            this.grpAllowList_Backup.Name = "grpAllowList_Backup";
            this.grpAllowList_Backup.Size = new System.Drawing.Size(677, 380);
            this.grpAllowList_Backup.TabIndex = 64;
            this.grpAllowList_Backup.TabStop = false;
            this.grpAllowList_Backup.Text = "Current Status";
            this.grpAllowList_Backup.ThemeName = "TelerikMetro";
            // 
            // backupPage_EditPolicy
            // 
            this.backupPage_EditPolicy.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_EditPolicy.Location = new System.Drawing.Point(256, 5);
            this.backupPage_EditPolicy.Name = "backupPage_EditPolicy";
            this.backupPage_EditPolicy.Size = new System.Drawing.Size(731, 655);
            this.backupPage_EditPolicy.Text = "backupPage_EditPolicy";
            // 
            // backupPage_ViewLog
            // 
            this.backupPage_ViewLog.Controls.Add(this.gridViewBackupLog);
            this.backupPage_ViewLog.Controls.Add(this.panReportSub_backup);
            this.backupPage_ViewLog.Controls.Add(this.panReportMain_backup);
            this.backupPage_ViewLog.Controls.Add(this.panel7);
            this.backupPage_ViewLog.Controls.Add(this.panBackupLog_Top);
            this.backupPage_ViewLog.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_ViewLog.Location = new System.Drawing.Point(256, 5);
            this.backupPage_ViewLog.Name = "backupPage_ViewLog";
            this.backupPage_ViewLog.Size = new System.Drawing.Size(731, 655);
            this.backupPage_ViewLog.Text = "backupPage_ViewLog";
            // 
            // gridViewBackupLog
            // 
            this.gridViewBackupLog.AllowDrop = true;
            this.gridViewBackupLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewBackupLog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewBackupLog.Location = new System.Drawing.Point(0, 207);
            // 
            // gridViewBackupLog.MasterTemplate
            // 
            this.gridViewBackupLog.MasterTemplate.AllowAddNewRow = false;
            this.gridViewBackupLog.MasterTemplate.AllowCellContextMenu = false;
            this.gridViewBackupLog.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridViewBackupLog.MasterTemplate.AllowDragToGroup = false;
            this.gridViewBackupLog.MasterTemplate.AllowRowHeaderContextMenu = false;
            GridViewTextBoxColumn gridViewTextBoxColumn1e6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1e6.HeaderText = "RowID";
            gridViewTextBoxColumn1e6.Name = "RowID";
            GridViewTextBoxColumn gridViewTextBoxColumn1e7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1e7.HeaderText = "ActionType";
            gridViewTextBoxColumn1e7.Name = "ActionType";
            GridViewTextBoxColumn gridViewTextBoxColumn1e8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1e8.HeaderText = "Source";
            gridViewTextBoxColumn1e8.Name = "Source";
            gridViewTextBoxColumn1e8.WrapText = true;
            GridViewTextBoxColumn gridViewTextBoxColumn1e9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1e9.HeaderText = "Backup";
            gridViewTextBoxColumn1e9.Name = "Backup";
            gridViewTextBoxColumn1e9.ReadOnly = true;
            gridViewTextBoxColumn1e9.Width = 60;
            gridViewTextBoxColumn1e9.WrapText = true;
            GridViewTextBoxColumn gridViewTextBoxColumn1ea = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1ea.HeaderText = "Process";
            gridViewTextBoxColumn1ea.Multiline = true;
            gridViewTextBoxColumn1ea.Name = "Process";
            gridViewTextBoxColumn1ea.ReadOnly = true;
            gridViewTextBoxColumn1ea.Width = 200;
            gridViewTextBoxColumn1ea.WrapText = true;
            GridViewDateTimeColumn gridViewDateTimeColumn1b4 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            gridViewDateTimeColumn1b4.HeaderText = "BackupDate";
            gridViewDateTimeColumn1b4.Name = "BackupDate";
            gridViewDateTimeColumn1b4.WrapText = true;
            this.gridViewBackupLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn1e6);
            this.gridViewBackupLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn1e7);
            this.gridViewBackupLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn1e8);
            this.gridViewBackupLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn1e9);
            this.gridViewBackupLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn1ea);
            this.gridViewBackupLog.MasterTemplate.Columns.Add(gridViewDateTimeColumn1b4);
            this.gridViewBackupLog.MasterTemplate.MultiSelect = true;
            this.gridViewBackupLog.MasterTemplate.ShowGroupedColumns = true;
            TableViewDefinition tableViewDefinition16 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridViewBackupLog.MasterTemplate.ViewDefinition = tableViewDefinition16;
            this.gridViewBackupLog.Name = "gridViewBackupLog";
            this.gridViewBackupLog.ShowGroupPanel = false;
            this.gridViewBackupLog.ShowNoDataText = false;
            this.gridViewBackupLog.Size = new System.Drawing.Size(731, 448);
            this.gridViewBackupLog.TabIndex = 100;
            this.gridViewBackupLog.ThemeName = "TelerikMetro";
            this.gridViewBackupLog.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridViewBackupLog_CellFormatting);
            this.gridViewBackupLog.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridViewBackupLog_CellDoubleClick);
            this.gridViewBackupLog.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewBackupLog_MouseMove);
            // 
            // panReportSub_backup
            // 
            this.panReportSub_backup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReportSub_backup.Location = new System.Drawing.Point(0, 197);
            this.panReportSub_backup.Name = "panReportSub_backup";
            this.panReportSub_backup.Size = new System.Drawing.Size(731, 10);
            this.panReportSub_backup.TabIndex = 92;
            // 
            // panReportMain_backup
            // 
            this.panReportMain_backup.Controls.Add(this.lblLogDeleteInfo_backup);
            this.panReportMain_backup.Controls.Add(this.cmdCloseReport_backup);
            this.panReportMain_backup.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReportMain_backup.Location = new System.Drawing.Point(0, 117);
            this.panReportMain_backup.Name = "panReportMain_backup";
            this.panReportMain_backup.Size = new System.Drawing.Size(731, 80);
            this.panReportMain_backup.TabIndex = 99;
            // 
            // lblLogDeleteInfo_backup
            // 
            this.lblLogDeleteInfo_backup.AutoSize = false;
            this.lblLogDeleteInfo_backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogDeleteInfo_backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLogDeleteInfo_backup.Location = new System.Drawing.Point(23, 6);
            this.lblLogDeleteInfo_backup.Name = "lblLogDeleteInfo_backup";
            this.lblLogDeleteInfo_backup.Size = new System.Drawing.Size(529, 68);
            this.lblLogDeleteInfo_backup.TabIndex = 98;
            this.lblLogDeleteInfo_backup.Text = "Data older than 3 months will be automatically deleted.";
            this.lblLogDeleteInfo_backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdCloseReport_backup
            // 
            this.cmdCloseReport_backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCloseReport_backup.Location = new System.Drawing.Point(565, 20);
            this.cmdCloseReport_backup.Name = "cmdCloseReport_backup";
            this.cmdCloseReport_backup.Size = new System.Drawing.Size(150, 28);
            this.cmdCloseReport_backup.TabIndex = 99;
            this.cmdCloseReport_backup.Text = "hide";
            this.cmdCloseReport_backup.ThemeName = "TelerikMetro";
            this.cmdCloseReport_backup.Click += new System.EventHandler(this.cmdCloseReport_backup_Click);
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 107);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(731, 10);
            this.panel7.TabIndex = 100;
            // 
            // panBackupLog_Top
            // 
            this.panBackupLog_Top.Controls.Add(this.cmdDelete_Backup);
            this.panBackupLog_Top.Controls.Add(this.txtSearch_Backup);
            this.panBackupLog_Top.Controls.Add(this.lblSource_Backup);
            this.panBackupLog_Top.Controls.Add(this.lblInterval_Backup);
            this.panBackupLog_Top.Controls.Add(this.cmdToFile_Backup);
            this.panBackupLog_Top.Controls.Add(this.dateFrom_Backup);
            this.panBackupLog_Top.Controls.Add(this.cmdSearch_Backup);
            this.panBackupLog_Top.Controls.Add(this.dateTo_Backup);
            this.panBackupLog_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBackupLog_Top.Location = new System.Drawing.Point(0, 0);
            this.panBackupLog_Top.Name = "panBackupLog_Top";
            this.panBackupLog_Top.Size = new System.Drawing.Size(731, 107);
            this.panBackupLog_Top.TabIndex = 91;
            // 
            // cmdDelete_Backup
            // 
            this.cmdDelete_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDelete_Backup.Location = new System.Drawing.Point(565, 41);
            this.cmdDelete_Backup.Name = "cmdDelete_Backup";
            this.cmdDelete_Backup.Size = new System.Drawing.Size(150, 28);
            this.cmdDelete_Backup.TabIndex = 96;
            this.cmdDelete_Backup.Text = "Delete";
            this.cmdDelete_Backup.ThemeName = "TelerikMetro";
            this.cmdDelete_Backup.Click += new System.EventHandler(this.cmdDelete_Backup_Click);
            // 
            // txtSearch_Backup
            // 
            this.txtSearch_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch_Backup.Location = new System.Drawing.Point(251, 54);
            this.txtSearch_Backup.MaxLength = 1024;
            this.txtSearch_Backup.Name = "txtSearch_Backup";
            this.txtSearch_Backup.Size = new System.Drawing.Size(203, 26);
            this.txtSearch_Backup.TabIndex = 94;
            this.txtSearch_Backup.ThemeName = "TelerikMetro";
            // 
            // lblSource_Backup
            // 
            this.lblSource_Backup.AutoSize = false;
            this.lblSource_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSource_Backup.Location = new System.Drawing.Point(23, 48);
            this.lblSource_Backup.Name = "lblSource_Backup";
            this.lblSource_Backup.Size = new System.Drawing.Size(207, 38);
            this.lblSource_Backup.TabIndex = 87;
            this.lblSource_Backup.Text = "Source File";
            this.lblSource_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInterval_Backup
            // 
            this.lblInterval_Backup.AutoSize = false;
            this.lblInterval_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterval_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInterval_Backup.Location = new System.Drawing.Point(23, 6);
            this.lblInterval_Backup.Name = "lblInterval_Backup";
            this.lblInterval_Backup.Size = new System.Drawing.Size(207, 38);
            this.lblInterval_Backup.TabIndex = 86;
            this.lblInterval_Backup.Text = "Interval Date";
            this.lblInterval_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdToFile_Backup
            // 
            this.cmdToFile_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdToFile_Backup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuExportToExcel_Backup,
            this.mnuExportToCSV_Backup});
            this.cmdToFile_Backup.Location = new System.Drawing.Point(565, 72);
            this.cmdToFile_Backup.Name = "cmdToFile_Backup";
            this.cmdToFile_Backup.Size = new System.Drawing.Size(150, 28);
            this.cmdToFile_Backup.TabIndex = 97;
            this.cmdToFile_Backup.Text = "Export to Excel";
            this.cmdToFile_Backup.ThemeName = "TelerikMetro";
            // 
            // mnuExportToExcel_Backup
            // 
            this.mnuExportToExcel_Backup.Name = "mnuExportToExcel_Backup";
            this.mnuExportToExcel_Backup.Text = "Export to Excel";
            this.mnuExportToExcel_Backup.UseCompatibleTextRendering = false;
            this.mnuExportToExcel_Backup.Click += new System.EventHandler(this.mnuExportToExcel_Backup_Click);
            // 
            // mnuExportToCSV_Backup
            // 
            this.mnuExportToCSV_Backup.Name = "mnuExportToCSV_Backup";
            this.mnuExportToCSV_Backup.Text = "Export to CSV";
            this.mnuExportToCSV_Backup.UseCompatibleTextRendering = false;
            this.mnuExportToCSV_Backup.Click += new System.EventHandler(this.mnuExportToCSV_Backup_Click);
            // 
            // dateFrom_Backup
            // 
            this.dateFrom_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateFrom_Backup.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFrom_Backup.Location = new System.Drawing.Point(251, 12);
            this.dateFrom_Backup.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateFrom_Backup.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dateFrom_Backup.Name = "dateFrom_Backup";
            this.dateFrom_Backup.Size = new System.Drawing.Size(92, 26);
            this.dateFrom_Backup.TabIndex = 92;
            this.dateFrom_Backup.TabStop = false;
            this.dateFrom_Backup.Text = "8/5/2017";
            this.dateFrom_Backup.ThemeName = "TelerikMetro";
            this.dateFrom_Backup.Value = new System.DateTime(2017, 8, 5, 13, 28, 14, 105);
            // 
            // cmdSearch_Backup
            // 
            this.cmdSearch_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSearch_Backup.Location = new System.Drawing.Point(565, 10);
            this.cmdSearch_Backup.Name = "cmdSearch_Backup";
            this.cmdSearch_Backup.Size = new System.Drawing.Size(150, 28);
            this.cmdSearch_Backup.TabIndex = 95;
            this.cmdSearch_Backup.Text = "Search";
            this.cmdSearch_Backup.ThemeName = "TelerikMetro";
            this.cmdSearch_Backup.Click += new System.EventHandler(this.cmdSearch_Backup_Click);
            // 
            // dateTo_Backup
            // 
            this.dateTo_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTo_Backup.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTo_Backup.Location = new System.Drawing.Point(362, 12);
            this.dateTo_Backup.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTo_Backup.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dateTo_Backup.Name = "dateTo_Backup";
            this.dateTo_Backup.Size = new System.Drawing.Size(92, 26);
            this.dateTo_Backup.TabIndex = 93;
            this.dateTo_Backup.TabStop = false;
            this.dateTo_Backup.Text = "8/5/2017";
            this.dateTo_Backup.ThemeName = "TelerikMetro";
            this.dateTo_Backup.Value = new System.DateTime(2017, 8, 5, 13, 28, 14, 105);
            // 
            // backupPage_InitialBackup
            // 
            this.backupPage_InitialBackup.Controls.Add(this.grpFullBackup);
            this.backupPage_InitialBackup.Controls.Add(this.lblRecentTime02);
            this.backupPage_InitialBackup.Controls.Add(this.lblRecentTime01);
            this.backupPage_InitialBackup.Controls.Add(this.lblInitialBackup);
            this.backupPage_InitialBackup.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_InitialBackup.Location = new System.Drawing.Point(256, 5);
            this.backupPage_InitialBackup.Name = "backupPage_InitialBackup";
            this.backupPage_InitialBackup.Size = new System.Drawing.Size(731, 655);
            this.backupPage_InitialBackup.Text = "backupPage_InitialBackup";
            // 
            // grpFullBackup
            // 
            this.grpFullBackup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpFullBackup.Controls.Add(this.txtBackupFolder_Initial);
            this.grpFullBackup.Controls.Add(this.gridBackupSource);
            this.grpFullBackup.Controls.Add(this.cmdBackupCancel);
            this.grpFullBackup.Controls.Add(this.lblSourceFolder);
            this.grpFullBackup.Controls.Add(this.cmdBackup);
            this.grpFullBackup.Controls.Add(this.lblTargetFolder2);
            this.grpFullBackup.Controls.Add(this.panProgress);
            this.grpFullBackup.HeaderText = "Full backup";
            this.grpFullBackup.Location = new System.Drawing.Point(32, 211);
            this.grpFullBackup.MinimumSize = new System.Drawing.Size(250, 50);
            this.grpFullBackup.Name = "grpFullBackup";
            this.grpFullBackup.RootElement.MinSize = new System.Drawing.Size(250, 50);
            this.grpFullBackup.Size = new System.Drawing.Size(677, 428);
            this.grpFullBackup.TabIndex = 122;
            this.grpFullBackup.Text = "Full backup";
            this.grpFullBackup.ThemeName = "TelerikMetro";
            // 
            // txtBackupFolder_Initial
            // 
            this.txtBackupFolder_Initial.Location = new System.Drawing.Point(244, 169);
            this.txtBackupFolder_Initial.MaxLength = 1024;
            this.txtBackupFolder_Initial.Name = "txtBackupFolder_Initial";
            this.txtBackupFolder_Initial.Size = new System.Drawing.Size(413, 24);
            this.txtBackupFolder_Initial.TabIndex = 118;
            this.txtBackupFolder_Initial.ThemeName = "TelerikMetro";
            // 
            // gridBackupSource
            // 
            this.gridBackupSource.AllowDrop = true;
            this.gridBackupSource.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridBackupSource.Location = new System.Drawing.Point(244, 29);
            // 
            // gridBackupSource.MasterTemplate
            // 
            this.gridBackupSource.MasterTemplate.AllowAddNewRow = false;
            this.gridBackupSource.MasterTemplate.AllowCellContextMenu = false;
            this.gridBackupSource.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridBackupSource.MasterTemplate.AllowDragToGroup = false;
            this.gridBackupSource.MasterTemplate.AllowRowHeaderContextMenu = false;
            GridViewCheckBoxColumn gridViewCheckBoxColumn1e3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            gridViewCheckBoxColumn1e3.HeaderText = "chkFolder";
            gridViewCheckBoxColumn1e3.Name = "chkFolder";
            GridViewTextBoxColumn gridViewTextBoxColumn1e4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1e4.HeaderText = "Name";
            gridViewTextBoxColumn1e4.Multiline = true;
            gridViewTextBoxColumn1e4.Name = "Name";
            gridViewTextBoxColumn1e4.ReadOnly = true;
            gridViewTextBoxColumn1e4.WrapText = true;
            GridViewTextBoxColumn gridViewTextBoxColumn1e5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            gridViewTextBoxColumn1e5.HeaderText = "TargetName";
            gridViewTextBoxColumn1e5.Name = "TargetName";
            this.gridBackupSource.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1e3);
            this.gridBackupSource.MasterTemplate.Columns.Add(gridViewTextBoxColumn1e4);
            this.gridBackupSource.MasterTemplate.Columns.Add(gridViewTextBoxColumn1e5);
            this.gridBackupSource.MasterTemplate.MultiSelect = true;
            TableViewDefinition tableViewDefinition15 = new Telerik.WinControls.UI.TableViewDefinition();
            this.gridBackupSource.MasterTemplate.ViewDefinition = tableViewDefinition15;
            this.gridBackupSource.Name = "gridBackupSource";
            this.gridBackupSource.ShowGroupPanel = false;
            this.gridBackupSource.ShowNoDataText = false;
            this.gridBackupSource.Size = new System.Drawing.Size(413, 131);
            this.gridBackupSource.TabIndex = 117;
            this.gridBackupSource.ThemeName = "TelerikMetro";
            // 
            // cmdBackupCancel
            // 
            this.cmdBackupCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBackupCancel.Location = new System.Drawing.Point(392, 205);
            this.cmdBackupCancel.Name = "cmdBackupCancel";
            this.cmdBackupCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdBackupCancel.TabIndex = 120;
            this.cmdBackupCancel.Text = "취소";
            this.cmdBackupCancel.ThemeName = "TelerikMetro";
            this.cmdBackupCancel.Click += new System.EventHandler(this.cmdBackupCancel_Click);
            // 
            // lblSourceFolder
            // 
            this.lblSourceFolder.AutoSize = false;
            this.lblSourceFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSourceFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSourceFolder.Location = new System.Drawing.Point(16, 31);
            this.lblSourceFolder.Name = "lblSourceFolder";
            this.lblSourceFolder.Size = new System.Drawing.Size(218, 38);
            this.lblSourceFolder.TabIndex = 121;
            this.lblSourceFolder.Text = "Backup source  Folder";
            this.lblSourceFolder.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSourceFolder.ThemeName = "ControlDefault";
            // 
            // cmdBackup
            // 
            this.cmdBackup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdBackup.Location = new System.Drawing.Point(244, 205);
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Size = new System.Drawing.Size(120, 32);
            this.cmdBackup.TabIndex = 119;
            this.cmdBackup.Text = "OK";
            this.cmdBackup.ThemeName = "TelerikMetro";
            this.cmdBackup.Click += new System.EventHandler(this.cmdBackup_Click);
            // 
            // lblTargetFolder2
            // 
            this.lblTargetFolder2.AutoSize = false;
            this.lblTargetFolder2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetFolder2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTargetFolder2.Location = new System.Drawing.Point(16, 162);
            this.lblTargetFolder2.Name = "lblTargetFolder2";
            this.lblTargetFolder2.Size = new System.Drawing.Size(218, 38);
            this.lblTargetFolder2.TabIndex = 119;
            this.lblTargetFolder2.Text = "Target Folder";
            this.lblTargetFolder2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTargetFolder2.ThemeName = "ControlDefault";
            // 
            // panProgress
            // 
            this.panProgress.Controls.Add(this.lblRemainTime);
            this.panProgress.Controls.Add(this.lblCaption02);
            this.panProgress.Controls.Add(this.lblFile);
            this.panProgress.Controls.Add(this.lblCaption01);
            this.panProgress.Controls.Add(this.pbMarquee);
            this.panProgress.Controls.Add(this.pbProgress);
            this.panProgress.Location = new System.Drawing.Point(16, 246);
            this.panProgress.Name = "panProgress";
            this.panProgress.Size = new System.Drawing.Size(651, 163);
            this.panProgress.TabIndex = 116;
            // 
            // lblRemainTime
            // 
            this.lblRemainTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemainTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRemainTime.Location = new System.Drawing.Point(125, 129);
            this.lblRemainTime.Name = "lblRemainTime";
            this.lblRemainTime.Size = new System.Drawing.Size(129, 21);
            this.lblRemainTime.TabIndex = 32;
            this.lblRemainTime.Text = "Remain time is 11:12";
            this.lblRemainTime.ThemeName = "ControlDefault";
            // 
            // lblCaption02
            // 
            this.lblCaption02.AutoSize = false;
            this.lblCaption02.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCaption02.Location = new System.Drawing.Point(21, 69);
            this.lblCaption02.Name = "lblCaption02";
            this.lblCaption02.Size = new System.Drawing.Size(93, 55);
            this.lblCaption02.TabIndex = 31;
            this.lblCaption02.Text = "Status :";
            this.lblCaption02.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption02.ThemeName = "ControlDefault";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = false;
            this.lblFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblFile.Location = new System.Drawing.Point(125, 19);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(516, 59);
            this.lblFile.TabIndex = 33;
            this.lblFile.Text = "File";
            this.lblFile.ThemeName = "ControlDefault";
            // 
            // lblCaption01
            // 
            this.lblCaption01.AutoSize = false;
            this.lblCaption01.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCaption01.Location = new System.Drawing.Point(21, 19);
            this.lblCaption01.Name = "lblCaption01";
            this.lblCaption01.Size = new System.Drawing.Size(93, 46);
            this.lblCaption01.TabIndex = 30;
            this.lblCaption01.Text = "File :";
            this.lblCaption01.ThemeName = "ControlDefault";
            // 
            // pbMarquee
            // 
            this.pbMarquee.Location = new System.Drawing.Point(166, 120);
            this.pbMarquee.Name = "pbMarquee";
            this.pbMarquee.Size = new System.Drawing.Size(503, 24);
            this.pbMarquee.TabIndex = 12;
            this.pbMarquee.Text = "radWaitingBar1";
            this.pbMarquee.ThemeName = "TelerikMetro";
            this.pbMarquee.WaitingIndicators.Add(this.waitingBarIndicatorElement2);
            this.pbMarquee.WaitingIndicators.Add(this.waitingBarIndicatorElement1);
            // 
            // waitingBarIndicatorElement2
            // 
            this.waitingBarIndicatorElement2.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.waitingBarIndicatorElement2.Name = "waitingBarIndicatorElement2";
            this.waitingBarIndicatorElement2.StretchHorizontally = false;
            this.waitingBarIndicatorElement2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.waitingBarIndicatorElement2.UseCompatibleTextRendering = false;
            // 
            // waitingBarIndicatorElement1
            // 
            this.waitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.waitingBarIndicatorElement1.Name = "waitingBarIndicatorElement1";
            this.waitingBarIndicatorElement1.StretchHorizontally = false;
            this.waitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.waitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // pbProgress
            // 
            this.pbProgress.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbProgress.Location = new System.Drawing.Point(125, 84);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.ShowProgressIndicators = true;
            this.pbProgress.Size = new System.Drawing.Size(503, 24);
            this.pbProgress.TabIndex = 11;
            this.pbProgress.Text = "10 %";
            this.pbProgress.ThemeName = "TelerikMetro";
            this.pbProgress.Value1 = 10;
            // 
            // lblRecentTime02
            // 
            this.lblRecentTime02.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecentTime02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRecentTime02.Location = new System.Drawing.Point(338, 157);
            this.lblRecentTime02.Name = "lblRecentTime02";
            this.lblRecentTime02.Size = new System.Drawing.Size(75, 21);
            this.lblRecentTime02.TabIndex = 121;
            this.lblRecentTime02.Text = "2018-06-01";
            this.lblRecentTime02.ThemeName = "ControlDefault";
            // 
            // lblRecentTime01
            // 
            this.lblRecentTime01.AutoSize = false;
            this.lblRecentTime01.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecentTime01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRecentTime01.Location = new System.Drawing.Point(32, 148);
            this.lblRecentTime01.Name = "lblRecentTime01";
            this.lblRecentTime01.Size = new System.Drawing.Size(289, 38);
            this.lblRecentTime01.TabIndex = 113;
            this.lblRecentTime01.Text = "가장 최근에 이 작업을 실행한 일자";
            this.lblRecentTime01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRecentTime01.ThemeName = "ControlDefault";
            // 
            // lblInitialBackup
            // 
            this.lblInitialBackup.AutoSize = false;
            this.lblInitialBackup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInitialBackup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInitialBackup.Location = new System.Drawing.Point(32, 38);
            this.lblInitialBackup.Name = "lblInitialBackup";
            this.lblInitialBackup.Size = new System.Drawing.Size(665, 102);
            this.lblInitialBackup.TabIndex = 112;
            this.lblInitialBackup.Text = "모든 파일을 백업 하시겠습니까?\\n이 작업은 시간이 많이 소요됩니다.\\n진행 하시겠습니까?";
            this.lblInitialBackup.ThemeName = "ControlDefault";
            // 
            // backupPage_OpenFolder
            // 
            this.backupPage_OpenFolder.Controls.Add(this.cmdOpenFolder);
            this.backupPage_OpenFolder.Controls.Add(this.txtBackupFolder_Allow);
            this.backupPage_OpenFolder.Controls.Add(this.lblTargetFolder3);
            this.backupPage_OpenFolder.Controls.Add(this.lblFilePermission);
            this.backupPage_OpenFolder.Controls.Add(this.lblFilePermissionAllow);
            this.backupPage_OpenFolder.Controls.Add(this.chkAllowFileOperation);
            this.backupPage_OpenFolder.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_OpenFolder.Location = new System.Drawing.Point(256, 5);
            this.backupPage_OpenFolder.Name = "backupPage_OpenFolder";
            this.backupPage_OpenFolder.Size = new System.Drawing.Size(731, 655);
            this.backupPage_OpenFolder.Text = "backupPage_OpenFolder";
            // 
            // cmdOpenFolder
            // 
            this.cmdOpenFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOpenFolder.Location = new System.Drawing.Point(564, 32);
            this.cmdOpenFolder.Name = "cmdOpenFolder";
            this.cmdOpenFolder.Size = new System.Drawing.Size(120, 32);
            this.cmdOpenFolder.TabIndex = 124;
            this.cmdOpenFolder.Text = "View Folder";
            this.cmdOpenFolder.ThemeName = "TelerikMetro";
            this.cmdOpenFolder.Click += new System.EventHandler(this.cmdOpenFolder_Click);
            // 
            // txtBackupFolder_Allow
            // 
            this.txtBackupFolder_Allow.Location = new System.Drawing.Point(199, 36);
            this.txtBackupFolder_Allow.MaxLength = 1024;
            this.txtBackupFolder_Allow.Name = "txtBackupFolder_Allow";
            this.txtBackupFolder_Allow.Size = new System.Drawing.Size(348, 24);
            this.txtBackupFolder_Allow.TabIndex = 123;
            this.txtBackupFolder_Allow.ThemeName = "TelerikMetro";
            // 
            // lblTargetFolder3
            // 
            this.lblTargetFolder3.AutoSize = false;
            this.lblTargetFolder3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetFolder3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTargetFolder3.Location = new System.Drawing.Point(32, 29);
            this.lblTargetFolder3.Name = "lblTargetFolder3";
            this.lblTargetFolder3.Size = new System.Drawing.Size(151, 38);
            this.lblTargetFolder3.TabIndex = 122;
            this.lblTargetFolder3.Text = "Target Folder";
            this.lblTargetFolder3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTargetFolder3.ThemeName = "ControlDefault";
            // 
            // lblFilePermission
            // 
            this.lblFilePermission.AutoSize = false;
            this.lblFilePermission.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilePermission.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblFilePermission.Location = new System.Drawing.Point(32, 304);
            this.lblFilePermission.Name = "lblFilePermission";
            this.lblFilePermission.Size = new System.Drawing.Size(151, 38);
            this.lblFilePermission.TabIndex = 120;
            this.lblFilePermission.Text = "File Permission";
            this.lblFilePermission.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFilePermission.ThemeName = "ControlDefault";
            // 
            // lblFilePermissionAllow
            // 
            this.lblFilePermissionAllow.AutoSize = false;
            this.lblFilePermissionAllow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilePermissionAllow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblFilePermissionAllow.Location = new System.Drawing.Point(32, 103);
            this.lblFilePermissionAllow.Name = "lblFilePermissionAllow";
            this.lblFilePermissionAllow.Size = new System.Drawing.Size(652, 164);
            this.lblFilePermissionAllow.TabIndex = 121;
            this.lblFilePermissionAllow.Text = "위 폴더는 Backup 폴더이므로, 이 폴더내 파일에 대하여 Create, Rename, Delete 등을 할 수 없게 되어 있습니다. 이를 허용할 경우 아래에서 상태를 허용으로 변경해 주세요. 또한 이 메뉴를 벗어나면 Backup 폴더에 대하여 수정 삭제등이 불가능합니다.";
            this.lblFilePermissionAllow.ThemeName = "ControlDefault";
            // 
            // chkAllowFileOperation
            // 
            this.chkAllowFileOperation.Location = new System.Drawing.Point(199, 313);
            this.chkAllowFileOperation.Name = "chkAllowFileOperation";
            this.chkAllowFileOperation.Size = new System.Drawing.Size(59, 20);
            this.chkAllowFileOperation.TabIndex = 125;
            this.chkAllowFileOperation.Text = "radToggleSwitch1";
            this.chkAllowFileOperation.ThemeName = "TelerikMetro";
            this.chkAllowFileOperation.Value = false;
            this.chkAllowFileOperation.ValueChanged += new System.EventHandler(this.chkAllowFileOperation_ValueChanged);
            // 
            // backupPage_ToHome
            // 
            this.backupPage_ToHome.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.backupPage_ToHome.Location = new System.Drawing.Point(256, 5);
            this.backupPage_ToHome.Name = "backupPage_ToHome";
            this.backupPage_ToHome.Size = new System.Drawing.Size(731, 655);
            this.backupPage_ToHome.Text = "backupPage_ToHome";
            // 
            // timerBackup
            // 
            this.timerBackup.Interval = 10000;
            this.timerBackup.Tick += new System.EventHandler(this.timerBackup_Tick);

            #endregion

            #region ransomPage Controls

            this.panRansomMain.Controls.Add(this.ransomPage);
            this.panRansomMain.Location = new System.Drawing.Point(144, 15);
            this.panRansomMain.Name = "panRansomMain";
            this.panRansomMain.Size = new System.Drawing.Size(70, 108);
            this.panRansomMain.TabIndex = 33;
            // 
            // ransomPage
            // 
            this.ransomPage.Controls.Add(this.ransomPage_Main);
            this.ransomPage.Controls.Add(this.ransomPage_CurrentPolicy);
            this.ransomPage.Controls.Add(this.ransomPage_EditPolicy);
            this.ransomPage.Controls.Add(this.ransomPage_ViewLog);
            this.ransomPage.Controls.Add(this.ransomPage_ToHome);
            this.ransomPage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ransomPage.ItemSize = new System.Drawing.Size(250, 50);
            this.ransomPage.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.ransomPage.Location = new System.Drawing.Point(15, 23);
            this.ransomPage.MinimumSize = new System.Drawing.Size(250, 50);
            this.ransomPage.Name = "ransomPage";
            this.ransomPage.RootElement.MinSize = new System.Drawing.Size(250, 50);
            this.ransomPage.SelectedPage = this.ransomPage_CurrentPolicy;
            this.ransomPage.Size = new System.Drawing.Size(992, 665);
            this.ransomPage.TabIndex = 29;
            this.ransomPage.Text = "radPageView1";
            this.ransomPage.ThemeName = "TelerikMetroBlue";
            this.ransomPage.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.ransomPage_SelectedPageChanging);
            this.ransomPage.SelectedPageChanged += new System.EventHandler(this.ransomPage_SelectedPageChanged);
            this.ransomPage.Click += new System.EventHandler(this.ransomPage_Click);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.ransomPage.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.ransomPage.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.ransomPage.GetChildAt(0)))).ItemDragMode = Telerik.WinControls.UI.PageViewItemDragMode.Preview;
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.ransomPage.GetChildAt(0)))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            ((Telerik.WinControls.UI.RadPageViewElement)((Telerik.WinControls.UI.RadPageViewStripElement)(this.ransomPage.GetChildAt(0)))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
            // 
            // ransomPage_Main
            // 
            this.ransomPage_Main.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.ransomPage_Main.Location = new System.Drawing.Point(256, 5);
            this.ransomPage_Main.Name = "ransomPage_Main";
            this.ransomPage_Main.Size = new System.Drawing.Size(731, 655);
            this.ransomPage_Main.Text = "ransomPage_Main";
            // 
            // ransomPage_CurrentPolicy
            // 
            this.ransomPage_CurrentPolicy.Controls.Add(this.grpAllowList);
            this.ransomPage_CurrentPolicy.Controls.Add(this.grpCurrentPolicy);
            this.ransomPage_CurrentPolicy.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.ransomPage_CurrentPolicy.Location = new System.Drawing.Point(256, 5);
            this.ransomPage_CurrentPolicy.Name = "ransomPage_CurrentPolicy";
            this.ransomPage_CurrentPolicy.Size = new System.Drawing.Size(731, 655);
            this.ransomPage_CurrentPolicy.Text = "ransomPage_CurrentPolicy";
            // 
            // grpAllowList
            // 
            this.grpAllowList.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAllowList.Controls.Add(this.lstBlockControl);
            this.grpAllowList.HeaderText = "Current Status";
            this.grpAllowList.Location = new System.Drawing.Point(30, 228);
            this.grpAllowList.Name = "grpAllowList";
            this.grpAllowList.Size = new System.Drawing.Size(677, 419);
            this.grpAllowList.TabIndex = 61;
            this.grpAllowList.Text = "Current Status";
            this.grpAllowList.ThemeName = "TelerikMetro";
            // 
            // ransomPage_EditPolicy
            // 
            this.ransomPage_EditPolicy.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.ransomPage_EditPolicy.Location = new System.Drawing.Point(256, 5);
            this.ransomPage_EditPolicy.Name = "ransomPage_EditPolicy";
            this.ransomPage_EditPolicy.Size = new System.Drawing.Size(731, 655);
            this.ransomPage_EditPolicy.Text = "ransomPage_EditPolicy";
            // 
            // ransomPage_ViewLog
            // 
            this.ransomPage_ViewLog.Controls.Add(this.gridViewLog);
            this.ransomPage_ViewLog.Controls.Add(this.panReportSub_ransom);
            this.ransomPage_ViewLog.Controls.Add(this.panReportMain_ransom);
            this.ransomPage_ViewLog.Controls.Add(this.panel4);
            this.ransomPage_ViewLog.Controls.Add(this.panLog_Top);
            this.ransomPage_ViewLog.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.ransomPage_ViewLog.Location = new System.Drawing.Point(256, 5);
            this.ransomPage_ViewLog.Name = "ransomPage_ViewLog";
            this.ransomPage_ViewLog.Size = new System.Drawing.Size(731, 655);
            this.ransomPage_ViewLog.Text = "ransomPage_ViewLog";
            // 
            // panReportSub_ransom
            // 
            this.panReportSub_ransom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReportSub_ransom.Location = new System.Drawing.Point(0, 203);
            this.panReportSub_ransom.Name = "panReportSub_ransom";
            this.panReportSub_ransom.Size = new System.Drawing.Size(731, 10);
            this.panReportSub_ransom.TabIndex = 96;
            // 
            // panReportMain_ransom
            // 
            this.panReportMain_ransom.Controls.Add(this.lblLogDeleteInfo_ransom);
            this.panReportMain_ransom.Controls.Add(this.cmdCloseReport);
            this.panReportMain_ransom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panReportMain_ransom.Location = new System.Drawing.Point(0, 123);
            this.panReportMain_ransom.Name = "panReportMain_ransom";
            this.panReportMain_ransom.Size = new System.Drawing.Size(731, 80);
            this.panReportMain_ransom.TabIndex = 94;
            // 
            // lblLogDeleteInfo_ransom
            // 
            this.lblLogDeleteInfo_ransom.AutoSize = false;

            #endregion
        }
        #endregion
    }
}
