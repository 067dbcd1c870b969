/*
 * Checks the stored serial number g_SerialNo with clsRegister.GetProdInformationFromSite when the
 * dialog is first shown, and turns the answer into a DialogResult. An exception from that call is
 * logged and then handled like Error_Network, so it falls back to g_IsExpired. A Normal answer
 * also sets g_IsCheckedRegister. The expired paths only change the message and leave the dialog
 * open; there, Purchase calls LinkToPurchasePage and Close ends the dialog with Cancel.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// Re-checks the registered serial number with the licence server when shown. OK: the server
    /// answered Normal, or it could not be reached and the stored licence has not expired.
    /// Retry: the serial number must be registered or activated again (clsRegister then opens
    /// frmRegisterInitial). Cancel: the licence has expired or was refused.
    /// </summary>
    public class frmRegisterCheck : Telerik.WinControls.UI.RadForm
    {
        private clsCommon.main refCommon = new clsCommon.main();
        private clsLog.main refLog = new clsLog.main();

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblMessage;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdPurchase;
        private Telerik.WinControls.UI.RadButton cmdCancel;

        public frmRegisterCheck()
        {
            InitializeComponent();
            // Sets the label to the initializing message, which stays visible while the server is
            // queried.
            InitializeLanguage();
        }

        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_register_window;
            this.lblMessage.Text = clsLang.clsLang.msg_initializing;
            this.cmdPurchase.Text = clsLang.clsLang.msg_purchase;
            this.cmdCancel.Text = clsLang.clsLang.msg_close;
        }

        private void frmRegisterCheck_Shown(object sender, EventArgs e)
        {
            // Lets pending paint messages run, so the dialog and its initializing text appear
            // before the server call below blocks the UI thread.
            Application.DoEvents();

            string szEMail = "";
            clsRegister.clsRegister refRegister = new clsRegister.clsRegister();
            clsRegister.clsRegister.RegisterType dwRet;
            try
            {
                // No activation key is sent and the flag is false; szEMail is not read after the
                // call.
                dwRet = refRegister.GetProdInformationFromSite(clsGlobal.clsGlobal.g_SerialNo, "", false, ref szEMail);
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Exception on GetProdInformationFromSite. Error={0}", ex.Message), clsLog.main.LogType.Error);
                dwRet = clsRegister.clsRegister.RegisterType.Error_Network;
            }

            switch (dwRet)
            {
                case clsRegister.clsRegister.RegisterType.Normal:
                    // Set only on a Normal answer; the offline fallback below leaves it unchanged.
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                case clsRegister.clsRegister.RegisterType.Error_Network:
                case clsRegister.clsRegister.RegisterType.Error_DB:
                    // No answer: the licence stored by the last check decides; the main form
                    // retries the check later (RetryCheckedRegisterUntilSuccess).
                    if (clsGlobal.clsGlobal.g_IsExpired == false)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        return;
                    }
                    // Offline with an expired stored licence: the message switches to the expired
                    // text, and the dialog stays open for Purchase or Close.
                    this.lblMessage.Text = clsLang.clsLang.msg_register_expired;
                    return;
                case clsRegister.clsRegister.RegisterType.Expired:
                    this.lblMessage.Text = clsLang.clsLang.msg_register_expired;
                    return;
                // Catches every other answer, such as Error_WrongSerialNo, Error_DuplicateSerialNo
                // or Error_WrongReActivateKey. Only Error_WrongSerialNo gets its own message; all
                // others show the duplicate-serial text, and each one closes with Retry.
                default:
                    refCommon.ShowMyMessageBox(this, dwRet == clsRegister.clsRegister.RegisterType.Error_WrongSerialNo ? clsLang.clsLang.msg_register_wrong_serialno : clsLang.clsLang.msg_register_duplicate, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    this.DialogResult = DialogResult.Retry;
                    this.Close();
                    return;
            }
        }

        /// <summary>
        /// Does not close the dialog, so Close still ends it afterwards.
        /// </summary>
        private void cmdPurchase_Click(object sender, EventArgs e)
        {
            refCommon.LinkToPurchasePage();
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
        /// There is no AcceptButton and no close box; Escape clicks Close through CancelButton, and
        /// the Shown handler that runs the check is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdPurchase = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new System.Drawing.Point(24, 24);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(412, 60);
            this.lblMessage.ForeColor = clsGlobal.clsGlobal.g_color_normal;
            //
            // cmdPurchase
            //
            this.cmdPurchase.Location = new System.Drawing.Point(102, 8);
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.Size = new System.Drawing.Size(120, 32);
            this.cmdPurchase.TabIndex = 0;
            this.cmdPurchase.Text = "Purchase";
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(238, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Close";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            //
            // panBottom
            //
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            this.panBottom.Controls.Add(this.cmdPurchase);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(460, 50);
            //
            // frmRegisterCheck
            //
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(460, 160);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRegisterCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmRegisterCheck_Shown);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
