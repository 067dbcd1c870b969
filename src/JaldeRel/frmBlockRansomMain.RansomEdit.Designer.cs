using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Keyboard;
using Telerik.WinControls.Enumerations;
using System.Drawing;
using Microsoft.VisualBasic;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.UI;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// Lays out the log search, backup summary and policy grids; all four grids share one
        /// CellFormatting handler.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "TypeName");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn2 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Name");
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlockRansomMain));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition4 = new Telerik.WinControls.UI.TableViewDefinition();
            // 
            // chkBlockLogOnly
            // 
            this.chkBlockLogOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkBlockLogOnly.Location = new System.Drawing.Point(23, 57);
            this.chkBlockLogOnly.Name = "chkBlockLogOnly";
            this.chkBlockLogOnly.Size = new System.Drawing.Size(431, 38);
            this.chkBlockLogOnly.TabIndex = 94;
            this.chkBlockLogOnly.Text = "View blocked logs only";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkBlockLogOnly.GetChildAt(0))).TextWrap = true;
            this.chkBlockLogOnly.ThemeName = "TelerikMetro";
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = false;
            this.lblInterval.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInterval.Location = new System.Drawing.Point(23, 6);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(211, 38);
            this.lblInterval.TabIndex = 86;
            this.lblInterval.Text = "Interval Date";
            this.lblInterval.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdToFile
            // 
            this.cmdToFile.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdToFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuExportToExcel,
            this.mnuExportToCSV});
            this.cmdToFile.Location = new System.Drawing.Point(565, 78);
            this.cmdToFile.Name = "cmdToFile";
            this.cmdToFile.Size = new System.Drawing.Size(150, 28);
            this.cmdToFile.TabIndex = 93;
            this.cmdToFile.Text = "Export to Excel";
            this.cmdToFile.ThemeName = "TelerikMetro";
            // 
            // mnuExportToExcel
            // 
            this.mnuExportToExcel.Name = "mnuExportToExcel";
            this.mnuExportToExcel.Text = "Export to Excel";
            this.mnuExportToExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);
            // 
            // mnuExportToCSV
            // 
            this.mnuExportToCSV.Name = "mnuExportToCSV";
            this.mnuExportToCSV.Text = "Export to CSV";
            this.mnuExportToCSV.Click += new System.EventHandler(this.mnuExportToCSV_Click);
            // 
            // dateFrom
            // 
            this.dateFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFrom.Location = new System.Drawing.Point(251, 12);
            this.dateFrom.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateFrom.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(92, 26);
            this.dateFrom.TabIndex = 89;
            this.dateFrom.TabStop = false;
            this.dateFrom.Text = "8/5/2017";
            this.dateFrom.ThemeName = "TelerikMetro";
            this.dateFrom.Value = new System.DateTime(2017, 8, 5, 13, 28, 14, 105);
            // 
            // cmdSearch
            // 
            this.cmdSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdSearch.Location = new System.Drawing.Point(565, 10);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(150, 28);
            this.cmdSearch.TabIndex = 91;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.ThemeName = "TelerikMetro";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // dateTo
            // 
            this.dateTo.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTo.Location = new System.Drawing.Point(362, 12);
            this.dateTo.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTo.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(92, 26);
            this.dateTo.TabIndex = 90;
            this.dateTo.TabStop = false;
            this.dateTo.Text = "8/5/2017";
            this.dateTo.ThemeName = "TelerikMetro";
            this.dateTo.Value = new System.DateTime(2017, 8, 5, 13, 28, 14, 105);
            // 
            // grpCurrentPolicy_Backup
            // 
            this.grpCurrentPolicy_Backup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpCurrentPolicy_Backup.Controls.Add(this.txtBackupFolder_Current);
            this.grpCurrentPolicy_Backup.Controls.Add(this.lblTargetFolder);
            this.grpCurrentPolicy_Backup.Controls.Add(this.lblBackupSize_Current);
            this.grpCurrentPolicy_Backup.Controls.Add(this.lblBackupSize);
            this.grpCurrentPolicy_Backup.Controls.Add(this.chkExcludeWindow_Current);
            this.grpCurrentPolicy_Backup.Controls.Add(this.chkDisplayBackup_Current);
            this.grpCurrentPolicy_Backup.Controls.Add(this.lblStartBackup_Current);
            this.grpCurrentPolicy_Backup.Controls.Add(this.lblStartBackup_Status_Current);
            this.grpCurrentPolicy_Backup.Controls.Add(this.chkStartBackup_Current);
            this.grpCurrentPolicy_Backup.HeaderText = "Summary";
            this.grpCurrentPolicy_Backup.Location = new System.Drawing.Point(30, 15);
            this.grpCurrentPolicy_Backup.Name = "grpCurrentPolicy_Backup";
            this.grpCurrentPolicy_Backup.Size = new System.Drawing.Size(677, 235);
            this.grpCurrentPolicy_Backup.TabIndex = 59;
            this.grpCurrentPolicy_Backup.Text = "Summary";
            this.grpCurrentPolicy_Backup.ThemeName = "TelerikMetro";
            // 
            // txtBackupFolder_Current
            // 
            this.txtBackupFolder_Current.Location = new System.Drawing.Point(240, 75);
            this.txtBackupFolder_Current.MaxLength = 1024;
            this.txtBackupFolder_Current.Name = "txtBackupFolder_Current";
            this.txtBackupFolder_Current.Size = new System.Drawing.Size(400, 24);
            this.txtBackupFolder_Current.TabIndex = 61;
            this.txtBackupFolder_Current.ThemeName = "TelerikMetro";
            // 
            // lblTargetFolder
            // 
            this.lblTargetFolder.AutoSize = false;
            this.lblTargetFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblTargetFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTargetFolder.Location = new System.Drawing.Point(28, 68);
            this.lblTargetFolder.Name = "lblTargetFolder";
            this.lblTargetFolder.Size = new System.Drawing.Size(195, 38);
            this.lblTargetFolder.TabIndex = 117;
            this.lblTargetFolder.Text = "Target Folder";
            this.lblTargetFolder.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTargetFolder.ThemeName = "ControlDefault";
            // 
            // lblBackupSize_Current
            // 
            this.lblBackupSize_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblBackupSize_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBackupSize_Current.Location = new System.Drawing.Point(375, 202);
            this.lblBackupSize_Current.Name = "lblBackupSize_Current";
            this.lblBackupSize_Current.Size = new System.Drawing.Size(52, 21);
            this.lblBackupSize_Current.TabIndex = 116;
            this.lblBackupSize_Current.Text = "200 MB";
            this.lblBackupSize_Current.ThemeName = "ControlDefault";
            // 
            // lblBackupSize
            // 
            this.lblBackupSize.AutoSize = false;
            this.lblBackupSize.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblBackupSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBackupSize.Location = new System.Drawing.Point(28, 193);
            this.lblBackupSize.Name = "lblBackupSize";
            this.lblBackupSize.Size = new System.Drawing.Size(324, 38);
            this.lblBackupSize.TabIndex = 115;
            this.lblBackupSize.Text = "Set maximum size that can be copied";
            this.lblBackupSize.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBackupSize.ThemeName = "ControlDefault";
            // 
            // chkExcludeWindow_Current
            // 
            this.chkExcludeWindow_Current.AutoSize = false;
            this.chkExcludeWindow_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkExcludeWindow_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkExcludeWindow_Current.Location = new System.Drawing.Point(28, 152);
            this.chkExcludeWindow_Current.Name = "chkExcludeWindow_Current";
            this.chkExcludeWindow_Current.ReadOnly = true;
            this.chkExcludeWindow_Current.Size = new System.Drawing.Size(627, 38);
            this.chkExcludeWindow_Current.TabIndex = 63;
            this.chkExcludeWindow_Current.Text = "Exclude Windows processes from working";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkExcludeWindow_Current.GetChildAt(0))).TextWrap = true;
            this.chkExcludeWindow_Current.ThemeName = "TelerikMetro";
            // 
            // chkDisplayBackup_Current
            // 
            this.chkDisplayBackup_Current.AutoSize = false;
            this.chkDisplayBackup_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkDisplayBackup_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkDisplayBackup_Current.Location = new System.Drawing.Point(28, 110);
            this.chkDisplayBackup_Current.Name = "chkDisplayBackup_Current";
            this.chkDisplayBackup_Current.ReadOnly = true;
            this.chkDisplayBackup_Current.Size = new System.Drawing.Size(627, 38);
            this.chkDisplayBackup_Current.TabIndex = 62;
            this.chkDisplayBackup_Current.Text = "Display popup message when copy files";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkDisplayBackup_Current.GetChildAt(0))).TextWrap = true;
            this.chkDisplayBackup_Current.ThemeName = "TelerikMetro";
            // 
            // lblStartBackup_Current
            // 
            this.lblStartBackup_Current.AutoSize = false;
            this.lblStartBackup_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStartBackup_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblStartBackup_Current.Location = new System.Drawing.Point(28, 27);
            this.lblStartBackup_Current.Name = "lblStartBackup_Current";
            this.lblStartBackup_Current.Size = new System.Drawing.Size(195, 38);
            this.lblStartBackup_Current.TabIndex = 111;
            this.lblStartBackup_Current.Text = "Start Backup";
            this.lblStartBackup_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartBackup_Current.ThemeName = "ControlDefault";
            // 
            // lblStartBackup_Status_Current
            // 
            this.lblStartBackup_Status_Current.AutoSize = false;
            this.lblStartBackup_Status_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStartBackup_Status_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblStartBackup_Status_Current.Location = new System.Drawing.Point(375, 27);
            this.lblStartBackup_Status_Current.Name = "lblStartBackup_Status_Current";
            this.lblStartBackup_Status_Current.Size = new System.Drawing.Size(266, 38);
            this.lblStartBackup_Status_Current.TabIndex = 112;
            this.lblStartBackup_Status_Current.Text = "Start policy";
            this.lblStartBackup_Status_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartBackup_Status_Current.ThemeName = "ControlDefault";
            // 
            // chkStartBackup_Current
            // 
            this.chkStartBackup_Current.Location = new System.Drawing.Point(241, 36);
            this.chkStartBackup_Current.Name = "chkStartBackup_Current";
            this.chkStartBackup_Current.ReadOnly = true;
            this.chkStartBackup_Current.Size = new System.Drawing.Size(59, 20);
            this.chkStartBackup_Current.TabIndex = 60;
            this.chkStartBackup_Current.Text = "radToggleSwitch1";
            this.chkStartBackup_Current.ThemeName = "TelerikMetro";
            this.chkStartBackup_Current.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
            // 
            // lstBlockControl_Backup
            // 
            listViewDetailColumn1.HeaderText = "TypeName";
            listViewDetailColumn2.HeaderText = "Name";
            this.lstBlockControl_Backup.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1,
            listViewDetailColumn2});
            this.lstBlockControl_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lstBlockControl_Backup.ItemSpacing = -1;
            this.lstBlockControl_Backup.Location = new System.Drawing.Point(8, 32);
            this.lstBlockControl_Backup.Name = "lstBlockControl_Backup";
            this.lstBlockControl_Backup.ShowGridLines = true;
            this.lstBlockControl_Backup.ShowGroups = true;
            this.lstBlockControl_Backup.Size = new System.Drawing.Size(659, 343);
            this.lstBlockControl_Backup.TabIndex = 65;
            this.lstBlockControl_Backup.Text = "radListView1";
            this.lstBlockControl_Backup.ThemeName = "TelerikMetro";
            this.lstBlockControl_Backup.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.lstBlockControl_Backup.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lstBlockControl_Backup_CellFormatting);
            this.lstBlockControl_Backup.CellCreating += new Telerik.WinControls.UI.ListViewCellElementCreatingEventHandler(this.lstBlockControl_Backup_CellCreating);
            // 
            // chkKillProcess
            // 
            this.chkKillProcess.AutoSize = false;
            this.chkKillProcess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKillProcess.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkKillProcess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkKillProcess.Location = new System.Drawing.Point(32, 109);
            this.chkKillProcess.Name = "chkKillProcess";
            this.chkKillProcess.Size = new System.Drawing.Size(685, 63);
            this.chkKillProcess.TabIndex = 104;
            this.chkKillProcess.Text = "kill process if denied";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkKillProcess.GetChildAt(0))).TextWrap = true;
            this.chkKillProcess.ThemeName = "TelerikMetro";
            this.chkKillProcess.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkKillProcess.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkKillProcess_ToggleStateChanged);
            // 
            // chkDisplayPopup
            // 
            this.chkDisplayPopup.AutoSize = false;
            this.chkDisplayPopup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplayPopup.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkDisplayPopup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkDisplayPopup.Location = new System.Drawing.Point(21, 352);
            this.chkDisplayPopup.Name = "chkDisplayPopup";
            this.chkDisplayPopup.Size = new System.Drawing.Size(111, 63);
            this.chkDisplayPopup.TabIndex = 102;
            this.chkDisplayPopup.Text = "A program not specified in the policy try write/delete to ransom ware protect fol" +
    "der, displays a notification window";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkDisplayPopup.GetChildAt(0))).TextWrap = true;
            this.chkDisplayPopup.ThemeName = "TelerikMetro";
            this.chkDisplayPopup.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkDisplayPopup.Visible = false;
            this.chkDisplayPopup.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDisplayPopup_ToggleStateChanged);
            // 
            // cmdSFSelectAll
            // 
            this.cmdSFSelectAll.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSFSelectAll.Location = new System.Drawing.Point(170, 5);
            this.cmdSFSelectAll.Name = "cmdSFSelectAll";
            this.cmdSFSelectAll.Size = new System.Drawing.Size(80, 77);
            this.cmdSFSelectAll.TabIndex = 29;
            this.cmdSFSelectAll.Text = "Select Item";
            this.cmdSFSelectAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            ((Telerik.WinControls.UI.RadButtonBase)(this.cmdSFSelectAll.GetChildAt(0))).TextWrap = true;
            this.cmdSFSelectAll.ThemeName = "TelerikMetro";
            this.cmdSFSelectAll.EnabledChanged += new System.EventHandler(this.cmdSFSelectAll_EnabledChanged);
            this.cmdSFSelectAll.Click += new System.EventHandler(this.cmdSFSelectAll_Click);
            this.cmdSFSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdSFSelectAll.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // cmdSFAddItems
            // 
            this.cmdSFAddItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdSFAddItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSFAddItems.Location = new System.Drawing.Point(10, 5);
            this.cmdSFAddItems.Name = "cmdSFAddItems";
            this.cmdSFAddItems.Size = new System.Drawing.Size(80, 77);
            this.cmdSFAddItems.TabIndex = 27;
            this.cmdSFAddItems.Text = "Add Item";
            this.cmdSFAddItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            ((Telerik.WinControls.UI.RadButtonBase)(this.cmdSFAddItems.GetChildAt(0))).TextWrap = true;
            this.cmdSFAddItems.ThemeName = "TelerikMetro";
            this.cmdSFAddItems.EnabledChanged += new System.EventHandler(this.cmdSFAddItems_EnabledChanged);
            this.cmdSFAddItems.Click += new System.EventHandler(this.cmdSFAddItems_Click);
            this.cmdSFAddItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdSFAddItems.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // cmdSFDeleteItems
            // 
            this.cmdSFDeleteItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdSFDeleteItems.Location = new System.Drawing.Point(90, 5);
            this.cmdSFDeleteItems.Name = "cmdSFDeleteItems";
            this.cmdSFDeleteItems.Size = new System.Drawing.Size(80, 77);
            this.cmdSFDeleteItems.TabIndex = 28;
            this.cmdSFDeleteItems.Text = "Delete Item";
            this.cmdSFDeleteItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            ((Telerik.WinControls.UI.RadButtonBase)(this.cmdSFDeleteItems.GetChildAt(0))).TextWrap = true;
            this.cmdSFDeleteItems.ThemeName = "TelerikMetro";
            this.cmdSFDeleteItems.EnabledChanged += new System.EventHandler(this.cmdSFDeleteItems_EnabledChanged);
            this.cmdSFDeleteItems.Click += new System.EventHandler(this.cmdSFDeleteItems_Click);
            this.cmdSFDeleteItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdSFDeleteItems.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // gridSecureFolder
            // 
            this.gridSecureFolder.Controls.Add(this.lblDropSecureFolder);
            this.gridSecureFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridSecureFolder.Location = new System.Drawing.Point(23, 96);
            // 
            // gridSecureFolder
            // 
            this.gridSecureFolder.MasterTemplate.AllowAddNewRow = false;
            this.gridSecureFolder.MasterTemplate.AllowCellContextMenu = false;
            this.gridSecureFolder.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridSecureFolder.MasterTemplate.AllowDragToGroup = false;
            this.gridSecureFolder.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.HeaderText = "Name";
            gridViewTextBoxColumn1.MaxLength = 1024;
            gridViewTextBoxColumn1.Multiline = true;
            gridViewTextBoxColumn1.Name = "Folder";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 200;
            gridViewTextBoxColumn1.WrapText = true;
            gridViewTextBoxColumn2.HeaderText = "TargetName";
            gridViewTextBoxColumn2.Name = "TargetName";
            gridViewTextBoxColumn3.HeaderText = "IsBackup";
            gridViewTextBoxColumn3.Name = "IsBackup";
            gridViewImageColumn1.HeaderText = "Image_IsBackup";
            gridViewImageColumn1.Name = "Image_IsBackup";
            this.gridSecureFolder.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridSecureFolder.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridSecureFolder.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.gridSecureFolder.MasterTemplate.Columns.Add(gridViewImageColumn1);
            this.gridSecureFolder.MasterTemplate.MultiSelect = true;
            this.gridSecureFolder.MasterTemplate.ShowGroupedColumns = true;
            this.gridSecureFolder.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridSecureFolder.Name = "gridSecureFolder";
            this.gridSecureFolder.ShowGroupPanel = false;
            this.gridSecureFolder.ShowNoDataText = false;
            this.gridSecureFolder.Size = new System.Drawing.Size(309, 217);
            this.gridSecureFolder.TabIndex = 30;
            this.gridSecureFolder.ThemeName = "TelerikMetro";
            this.gridSecureFolder.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridBackupFolder_CellFormatting);
            this.gridSecureFolder.SelectionChanged += new System.EventHandler(this.gridSecureFolder_SelectionChanged);
            this.gridSecureFolder.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridSecureFolder_RowsChanged);
            this.gridSecureFolder.Resize += new System.EventHandler(this.gridSecureFolder_Resize);
            // 
            // lblDropSecureFolder
            // 
            this.lblDropSecureFolder.BackColor = System.Drawing.Color.White;
            this.lblDropSecureFolder.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDropSecureFolder.ForeColor = System.Drawing.Color.Silver;
            this.lblDropSecureFolder.Image = global::JaldeRel.Properties.Resources.DragDrop;
            this.lblDropSecureFolder.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblDropSecureFolder.Location = new System.Drawing.Point(22, 53);
            this.lblDropSecureFolder.Name = "lblDropSecureFolder";
            this.lblDropSecureFolder.Size = new System.Drawing.Size(485, 164);
            this.lblDropSecureFolder.TabIndex = 54;
            this.lblDropSecureFolder.Text = "\r\nPlease drop the folder or files to be controlled here.";
            this.lblDropSecureFolder.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDropSecureFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lblDropSecureFolder.ThemeName = "ControlDefault";
            // 
            // gridPreDefined
            // 
            this.gridPreDefined.AllowDrop = true;
            this.gridPreDefined.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridPreDefined.Location = new System.Drawing.Point(14, 13);
            // 
            // gridPreDefined
            // 
            this.gridPreDefined.MasterTemplate.AllowAddNewRow = false;
            this.gridPreDefined.MasterTemplate.AllowCellContextMenu = false;
            this.gridPreDefined.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridPreDefined.MasterTemplate.AllowDragToGroup = false;
            this.gridPreDefined.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn4.HeaderText = "SeqNo";
            gridViewTextBoxColumn4.Name = "SeqNo";
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.HeaderText = "Apply";
            gridViewCheckBoxColumn1.Name = "Apply";
            gridViewCheckBoxColumn1.Width = 60;
            gridViewTextBoxColumn5.HeaderText = "Type Code";
            gridViewTextBoxColumn5.Name = "TypeCode";
            gridViewTextBoxColumn6.HeaderText = "Type";
            gridViewTextBoxColumn6.Name = "TypeName";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 100;
            gridViewTextBoxColumn7.HeaderText = "Name";
            gridViewTextBoxColumn7.MaxLength = 64;
            gridViewTextBoxColumn7.Multiline = true;
            gridViewTextBoxColumn7.Name = "Name";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 200;
            gridViewTextBoxColumn7.WrapText = true;
            gridViewTextBoxColumn8.HeaderText = "Description";
            gridViewTextBoxColumn8.MaxLength = 64;
            gridViewTextBoxColumn8.Name = "Description";
            gridViewTextBoxColumn8.WrapText = true;
            gridViewTextBoxColumn9.HeaderText = "Language";
            gridViewTextBoxColumn9.Name = "Language";
            gridViewTextBoxColumn10.HeaderText = "Remark";
            gridViewTextBoxColumn10.Name = "Remark";
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.gridPreDefined.MasterTemplate.MultiSelect = true;
            this.gridPreDefined.MasterTemplate.ShowGroupedColumns = true;
            this.gridPreDefined.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.gridPreDefined.Name = "gridPreDefined";
            this.gridPreDefined.ShowGroupPanel = false;
            this.gridPreDefined.ShowNoDataText = false;
            this.gridPreDefined.Size = new System.Drawing.Size(142, 99);
            this.gridPreDefined.TabIndex = 15;
            this.gridPreDefined.ThemeName = "TelerikMetro";
            this.gridPreDefined.CreateRow += new Telerik.WinControls.UI.GridViewCreateRowEventHandler(this.gridPreDefined_CreateRow);
            this.gridPreDefined.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridBackupFolder_CellFormatting);
            this.gridPreDefined.ValueChanged += new System.EventHandler(this.gridPreDefined_ValueChanged);
            this.gridPreDefined.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridPreDefined_RowsChanged);
            // 
            // cmdAddSelectAll
            // 
            this.cmdAddSelectAll.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAddSelectAll.Location = new System.Drawing.Point(170, 5);
            this.cmdAddSelectAll.Name = "cmdAddSelectAll";
            this.cmdAddSelectAll.Size = new System.Drawing.Size(80, 77);
            this.cmdAddSelectAll.TabIndex = 25;
            this.cmdAddSelectAll.Text = "Select Item";
            this.cmdAddSelectAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            ((Telerik.WinControls.UI.RadButtonBase)(this.cmdAddSelectAll.GetChildAt(0))).TextWrap = true;
            this.cmdAddSelectAll.ThemeName = "TelerikMetro";
            this.cmdAddSelectAll.EnabledChanged += new System.EventHandler(this.cmdAddSelectAll_EnabledChanged);
            this.cmdAddSelectAll.Click += new System.EventHandler(this.cmdAddSelectAll_Click);
            this.cmdAddSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdAddSelectAll.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // cmdAddItems
            // 
            this.cmdAddItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdAddItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAddItems.Location = new System.Drawing.Point(10, 5);
            this.cmdAddItems.Name = "cmdAddItems";
            this.cmdAddItems.Size = new System.Drawing.Size(80, 77);
            this.cmdAddItems.TabIndex = 23;
            this.cmdAddItems.Text = "Add Item";
            this.cmdAddItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            ((Telerik.WinControls.UI.RadButtonBase)(this.cmdAddItems.GetChildAt(0))).TextWrap = true;
            this.cmdAddItems.ThemeName = "TelerikMetro";
            this.cmdAddItems.EnabledChanged += new System.EventHandler(this.cmdAddItems_EnabledChanged);
            this.cmdAddItems.Click += new System.EventHandler(this.cmdAddItems_Click);
            this.cmdAddItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdAddItems.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // cmdDeleteItems
            // 
            this.cmdDeleteItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdDeleteItems.Location = new System.Drawing.Point(90, 5);
            this.cmdDeleteItems.Name = "cmdDeleteItems";
            this.cmdDeleteItems.Size = new System.Drawing.Size(80, 77);
            this.cmdDeleteItems.TabIndex = 24;
            this.cmdDeleteItems.Text = "Delete Item";
            this.cmdDeleteItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            ((Telerik.WinControls.UI.RadButtonBase)(this.cmdDeleteItems.GetChildAt(0))).TextWrap = true;
            this.cmdDeleteItems.ThemeName = "TelerikMetro";
            this.cmdDeleteItems.EnabledChanged += new System.EventHandler(this.cmdDeleteItems_EnabledChanged);
            this.cmdDeleteItems.Click += new System.EventHandler(this.cmdDeleteItems_Click);
            this.cmdDeleteItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdDeleteItems.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // gridUserDefined_allow
            // 
            this.gridUserDefined_allow.Controls.Add(this.lblDropUserAllow);
            this.gridUserDefined_allow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridUserDefined_allow.Location = new System.Drawing.Point(11, 108);
            // 
            // gridUserDefined_allow
            // 
            this.gridUserDefined_allow.MasterTemplate.AllowAddNewRow = false;
            this.gridUserDefined_allow.MasterTemplate.AllowCellContextMenu = false;
            this.gridUserDefined_allow.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridUserDefined_allow.MasterTemplate.AllowDragToGroup = false;
            this.gridUserDefined_allow.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn11.HeaderText = "Type Code";
            gridViewTextBoxColumn11.Name = "TypeCode";
            gridViewTextBoxColumn12.HeaderText = "Type";
            gridViewTextBoxColumn12.Name = "TypeName";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 60;
            gridViewTextBoxColumn13.HeaderText = "Name";
            gridViewTextBoxColumn13.MaxLength = 1024;
            gridViewTextBoxColumn13.Multiline = true;
            gridViewTextBoxColumn13.Name = "Name";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 200;
            gridViewTextBoxColumn13.WrapText = true;
            gridViewTextBoxColumn14.HeaderText = "TargetName";
            gridViewTextBoxColumn14.Name = "TargetName";
            this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.gridUserDefined_allow.MasterTemplate.MultiSelect = true;
            this.gridUserDefined_allow.MasterTemplate.ShowGroupedColumns = true;
            this.gridUserDefined_allow.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.gridUserDefined_allow.Name = "gridUserDefined_allow";
            this.gridUserDefined_allow.ShowGroupPanel = false;
            this.gridUserDefined_allow.ShowNoDataText = false;
            this.gridUserDefined_allow.Size = new System.Drawing.Size(496, 258);
            this.gridUserDefined_allow.TabIndex = 26;
            this.gridUserDefined_allow.ThemeName = "TelerikMetro";
            this.gridUserDefined_allow.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridBackupFolder_CellFormatting);
            this.gridUserDefined_allow.SelectionChanged += new System.EventHandler(this.gridUserDefined_allow_SelectionChanged);
            this.gridUserDefined_allow.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridUserDefined_allow_RowsChanged);
            this.gridUserDefined_allow.Resize += new System.EventHandler(this.gridUserDefined_allow_Resize);
            // 
            // lblDropUserAllow
            // 
            this.lblDropUserAllow.BackColor = System.Drawing.Color.White;
            this.lblDropUserAllow.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDropUserAllow.ForeColor = System.Drawing.Color.Silver;
            this.lblDropUserAllow.Image = global::JaldeRel.Properties.Resources.DragDrop;
            this.lblDropUserAllow.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblDropUserAllow.Location = new System.Drawing.Point(18, 29);
            this.lblDropUserAllow.Name = "lblDropUserAllow";
            this.lblDropUserAllow.Size = new System.Drawing.Size(485, 164);
            this.lblDropUserAllow.TabIndex = 52;
            this.lblDropUserAllow.Text = "\r\nPlease drop the folder or files to be controlled here.";
            this.lblDropUserAllow.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDropUserAllow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lblDropUserAllow.ThemeName = "ControlDefault";
            this.lblDropUserAllow.Visible = false;
            // 
            // MyNotify
            // 
            this.MyNotify.Icon = ((System.Drawing.Icon)(resources.GetObject("MyNotify.Icon")));
            this.MyNotify.Text = "MyNotify";
            this.MyNotify.Visible = true;
            this.MyNotify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyNotify_MouseDown);
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.mainPage);
            this.panMain.Location = new System.Drawing.Point(316, 12);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(110, 121);
            this.panMain.TabIndex = 29;
            // 
            // panRansomEdit
            // 
            this.panRansomEdit.Controls.Add(this.pan04);
            this.panRansomEdit.Controls.Add(this.pan03);
            this.panRansomEdit.Controls.Add(this.pan02);
            this.panRansomEdit.Controls.Add(this.pan01);
            this.panRansomEdit.Controls.Add(this.pan00);
            this.panRansomEdit.Controls.Add(this.panEdit_Menu);
            this.panRansomEdit.Controls.Add(this.panEdit_Bottom);
            this.panRansomEdit.Controls.Add(this.panEdit_Middle);
            this.panRansomEdit.Controls.Add(this.panEdit_Top);
            this.panRansomEdit.Location = new System.Drawing.Point(234, 12);
            this.panRansomEdit.Name = "panRansomEdit";
            this.panRansomEdit.Size = new System.Drawing.Size(76, 123);
            this.panRansomEdit.TabIndex = 30;
            // 
            // pan04
            // 
            this.pan04.Controls.Add(this.chkDenyPopup);
            this.pan04.Controls.Add(this.chkKillProcess);
            this.pan04.Controls.Add(this.chkDisplayPopup);
            this.pan04.Controls.Add(this.lblStartRansom);
            this.pan04.Controls.Add(this.lblStartRansom_Status);
            this.pan04.Controls.Add(this.chkStartRansom);
            this.pan04.Location = new System.Drawing.Point(620, 91);
            this.pan04.Name = "pan04";
            this.pan04.Size = new System.Drawing.Size(90, 143);
            this.pan04.TabIndex = 38;
            // 
            // chkDenyPopup
            // 
            this.chkDenyPopup.AutoSize = false;
            this.chkDenyPopup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDenyPopup.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkDenyPopup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkDenyPopup.Location = new System.Drawing.Point(32, 44);
            this.chkDenyPopup.Name = "chkDenyPopup";
            this.chkDenyPopup.Size = new System.Drawing.Size(685, 63);
            this.chkDenyPopup.TabIndex = 103;
            this.chkDenyPopup.Text = "Shows the notification window when a blocked program tries to write to the Ransom" +
    "ware protection folder";
            ((Telerik.WinControls.UI.RadButtonBase)(this.chkDenyPopup.GetChildAt(0))).TextWrap = true;
            this.chkDenyPopup.ThemeName = "TelerikMetro";
            this.chkDenyPopup.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkDenyPopup.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDisplayPopup_ToggleStateChanged);
            // 
            // lblStartRansom
            // 
            this.lblStartRansom.AutoSize = false;
            this.lblStartRansom.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStartRansom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblStartRansom.Location = new System.Drawing.Point(32, 264);
            this.lblStartRansom.Name = "lblStartRansom";
            this.lblStartRansom.Size = new System.Drawing.Size(302, 38);
            this.lblStartRansom.TabIndex = 104;
            this.lblStartRansom.Text = "Start Block Ransomware";
            this.lblStartRansom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartRansom.ThemeName = "ControlDefault";
            // 
            // lblStartRansom_Status
            // 
            this.lblStartRansom_Status.AutoSize = false;
            this.lblStartRansom_Status.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblStartRansom_Status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblStartRansom_Status.Location = new System.Drawing.Point(476, 264);
            this.lblStartRansom_Status.Name = "lblStartRansom_Status";
            this.lblStartRansom_Status.Size = new System.Drawing.Size(219, 38);
            this.lblStartRansom_Status.TabIndex = 106;
            this.lblStartRansom_Status.Text = "Start policy";
            this.lblStartRansom_Status.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartRansom_Status.ThemeName = "ControlDefault";
            // 
            // chkStartRansom
            // 
            this.chkStartRansom.Location = new System.Drawing.Point(358, 273);
            this.chkStartRansom.Name = "chkStartRansom";
            this.chkStartRansom.Size = new System.Drawing.Size(59, 20);
            this.chkStartRansom.TabIndex = 105;
            this.chkStartRansom.Text = "radToggleSwitch1";
            this.chkStartRansom.ThemeName = "TelerikMetro";
            this.chkStartRansom.ValueChanged += new System.EventHandler(this.chkStartRansom_ValueChanged);
            this.chkStartRansom.Click += new System.EventHandler(this.chkStartRansom_ValueChanged);
            // 
            // pan03
            // 
            this.pan03.Controls.Add(this.gridPreDefined);
            this.pan03.Location = new System.Drawing.Point(533, 99);
            this.pan03.Name = "pan03";
            this.pan03.Size = new System.Drawing.Size(72, 113);
            this.pan03.TabIndex = 37;
            // 
            // pan02
            // 
            this.pan02.Controls.Add(this.gridUserDefined_disallow);
            this.pan02.Controls.Add(this.pan02_Middle);
            this.pan02.Controls.Add(this.pan02_Top);
            this.pan02.Location = new System.Drawing.Point(444, 97);
            this.pan02.Name = "pan02";
            this.pan02.Size = new System.Drawing.Size(75, 105);
            this.pan02.TabIndex = 36;
            // 
            // gridUserDefined_disallow
            // 
            this.gridUserDefined_disallow.Controls.Add(this.lblDropUserDisallow);
            this.gridUserDefined_disallow.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridUserDefined_disallow.Location = new System.Drawing.Point(6, 108);
            // 
            // gridUserDefined_disallow
            // 
            this.gridUserDefined_disallow.MasterTemplate.AllowAddNewRow = false;
            this.gridUserDefined_disallow.MasterTemplate.AllowCellContextMenu = false;
            this.gridUserDefined_disallow.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridUserDefined_disallow.MasterTemplate.AllowDragToGroup = false;
            this.gridUserDefined_disallow.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn15.HeaderText = "Type Code";
            gridViewTextBoxColumn15.Name = "TypeCode";
            gridViewTextBoxColumn16.HeaderText = "Type";
            gridViewTextBoxColumn16.Name = "TypeName";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 60;
            gridViewTextBoxColumn17.HeaderText = "Name";
            gridViewTextBoxColumn17.MaxLength = 1024;
            gridViewTextBoxColumn17.Multiline = true;
            gridViewTextBoxColumn17.Name = "Name";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 200;
            gridViewTextBoxColumn17.WrapText = true;
            gridViewTextBoxColumn18.HeaderText = "TargetName";
            gridViewTextBoxColumn18.Name = "TargetName";
            this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn18);
            this.gridUserDefined_disallow.MasterTemplate.MultiSelect = true;
            this.gridUserDefined_disallow.MasterTemplate.ShowGroupedColumns = true;
            this.gridUserDefined_disallow.MasterTemplate.ViewDefinition = tableViewDefinition4;
            this.gridUserDefined_disallow.Name = "gridUserDefined_disallow";
            this.gridUserDefined_disallow.ShowGroupPanel = false;
            this.gridUserDefined_disallow.ShowNoDataText = false;
            this.gridUserDefined_disallow.Size = new System.Drawing.Size(366, 188);
            this.gridUserDefined_disallow.TabIndex = 33;
            this.gridUserDefined_disallow.ThemeName = "TelerikMetro";
            this.gridUserDefined_disallow.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridBackupFolder_CellFormatting);
            this.gridUserDefined_disallow.SelectionChanged += new System.EventHandler(this.gridUserDefined_disallow_SelectionChanged);
            this.gridUserDefined_disallow.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridUserDefined_disallow_RowsChanged);
            this.gridUserDefined_disallow.Resize += new System.EventHandler(this.gridUserDefined_disallow_Resize);
            // 
            // lblDropUserDisallow
            // 
            this.lblDropUserDisallow.BackColor = System.Drawing.Color.White;
            this.lblDropUserDisallow.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDropUserDisallow.ForeColor = System.Drawing.Color.Silver;
            this.lblDropUserDisallow.Image = global::JaldeRel.Properties.Resources.DragDrop;
            this.lblDropUserDisallow.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblDropUserDisallow.Location = new System.Drawing.Point(42, 48);
            this.lblDropUserDisallow.Name = "lblDropUserDisallow";
            this.lblDropUserDisallow.Size = new System.Drawing.Size(485, 164);
            this.lblDropUserDisallow.TabIndex = 51;
            this.lblDropUserDisallow.Text = "\r\nPlease drop the folder or files to be controlled here.";
            this.lblDropUserDisallow.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDropUserDisallow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lblDropUserDisallow.ThemeName = "ControlDefault";
            this.lblDropUserDisallow.Visible = false;
            // 
            // pan02_Middle
            // 
            this.pan02_Middle.Location = new System.Drawing.Point(3, 85);
            this.pan02_Middle.Name = "pan02_Middle";
            this.pan02_Middle.Size = new System.Drawing.Size(792, 5);
            this.pan02_Middle.TabIndex = 30;
            // 
            // pan02_Top
            // 
            this.pan02_Top.Controls.Add(this.cmdDeleteItems_DA);
            this.pan02_Top.Controls.Add(this.cmdAddSelectAll_DA);
            this.pan02_Top.Controls.Add(this.cmdAddItems_DA);
            this.pan02_Top.Location = new System.Drawing.Point(8, 6);
            this.pan02_Top.Name = "pan02_Top";
            this.pan02_Top.Size = new System.Drawing.Size(358, 85);
            this.pan02_Top.TabIndex = 0;
            // 
            // cmdDeleteItems_DA
            // 
            this.cmdDeleteItems_DA.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
        }
    }
}
