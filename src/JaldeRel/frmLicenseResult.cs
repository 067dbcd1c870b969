/*
 * Shows a licence summary built from shared global state. The constructor first creates the
 * controls, then fills every caption from the language strings and the global licence flags, and
 * last decides whether the Purchase button is shown. OK closes the form with DialogResult.OK.
 * Purchase only opens the purchase page and leaves the dialog open.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// Shows the licence the server registered (product type and expiry). bShowPurchase offers the
    /// purchase page for an evaluation licence.
    /// </summary>
    public class frmLicenseResult : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Helper used to convert the expiry timestamp and to open the purchase page.
        /// </summary>
        private clsCommon.main refCommon = new clsCommon.main();

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblProductType;
        private Telerik.WinControls.UI.RadLabel lblExpireDate;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdPurchase;
        private Telerik.WinControls.UI.RadButton cmdOK;

        public frmLicenseResult(bool bShowPurchase)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into the controls created
            // there; in the other order the label and button fields would still be null.
            InitializeLanguage();

            // Purchase stays hidden for a genuine licence even when the caller asks for it:
            // bShowPurchase true with g_IsGenuine true still gives a hidden button.
            this.cmdPurchase.Visible = bShowPurchase && (clsGlobal.clsGlobal.g_IsGenuine == false);
        }

        private void InitializeLanguage()
        {
            string szExpireDate;
            // An unlimited licence shows the unlimited-licence text in place of a date, so
            // g_UnixExpireDate is not converted in that case.
            if (clsGlobal.clsGlobal.g_IsUnlimitedLicense)
            {
                szExpireDate = clsLang.clsLang.msg_unlimited_license;
            }
            else
            {
                // The stored Unix timestamp is converted to a DateTime and shown as a short date
                // in the current culture's format.
                szExpireDate = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_UnixExpireDate).ToShortDateString();
            }

            this.Text = clsLang.clsLang.msg_product_information;
            this.lblProductType.Text = clsLang.clsLang.msg_product_type + " : " + (clsGlobal.clsGlobal.g_IsGenuine ? clsLang.clsLang.msg_product_type_genuine : clsLang.clsLang.msg_product_type_evaluation);
            this.lblExpireDate.Text = clsLang.clsLang.msg_expire_date + " : " + szExpireDate;
            this.cmdPurchase.Text = clsLang.clsLang.msg_purchase;
            this.cmdOK.Text = clsLang.clsLang.msg_ok;
        }

        private void cmdPurchase_Click(object sender, EventArgs e)
        {
            refCommon.LinkToPurchasePage();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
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
            this.lblProductType = new Telerik.WinControls.UI.RadLabel();
            this.lblExpireDate = new Telerik.WinControls.UI.RadLabel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdPurchase = new Telerik.WinControls.UI.RadButton();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // lblProductType
            //
            this.lblProductType.AutoSize = false;
            this.lblProductType.Location = new System.Drawing.Point(24, 24);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(412, 24);
            //
            // lblExpireDate
            //
            this.lblExpireDate.AutoSize = false;
            this.lblExpireDate.Location = new System.Drawing.Point(24, 56);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(412, 24);
            //
            // cmdPurchase
            //
            this.cmdPurchase.Location = new System.Drawing.Point(102, 8);
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.Size = new System.Drawing.Size(120, 32);
            this.cmdPurchase.TabIndex = 1;
            this.cmdPurchase.Text = "Purchase";
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(238, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // panBottom
            //
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            this.panBottom.Controls.Add(this.cmdPurchase);
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(460, 50);
            //
            // frmLicenseResult
            //
            this.AcceptButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(460, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.lblExpireDate);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmLicenseResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
