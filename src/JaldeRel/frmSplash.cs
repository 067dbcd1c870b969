/*
 * Shows a borderless, top-most splash window without a taskbar entry, centred on the screen, with
 * the product name, the version text and an initializing message taken from clsLang and clsGlobal.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// Splash window (clsGlobal.SplashForm) shown by the main form's constructor while the main
    /// form loads; the main form closes it when it is shown.
    /// </summary>
    public class frmSplash : Telerik.WinControls.UI.RadForm
    {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblProduct;
        private Telerik.WinControls.UI.RadLabel lblVersion;
        private Telerik.WinControls.UI.RadLabel lblInitializing;

        public frmSplash()
        {
            InitializeComponent();
            // This runs after InitializeComponent so the labels exist. The designer sets no text,
            // so the labels show whatever strings clsLang holds at this moment.
            InitializeLanguage();
        }

        private void InitializeLanguage()
        {
            this.lblProduct.Text = clsLang.clsLang.msg_product_block_ransomware;
            this.lblVersion.Text = clsLang.clsLang.msg_version_no + " " + clsGlobal.clsGlobal.g_VersionNo;
            this.lblInitializing.Text = clsLang.clsLang.msg_initializing;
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
            this.lblProduct = new Telerik.WinControls.UI.RadLabel();
            this.lblVersion = new Telerik.WinControls.UI.RadLabel();
            this.lblInitializing = new Telerik.WinControls.UI.RadLabel();
            this.SuspendLayout();
            //
            // lblProduct
            //
            this.lblProduct.AutoSize = false;
            this.lblProduct.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.ForeColor = System.Drawing.Color.White;
            this.lblProduct.Location = new System.Drawing.Point(24, 40);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(392, 44);
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = false;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(24, 90);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(392, 24);
            //
            // lblInitializing
            //
            this.lblInitializing.AutoSize = false;
            this.lblInitializing.ForeColor = System.Drawing.Color.White;
            this.lblInitializing.Location = new System.Drawing.Point(24, 170);
            this.lblInitializing.Name = "lblInitializing";
            this.lblInitializing.Size = new System.Drawing.Size(392, 24);
            //
            // frmSplash
            //
            this.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
            this.ClientSize = new System.Drawing.Size(440, 220);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblInitializing);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
