/*
 * Shows a dialog for adding one item, chosen as a file from an open-file dialog, as a folder or
 * drive from a folder picker, or as a typed pattern, and passes the choice to subscribers through
 * GetData before closing. The constructor stores the parent and the action type, builds the
 * controls, docks the bottom panel and applies localized texts. Load then sizes and places the
 * form against the parent. OK branches on whichever radio button is checked, and Enter and Escape
 * reach OK and Cancel through the form-level key handler.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{

	public class frmFolderOrUser : Telerik.WinControls.UI.RadForm
	{
        /// <summary>
        /// Shared helper instance, used here for the long-path check, the warning message box and
        /// the button layout in Load.
        /// </summary>
        private clsCommon.main refCommon = new clsCommon.main();
        /// <summary>
        /// Subscribers receive the item kind (File, Folder, Drive or Pattern), the action type
        /// given to the constructor, and the path or trimmed pattern. It is raised at most once per
        /// OK press.
        /// </summary>
        public delegate void GetDataHandler(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szSelectFile);
        public event GetDataHandler GetData;
        private Form parentWnd;
        /// <summary>
        /// Set once in the constructor. It picks the open-file dialog title and is passed unchanged
        /// to every GetData call.
        /// </summary>
        private clsCommon.main.ActionType dwActionType;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadButton cmdCancel;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadRadioButton optFile;
        private Telerik.WinControls.UI.RadRadioButton optUserDefine;
        private System.Windows.Forms.Panel panCenter;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadLabel lblInfoMessage;
        private Telerik.WinControls.UI.RadTextBox txtUserDefined;
        private Telerik.WinControls.UI.RadRadioButton optFolder;

        /// <summary>
        /// parent may be null; it is used only for placement in Load.
        /// </summary>
        public frmFolderOrUser(Form parent, clsCommon.main.ActionType dwActionType)
		{
            this.parentWnd = parent;
            this.dwActionType = dwActionType;

            // InitializeComponent has to run first, because InitializeStep and InitializeLanguage
            // set properties on controls that it creates.
            InitializeComponent();
            InitializeStep();
            InitializeLanguage();
		}
        private void InitializeStep()
        {
            this.panBottom.Dock = DockStyle.Bottom;
            // Load subtracts this panel's height when it centres panCenter, so the docking has to
            // stay at the bottom.
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
        }
        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_additem;
            this.optFile.Text = clsLang.clsLang.msg_select_file;
            this.optFolder.Text = clsLang.clsLang.msg_select_folder;
            this.optUserDefine.Text = clsLang.clsLang.msg_item_userdefined;

            // NullText is shown as a hint only while the box is empty.
            this.txtUserDefined.NullText = clsLang.clsLang.msg_select_file_sample_2;
            this.lblInfoMessage.Text = clsLang.clsLang.msg_select_file_info;

            this.cmdOK.Text     = clsLang.clsLang.msg_ok;
            this.cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        /// <summary>
        /// Also called from the KeyDown handler with a null EventArgs, so the arguments are never
        /// read.
        /// </summary>
        private void cmdOK_Click(Object sender, System.EventArgs e)
		{
            string szSelectFile;
            if (this.optFile.CheckState == CheckState.Checked) {
                System.Windows.Forms.OpenFileDialog dlgFileOpen = new System.Windows.Forms.OpenFileDialog();

                // OpenFileDialog filters come in description|pattern pairs, so the localized label
                // is joined to g_ExeFilter with a single bar.
                dlgFileOpen.Filter = clsLang.clsLang.msg_select_allfiles_exe + "|" + clsComFile.main.g_ExeFilter;
                if (this.dwActionType == clsCommon.main.ActionType.allow) {
                    dlgFileOpen.Title = clsLang.clsLang.msg_allow_application;
                } else {
                    dlgFileOpen.Title = clsLang.clsLang.msg_disallow_application;
                }

                // With DereferenceLinks on, choosing a shortcut returns the path of its target
                // rather than the shortcut file.
                dlgFileOpen.DereferenceLinks = true;  //'Resolve links.
                dlgFileOpen.FileName = null;
                dlgFileOpen.Multiselect = false;  //'Multi Select OFF
                if (dlgFileOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    szSelectFile = dlgFileOpen.FileName;
                    if (this.GetData != null) {
                        this.GetData(clsComFile.main.FileFolderType.File, this.dwActionType, szSelectFile);
                    }
                }
            } else if (this.optFolder.CheckState == CheckState.Checked) {
                // Error is only the starting value. It is always replaced by Drive or Folder
                // before GetData is raised.
                clsComFile.main.FileFolderType dwFileFolderType = clsComFile.main.FileFolderType.Error;
                FolderDialog.dalmeTix.FolderSelectDialog dlgFolder = new FolderDialog.dalmeTix.FolderSelectDialog();
                dlgFolder.InitialDirectory = clsGlobal.clsGlobal.g_InitialDialog;
                dlgFolder.Title = clsLang.clsLang.msg_select_folder;

                // The folder picker is opened with this form's handle as owner, and a true result
                // is treated as a confirmed selection.
                if (dlgFolder.Show(this.Handle)) {
                    string szFolderDialog = dlgFolder.FileName;

                    // When this check returns false, the method returns before Close, so the
                    // dialog stays open and GetData is not raised.
                    if (refCommon.checkTooLongFile(this, szFolderDialog, true) == false) {
                        return;
                    }

                    szSelectFile = szFolderDialog;

                    // A bare drive root such as "C:\" is three characters and is reported as
                    // Drive; "C:\Data" (7) is reported as Folder.
                    if (szSelectFile.Length <= 3) {
                        dwFileFolderType = clsComFile.main.FileFolderType.Drive;
                    } else {
                        dwFileFolderType = clsComFile.main.FileFolderType.Folder;
                    }

                    if (this.GetData != null) {
                        this.GetData(dwFileFolderType, this.dwActionType, szSelectFile);
                    }

                    // Only a folder that passed the check becomes the starting folder for the next
                    // folder dialog.
                    clsGlobal.clsGlobal.g_InitialDialog = szFolderDialog;
                }
            } else if (this.optUserDefine.CheckState == CheckState.Checked) {
                // Trimming comes before the length check, so a box holding only spaces counts as
                // empty.
                szSelectFile = this.txtUserDefined.Text.Trim();

                // Patterns of one character or less after trimming, such as "" or "*", are refused
                // and the dialog stays open; "*a" passes.
                if (szSelectFile.Length <= 1) {
                    string szMsg = clsLang.clsLang.msg_select_input_pattern;
                    refCommon.ShowMyMessageBox(this, szMsg, System.Windows.Forms.MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                if (this.GetData != null) {
                    this.GetData(clsComFile.main.FileFolderType.Pattern, this.dwActionType, szSelectFile);
                }
            }

            // Reached for every option even when the file or folder picker was cancelled, so
            // cancelling a picker closes this dialog without raising GetData.
            this.Close();
		}
        /// <summary>
        /// Closes without raising GetData, so subscribers get nothing.
        /// </summary>
        private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
            this.Close();
		}
        private void frmFolderOrUser_KeyDown(System.Object sender, KeyEventArgs e)
		{
            // Escape acts only while Cancel is enabled and visible, and Enter below uses the same
            // guard for OK, so a hidden or disabled button cannot be triggered from the keyboard.
            if ((e.KeyCode == Keys.Escape) && this.cmdCancel.Enabled && this.cmdCancel.Visible) {
                cmdCancel_Click(sender, null);
            }

            // KeyPreview is on, so Enter submits even while typing in txtUserDefined.
            if ((e.KeyCode == Keys.Return) && this.cmdOK.Enabled && this.cmdOK.Visible) {
                cmdOK_Click(sender, null);
            }
		}
        private void frmFolderOrUser_Load(System.Object sender, System.EventArgs e)
        {
            // A minimized parent has no usable size, so the designer size and centre-parent start
            // are kept.
            if ((this.parentWnd != null) && (this.parentWnd.WindowState != FormWindowState.Minimized)) {
                // The width follows the parent and the designer height of 315 is kept.
                this.Size = new System.Drawing.Size(this.parentWnd.Size.Width, this.Height);
                // Uses the parent's width and left edge and centres vertically on the parent. For
                // example, Top 100, Height 600 and a dialog height of 315 give 100 + 285/2 = 242.
                // If the result is not positive, the parent's top is used.
                this.Location = new System.Drawing.Point(this.parentWnd.Left, (this.parentWnd.Top + ((this.parentWnd.Height) - (this.Height)) / 2) > 0 ? this.parentWnd.Top + ((this.parentWnd.Height) - (this.Height)) / 2 : this.parentWnd.Top);
            }

            // Centres panCenter in the area above panBottom. With 671x315, 572x204 and 50, this
            // gives (49, 30).
            this.panCenter.Location = new System.Drawing.Point((this.ClientSize.Width - this.panCenter.Size.Width) / 2, (this.ClientSize.Height - this.panBottom.Height - this.panCenter.Size.Height) / 2);
            // Without anchors the panel keeps its offset instead of stretching.
            this.panCenter.Anchor = AnchorStyles.None;
            // Runs after panCenter has been placed, and passes OK and Cancel to the shared helper
            // together with the count 2.
            refCommon.buttonToCenter(2, this, this.cmdOK, this.cmdCancel, null);
        }

        /// <summary>
        /// Raised whenever the User Defined button is toggled, including when it is cleared because
        /// another option was selected.
        /// </summary>
        private void optUserDefine_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The pattern box is editable only while User Defined is selected; it starts disabled.
            this.txtUserDefined.Enabled = this.optUserDefine.IsChecked;
        }

        /// <summary>
        /// components stays null unless the designer adds container-owned components. The base
        /// Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout sets the starting state. File is checked, the pattern box is
        /// disabled with MaxLength 64, KeyPreview is on so the form sees keys before its controls
        /// do, and ControlBox is off, so Cancel, Escape and a completed OK are the ways to close.
        /// The client size is 671x315 and panBottom is 50 high, which are the values behind the
        /// centring arithmetic in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.optFile = new Telerik.WinControls.UI.RadRadioButton();
            this.optUserDefine = new Telerik.WinControls.UI.RadRadioButton();
            this.panCenter = new System.Windows.Forms.Panel();
            this.optFolder = new Telerik.WinControls.UI.RadRadioButton();
            this.txtUserDefined = new Telerik.WinControls.UI.RadTextBox();
            this.lblInfoMessage = new Telerik.WinControls.UI.RadLabel();
            this.panBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optUserDefine)).BeginInit();
            this.panCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserDefined)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfoMessage)).BeginInit();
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
            // optFile
            //
            this.optFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optFile.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.optFile.Location = new System.Drawing.Point(14, 16);
            this.optFile.Name = "optFile";
            this.optFile.Size = new System.Drawing.Size(43, 21);
            this.optFile.TabIndex = 31;
            this.optFile.Text = "File";
            this.optFile.ThemeName = "TelerikMetro";
            this.optFile.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            //
            // optUserDefine
            //
            this.optUserDefine.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optUserDefine.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.optUserDefine.Location = new System.Drawing.Point(14, 90);
            this.optUserDefine.Name = "optUserDefine";
            this.optUserDefine.Size = new System.Drawing.Size(99, 21);
            this.optUserDefine.TabIndex = 33;
            this.optUserDefine.Text = "User Defined";
            this.optUserDefine.ThemeName = "TelerikMetro";
            this.optUserDefine.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.optUserDefine_ToggleStateChanged);
            //
            // panCenter
            //
            this.panCenter.Controls.Add(this.optFolder);
            this.panCenter.Controls.Add(this.txtUserDefined);
            this.panCenter.Controls.Add(this.lblInfoMessage);
            this.panCenter.Controls.Add(this.optFile);
            this.panCenter.Controls.Add(this.optUserDefine);
            this.panCenter.Location = new System.Drawing.Point(60, 29);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(572, 204);
            this.panCenter.TabIndex = 30;
            //
            // optFolder
            //
            this.optFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optFolder.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.optFolder.Location = new System.Drawing.Point(14, 52);
            this.optFolder.Name = "optFolder";
            this.optFolder.Size = new System.Drawing.Size(60, 21);
            this.optFolder.TabIndex = 32;
            this.optFolder.Text = "Folder";
            this.optFolder.ThemeName = "TelerikMetro";
            //
            // txtUserDefined
            //
            this.txtUserDefined.Enabled = false;
            this.txtUserDefined.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserDefined.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserDefined.Location = new System.Drawing.Point(42, 126);
            this.txtUserDefined.MaxLength = 64;
            this.txtUserDefined.Name = "txtUserDefined";
            this.txtUserDefined.Size = new System.Drawing.Size(511, 26);
            this.txtUserDefined.TabIndex = 34;
            this.txtUserDefined.ThemeName = "TelerikMetro";
            //
            // lblInfoMessage
            //
            this.lblInfoMessage.AutoSize = false;
            this.lblInfoMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoMessage.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblInfoMessage.Location = new System.Drawing.Point(50, 158);
            this.lblInfoMessage.Name = "lblInfoMessage";
            this.lblInfoMessage.Size = new System.Drawing.Size(503, 43);
            this.lblInfoMessage.TabIndex = 98;
            this.lblInfoMessage.Text = "Type the file you want to control in the format \"*\\\\Fol\\\\ App*\" or \"F:\\\\Test\\\\*\"";
            this.lblInfoMessage.ThemeName = "ControlDefault";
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
            // frmFolderOrUser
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
            this.Name = "frmFolderOrUser";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmFolderOrUser_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFolderOrUser_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optUserDefine)).EndInit();
            this.panCenter.ResumeLayout(false);
            this.panCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserDefined)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfoMessage)).EndInit();
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
