using System.Drawing;

namespace JaldeRel
{
    partial class frmBlockRansomMain
    {
        private void InitializeComponentPart2()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            // 
            // grpPassword
            // 
            this.grpPassword.Controls.Add(this.txtPasswordConfirm);
            this.grpPassword.Controls.Add(this.cmdChangePassword);
            this.grpPassword.Controls.Add(this.lblChangePassword);
            this.grpPassword.Controls.Add(this.lblConfirmPassword);
            this.grpPassword.Controls.Add(this.lblCurPassword);
            this.grpPassword.Controls.Add(this.lblPassword);
            this.grpPassword.Controls.Add(this.chkSavePassword);
            this.grpPassword.Controls.Add(this.txtCurPassword);
            this.grpPassword.HeaderText = "update password";
            this.grpPassword.Location = new System.Drawing.Point(30, 261);
            this.grpPassword.Name = "grpPassword";
            this.grpPassword.Size = new System.Drawing.Size(677, 365);
            this.grpPassword.TabIndex = 80;
            this.grpPassword.Text = "update password";
            this.grpPassword.ThemeName = "TelerikMetro";
            this.txtPassword.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);
            //
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(259, 148);
            this.txtPassword.MaxLength = 64;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(378, 26);
            this.txtPassword.TabIndex = 82;
            this.txtPassword.ThemeName = "TelerikMetro";
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswordConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPasswordConfirm.Location = new System.Drawing.Point(259, 189);
            this.txtPasswordConfirm.MaxLength = 64;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.Size = new System.Drawing.Size(378, 26);
            this.txtPasswordConfirm.TabIndex = 83;
            this.txtPasswordConfirm.ThemeName = "TelerikMetro";
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);
            // 
            // cmdChangePassword
            // 
            this.cmdChangePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdChangePassword.Location = new System.Drawing.Point(268, 301);
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.Size = new System.Drawing.Size(200, 32);
            this.cmdChangePassword.TabIndex = 85;
            this.cmdChangePassword.Text = "Change";
            this.cmdChangePassword.TextWrap = true;
            this.cmdChangePassword.ThemeName = "TelerikMetro";
            // 
            // lblChangePassword
            // 
            this.lblChangePassword.AutoSize = false;
            this.lblChangePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangePassword.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblChangePassword.Location = new System.Drawing.Point(35, 43);
            this.lblChangePassword.Name = "lblChangePassword";
            this.lblChangePassword.Size = new System.Drawing.Size(602, 38);
            this.lblChangePassword.TabIndex = 96;
            this.lblChangePassword.Text = "Do you want to change password ?";
            this.lblChangePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChangePassword.ThemeName = "ControlDefault";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = false;
            this.lblConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConfirmPassword.Location = new System.Drawing.Point(44, 183);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(201, 38);
            this.lblConfirmPassword.TabIndex = 99;
            this.lblConfirmPassword.Text = "Password Confirm";
            this.lblConfirmPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConfirmPassword.ThemeName = "ControlDefault";
            // 
            // lblCurPassword
            // 
            this.lblCurPassword.AutoSize = false;
            this.lblCurPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurPassword.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCurPassword.Location = new System.Drawing.Point(44, 102);
            this.lblCurPassword.Name = "lblCurPassword";
            this.lblCurPassword.Size = new System.Drawing.Size(201, 38);
            this.lblCurPassword.TabIndex = 97;
            this.lblCurPassword.Text = "Current Password";
            this.lblCurPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurPassword.ThemeName = "ControlDefault";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPassword.Location = new System.Drawing.Point(44, 142);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(201, 38);
            this.lblPassword.TabIndex = 98;
            this.lblPassword.Text = "Change Password";
            this.lblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPassword.ThemeName = "ControlDefault";
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.AutoSize = false;
            this.chkSavePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSavePassword.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkSavePassword.Location = new System.Drawing.Point(44, 230);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new System.Drawing.Size(594, 54);
            this.chkSavePassword.TabIndex = 84;
            this.chkSavePassword.Text = "Would you want to save password to server ?";
            this.chkSavePassword.TextWrap = true;
            this.chkSavePassword.ThemeName = "TelerikMetro";
            // 
            // txtCurPassword
            // 
            this.txtCurPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCurPassword.Location = new System.Drawing.Point(259, 108);
            this.txtCurPassword.MaxLength = 64;
            this.txtCurPassword.Name = "txtCurPassword";
            this.txtCurPassword.PasswordChar = '*';
            this.txtCurPassword.Size = new System.Drawing.Size(378, 26);
            this.txtCurPassword.TabIndex = 81;
            this.txtCurPassword.ThemeName = "TelerikMetro";
            this.txtCurPassword.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);
            this.mainPage_Option.Controls.Add(this.chkUsingIdleTime);
            this.mainPage_Option.Controls.Add(this.intIdleTime);
            this.mainPage_Option.Controls.Add(this.lblMinutes);
            this.mainPage_Option.Controls.Add(this.lblUsingIdleTime);
            this.mainPage_Option.Controls.Add(this.lblAutoRun);
            this.mainPage_Option.Controls.Add(this.radLabel1);
            this.mainPage_Option.Controls.Add(this.lblUsingHotKey);
            this.mainPage_Option.Controls.Add(this.panBackGround01);
            this.mainPage_Option.Controls.Add(this.cboLanguage);
            this.mainPage_Option.Controls.Add(this.cboHotKey);
            this.mainPage_Option.Controls.Add(this.chkShift);
            this.mainPage_Option.Controls.Add(this.chkAlt);
            this.mainPage_Option.Controls.Add(this.chkCtrl);
            this.mainPage_Option.Controls.Add(this.chkUsingHotKey);
            this.mainPage_Option.Controls.Add(this.chkAutoRun);
            this.mainPage_Option.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Option.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Option.Name = "mainPage_Option";
            this.mainPage_Option.Size = new System.Drawing.Size(731, 655);            
            this.mainPage_Option.Text = "Option";
            // 
            // chkUsingIdleTime
            // 
            this.chkUsingIdleTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsingIdleTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkUsingIdleTime.Location = new System.Drawing.Point(32, 179);
            this.chkUsingIdleTime.Name = "chkUsingIdleTime";
            this.chkUsingIdleTime.Size = new System.Drawing.Size(324, 21);
            this.chkUsingIdleTime.TabIndex = 65;
            this.chkUsingIdleTime.Text = "If exceed given idle times, automatically protect PC";
            this.chkUsingIdleTime.ThemeName = "TelerikMetro";
            this.chkUsingIdleTime.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkUsingIdleTime_ToggleStateChanged);
            // 
            // intIdleTime
            // 
            this.intIdleTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intIdleTime.Location = new System.Drawing.Point(281, 208);
            this.intIdleTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.intIdleTime.Name = "intIdleTime";
            this.intIdleTime.Size = new System.Drawing.Size(58, 26);
            this.intIdleTime.TabIndex = 66;
            this.intIdleTime.TabStop = false;
            this.intIdleTime.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intIdleTime.ThemeName = "TelerikMetro";
            this.intIdleTime.ThousandsSeparator = true;
            this.intIdleTime.ValueChanged += new System.EventHandler(this.intIdleTime_ValueChanged);
            // 
            // lblMinutes
            // 
            this.lblMinutes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinutes.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblMinutes.Location = new System.Drawing.Point(350, 211);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(54, 21);
            this.lblMinutes.TabIndex = 97;
            this.lblMinutes.Text = "minutes";
            this.lblMinutes.ThemeName = "ControlDefault";
            // 
            // lblUsingIdleTime
            // 
            this.lblUsingIdleTime.AutoSize = false;
            this.lblUsingIdleTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingIdleTime.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblUsingIdleTime.Location = new System.Drawing.Point(52, 211);
            this.lblUsingIdleTime.Name = "lblUsingIdleTime";
            this.lblUsingIdleTime.Size = new System.Drawing.Size(206, 21);
            this.lblUsingIdleTime.TabIndex = 96;
            this.lblUsingIdleTime.Text = "Ilde time";
            this.lblUsingIdleTime.ThemeName = "ControlDefault";
            // 
            // lblAutoRun
            // 
            this.lblAutoRun.AutoSize = false;
            this.lblAutoRun.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoRun.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblAutoRun.Location = new System.Drawing.Point(52, 126);
            this.lblAutoRun.Name = "lblAutoRun";
            this.lblAutoRun.Size = new System.Drawing.Size(668, 38);
            this.lblAutoRun.TabIndex = 91;
            this.lblAutoRun.Text = "Evenif application is not loaded, protection is worked well";
            this.lblAutoRun.ThemeName = "ControlDefault";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.radLabel1.Location = new System.Drawing.Point(32, 407);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 21);
            this.radLabel1.TabIndex = 93;
            this.radLabel1.Text = "Select language";
            this.radLabel1.ThemeName = "ControlDefault";
            // 
            // lblUsingHotKey
            // 
            this.lblUsingHotKey.AutoSize = false;
            this.lblUsingHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingHotKey.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblUsingHotKey.Location = new System.Drawing.Point(52, 279);
            this.lblUsingHotKey.Name = "lblUsingHotKey";
            this.lblUsingHotKey.Size = new System.Drawing.Size(668, 38);
            this.lblUsingHotKey.TabIndex = 92;
            this.lblUsingHotKey.Text = "If hide application on System Tray, then must set hot-key for display main window";
            this.lblUsingHotKey.ThemeName = "ControlDefault";
            // 
            // panBackGround01
            // 
            this.panBackGround01.Controls.Add(this.cmdOptionApply);
            this.panBackGround01.Controls.Add(this.cmdOptionCancel);
            this.panBackGround01.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBackGround01.Location = new System.Drawing.Point(0, 0);
            this.panBackGround01.Name = "panBackGround01";
            this.panBackGround01.Size = new System.Drawing.Size(731, 85);
            this.panBackGround01.TabIndex = 79;
            // 
            // cmdOptionApply
            // 
            this.cmdOptionApply.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOptionApply.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdOptionApply.Location = new System.Drawing.Point(560, 5);
            this.cmdOptionApply.Name = "cmdOptionApply";
            this.cmdOptionApply.Size = new System.Drawing.Size(80, 77);
            this.cmdOptionApply.TabIndex = 80;
            this.cmdOptionApply.Text = "Apply";
            this.cmdOptionApply.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOptionApply.TextWrap = true;
            this.cmdOptionApply.ThemeName = "TelerikMetro";
            this.cmdOptionApply.EnabledChanged += new System.EventHandler(this.cmdOptionApply_EnabledChanged);
            this.cmdOptionApply.Click += new System.EventHandler(this.cmdOptionApply_Click);
            this.cmdOptionApply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdOptionApply.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // cmdOptionCancel
            // 
            this.cmdOptionCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOptionCancel.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdOptionCancel.Location = new System.Drawing.Point(640, 5);
            this.cmdOptionCancel.Name = "cmdOptionCancel";
            this.cmdOptionCancel.Size = new System.Drawing.Size(80, 77);
            this.cmdOptionCancel.TabIndex = 81;
            this.cmdOptionCancel.Text = "Cancel";
            this.cmdOptionCancel.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOptionCancel.TextWrap = true;
            this.cmdOptionCancel.ThemeName = "TelerikMetro";
            this.cmdOptionCancel.EnabledChanged += new System.EventHandler(this.cmdOptionCancel_EnabledChanged);
            this.cmdOptionCancel.Click += new System.EventHandler(this.cmdOptionCancel_Click);
            this.cmdOptionCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdOptionCancel.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboLanguage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLanguage.Location = new System.Drawing.Point(281, 405);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(248, 24);
            this.cboLanguage.TabIndex = 73;
            this.cboLanguage.ThemeName = "TelerikMetro";
            this.cboLanguage.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboLanguage_SelectedIndexChanged);
            // 
            // cboHotKey
            // 
            this.cboHotKey.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHotKey.Location = new System.Drawing.Point(281, 322);
            this.cboHotKey.Name = "cboHotKey";
            this.cboHotKey.Size = new System.Drawing.Size(58, 24);
            this.cboHotKey.TabIndex = 71;
            this.cboHotKey.ThemeName = "TelerikMetro";
            this.cboHotKey.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboHotKey_SelectedIndexChanged);
            // 
            // chkShift
            // 
            this.chkShift.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShift.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkShift.Location = new System.Drawing.Point(171, 324);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(50, 21);
            this.chkShift.TabIndex = 70;
            this.chkShift.Text = "Shift";
            this.chkShift.ThemeName = "TelerikMetro";
            this.chkShift.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkShift_ToggleStateChanged);
            // 
            // chkAlt
            // 
            this.chkAlt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkAlt.Location = new System.Drawing.Point(114, 324);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(40, 21);
            this.chkAlt.TabIndex = 69;
            this.chkAlt.Text = "Alt";
            this.chkAlt.ThemeName = "TelerikMetro";
            this.chkAlt.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkAlt_ToggleStateChanged);
            // 
            // chkCtrl
            // 
            this.chkCtrl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCtrl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkCtrl.Location = new System.Drawing.Point(52, 324);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(45, 21);
            this.chkCtrl.TabIndex = 68;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.ThemeName = "TelerikMetro";
            this.chkCtrl.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkCtrl_ToggleStateChanged);
            // 
            // chkUsingHotKey
            // 
            this.chkUsingHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsingHotKey.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkUsingHotKey.Location = new System.Drawing.Point(32, 254);
            this.chkUsingHotKey.Name = "chkUsingHotKey";
            this.chkUsingHotKey.Size = new System.Drawing.Size(241, 21);
            this.chkUsingHotKey.TabIndex = 67;
            this.chkUsingHotKey.Text = "Hide in System Tray when minimized";
            this.chkUsingHotKey.ThemeName = "TelerikMetro";
            this.chkUsingHotKey.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkUsingHotKey_ToggleStateChanged);
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoRun.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoRun.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkAutoRun.Location = new System.Drawing.Point(32, 100);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(284, 21);
            this.chkAutoRun.TabIndex = 64;
            this.chkAutoRun.Text = "After Reboot, start application automatically";
            this.chkAutoRun.ThemeName = "TelerikMetro";
            this.chkAutoRun.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkAutoRun.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkAutoRun_ToggleStateChanged);
            this.mainPage_Purchase.Controls.Add(this.txtSerialNo);
            this.mainPage_Purchase.Controls.Add(this.cmdLicense);
            this.mainPage_Purchase.Controls.Add(this.linkMainPage);
            this.mainPage_Purchase.Controls.Add(this.lblProductType);
            this.mainPage_Purchase.Controls.Add(this.lblProductType_c);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate_c);
            this.mainPage_Purchase.Controls.Add(this.lblSerialNo_c);
            this.mainPage_Purchase.Controls.Add(this.cmdPurchase);
            this.mainPage_Purchase.Controls.Add(this.lblPurchase);
            this.mainPage_Purchase.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Purchase.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Purchase.Name = "mainPage_Purchase";
            this.mainPage_Purchase.Size = new System.Drawing.Size(731, 655);            
            this.mainPage_Purchase.Text = "mainPage_Purchase";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.BackColor = System.Drawing.Color.Transparent;
            this.txtSerialNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSerialNo.Location = new System.Drawing.Point(323, 29);
            this.txtSerialNo.MaxLength = 64;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new System.Drawing.Size(287, 26);
            this.txtSerialNo.TabIndex = 112;
            this.txtSerialNo.TabStop = false;
            this.txtSerialNo.ThemeName = "TelerikMetro";
            // 
            // cmdLicense
            // 
            this.cmdLicense.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLicense.Location = new System.Drawing.Point(30, 381);
            this.cmdLicense.Name = "cmdLicense";
            this.cmdLicense.Size = new System.Drawing.Size(237, 32);
            this.cmdLicense.TabIndex = 111;
            this.cmdLicense.Text = "License";
            this.cmdLicense.ThemeName = "TelerikMetro";
            this.cmdLicense.Click += new System.EventHandler(this.cmdLicense_Click);
            // 
            // linkMainPage
            // 
            this.linkMainPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkMainPage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMainPage.ForeColor = System.Drawing.Color.Blue;
            this.linkMainPage.Location = new System.Drawing.Point(323, 316);
            this.linkMainPage.Name = "linkMainPage";
            this.linkMainPage.Size = new System.Drawing.Size(191, 21);
            this.linkMainPage.TabIndex = 110;
            this.linkMainPage.Text = "Visit page: www.dalmeTix.example";
            this.linkMainPage.Click += new System.EventHandler(this.linkMainPage_Click);
            // 
            // lblProductType
            // 
            this.lblProductType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblProductType.Location = new System.Drawing.Point(323, 65);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(56, 21);
            this.lblProductType.TabIndex = 102;
            this.lblProductType.Text = "Genuine";
            this.lblProductType.ThemeName = "ControlDefault";
            // 
            // lblProductType_c
            // 
            this.lblProductType_c.AutoSize = false;
            this.lblProductType_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType_c.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblProductType_c.Location = new System.Drawing.Point(30, 65);
            this.lblProductType_c.Name = "lblProductType_c";
            this.lblProductType_c.Size = new System.Drawing.Size(270, 21);
            this.lblProductType_c.TabIndex = 101;
            this.lblProductType_c.Text = "Product type";
            this.lblProductType_c.ThemeName = "ControlDefault";
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireDate.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblExpireDate.Location = new System.Drawing.Point(323, 98);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(75, 21);
            this.lblExpireDate.TabIndex = 100;
            this.lblExpireDate.Text = "0000-00-00";
            this.lblExpireDate.ThemeName = "ControlDefault";
            // 
            // lblExpireDate_c
            // 
            this.lblExpireDate_c.AutoSize = false;
            this.lblExpireDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireDate_c.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblExpireDate_c.Location = new System.Drawing.Point(30, 98);
            this.lblExpireDate_c.Name = "lblExpireDate_c";
            this.lblExpireDate_c.Size = new System.Drawing.Size(270, 21);
            this.lblExpireDate_c.TabIndex = 99;
            this.lblExpireDate_c.Text = "Expired at";
            this.lblExpireDate_c.ThemeName = "ControlDefault";
            // 
            // lblSerialNo_c
            // 
            this.lblSerialNo_c.AutoSize = false;
            this.lblSerialNo_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNo_c.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblSerialNo_c.Location = new System.Drawing.Point(30, 32);
            this.lblSerialNo_c.Name = "lblSerialNo_c";
            this.lblSerialNo_c.Size = new System.Drawing.Size(270, 21);
            this.lblSerialNo_c.TabIndex = 97;
            this.lblSerialNo_c.Text = "Serial No";
            this.lblSerialNo_c.ThemeName = "ControlDefault";
            // 
            // cmdPurchase
            // 
            this.cmdPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPurchase.Location = new System.Drawing.Point(30, 310);
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.Size = new System.Drawing.Size(237, 32);
            this.cmdPurchase.TabIndex = 96;
            this.cmdPurchase.Text = "Purchase";
            this.cmdPurchase.ThemeName = "TelerikMetro";
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            // 
            // lblPurchase
            // 
            this.lblPurchase.AutoSize = false;
            this.lblPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchase.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPurchase.Location = new System.Drawing.Point(30, 164);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(677, 113);
            this.lblPurchase.TabIndex = 95;
            this.lblPurchase.Text = "Do you want to extend your product life cycle?";
            this.lblPurchase.ThemeName = "ControlDefault";
            this.mainPage_Exit.Controls.Add(this.lblQuitApplication);
            this.mainPage_Exit.Controls.Add(this.cmdClose);
            this.mainPage_Exit.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Exit.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Exit.Name = "mainPage_Exit";
            this.mainPage_Exit.Size = new System.Drawing.Size(731, 655);            
            this.mainPage_Exit.Text = "Exit";
            // 
            // lblQuitApplication
            // 
            this.lblQuitApplication.AutoSize = false;
            this.lblQuitApplication.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuitApplication.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblQuitApplication.Location = new System.Drawing.Point(30, 157);
            this.lblQuitApplication.Name = "lblQuitApplication";
            this.lblQuitApplication.Size = new System.Drawing.Size(694, 83);
            this.lblQuitApplication.TabIndex = 98;
            this.lblQuitApplication.Text = "Really close application ?";
            this.lblQuitApplication.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuitApplication.ThemeName = "ControlDefault";
            // 
            // cmdClose
            // 
            this.cmdClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.Location = new System.Drawing.Point(30, 257);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(200, 32);
            this.cmdClose.TabIndex = 48;
            this.cmdClose.Text = "OK";
            this.cmdClose.TextWrap = true;
            this.cmdClose.ThemeName = "TelerikMetro";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
        
            this.grpCurrentPolicy.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpCurrentPolicy.Controls.Add(this.chkDenyPopup_Current);
            this.grpCurrentPolicy.Controls.Add(this.chkKillProcess_Current);
            this.grpCurrentPolicy.Controls.Add(this.chkDisplayPopup_Current);
            this.grpCurrentPolicy.Controls.Add(this.lblStartRansom_Current);
            this.grpCurrentPolicy.Controls.Add(this.lblStartRansom_Status_Current);
            this.grpCurrentPolicy.Controls.Add(this.chkStartRansom_Current);
            this.grpCurrentPolicy.HeaderText = "Summary";
            this.grpCurrentPolicy.Location = new System.Drawing.Point(30, 34);
            this.grpCurrentPolicy.Name = "grpCurrentPolicy";
            this.grpCurrentPolicy.Size = new System.Drawing.Size(677, 172);
            this.grpCurrentPolicy.TabIndex = 57;
            this.grpCurrentPolicy.Text = "Summary";
            this.grpCurrentPolicy.ThemeName = "TelerikMetro";
            // 
            // chkDenyPopup_Current
            // 
            this.chkDenyPopup_Current.AutoSize = false;
            this.chkDenyPopup_Current.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDenyPopup_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDenyPopup_Current.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkDenyPopup_Current.Location = new System.Drawing.Point(28, 76);
            this.chkDenyPopup_Current.Name = "chkDenyPopup_Current";
            this.chkDenyPopup_Current.ReadOnly = true;
            this.chkDenyPopup_Current.Size = new System.Drawing.Size(627, 38);
            this.chkDenyPopup_Current.TabIndex = 60;
            this.chkDenyPopup_Current.Text = "Shows the notification window when a blocked program tries to write to the Ransomware protection folder";
            this.chkDenyPopup_Current.TextWrap = true;
            this.chkDenyPopup_Current.ThemeName = "TelerikMetro";
            this.chkDenyPopup_Current.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkKillProcess_Current
            // 
            this.chkKillProcess_Current.AutoSize = false;
            this.chkKillProcess_Current.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKillProcess_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKillProcess_Current.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkKillProcess_Current.Location = new System.Drawing.Point(28, 124);
            this.chkKillProcess_Current.Name = "chkKillProcess_Current";
            this.chkKillProcess_Current.ReadOnly = true;
            this.chkKillProcess_Current.Size = new System.Drawing.Size(627, 38);
            this.chkKillProcess_Current.TabIndex = 60;
            this.chkKillProcess_Current.Text = "kill process if denied";
            this.chkKillProcess_Current.TextWrap = true;
            this.chkKillProcess_Current.ThemeName = "TelerikMetro";
            this.chkKillProcess_Current.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkDisplayPopup_Current
            // 
            this.chkDisplayPopup_Current.AutoSize = false;
            this.chkDisplayPopup_Current.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDisplayPopup_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisplayPopup_Current.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chkDisplayPopup_Current.Location = new System.Drawing.Point(564, 5);
            this.chkDisplayPopup_Current.Name = "chkDisplayPopup_Current";
            this.chkDisplayPopup_Current.ReadOnly = true;
            this.chkDisplayPopup_Current.Size = new System.Drawing.Size(96, 38);
            this.chkDisplayPopup_Current.TabIndex = 59;
            this.chkDisplayPopup_Current.Text = "A program not specified in the policy try write/delete to ransom ware protect folder, displays a notification window";
            this.chkDisplayPopup_Current.TextWrap = true;
            this.chkDisplayPopup_Current.ThemeName = "TelerikMetro";
            this.chkDisplayPopup_Current.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkDisplayPopup_Current.Visible = false;
            // 
            // lblStartRansom_Current
            // 
            this.lblStartRansom_Current.AutoSize = false;
            this.lblStartRansom_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartRansom_Current.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblStartRansom_Current.Location = new System.Drawing.Point(28, 27);
            this.lblStartRansom_Current.Name = "lblStartRansom_Current";
            this.lblStartRansom_Current.Size = new System.Drawing.Size(280, 38);
            this.lblStartRansom_Current.TabIndex = 108;
            this.lblStartRansom_Current.Text = "Start Block Ransomware";
            this.lblStartRansom_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartRansom_Current.ThemeName = "ControlDefault";
            // 
            // lblStartRansom_Status_Current
            // 
            this.lblStartRansom_Status_Current.AutoSize = false;
            this.lblStartRansom_Status_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartRansom_Status_Current.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblStartRansom_Status_Current.Location = new System.Drawing.Point(444, 27);
            this.lblStartRansom_Status_Current.Name = "lblStartRansom_Status_Current";
            this.lblStartRansom_Status_Current.Size = new System.Drawing.Size(201, 38);
            this.lblStartRansom_Status_Current.TabIndex = 109;
            this.lblStartRansom_Status_Current.Text = "Start policy";
            this.lblStartRansom_Status_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartRansom_Status_Current.ThemeName = "ControlDefault";
            // 
            // chkStartRansom_Current
            // 
            this.chkStartRansom_Current.Location = new System.Drawing.Point(332, 36);
            this.chkStartRansom_Current.Name = "chkStartRansom_Current";
            this.chkStartRansom_Current.ReadOnly = true;
            this.chkStartRansom_Current.Size = new System.Drawing.Size(59, 20);
            this.chkStartRansom_Current.TabIndex = 58;
            this.chkStartRansom_Current.Text = "radToggleSwitch1";
            this.chkStartRansom_Current.ThemeName = "TelerikMetro";
            this.chkStartRansom_Current.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Instant;
            // 
            // lstBlockControl
            // 
            this.lstBlockControl.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] { new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "TypeName"),
                                                                                                      new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Name")});
            this.lstBlockControl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstBlockControl.ItemSpacing = -1;
            this.lstBlockControl.Location = new System.Drawing.Point(8, 32);
            this.lstBlockControl.Name = "lstBlockControl";
            this.lstBlockControl.ShowGridLines = true;
            this.lstBlockControl.ShowGroups = true;
            this.lstBlockControl.Size = new System.Drawing.Size(659, 371);
            this.lstBlockControl.TabIndex = 62;
            this.lstBlockControl.Text = "radListView1";
            this.lstBlockControl.ThemeName = "TelerikMetro";
            this.lstBlockControl.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
            this.lstBlockControl.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lstBlockControl_CellFormatting);
            this.lstBlockControl.CellCreating += new Telerik.WinControls.UI.ListViewCellElementCreatingEventHandler(this.lstBlockControl_CellCreating);
            // 
            // gridViewLog
            // 
            this.gridViewLog.AllowDrop = true;
            this.gridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewLog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewLog.Location = new System.Drawing.Point(0, 213);
            this.gridViewLog.MasterTemplate.AllowAddNewRow = false;
            this.gridViewLog.MasterTemplate.AllowCellContextMenu = false;
            this.gridViewLog.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridViewLog.MasterTemplate.AllowDragToGroup = false;
            this.gridViewLog.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.HeaderText = "RowID";
            gridViewTextBoxColumn1.Name = "RowID";
            gridViewTextBoxColumn2.HeaderText = "TypeCode";
            gridViewTextBoxColumn2.Name = "TypeCode";
            gridViewTextBoxColumn3.HeaderText = "TypeName";
            gridViewTextBoxColumn3.Name = "TypeName";
            gridViewDateTimeColumn1.HeaderText = "Date";
            gridViewDateTimeColumn1.Name = "Date";
            gridViewTextBoxColumn4.HeaderText = "File Name";
            gridViewTextBoxColumn4.Name = "FileName";
            gridViewTextBoxColumn5.HeaderText = "Process Name";
            gridViewTextBoxColumn5.Name = "ProcessName";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 60;
            gridViewTextBoxColumn6.HeaderText = "Process Path";
            gridViewTextBoxColumn6.Multiline = true;
            gridViewTextBoxColumn6.Name = "ProcessPath";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 200;
            gridViewTextBoxColumn6.WrapText = true;
            this.gridViewLog.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
            this.gridViewLog.MasterTemplate.MultiSelect = true;
            this.gridViewLog.MasterTemplate.ShowGroupedColumns = true;
            this.gridViewLog.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridViewLog.Name = "gridViewLog";
            this.gridViewLog.ShowGroupPanel = false;
            this.gridViewLog.ShowNoDataText = false;
            this.gridViewLog.Size = new System.Drawing.Size(731, 442);
            this.gridViewLog.TabIndex = 96;
            this.gridViewLog.ThemeName = "TelerikMetro";
            this.gridViewLog.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridBackupFolder_CellFormatting);
            this.gridViewLog.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridViewLog_ViewCellFormatting);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 113);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(731, 10);
            this.panel4.TabIndex = 89;
            this.panLog_Top.Controls.Add(this.cmdDelete);
            this.panLog_Top.Controls.Add(this.chkBlockLogOnly);
            this.panLog_Top.Controls.Add(this.lblInterval);
            this.panLog_Top.Controls.Add(this.cmdToFile);
            this.panLog_Top.Controls.Add(this.dateFrom);
            this.panLog_Top.Controls.Add(this.cmdSearch);
            this.panLog_Top.Controls.Add(this.dateTo);
            this.panLog_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLog_Top.Location = new System.Drawing.Point(0, 0);
            this.panLog_Top.Name = "panLog_Top";
            this.panLog_Top.Size = new System.Drawing.Size(731, 113);
            this.panLog_Top.TabIndex = 88;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDelete.Location = new System.Drawing.Point(565, 44);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(150, 28);
            this.cmdDelete.TabIndex = 92;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.ThemeName = "TelerikMetro";
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // chkBlockLogOnly
            // 
            this.chkBlockLogOnly.AutoSize = false;
            this.chkBlockLogOnly.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
