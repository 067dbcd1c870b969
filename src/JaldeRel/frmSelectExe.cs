/*
 * Offers a choice between a rule for one file and a rule for every file of its publisher, worded
 * for allow or for disallow by the ActionType passed in. The constructor stores the parent,
 * action, file and publisher before building the controls, because InitializeLanguage reads them
 * to fill in the labels. On Load the dialog is stretched to the parent's width and placed over it,
 * the central panel is centred in the remaining client area, and the two buttons are laid out. The
 * choice comes back only as the DialogResult.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// Asks whether a signed application is allowed (or blocked) by its file or by its publisher.
    /// ShowDialog returns OK for the file, Yes for the publisher and Cancel for neither.
    /// </summary>
    public class frmSelectExe : Telerik.WinControls.UI.RadForm
    {
        private clsCommon.main refCommon = new clsCommon.main();
        private Form parentWnd;
        private clsCommon.main.ActionType dwActionType;
        private string szFile;
        private string szPublisher;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadButton cmdCancel;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadLabel lblSelect;
        private Telerik.WinControls.UI.RadRadioButton optApplication;
        private Telerik.WinControls.UI.RadLabel lblApplication;
        private Telerik.WinControls.UI.RadRadioButton optCompany;
        private Telerik.WinControls.UI.RadLabel lblCompany;
        private System.Windows.Forms.Panel panCenter;
        private System.Windows.Forms.Panel panBottom;

        /// <summary>
        /// parent may be null; it is used only for placement in Load. szPublisher is the file's
        /// signature publisher from GetFileSignature.
        /// </summary>
        public frmSelectExe(Form parent, clsCommon.main.ActionType dwActionType, string szFile, string szPublisher)
        {
            this.parentWnd = parent;
            this.dwActionType = dwActionType;
            this.szFile = szFile;
            this.szPublisher = szPublisher;

            InitializeComponent();
            // InitializeStep runs before InitializeLanguage. It re-applies the bottom panel's
            // docking and sets its background from g_PanelColor_BackGround, which the designer
            // code leaves unset.
            InitializeStep();
            InitializeLanguage();
        }
        private void InitializeStep()
        {
            this.panBottom.Dock = DockStyle.Bottom;
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
        }
        private void InitializeLanguage()
        {
            // Any ActionType other than allow gets the disallow wording.
            if (this.dwActionType == clsCommon.main.ActionType.allow)
            {
                this.Text = clsLang.clsLang.msg_ransom_which_title;
                this.lblSelect.Text = clsLang.clsLang.msg_ransom_which_select;
                this.optApplication.Text = clsLang.clsLang.msg_ransom_select_application;
                this.optCompany.Text = clsLang.clsLang.msg_ransom_select_company;
            }
            else
            {
                this.Text = clsLang.clsLang.msg_ransom_which_title_disallow;
                this.lblSelect.Text = clsLang.clsLang.msg_ransom_which_select_disallow;
                this.optApplication.Text = clsLang.clsLang.msg_ransom_select_application_disallow;
                this.optCompany.Text = clsLang.clsLang.msg_ransom_select_company_disallow;
            }

            // The file and the publisher are shown exactly as passed, after a localized prefix.
            this.lblApplication.Text = clsLang.clsLang.msg_application + " : " + this.szFile;
            this.lblCompany.Text = clsLang.clsLang.msg_company + " : " + this.szPublisher;

            this.cmdOK.Text = clsLang.clsLang.msg_ok;
            this.cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        private void cmdOK_Click(Object sender, System.EventArgs e)
        {
            // OK keeps the rule on the file's path, Yes on its publisher.
            if (this.optCompany.IsChecked)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                // The file option is checked by default, so pressing OK without changing the
                // choice yields OK.
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }
        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// KeyPreview is on and this form sets no AcceptButton or CancelButton, so Escape and
        /// Return are handled here. Each acts only while its button is enabled and visible, and
        /// neither handler uses the null EventArgs.
        /// </summary>
        private void frmSelectExe_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape) && this.cmdCancel.Enabled && this.cmdCancel.Visible)
            {
                cmdCancel_Click(sender, null);
            }

            if ((e.KeyCode == Keys.Return) && this.cmdOK.Enabled && this.cmdOK.Visible)
            {
                cmdOK_Click(sender, null);
            }
        }
        private void frmSelectExe_Load(System.Object sender, System.EventArgs e)
        {
            // Placed like frmFolderOrUser: the parent's width, centred vertically on it.
            if ((this.parentWnd != null) && (this.parentWnd.WindowState != FormWindowState.Minimized))
            {
                this.Size = new System.Drawing.Size(this.parentWnd.Size.Width, this.Height);
                // With parent Top 100, Height 600 and dialog Height 340, the top is 100 + 260 / 2
                // = 230. When the result is not above zero, as with parent Top -50 and Height 200
                // giving -50 + (-140) / 2 = -120, the dialog's top falls back to the parent's Top.
                this.Location = new System.Drawing.Point(this.parentWnd.Left, (this.parentWnd.Top + ((this.parentWnd.Height) - (this.Height)) / 2) > 0 ? this.parentWnd.Top + ((this.parentWnd.Height) - (this.Height)) / 2 : this.parentWnd.Top);
            }

            // Centres the panel above the bottom bar using the client size after any resize. With
            // the designer's 671 by 315 and a 50-high bar, (671 - 572) / 2 = 49 and (315 - 50 -
            // 204) / 2 = 30 by integer division.
            this.panCenter.Location = new System.Drawing.Point((this.ClientSize.Width - this.panCenter.Size.Width) / 2, (this.ClientSize.Height - this.panBottom.Height - this.panCenter.Size.Height) / 2);
            // Anchor None, set after placement, keeps the panel at the same relative position if
            // the form is resized later.
            this.panCenter.Anchor = AnchorStyles.None;
            refCommon.buttonToCenter(2, this, this.cmdOK, this.cmdCancel, null);
        }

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
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.lblSelect = new Telerik.WinControls.UI.RadLabel();
            this.optApplication = new Telerik.WinControls.UI.RadRadioButton();
            this.lblApplication = new Telerik.WinControls.UI.RadLabel();
            this.optCompany = new Telerik.WinControls.UI.RadRadioButton();
            this.lblCompany = new Telerik.WinControls.UI.RadLabel();
            this.panCenter = new System.Windows.Forms.Panel();
            this.panBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompany)).BeginInit();
            this.panCenter.SuspendLayout();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // cmdCancel
            //
            this.cmdCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(420, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 37;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ThemeName = "TelerikMetro";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            //
            // cmdOK
            //
            this.cmdOK.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOK.Location = new System.Drawing.Point(283, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 36;
            this.cmdOK.Text = "OK";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // lblSelect
            //
            this.lblSelect.AutoSize = false;
            this.lblSelect.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblSelect.Location = new System.Drawing.Point(14, 8);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(543, 24);
            this.lblSelect.TabIndex = 30;
            this.lblSelect.Text = "Which would you like to allow?";
            this.lblSelect.ThemeName = "ControlDefault";
            //
            // optApplication
            //
            this.optApplication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optApplication.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optApplication.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.optApplication.Location = new System.Drawing.Point(14, 48);
            this.optApplication.Name = "optApplication";
            this.optApplication.Size = new System.Drawing.Size(543, 21);
            this.optApplication.TabIndex = 31;
            this.optApplication.Text = "This application";
            this.optApplication.ThemeName = "TelerikMetro";
            this.optApplication.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            //
            // lblApplication
            //
            this.lblApplication.AutoSize = false;
            this.lblApplication.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplication.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblApplication.Location = new System.Drawing.Point(42, 72);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.Size = new System.Drawing.Size(515, 40);
            this.lblApplication.TabIndex = 32;
            this.lblApplication.Text = "Application :";
            this.lblApplication.ThemeName = "ControlDefault";
            //
            // optCompany
            //
            this.optCompany.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCompany.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.optCompany.Location = new System.Drawing.Point(14, 120);
            this.optCompany.Name = "optCompany";
            this.optCompany.Size = new System.Drawing.Size(543, 21);
            this.optCompany.TabIndex = 33;
            this.optCompany.Text = "Every application of this publisher";
            this.optCompany.ThemeName = "TelerikMetro";
            //
            // lblCompany
            //
            this.lblCompany.AutoSize = false;
            this.lblCompany.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.lblCompany.Location = new System.Drawing.Point(42, 144);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(515, 40);
            this.lblCompany.TabIndex = 34;
            this.lblCompany.Text = "Company :";
            this.lblCompany.ThemeName = "ControlDefault";
            //
            // panCenter
            //
            this.panCenter.Controls.Add(this.lblSelect);
            this.panCenter.Controls.Add(this.optApplication);
            this.panCenter.Controls.Add(this.lblApplication);
            this.panCenter.Controls.Add(this.optCompany);
            this.panCenter.Controls.Add(this.lblCompany);
            this.panCenter.Location = new System.Drawing.Point(50, 29);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(572, 204);
            this.panCenter.TabIndex = 29;
            //
            // panBottom
            //
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 265);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(671, 50);
            this.panBottom.TabIndex = 35;
            //
            // frmSelectExe
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 315);
            this.ControlBox = false;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panCenter);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmSelectExe";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmSelectExe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectExe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCompany)).EndInit();
            this.panCenter.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
