/*
 * Collects a new password twice and rejects it when it is empty, when it contains any character of
 * g_NotAllowedPasswordChar, or when the two entries differ; otherwise it passes the password to
 * clsSQLite.SetRegisterPassword. The checks run in that order on each OK click. Each failure shows
 * a warning, moves focus and leaves the dialog open. The password is copied to g_Password and the
 * dialog closes with OK only after the store call returns without an exception. Cancel closes with
 * Cancel and changes nothing.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// First run: sets the program password (typed twice, none of g_NotAllowedPasswordChar) and
    /// stores it with clsSQLite.SetRegisterPassword. OK means the password is set.
    /// </summary>
    public class frmPassword : Telerik.WinControls.UI.RadForm
    {
        private clsCommon.main refCommon = new clsCommon.main();
        private clsLog.main refLog = new clsLog.main();

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblInfo;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadLabel lblPasswordConfirm;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadTextBox txtPasswordConfirm;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdCancel;

        public frmPassword()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's English
            // placeholders.
            InitializeLanguage();
        }

        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_product_block_ransomware;
            this.lblInfo.Text = clsLang.clsLang.msg_com_password_register;
            this.lblPassword.Text = clsLang.clsLang.msg_password;
            this.lblPasswordConfirm.Text = clsLang.clsLang.msg_confirmpassword;
            this.cmdOK.Text = clsLang.clsLang.msg_ok;
            this.cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed before any check, so "abc " and "abc" count as the same
            // password, and a field holding only spaces counts as empty.
            string szPassword = this.txtPassword.Text.Trim();
            string szPasswordConfirm = this.txtPasswordConfirm.Text.Trim();

            if (szPassword.Length == 0)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_com_inputpassword, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                this.txtPassword.Focus();
                return;
            }

            // The warning appends the forbidden characters themselves, so the user can see which
            // ones to remove.
            if (szPassword.IndexOfAny(clsGlobal.clsGlobal.g_NotAllowedPasswordChar.ToCharArray()) >= 0)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_com_password_fail_register + " " + clsGlobal.clsGlobal.g_NotAllowedPasswordChar, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                this.txtPassword.Focus();
                return;
            }

            // This is an ordinal, case-sensitive comparison of the trimmed strings. Only the
            // confirmation box is cleared, so the first entry stays for a second try.
            if (szPassword != szPasswordConfirm)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_com_compare_password, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                this.txtPasswordConfirm.Text = "";
                this.txtPasswordConfirm.Focus();
                return;
            }

            try
            {
                // Kept on this computer only; nothing is sent to the server here.
                clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
                refSQLite.SetRegisterPassword(szPassword, false);
            }
            catch (Exception ex)
            {
                // A failed store is logged and reported, and the return keeps the dialog open with
                // g_Password unchanged.
                refLog.WriteLogFile(string.Format("Exception on SetRegisterPassword. Error={0}", ex.Message), clsLog.main.LogType.Error);
                refCommon.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, ex.Message), MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return;
            }

            // Set only here, after SetRegisterPassword has returned without throwing, so every
            // earlier exit leaves the global as it was.
            clsGlobal.clsGlobal.g_Password = szPassword;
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

        /// <summary>
        /// With ControlBox off the dialog shows no close box, so OK and Cancel, or Enter and Escape
        /// through AcceptButton and CancelButton, end it. Both password boxes cap input at 32
        /// characters, mask it with '*' and have shortcuts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Telerik.WinControls.UI.RadLabel();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblPasswordConfirm = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.txtPasswordConfirm = new Telerik.WinControls.UI.RadTextBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // lblInfo
            //
            this.lblInfo.AutoSize = false;
            this.lblInfo.Location = new System.Drawing.Point(24, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(412, 40);
            this.lblInfo.ForeColor = clsGlobal.clsGlobal.g_color_normal;
            //
            // lblPassword
            //
            this.lblPassword.AutoSize = false;
            this.lblPassword.Location = new System.Drawing.Point(24, 74);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(150, 24);
            this.lblPassword.Text = "Password";
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(180, 72);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(256, 26);
            this.txtPassword.TabIndex = 0;
            //
            // lblPasswordConfirm
            //
            this.lblPasswordConfirm.AutoSize = false;
            this.lblPasswordConfirm.Location = new System.Drawing.Point(24, 110);
            this.lblPasswordConfirm.Name = "lblPasswordConfirm";
            this.lblPasswordConfirm.Size = new System.Drawing.Size(150, 24);
            this.lblPasswordConfirm.Text = "Confirm password";
            //
            // txtPasswordConfirm
            //
            this.txtPasswordConfirm.Location = new System.Drawing.Point(180, 108);
            this.txtPasswordConfirm.MaxLength = 32;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.ShortcutsEnabled = false;
            this.txtPasswordConfirm.Size = new System.Drawing.Size(256, 26);
            this.txtPasswordConfirm.TabIndex = 1;
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(102, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(238, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 3;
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
            this.panBottom.Size = new System.Drawing.Size(460, 50);
            //
            // frmPassword
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(460, 200);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPasswordConfirm);
            this.Controls.Add(this.txtPasswordConfirm);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
