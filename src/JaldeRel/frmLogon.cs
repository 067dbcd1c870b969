/*
 * Prompts for a password and closes with DialogResult.OK only when the typed text matches the
 * global password. Cancel, or Escape through CancelButton, closes with DialogResult.Cancel. The
 * caller supplies the message shown above the field, and the form is kept on top of other windows.
 * Empty or wrong input keeps the dialog open, shows a message box and puts the focus back in the
 * field.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// Password prompt: OK only when the typed password equals clsGlobal.g_Password. Used at the
    /// start (clsRegister.CheckPassword) and for Exit, View Console and the logon hot key.
    /// </summary>
    public class frmLogon : Telerik.WinControls.UI.RadForm
    {
        private clsCommon.main refCommon = new clsCommon.main();
        /// <summary>
        /// Holds the caller's message until InitializeLanguage copies it into lblMessage.
        /// </summary>
        private string szMessage;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblMessage;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdCancel;

        public frmLogon(string szMessage)
        {
            // Stored before the controls are built, because InitializeLanguage reads it right
            // after InitializeComponent.
            this.szMessage = szMessage;

            InitializeComponent();
            InitializeLanguage();
        }

        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_product_block_ransomware;
            this.lblMessage.Text = this.szMessage;
            this.lblPassword.Text = clsLang.clsLang.msg_password;
            this.cmdOK.Text = clsLang.clsLang.msg_ok;
            this.cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            string szPassword = this.txtPassword.Text;

            // An empty entry gets a warning rather than the wrong-password error, and the field is
            // not cleared because it holds nothing.
            if (szPassword.Length == 0)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_com_inputpassword, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                this.txtPassword.Focus();
                return;
            }

            // A wrong password is refused and the dialog stays open for another try.
            if (szPassword != clsGlobal.clsGlobal.g_Password)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_com_wrong_password, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                // Clearing the field makes the next attempt start from an empty box rather than
                // from the masked wrong entry.
                this.txtPassword.Text = "";
                this.txtPassword.Focus();
                return;
            }

            // This is the only path that yields DialogResult.OK. The comparison is exact and
            // case-sensitive, so "Abc" does not match "abc".
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new System.Drawing.Point(24, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(392, 40);
            this.lblMessage.ForeColor = clsGlobal.clsGlobal.g_color_normal;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = false;
            this.lblPassword.Location = new System.Drawing.Point(24, 74);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(110, 24);
            this.lblPassword.Text = "Password";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(140, 72);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(276, 26);
            this.txtPassword.TabIndex = 0;
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(92, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(228, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            //
            // panBottom
            //
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(440, 50);
            //
            // frmLogon
            //
            this.ClientSize = new System.Drawing.Size(440, 170);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.Name = "frmLogon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
