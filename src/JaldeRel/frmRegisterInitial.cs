/*
 * Sends the typed serial number to clsRegister.GetProdInformationFromSite on each Register click,
 * together with the activation key once the dialog is in activation mode, and reacts to the
 * answer. A Normal answer writes the serial number to the registry through SetSerialNoToRegistry
 * and closes with OK. A duplicate-serial answer triggers a second call with the flag set to true,
 * then switches the dialog into activation mode so the next click carries the key. Any other
 * answer, or an exception, shows a message and leaves the dialog open for another attempt.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// Registration: the serial number (and in "NeedActivation" mode the activation key) is checked
    /// by the licence server through clsRegister.GetProdInformationFromSite. OK only when the
    /// server answers Normal; every refusal is reported and the dialog stays open.
    /// </summary>
    public class frmRegisterInitial : Telerik.WinControls.UI.RadForm
    {
        private clsCommon.main refCommon = new clsCommon.main();
        private clsLog.main refLog = new clsLog.main();
        private clsRegister.clsRegister refRegister = new clsRegister.clsRegister();
        /// <summary>
        /// Starts false and is set only by SetActivationMode. Once true it stays true for the
        /// dialog's life, and only then is the key box read.
        /// </summary>
        private bool bNeedActivation;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblInfo;
        private Telerik.WinControls.UI.RadLabel lblSerialNo;
        private Telerik.WinControls.UI.RadTextBox txtSerialNo;
        private Telerik.WinControls.UI.RadLabel lblActivationKey;
        private Telerik.WinControls.UI.RadTextBox txtActivationKey;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdCancel;

        /// <summary>
        /// szMode "" registers a serial number (szOldSerialNo, the one kept in the registry, is
        /// offered); "NeedActivation" re-activates the registered serial number with a key.
        /// </summary>
        public frmRegisterInitial(string szMode, string szOldSerialNo)
        {
            InitializeComponent();
            InitializeLanguage();

            // Any other mode string, not only "", takes the registration path. In activation mode
            // szOldSerialNo is ignored and g_SerialNo is shown instead.
            if (szMode == "NeedActivation")
            {
                SetActivationMode(clsGlobal.clsGlobal.g_SerialNo);
            }
            else
            {
                this.txtSerialNo.Text = szOldSerialNo;
            }
        }

        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_register_window;
            this.lblInfo.Text = clsLang.clsLang.msg_register_input_serialno;
            this.lblSerialNo.Text = clsLang.clsLang.msg_serialno;
            this.lblActivationKey.Text = clsLang.clsLang.msg_activationkey;
            this.cmdOK.Text = clsLang.clsLang.msg_register;
            this.cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        /// <summary>
        /// Shared by the constructor's "NeedActivation" mode and the duplicate-serial answer. It
        /// overwrites the serial box, replaces the info text with the duplicate message, and
        /// reveals the hidden key label and box.
        /// </summary>
        private void SetActivationMode(string szSerialNo)
        {
            this.bNeedActivation = true;
            this.txtSerialNo.Text = szSerialNo;
            this.lblInfo.Text = clsLang.clsLang.msg_register_duplicate;
            this.lblActivationKey.Visible = true;
            this.txtActivationKey.Visible = true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The box upper-cases input and limits it to 23 characters; Trim removes surrounding
            // spaces, so a blank entry counts as empty.
            string szSerialNo = this.txtSerialNo.Text.Trim();
            string szActivationKey = "";
            string szEMail = "";

            if (szSerialNo.Length == 0)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_input_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                this.txtSerialNo.Focus();
                return;
            }

            if (this.bNeedActivation)
            {
                szActivationKey = this.txtActivationKey.Text.Trim();
            }

            clsRegister.clsRegister.RegisterType dwRet;
            try
            {
                dwRet = refRegister.GetProdInformationFromSite(szSerialNo, szActivationKey, false, ref szEMail);
            }
            catch (Exception ex)
            {
                // Unlike the server's own error answers, a thrown exception is shown with its
                // message text through msg_com_error_01, and the dialog stays open.
                refLog.WriteLogFile(string.Format("Exception on GetProdInformationFromSite. Error={0}", ex.Message), clsLog.main.LogType.Error);
                refCommon.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, ex.Message), MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return;
            }

            switch (dwRet)
            {
                case clsRegister.clsRegister.RegisterType.Normal:
                    // Stores the trimmed, upper-cased serial number under g_ProductType before
                    // closing.
                    refRegister.SetSerialNoToRegistry(clsGlobal.clsGlobal.g_ProductType, szSerialNo);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                case clsRegister.clsRegister.RegisterType.Expired:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_expired, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                case clsRegister.clsRegister.RegisterType.Error_DuplicateSerialNo:
                    // The serial number is in use elsewhere: the server mails an activation key.
                    try
                    {
                        // The result of this call is ignored and a failure is only logged. The
                        // notice below is shown either way, with whatever szEMail holds after the
                        // two calls.
                        refRegister.GetProdInformationFromSite(szSerialNo, "", true, ref szEMail);
                    }
                    catch (Exception ex)
                    {
                        refLog.WriteLogFile(string.Format("Exception on GetProdInformationFromSite(SendEMail). Error={0}", ex.Message), clsLog.main.LogType.Error);
                    }
                    refCommon.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_register_duplicate_send_activationkey, refCommon.SetEMailMask(szEMail)), MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    // The mode switches only after the notice, so the next Register click sends
                    // the same serial number with the key typed into the now-visible box.
                    SetActivationMode(szSerialNo);
                    return;
                case clsRegister.clsRegister.RegisterType.Error_WrongReActivateKey:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_activatekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    return;
                case clsRegister.clsRegister.RegisterType.Error_WrongSerialNo:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    return;
                // A network failure here is simply an error to retry; there is no fallback to a
                // stored licence as in frmRegisterCheck.
                case clsRegister.clsRegister.RegisterType.Error_Network:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_network_fail, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    return;
                // Error_DB and any other unlisted answer land here with the internal-error
                // message.
                default:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_internal_error, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    return;
            }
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
        /// The key label and box start hidden and are revealed only by SetActivationMode. Enter
        /// clicks Register through AcceptButton, and Escape clicks Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Telerik.WinControls.UI.RadLabel();
            this.lblSerialNo = new Telerik.WinControls.UI.RadLabel();
            this.txtSerialNo = new Telerik.WinControls.UI.RadTextBox();
            this.lblActivationKey = new Telerik.WinControls.UI.RadLabel();
            this.txtActivationKey = new Telerik.WinControls.UI.RadTextBox();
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
            this.lblInfo.Size = new System.Drawing.Size(452, 40);
            this.lblInfo.ForeColor = clsGlobal.clsGlobal.g_color_normal;
            //
            // lblSerialNo
            //
            this.lblSerialNo.AutoSize = false;
            this.lblSerialNo.Location = new System.Drawing.Point(24, 74);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(130, 24);
            this.lblSerialNo.Text = "Serial number";
            //
            // txtSerialNo
            //
            this.txtSerialNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSerialNo.Location = new System.Drawing.Point(160, 72);
            this.txtSerialNo.MaxLength = 23;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new System.Drawing.Size(316, 26);
            this.txtSerialNo.TabIndex = 0;
            //
            // lblActivationKey
            //
            this.lblActivationKey.AutoSize = false;
            this.lblActivationKey.Location = new System.Drawing.Point(24, 110);
            this.lblActivationKey.Name = "lblActivationKey";
            this.lblActivationKey.Size = new System.Drawing.Size(130, 24);
            this.lblActivationKey.Text = "Activation key";
            this.lblActivationKey.Visible = false;
            //
            // txtActivationKey
            //
            this.txtActivationKey.Location = new System.Drawing.Point(160, 108);
            this.txtActivationKey.MaxLength = 32;
            this.txtActivationKey.Name = "txtActivationKey";
            this.txtActivationKey.Size = new System.Drawing.Size(316, 26);
            this.txtActivationKey.TabIndex = 1;
            this.txtActivationKey.Visible = false;
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(122, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "Register";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(258, 8);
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
            this.panBottom.Size = new System.Drawing.Size(500, 50);
            //
            // frmRegisterInitial
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(500, 200);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblSerialNo);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.lblActivationKey);
            this.Controls.Add(this.txtActivationKey);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRegisterInitial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
