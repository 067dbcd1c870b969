/*
 * Shows a fixed dialog that lists the languages clsLang.makeLanguageCode puts into cboLanguage
 * and, on OK, passes the chosen item's text and Tag code to clsLang.SetLanguage. Only a true
 * result closes it with DialogResult.OK. Cancel or Esc closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    /// <summary>
    /// First run: picks the language from Language\lang_Main.ini and saves it with
    /// clsLang.SetLanguage. No language strings are loaded yet, so the texts stay as set here.
    /// </summary>
    public class frmSetLanguage : Telerik.WinControls.UI.RadForm
    {
        private clsLang.clsLang refLang = new clsLang.clsLang();

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadLabel lblLanguage;
        private Telerik.WinControls.UI.RadDropDownList cboLanguage;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdCancel;

        public frmSetLanguage()
        {
            InitializeComponent();

            // The list can only be filled after InitializeComponent has created cboLanguage. Each
            // item keeps its display name in Text and its language code, as a string, in Tag.
            refLang.makeLanguageCode(this.cboLanguage);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            int nIndex = this.cboLanguage.SelectedIndex;
            // With nothing selected, OK does nothing and the dialog stays open.
            if (nIndex < 0)
            {
                return;
            }

            string szLangName = this.cboLanguage.Items[nIndex].Text;
            string szLangCode = (string)this.cboLanguage.Items[nIndex].Tag;

            // SetLanguage shows its own message when the file is missing; the dialog then stays open.
            if (refLang.SetLanguage(szLangName, szLangCode))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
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

        private void InitializeComponent()
        {
            this.lblLanguage = new Telerik.WinControls.UI.RadLabel();
            this.cboLanguage = new Telerik.WinControls.UI.RadDropDownList();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // lblLanguage
            //
            this.lblLanguage.AutoSize = false;
            this.lblLanguage.Location = new System.Drawing.Point(24, 26);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(110, 24);
            this.lblLanguage.Text = "Language";
            //
            // cboLanguage
            //
            this.cboLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboLanguage.Location = new System.Drawing.Point(140, 24);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(216, 26);
            this.cboLanguage.TabIndex = 0;
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(62, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(198, 8);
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
            this.panBottom.Size = new System.Drawing.Size(380, 50);
            //
            // frmSetLanguage
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(380, 130);
            this.ControlBox = false;
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cboLanguage);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSetLanguage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Block RansomWare";
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
