/*
 * Shows a modeless notice with a caller-supplied title, message and optional checkbox. When the
 * user ticks the box and presses OK, it records a do-not-show choice chosen by the form's Tag. The
 * constructor stores the texts and the tag before the controls are built, and InitializeLanguage
 * then copies them onto the controls. ReplaceData can change the message later while the window
 * stays open.
 */
using System;
using System.Windows.Forms;

namespace JaldeRel
{
    public partial class frmModelessNotify : Telerik.WinControls.UI.RadForm
    {
        private string szTitle = "";
        private string szMessge = "";
        private string szCheckBoxMessage = "";

        /// <summary>
        /// szFormTag is kept in Tag and is read only in cmdOK_Click, where it selects which setting
        /// gets written.
        /// </summary>
        public frmModelessNotify(string szTitle, string szMessge, string szCheckBoxMessage, string szFormTag)
        {
            this.szTitle = szTitle;
            this.szMessge = szMessge;
            this.szCheckBoxMessage = szCheckBoxMessage;
            this.Tag = szFormTag;

            InitializeComponent();
            InitializeStep();
            InitializeLanguage();
        }

        private void InitializeStep()
        {
            this.Icon = JaldeRel.Properties.Resources.BlockRansom;
            // OK is both the accept and the cancel button, so Enter and Esc both run cmdOK_Click
            // and go through the same recording logic.
            this.AcceptButton = cmdOK;
            this.CancelButton = cmdOK;

            panBottom.Dock = DockStyle.Bottom;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
        }

        private void InitializeLanguage()
        {
            this.Text = szTitle;
            lblNotify.Text = szMessge;

            // An empty checkbox text hides the checkbox, so it can't be ticked and the OK handler
            // records nothing.
            if (szCheckBoxMessage.Length > 0)
            {
                chkNotify.Visible = true;
                chkNotify.Text = szCheckBoxMessage;
            }
            else
            {
                chkNotify.Visible = false;
            }

            cmdOK.Text = clsLang.clsLang.msg_ok;
        }

        private void frmModelessNotify_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            cmdOK.Select();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Nothing is recorded unless the box is ticked. The free-space tag only sets
            // g_DoNotShowToday_Backup_Space and does not touch the INI. The three RunWith_LogOff
            // tags share the NotShownAgain key under [Option]. A tag that matches none of these
            // writes nothing, and the form just closes.
            if (chkNotify.Checked)
            {
                string szTag = (string)this.Tag;
                string szOptionIni = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";

                if (szTag == clsGlobal.clsGlobal.tag_Notify_BR_DisplayFreeSpace)
                {
                    clsGlobal.clsGlobal.g_DoNotShowToday_Backup_Space = true;
                }
                else if (szTag == clsGlobal.clsGlobal.tag_Notify_BR_RunWith_LogOff
                      || szTag == clsGlobal.clsGlobal.tag_Notify_WM_RunWith_LogOff
                      || szTag == clsGlobal.clsGlobal.tag_Notify_OW_RunWith_LogOff)
                {
                    clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "1", szOptionIni);
                }
                else if (szTag == clsGlobal.clsGlobal.tag_Notify_FP_IdleTime_LogOff)
                {
                    clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain_IdleTime", "1", szOptionIni);
                }
                else if (szTag == clsGlobal.clsGlobal.tag_Notify_FP_RunWith_LogOff)
                {
                    clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain_LogOffStart", "1", szOptionIni);
                }
            }

            this.Close();
        }

        /// <summary>
        /// Replaces the message text of a window that is already showing, without rebuilding the
        /// form.
        /// </summary>
        public void ReplaceData(string szRepMessage)
        {
            lblNotify.Text = szRepMessage;
        }
    }
}
