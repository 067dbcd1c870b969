namespace JaldeRel
{
	partial class frmNotify
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.cmdOK = new Telerik.WinControls.UI.RadButton();
			this.chkNotify = new Telerik.WinControls.UI.RadCheckBox();
			this.lblNotify = new Telerik.WinControls.UI.RadLabel();
			this.panBottom = new System.Windows.Forms.Panel();
			this.picBackup = new System.Windows.Forms.PictureBox();
			this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
			((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNotify)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNotify)).BeginInit();
			this.panBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBackup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdOK.Location = new System.Drawing.Point(337, 8);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(120, 32);
			this.cmdOK.TabIndex = 125;
			this.cmdOK.Text = "OK";
			this.cmdOK.ThemeName = "TelerikMetro";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// chkNotify
			// 
			this.chkNotify.AutoSize = false;
			this.chkNotify.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkNotify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.chkNotify.Location = new System.Drawing.Point(12, 347);
			this.chkNotify.Name = "chkNotify";
			this.chkNotify.Size = new System.Drawing.Size(458, 38);
			this.chkNotify.TabIndex = 126;
			this.chkNotify.Text = "Do not show me today";
			this.chkNotify.TextWrap = true;
			this.chkNotify.ThemeName = "TelerikMetro";
			// 
			// lblNotify
			// 
			this.lblNotify.AutoSize = false;
			this.lblNotify.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNotify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblNotify.Location = new System.Drawing.Point(12, 12);
			this.lblNotify.Name = "lblNotify";
			this.lblNotify.Size = new System.Drawing.Size(458, 104);
			this.lblNotify.TabIndex = 127;
			this.lblNotify.Text = "This folder is a backup folder, so you can not create, delete, or modify files here.\\n\\nTo allow ";
			this.lblNotify.ThemeName = "ControlDefault";
			// 
			// panBottom
			// 
			this.panBottom.Controls.Add(this.cmdOK);
			this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBottom.Location = new System.Drawing.Point(0, 391);
			this.panBottom.Name = "panBottom";
			this.panBottom.Size = new System.Drawing.Size(480, 50);
			this.panBottom.TabIndex = 128;
			// 
			// picBackup
			// 
			this.picBackup.Location = new System.Drawing.Point(12, 122);
			this.picBackup.Name = "picBackup";
			this.picBackup.Size = new System.Drawing.Size(458, 220);
			this.picBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBackup.TabIndex = 0;
			this.picBackup.TabStop = false;
			// 
			// frmNotify
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 441);
			this.ControlBox = false;
			this.Controls.Add(this.picBackup);
			this.Controls.Add(this.panBottom);
			this.Controls.Add(this.lblNotify);
			this.Controls.Add(this.chkNotify);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmNotify";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmNotify";
			this.ThemeName = "TelerikMetro";
			this.Load += new System.EventHandler(this.frmNotify_Load);
			((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNotify)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNotify)).EndInit();
			this.panBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBackup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		private Telerik.WinControls.UI.RadButton cmdOK;
		private Telerik.WinControls.UI.RadCheckBox chkNotify;
		private Telerik.WinControls.UI.RadLabel lblNotify;
		private System.Windows.Forms.Panel panBottom;
		private System.Windows.Forms.PictureBox picBackup;
	}
}
