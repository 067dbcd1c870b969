namespace JaldeRel {
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface {
        private void InitializeComponentPart5() {
            Telerik.WinControls.UI.GridViewCheckBoxColumn de = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn df = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dg = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dh = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn di = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition dj = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn dk = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dl = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition dm = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewCheckBoxColumn dn = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn @do = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dp = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dq = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dr = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition ds = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn dt = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn du = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition dv = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewCheckBoxColumn dw = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dx = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dy = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn dz = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition ea = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.GridViewTextBoxColumn eb = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn ec = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition ed = new Telerik.WinControls.UI.TableViewDefinition();
            //
            // Apply
            //
            de.EnableHeaderCheckBox = true;
            de.HeaderText = "Apply";
            de.Name = "Apply";
            de.Width = 60;
            //
            // Language
            //
            df.HeaderText = "Language";
            df.Name = "Language";
            //
            // Description
            //
            dg.HeaderText = "Description";
            dg.MaxLength = 64;
            dg.Multiline = true;
            dg.Name = "Description";
            dg.ReadOnly = true;
            dg.Width = 200;
            dg.WrapText = true;
            //
            // Ext
            //
            dh.HeaderText = "Ext";
            dh.MaxLength = 10;
            dh.Name = "Ext";
            dh.ReadOnly = true;
            dh.Width = 100;
            //
            // ViewExt
            //
            di.HeaderText = "ViewExt";
            di.Name = "ViewExt";
            //
            // gridPreDefinedExt_Disallow.MasterTemplate
            //
            this.gridPreDefinedExt_Disallow.MasterTemplate.Columns.Add(de);
            this.gridPreDefinedExt_Disallow.MasterTemplate.Columns.Add(df);
            this.gridPreDefinedExt_Disallow.MasterTemplate.Columns.Add(dg);
            this.gridPreDefinedExt_Disallow.MasterTemplate.Columns.Add(dh);
            this.gridPreDefinedExt_Disallow.MasterTemplate.Columns.Add(di);
            this.gridPreDefinedExt_Disallow.MasterTemplate.MultiSelect = true;
            this.gridPreDefinedExt_Disallow.MasterTemplate.ShowGroupedColumns = true;
            this.gridPreDefinedExt_Disallow.MasterTemplate.ViewDefinition = dj;
            this.gridPreDefinedExt_Disallow.Name = "gridPreDefinedExt_Disallow";
            this.gridPreDefinedExt_Disallow.ShowGroupPanel = false;
            this.gridPreDefinedExt_Disallow.ShowNoDataText = false;
            this.gridPreDefinedExt_Disallow.Size = new System.Drawing.Size(100, 100);
            this.gridPreDefinedExt_Disallow.TabIndex = 16;
            this.gridPreDefinedExt_Disallow.ThemeName = "TelerikMetro";
            this.gridPreDefinedExt_Disallow.CreateRow += gridPreDefined_CreateRow;
            this.gridPreDefinedExt_Disallow.CellFormatting += gridBackupFolder_CellFormatting;
            this.gridPreDefinedExt_Disallow.ValueChanged += gridPreDefinedExt_Disallow_ValueChanged;
            this.gridPreDefinedExt_Disallow.RowsChanged += gridPreDefinedExt_RowsChanged;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblPreDefinedExt_Disallow);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(246, 30);
            this.panel5.TabIndex = 96;
            // 
            // lblPreDefinedExt_Disallow
            // 
            this.lblPreDefinedExt_Disallow.AutoSize = false;
            this.lblPreDefinedExt_Disallow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreDefinedExt_Disallow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPreDefinedExt_Disallow.Location = new System.Drawing.Point(24, 3);
            this.lblPreDefinedExt_Disallow.Name = "lblPreDefinedExt_Disallow";
            this.lblPreDefinedExt_Disallow.Size = new System.Drawing.Size(188, 23);
            this.lblPreDefinedExt_Disallow.TabIndex = 100;
            this.lblPreDefinedExt_Disallow.Text = "predefined extension";
            this.lblPreDefinedExt_Disallow.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreDefinedExt_Disallow.ThemeName = "ControlDefault";
            // 
            // splitPanel2
            // 
            this.splitPanel2.Controls.Add(this.gridUserDefinedExt_Disallow);
            this.splitPanel2.Controls.Add(this.panel6);
            this.splitPanel2.Location = new System.Drawing.Point(256, 0);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(245, 233);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.001006037F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(-1, 0);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            this.splitPanel2.ThemeName = "TelerikMetro";
            // 
            // gridUserDefinedExt_Disallow
            // 
            this.gridUserDefinedExt_Disallow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridUserDefinedExt_Disallow.Location = new System.Drawing.Point(39, 51);
            this.gridUserDefinedExt_Disallow.MasterTemplate.AllowCellContextMenu = false;
            this.gridUserDefinedExt_Disallow.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridUserDefinedExt_Disallow.MasterTemplate.AllowColumnReorder = false;
            this.gridUserDefinedExt_Disallow.MasterTemplate.AllowDragToGroup = false;
            this.gridUserDefinedExt_Disallow.MasterTemplate.AllowRowHeaderContextMenu = false;
            dk.HeaderText = "Ext";
            dk.MaxLength = 10;
            dk.Name = "Ext";
            dl.HeaderText = "Description";
            dl.MaxLength = 64;
            dl.Name = "Description";
            dl.Width = 200;
            dl.WrapText = true;
            this.gridUserDefinedExt_Disallow.MasterTemplate.Columns.Add(dk);
            this.gridUserDefinedExt_Disallow.MasterTemplate.Columns.Add(dl);
            this.gridUserDefinedExt_Disallow.MasterTemplate.ShowGroupedColumns = true;
            this.gridUserDefinedExt_Disallow.MasterTemplate.ViewDefinition = dm;
            this.gridUserDefinedExt_Disallow.Name = "gridUserDefinedExt_Disallow";
            this.gridUserDefinedExt_Disallow.ShowGroupPanel = false;
            this.gridUserDefinedExt_Disallow.ShowNoDataText = false;
            this.gridUserDefinedExt_Disallow.Size = new System.Drawing.Size(100, 100);
            this.gridUserDefinedExt_Disallow.TabIndex = 98;
            this.gridUserDefinedExt_Disallow.ThemeName = "TelerikMetro";
            this.gridUserDefinedExt_Disallow.CellFormatting += gridBackupFolder_CellFormatting;
            this.gridUserDefinedExt_Disallow.ValueChanging += gridUserDefinedExt_Disallow_ValueChanging;
            this.gridUserDefinedExt_Disallow.UserAddedRow += gridUserDefinedExt_Disallow_UserAddedRow;
            this.gridUserDefinedExt_Disallow.RowsChanged += gridUserDefinedExt_Disallow_RowsChanged;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblUserDefinedExt_Disallow);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(245, 30);
            this.panel6.TabIndex = 97;
            // 
            // lblUserDefinedExt_Disallow
            // 
            this.lblUserDefinedExt_Disallow.AutoSize = false;
            this.lblUserDefinedExt_Disallow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserDefinedExt_Disallow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserDefinedExt_Disallow.Location = new System.Drawing.Point(15, 4);
            this.lblUserDefinedExt_Disallow.Name = "lblUserDefinedExt_Disallow";
            this.lblUserDefinedExt_Disallow.Size = new System.Drawing.Size(200, 23);
            this.lblUserDefinedExt_Disallow.TabIndex = 101;
            this.lblUserDefinedExt_Disallow.Text = "User Defined Extension";
            this.lblUserDefinedExt_Disallow.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUserDefinedExt_Disallow.ThemeName = "ControlDefault";
            // 
            // pan02_Backup
            // 
            this.pan02_Backup.Controls.Add(this.splitBackupExt);
            this.pan02_Backup.Location = new System.Drawing.Point(411, 100);
            this.pan02_Backup.Name = "pan02_Backup";
            this.pan02_Backup.Size = new System.Drawing.Size(74, 132);
            this.pan02_Backup.TabIndex = 36;
            // 
            // splitBackupExt
            // 
            this.splitBackupExt.Controls.Add(this.splitPanel3);
            this.splitBackupExt.Controls.Add(this.splitPanel4);
            this.splitBackupExt.Location = new System.Drawing.Point(12, 12);
            this.splitBackupExt.Name = "splitBackupExt";
            this.splitBackupExt.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitBackupExt.Size = new System.Drawing.Size(501, 233);
            this.splitBackupExt.SplitterWidth = 10;
            this.splitBackupExt.TabIndex = 17;
            this.splitBackupExt.TabStop = false;
            this.splitBackupExt.Text = "radSplitContainer1";
            this.splitBackupExt.ThemeName = "TelerikMetro";

            // 
            // splitPanel3
            // 
            this.splitPanel3.Controls.Add(this.gridPreDefinedExt);
            this.splitPanel3.Controls.Add(this.panel1);
            this.splitPanel3.Location = new System.Drawing.Point(0, 0);
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel3.Size = new System.Drawing.Size(246, 233);
            this.splitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.001006007F, 0F);
            this.splitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(1, 0);
            this.splitPanel3.TabIndex = 0;
            this.splitPanel3.TabStop = false;
            this.splitPanel3.Text = "splitPanel3";
            this.splitPanel3.ThemeName = "TelerikMetro";
            // 
            // gridPreDefinedExt
            // 
            this.gridPreDefinedExt.AllowDrop = true;
            this.gridPreDefinedExt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridPreDefinedExt.Location = new System.Drawing.Point(35, 49);
            this.gridPreDefinedExt.MasterTemplate.AllowAddNewRow = false;
            this.gridPreDefinedExt.MasterTemplate.AllowCellContextMenu = false;
            this.gridPreDefinedExt.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridPreDefinedExt.MasterTemplate.AllowDragToGroup = false;
            this.gridPreDefinedExt.MasterTemplate.AllowRowHeaderContextMenu = false;
            dn.EnableHeaderCheckBox = true;
            dn.HeaderText = "Apply";
            dn.Name = "Apply";
            dn.Width = 60;
            @do.HeaderText = "Language";
            @do.Name = "Language";
            dp.HeaderText = "Description";
            dp.MaxLength = 64;
            dp.Multiline = true;
            dp.Name = "Description";
            dp.ReadOnly = true;
            dp.Width = 200;
            dp.WrapText = true;
            dq.HeaderText = "Ext";
            dq.MaxLength = 10;
            dq.Name = "Ext";
            dq.ReadOnly = true;
            dq.Width = 100;
            dr.HeaderText = "ViewExt";
            dr.Name = "ViewExt";
            this.gridPreDefinedExt.MasterTemplate.Columns.Add(dn);
            this.gridPreDefinedExt.MasterTemplate.Columns.Add(@do);
            this.gridPreDefinedExt.MasterTemplate.Columns.Add(dp);
            this.gridPreDefinedExt.MasterTemplate.Columns.Add(dq);
            this.gridPreDefinedExt.MasterTemplate.Columns.Add(dr);
            this.gridPreDefinedExt.MasterTemplate.MultiSelect = true;
            this.gridPreDefinedExt.MasterTemplate.ShowGroupedColumns = true;
            this.gridPreDefinedExt.MasterTemplate.ViewDefinition = ds;
            this.gridPreDefinedExt.Name = "gridPreDefinedExt";
            this.gridPreDefinedExt.ShowGroupPanel = false;
            this.gridPreDefinedExt.ShowNoDataText = false;
            this.gridPreDefinedExt.Size = new System.Drawing.Size(118, 112);
            this.gridPreDefinedExt.TabIndex = 16;
            this.gridPreDefinedExt.ThemeName = "TelerikMetro";
            this.gridPreDefinedExt.CreateRow += gridPreDefined_CreateRow;
            this.gridPreDefinedExt.CellFormatting += gridBackupFolder_CellFormatting;
            this.gridPreDefinedExt.ValueChanged += gridPreDefinedExt_ValueChanged;
            this.gridPreDefinedExt.RowsChanged += gridPreDefinedExt_RowsChanged;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPreDefinedExt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(246, 30);
            this.panel1.TabIndex = 96;
            // 
            // lblPreDefinedExt
            // 
            this.lblPreDefinedExt.AutoSize = false;
            this.lblPreDefinedExt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreDefinedExt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPreDefinedExt.Location = new System.Drawing.Point(24, 3);
            this.lblPreDefinedExt.Name = "lblPreDefinedExt";
            this.lblPreDefinedExt.Size = new System.Drawing.Size(188, 23);
            this.lblPreDefinedExt.TabIndex = 100;
            this.lblPreDefinedExt.Text = "predefined extension";
            this.lblPreDefinedExt.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreDefinedExt.ThemeName = "ControlDefault";
            // 
            // splitPanel4
            // 
            this.splitPanel4.Controls.Add(this.gridUserDefinedExt);
            this.splitPanel4.Controls.Add(this.panel2);
            this.splitPanel4.Location = new System.Drawing.Point(256, 0);
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel4.Size = new System.Drawing.Size(245, 233);
            this.splitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.001006037F, 0F);
            this.splitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(-1, 0);
            this.splitPanel4.TabIndex = 1;
            this.splitPanel4.TabStop = false;
            this.splitPanel4.Text = "splitPanel4";
            this.splitPanel4.ThemeName = "TelerikMetro";
            // 
            // gridUserDefinedExt
            // 
            this.gridUserDefinedExt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridUserDefinedExt.Location = new System.Drawing.Point(7, 33);
            this.gridUserDefinedExt.MasterTemplate.AllowCellContextMenu = false;
            this.gridUserDefinedExt.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridUserDefinedExt.MasterTemplate.AllowColumnReorder = false;
            this.gridUserDefinedExt.MasterTemplate.AllowDragToGroup = false;
            this.gridUserDefinedExt.MasterTemplate.AllowRowHeaderContextMenu = false;
            dt.HeaderText = "Ext";
            dt.MaxLength = 10;
            dt.Name = "Ext";
            du.HeaderText = "Description";
            du.MaxLength = 64;
            du.Name = "Description";
            du.Width = 200;
            du.WrapText = true;
            this.gridUserDefinedExt.MasterTemplate.Columns.Add(dt);
            this.gridUserDefinedExt.MasterTemplate.Columns.Add(du);
            this.gridUserDefinedExt.MasterTemplate.ShowGroupedColumns = true;
            this.gridUserDefinedExt.MasterTemplate.ViewDefinition = dv;
            this.gridUserDefinedExt.Name = "gridUserDefinedExt";
            this.gridUserDefinedExt.ShowGroupPanel = false;
            this.gridUserDefinedExt.ShowNoDataText = false;
            this.gridUserDefinedExt.Size = new System.Drawing.Size(100, 100);
            this.gridUserDefinedExt.TabIndex = 98;
            this.gridUserDefinedExt.ThemeName = "TelerikMetro";
            this.gridUserDefinedExt.CellFormatting += gridBackupFolder_CellFormatting;
            this.gridUserDefinedExt.ValueChanging += gridUserDefinedExt_ValueChanging;
            this.gridUserDefinedExt.UserAddedRow += gridUserDefinedExt_UserAddedRow;
            this.gridUserDefinedExt.RowsChanged += gridUserDefinedExt_RowsChanged;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblUserDefinedExt);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(245, 30);
            this.panel2.TabIndex = 97;
            // 
            // lblUserDefinedExt
            // 
            this.lblUserDefinedExt.AutoSize = false;
            this.lblUserDefinedExt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserDefinedExt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserDefinedExt.Location = new System.Drawing.Point(15, 4);
            this.lblUserDefinedExt.Name = "lblUserDefinedExt";
            this.lblUserDefinedExt.Size = new System.Drawing.Size(200, 23);
            this.lblUserDefinedExt.TabIndex = 101;
            this.lblUserDefinedExt.Text = "User Defined Extension";
            this.lblUserDefinedExt.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUserDefinedExt.ThemeName = "ControlDefault";
            // 
            // pan01_Backup
            // 
             this.pan01_Backup.Controls.Add(this.optBasedOnAllow);
            this.pan01_Backup.Controls.Add(this.optBasedOnDisallow);
            this.pan01_Backup.Controls.Add(this.lblBasedOn);
            this.pan01_Backup.Location = new System.Drawing.Point(343, 96);
            this.pan01_Backup.Name = "pan01_Backup";
            this.pan01_Backup.Size = new System.Drawing.Size(54, 100);
            this.pan01_Backup.TabIndex = 40;
            // 
            // optBasedOnAllow
            // 
            this.optBasedOnAllow.AutoSize = false;
            this.optBasedOnAllow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optBasedOnAllow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optBasedOnAllow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optBasedOnAllow.Location = new System.Drawing.Point(58, 142);
            this.optBasedOnAllow.Name = "optBasedOnAllow";
            this.optBasedOnAllow.Size = new System.Drawing.Size(635, 52);
            this.optBasedOnAllow.TabIndex = 128;
            this.optBasedOnAllow.Text = "Based allowed extension";
            this.optBasedOnAllow.TextWrap = true;
            this.optBasedOnAllow.ThemeName = "TelerikMetro";
            this.optBasedOnAllow.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // optBasedOnDisallow
            // 
            this.optBasedOnDisallow.AutoSize = false;
            this.optBasedOnDisallow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optBasedOnDisallow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optBasedOnDisallow.Location = new System.Drawing.Point(58, 203);
            this.optBasedOnDisallow.Name = "optBasedOnDisallow";
            this.optBasedOnDisallow.Size = new System.Drawing.Size(635, 52);
            this.optBasedOnDisallow.TabIndex = 129;
            this.optBasedOnDisallow.TabStop = false;
            this.optBasedOnDisallow.Text = "Based disallowed extension";
            this.optBasedOnDisallow.TextWrap = true;
            this.optBasedOnDisallow.ThemeName = "TelerikMetro";
            // 
            // lblBasedOn
            // 
            this.lblBasedOn.AutoSize = false;
            this.lblBasedOn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBasedOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBasedOn.Location = new System.Drawing.Point(32, 38);
            this.lblBasedOn.Name = "lblBasedOn";
            this.lblBasedOn.Size = new System.Drawing.Size(688, 90);
            this.lblBasedOn.TabIndex = 125;
            this.lblBasedOn.Text = "choose method";
            this.lblBasedOn.ThemeName = "ControlDefault";
            // 
            // pan00_Backup
            // 
            this.pan00_Backup.Controls.Add(this.BF_PageMain);
            this.pan00_Backup.Location = new System.Drawing.Point(267, 104);
            this.pan00_Backup.Name = "pan00_Backup";
            this.pan00_Backup.Size = new System.Drawing.Size(70, 79);
            this.pan00_Backup.TabIndex = 35;
            // 
            // BF_PageMain
            // 
            this.BF_PageMain.Controls.Add(this.BF_RansomWare);
            this.BF_PageMain.Controls.Add(this.BF_UserDefined);
            this.BF_PageMain.DefaultPage = this.BF_RansomWare;
            this.BF_PageMain.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BF_PageMain.Location = new System.Drawing.Point(12, 11);
            this.BF_PageMain.Name = "BF_PageMain";
            this.BF_PageMain.SelectedPage = this.BF_RansomWare;
            this.BF_PageMain.Size = new System.Drawing.Size(571, 475);
            this.BF_PageMain.TabIndex = 57;
            this.BF_PageMain.Text = "radPageView1";
            this.BF_PageMain.ThemeName = "TelerikMetro";
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.BF_PageMain.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(-1));
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.BF_PageMain.GetChildAt(0))).ItemAlignment = Telerik.WinControls.UI.StripViewItemAlignment.Near;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.BF_PageMain.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.Fill;
            ((Telerik.WinControls.UI.RadPageViewElement)(Telerik.WinControls.UI.RadPageViewStripElement)(this.BF_PageMain.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Auto;
            // 
            // BF_RansomWare
            // 
            this.BF_RansomWare.Controls.Add(this.gridBackupRansomWareFolder);
            this.BF_RansomWare.ItemSize = new System.Drawing.SizeF(288F, 27F);
            this.BF_RansomWare.Location = new System.Drawing.Point(5, 33);
            this.BF_RansomWare.Name = "BF_RansomWare";
            this.BF_RansomWare.Size = new System.Drawing.Size(561, 437);
            this.BF_RansomWare.Text = "BF_RansomWare";
            // 
            // gridBackupRansomWareFolder
            // 
            this.gridBackupRansomWareFolder.AllowDrop = true;
            this.gridBackupRansomWareFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBackupRansomWareFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridBackupRansomWareFolder.Location = new System.Drawing.Point(0, 0);
            this.gridBackupRansomWareFolder.MasterTemplate.AllowAddNewRow = false;
            this.gridBackupRansomWareFolder.MasterTemplate.AllowCellContextMenu = false;
            this.gridBackupRansomWareFolder.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridBackupRansomWareFolder.MasterTemplate.AllowDragToGroup = false;
            this.gridBackupRansomWareFolder.MasterTemplate.AllowRowHeaderContextMenu = false;
            dw.EnableHeaderCheckBox = true;
            dw.HeaderText = "Apply";
            dw.Name = "Apply";
            dw.Width = 60;
            dx.HeaderText = "IsBackup";
            dx.Name = "IsBackup";
            dy.HeaderText = "Name";
            dy.MaxLength = 64;
            dy.Multiline = true;
            dy.Name = "Name";
            dy.ReadOnly = true;
            dy.Width = 200;
            dy.WrapText = true;
            dz.HeaderText = "TargetName";
            dz.MaxLength = 64;
            dz.Name = "TargetName";
            this.gridBackupRansomWareFolder.MasterTemplate.Columns.Add(dw);
            this.gridBackupRansomWareFolder.MasterTemplate.Columns.Add(dx);
            this.gridBackupRansomWareFolder.MasterTemplate.Columns.Add(dy);
            this.gridBackupRansomWareFolder.MasterTemplate.Columns.Add(dz);
            this.gridBackupRansomWareFolder.MasterTemplate.MultiSelect = true;
            this.gridBackupRansomWareFolder.MasterTemplate.ShowGroupedColumns = true;
            this.gridBackupRansomWareFolder.MasterTemplate.ViewDefinition = ea;
            this.gridBackupRansomWareFolder.Name = "gridBackupRansomWareFolder";
            this.gridBackupRansomWareFolder.ShowGroupPanel = false;
            this.gridBackupRansomWareFolder.ShowNoDataText = false;
            this.gridBackupRansomWareFolder.Size = new System.Drawing.Size(561, 437);
            this.gridBackupRansomWareFolder.TabIndex = 16;
            this.gridBackupRansomWareFolder.ThemeName = "TelerikMetro";
            // 
            // BF_UserDefined
            // 
            this.BF_UserDefined.Controls.Add(this.gridBackupFolder);
            this.BF_UserDefined.Controls.Add(this.pan00_Backup_Top);
            this.BF_UserDefined.Controls.Add(this.pan00_Backup_Middle);
            this.BF_UserDefined.ItemSize = new System.Drawing.SizeF(282F, 27F);
            this.BF_UserDefined.Location = new System.Drawing.Point(5, 33);
            this.BF_UserDefined.Name = "BF_UserDefined";
            this.BF_UserDefined.Size = new System.Drawing.Size(561, 437);
            this.BF_UserDefined.Text = "BF_UserDefined";
            // 
            // gridBackupFolder
            // 
            this.gridBackupFolder.Controls.Add(this.lblDropBackupFolder);
            this.gridBackupFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridBackupFolder.Location = new System.Drawing.Point(33, 138);
            this.gridBackupFolder.MasterTemplate.AllowAddNewRow = false;
            this.gridBackupFolder.MasterTemplate.AllowCellContextMenu = false;
            this.gridBackupFolder.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridBackupFolder.MasterTemplate.AllowDragToGroup = false;
            this.gridBackupFolder.MasterTemplate.AllowRowHeaderContextMenu = false;
            eb.HeaderText = "Name";
            eb.MaxLength = 1024;
            eb.Multiline = true;
            eb.Name = "Folder";
            eb.ReadOnly = true;
            eb.Width = 200;
            eb.WrapText = true;
            ec.HeaderText = "TargetName";
            ec.Name = "TargetName";
            this.gridBackupFolder.MasterTemplate.Columns.Add(eb);
            this.gridBackupFolder.MasterTemplate.Columns.Add(ec);
            this.gridBackupFolder.MasterTemplate.MultiSelect = true;
            this.gridBackupFolder.MasterTemplate.ShowGroupedColumns = true;
            this.gridBackupFolder.MasterTemplate.ViewDefinition = ed;
            this.gridBackupFolder.Name = "gridBackupFolder";
            this.gridBackupFolder.ShowGroupPanel = false;
            this.gridBackupFolder.ShowNoDataText = false;
            this.gridBackupFolder.Size = new System.Drawing.Size(309, 217);
            this.gridBackupFolder.TabIndex = 31;
            this.gridBackupFolder.ThemeName = "TelerikMetro";
            this.gridBackupFolder.CellFormatting += gridBackupFolder_CellFormatting;
            this.gridBackupFolder.SelectionChanged += new System.EventHandler(this.gridBackupFolder_SelectionChanged);
            this.gridBackupFolder.RowsChanged += gridBackupFolder_RowsChanged;
            this.gridBackupFolder.Resize += new System.EventHandler(this.gridBackupFolder_Resize);
            // 
            // lblDropBackupFolder
            // 
            this.lblDropBackupFolder.BackColor = System.Drawing.Color.White;
            this.lblDropBackupFolder.Font = new System.Drawing.Font("Segoe UI", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDropBackupFolder.ForeColor = System.Drawing.Color.Silver;
            this.lblDropBackupFolder.Image = global::JaldeRel.Properties.Resources.DragDrop;
            this.lblDropBackupFolder.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblDropBackupFolder.Location = new System.Drawing.Point(32, 47);
            this.lblDropBackupFolder.Name = "lblDropBackupFolder";
            this.lblDropBackupFolder.Size = new System.Drawing.Size(485, 164);
            this.lblDropBackupFolder.TabIndex = 52;
            this.lblDropBackupFolder.Text = "\r\nPlease drop the folder or files to be controlled here.";
            this.lblDropBackupFolder.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblDropBackupFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.lblDropBackupFolder.ThemeName = "ControlDefault";
            this.lblDropBackupFolder.Visible = false;
            // 
            // pan00_Backup_Top
            // 
            this.pan00_Backup_Top.Controls.Add(this.cmdBFDeleteItems);
            this.pan00_Backup_Top.Controls.Add(this.cmdBFAddItems);
            this.pan00_Backup_Top.Controls.Add(this.cmdBFSelectAll);
            this.pan00_Backup_Top.Location = new System.Drawing.Point(27, 6);
            this.pan00_Backup_Top.Name = "pan00_Backup_Top";
            this.pan00_Backup_Top.Size = new System.Drawing.Size(358, 85);
            this.pan00_Backup_Top.TabIndex = 0;
            // 
            // cmdBFDeleteItems
            // 
            this.cmdBFDeleteItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdBFDeleteItems.Location = new System.Drawing.Point(90, 5);
            this.cmdBFDeleteItems.Name = "cmdBFDeleteItems";
            this.cmdBFDeleteItems.Size = new System.Drawing.Size(80, 77);
            this.cmdBFDeleteItems.TabIndex = 24;
            this.cmdBFDeleteItems.Text = "Delete Item";
            this.cmdBFDeleteItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdBFDeleteItems.TextWrap = true;
            this.cmdBFDeleteItems.ThemeName = "TelerikMetro";
            this.cmdBFDeleteItems.EnabledChanged += new System.EventHandler(this.cmdBFDeleteItems_EnabledChanged);
            this.cmdBFDeleteItems.Click += new System.EventHandler(this.cmdBFDeleteItems_Click);
            this.cmdBFDeleteItems.MouseDown += cmdOptionApply_MouseDown;
            this.cmdBFDeleteItems.MouseHover += cmdOptionApply_MouseHover;
            // 
            // cmdBFAddItems
            // 
            this.cmdBFAddItems.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdBFAddItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdBFAddItems.Location = new System.Drawing.Point(10, 5);
            this.cmdBFAddItems.Name = "cmdBFAddItems";
            this.cmdBFAddItems.Size = new System.Drawing.Size(80, 77);
            this.cmdBFAddItems.TabIndex = 23;
            this.cmdBFAddItems.Text = "Add Item";
            this.cmdBFAddItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdBFAddItems.TextWrap = true;
            this.cmdBFAddItems.ThemeName = "TelerikMetro";
            this.cmdBFAddItems.EnabledChanged += new System.EventHandler(this.cmdBFAddItems_EnabledChanged);
            this.cmdBFAddItems.Click += new System.EventHandler(this.cmdBFAddItems_Click);
            this.cmdBFAddItems.MouseDown += cmdOptionApply_MouseDown;
            this.cmdBFAddItems.MouseHover += cmdOptionApply_MouseHover;
            // 
            // cmdBFSelectAll
            // 
            this.cmdBFSelectAll.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdBFSelectAll.Location = new System.Drawing.Point(170, 5);
            this.cmdBFSelectAll.Name = "cmdBFSelectAll";
            this.cmdBFSelectAll.Size = new System.Drawing.Size(80, 77);
            this.cmdBFSelectAll.TabIndex = 25;
            this.cmdBFSelectAll.Text = "Select Item";
            this.cmdBFSelectAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdBFSelectAll.TextWrap = true;
            this.cmdBFSelectAll.ThemeName = "TelerikMetro";
            this.cmdBFSelectAll.EnabledChanged += new System.EventHandler(this.cmdBFSelectAll_EnabledChanged);
            this.cmdBFSelectAll.Click += new System.EventHandler(this.cmdBFSelectAll_Click);
            this.cmdBFSelectAll.MouseDown += cmdOptionApply_MouseDown;
            this.cmdBFSelectAll.MouseHover += cmdOptionApply_MouseHover;
            // 
            // pan00_Backup_Middle
            // 
            this.pan00_Backup_Middle.Location = new System.Drawing.Point(15, 101);
            this.pan00_Backup_Middle.Name = "pan00_Backup_Middle";
            this.pan00_Backup_Middle.Size = new System.Drawing.Size(792, 5);
            this.pan00_Backup_Middle.TabIndex = 30;
            // 
            // panBackup_Menu
            // 
            this.panBackup_Menu.Controls.Add(this.lblMenu05_Backup);
            this.panBackup_Menu.Controls.Add(this.lblMenu04_Backup);
            this.panBackup_Menu.Controls.Add(this.lblMenu03_Backup);
            this.panBackup_Menu.Controls.Add(this.lblMenu02_Backup);
            this.panBackup_Menu.Controls.Add(this.lblMenu01_Backup);
            this.panBackup_Menu.Controls.Add(this.lblMenu00_Backup);
            this.panBackup_Menu.Controls.Add(this.picMenuMark_Backup);
            this.panBackup_Menu.Controls.Add(this.shapeContainer2);
            this.panBackup_Menu.Location = new System.Drawing.Point(11, 113);
            this.panBackup_Menu.Name = "panBackup_Menu";
            this.panBackup_Menu.Size = new System.Drawing.Size(250, 304);
            this.panBackup_Menu.TabIndex = 34;
            // 
            // lblMenu05_Backup
            // 
            this.lblMenu05_Backup.AutoSize = false;
            this.lblMenu05_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu05_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu05_Backup.Location = new System.Drawing.Point(21, 250);
            this.lblMenu05_Backup.Name = "lblMenu05_Backup";
            this.lblMenu05_Backup.Size = new System.Drawing.Size(214, 41);
            this.lblMenu05_Backup.TabIndex = 31;
            this.lblMenu05_Backup.Text = "Options";
            this.lblMenu05_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu04_Backup
            // 
            this.lblMenu04_Backup.AutoSize = false;
            this.lblMenu04_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu04_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu04_Backup.Location = new System.Drawing.Point(21, 203);
            this.lblMenu04_Backup.Name = "lblMenu04_Backup";
            this.lblMenu04_Backup.Size = new System.Drawing.Size(214, 41);
            this.lblMenu04_Backup.TabIndex = 30;
            this.lblMenu04_Backup.Text = "Backup Folder";
            this.lblMenu04_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu03_Backup
            // 
            this.lblMenu03_Backup.AutoSize = false;
            this.lblMenu03_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu03_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu03_Backup.Location = new System.Drawing.Point(21, 156);
            this.lblMenu03_Backup.Name = "lblMenu03_Backup";
            this.lblMenu03_Backup.Size = new System.Drawing.Size(214, 41);
            this.lblMenu03_Backup.TabIndex = 29;
            this.lblMenu03_Backup.Text = "Exception Process";
            this.lblMenu03_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu02_Backup
            // 
            this.lblMenu02_Backup.AutoSize = false;
            this.lblMenu02_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu02_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu02_Backup.Location = new System.Drawing.Point(21, 112);
            this.lblMenu02_Backup.Name = "lblMenu02_Backup";
            this.lblMenu02_Backup.Size = new System.Drawing.Size(214, 41);
            this.lblMenu02_Backup.TabIndex = 28;
            this.lblMenu02_Backup.Text = "Source Extension";
            this.lblMenu02_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu01_Backup
            // 
            this.lblMenu01_Backup.AutoSize = false;
            this.lblMenu01_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu01_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu01_Backup.Location = new System.Drawing.Point(21, 65);
            this.lblMenu01_Backup.Name = "lblMenu01_Backup";
            this.lblMenu01_Backup.Size = new System.Drawing.Size(214, 41);
            this.lblMenu01_Backup.TabIndex = 27;
            this.lblMenu01_Backup.Text = "Choose method";
            this.lblMenu01_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMenu00_Backup
            // 
            this.lblMenu00_Backup.AutoSize = false;
            this.lblMenu00_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu00_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu00_Backup.Location = new System.Drawing.Point(21, 18);
            this.lblMenu00_Backup.Name = "lblMenu00_Backup";
            this.lblMenu00_Backup.Size = new System.Drawing.Size(214, 41);
            this.lblMenu00_Backup.TabIndex = 26;
            this.lblMenu00_Backup.Text = "Source Folder";
            this.lblMenu00_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picMenuMark_Backup
            // 
            this.picMenuMark_Backup.Location = new System.Drawing.Point(0, 20);
            this.picMenuMark_Backup.Name = "picMenuMark_Backup";
            this.picMenuMark_Backup.Size = new System.Drawing.Size(5, 41);
            this.picMenuMark_Backup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMenuMark_Backup.TabIndex = 16;
            this.picMenuMark_Backup.TabStop = false;
            // 
            // shapeContainer2
            // 
            this.shapeContainer2.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {this.lineShape2});
            this.shapeContainer2.Size = new System.Drawing.Size(250, 304);
            this.shapeContainer2.TabIndex = 18;
            this.shapeContainer2.TabStop = false;
            // 
            // lineShape2
            // 
            this.lineShape2.BorderColor = System.Drawing.Color.SeaGreen;
            this.lineShape2.BorderWidth = 2;
            this.lineShape2.Name = "lineShape1";
            this.lineShape2.X1 = 245;
            this.lineShape2.X2 = 245;
            this.lineShape2.Y1 = -4;
            this.lineShape2.Y2 = 2000;
            // 
            // panBackup_Bottom
            // 
            this.panBackup_Bottom.Controls.Add(this.cmdNext_Backup);
            this.panBackup_Bottom.Controls.Add(this.cmdCancel_Backup);
            this.panBackup_Bottom.Controls.Add(this.cmdPrev_Backup);
            this.panBackup_Bottom.Location = new System.Drawing.Point(14, 442);
            this.panBackup_Bottom.Name = "panBackup_Bottom";
            this.panBackup_Bottom.Size = new System.Drawing.Size(901, 50);
            this.panBackup_Bottom.TabIndex = 50;
            // 
            // cmdNext_Backup
            // 
            this.cmdNext_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNext_Backup.Location = new System.Drawing.Point(714, 8);
            this.cmdNext_Backup.Name = "cmdNext_Backup";
            this.cmdNext_Backup.Size = new System.Drawing.Size(120, 32);
            this.cmdNext_Backup.TabIndex = 38;
            this.cmdNext_Backup.Text = "Next";
            this.cmdNext_Backup.ThemeName = "TelerikMetro";
            this.cmdNext_Backup.Click += new System.EventHandler(this.cmdNext_Backup_Click);
            // 
            // cmdCancel_Backup
            // 
            this.cmdCancel_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel_Backup.Location = new System.Drawing.Point(851, 8);
            this.cmdCancel_Backup.Name = "cmdCancel_Backup";
            this.cmdCancel_Backup.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel_Backup.TabIndex = 39;
            this.cmdCancel_Backup.Text = "Cancel";
            this.cmdCancel_Backup.ThemeName = "TelerikMetro";
            this.cmdCancel_Backup.Click += new System.EventHandler(this.cmdCancel_Backup_Click);
            // 
            // cmdPrev_Backup
            // 
            this.cmdPrev_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrev_Backup.Location = new System.Drawing.Point(579, 8);
            this.cmdPrev_Backup.Name = "cmdPrev_Backup";
            this.cmdPrev_Backup.Size = new System.Drawing.Size(120, 32);
            this.cmdPrev_Backup.TabIndex = 37;
            this.cmdPrev_Backup.Text = "Prev";
            this.cmdPrev_Backup.ThemeName = "TelerikMetro";
            this.cmdPrev_Backup.Click += new System.EventHandler(this.cmdPrev_Backup_Click);
            // 
            // panBackup_Middle
            // 
            this.panBackup_Middle.Location = new System.Drawing.Point(0, 75);
            this.panBackup_Middle.Name = "panBackup_Middle";
            this.panBackup_Middle.Size = new System.Drawing.Size(792, 10);
            this.panBackup_Middle.TabIndex = 28;
            // 
            // panBackup_Top
            // 
            this.panBackup_Top.Controls.Add(this.lblComment_Backup);
            this.panBackup_Top.Controls.Add(this.cmdToHome01_Backup);
            this.panBackup_Top.Location = new System.Drawing.Point(39, 3);
            this.panBackup_Top.Name = "panBackup_Top";
            this.panBackup_Top.Size = new System.Drawing.Size(601, 75);
            this.panBackup_Top.TabIndex = 52;
            // 
            // lblComment_Backup
            // 
            this.lblComment_Backup.AutoSize = false;            
            this.lblComment_Backup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComment_Backup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblComment_Backup.Location = new System.Drawing.Point(262, 4);
            this.lblComment_Backup.Name = "lblComment_Backup";
            this.lblComment_Backup.Size = new System.Drawing.Size(710, 68);
            this.lblComment_Backup.TabIndex = 100;
            this.lblComment_Backup.Text = "Comment";
            this.lblComment_Backup.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComment_Backup.ThemeName = "ControlDefault";
            // 
            // cmdToHome01_Backup
            // 
            this.cmdToHome01_Backup.AutoSize = true;
            this.cmdToHome01_Backup.Image = global::JaldeRel.Properties.Resources.back_click;
            this.cmdToHome01_Backup.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdToHome01_Backup.Location = new System.Drawing.Point(20, 15);
            this.cmdToHome01_Backup.Name = "cmdToHome01_Backup";
            this.cmdToHome01_Backup.Size = new System.Drawing.Size(64, 44);
            this.cmdToHome01_Backup.TabIndex = 45;
            this.cmdToHome01_Backup.ThemeName = "TelerikMetro";
            this.cmdToHome01_Backup.EnabledChanged += new System.EventHandler(this.cmdToHome01_EnabledChanged);
            this.cmdToHome01_Backup.Click += new System.EventHandler(this.cmdToHome01_Backup_Click);
            this.cmdToHome01_Backup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdToHome01_MouseDown);
            this.cmdToHome01_Backup.MouseEnter += new System.EventHandler(this.cmdToHome01_MouseEnter);
            this.cmdToHome01_Backup.MouseLeave += new System.EventHandler(this.cmdToHome01_MouseLeave);
        }
    }
}
