/*
 * Shows a notice window whose title, message and optional checkbox text come from the caller, with
 * a string tag that decides what a checked box does. The constructor stores these values, builds
 * the controls, then fills them in. When OK is pressed with the box checked, the tag picks either
 * an in-memory flag or one key written as "1" to Option.ini in the program data folder; the window
 * then closes.
 */
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace JaldeRel
{
public partial class frmModelessNotify : Telerik.WinControls.UI.RadForm
{
#region "Variable"

	private TelerikMetroTheme telerikMetroTheme1;
	
	private string szTitle = "";
	private string szMessge = "";
	private string szCheckBoxMessage = "";

#endregion

#region "Event"

	/// <summary>
	/// The four values are stored before InitializeComponent, and InitializeLanguage runs after it,
	/// so the caller's text replaces the designer's "Notify" placeholders. szCheckBoxMessage must
	/// not be null, since its Length is read.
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
		
		// Both Enter and Esc go through cmdOK_Click, so Esc also records a checked box.
		this.AcceptButton = this.cmdOK;
		this.CancelButton = this.cmdOK;
		
		this.panBottom.Dock = DockStyle.Bottom;
		this.panBottom.BackColor = JaldeRel.clsGlobal.clsGlobal.g_PanelColor_BackGround;
	}
	
	private void InitializeLanguage()
	{
		this.Text = this.szTitle;
		
		this.lblNotify.Text = this.szMessge;
		
		// An empty checkbox message hides the box, so Checked stays false and OK only closes the
		// window.
		if (this.szCheckBoxMessage.Length > 0)
		{
			this.chkNotify.Visible = true;
			this.chkNotify.Text = this.szCheckBoxMessage;
		}
		else
		{
			this.chkNotify.Visible = false;
		}

		this.cmdOK.Text = JaldeRel.clsLang.clsLang.msg_ok;
    }

    /// <summary>
    /// Giving OK the focus on load lets a single key press dismiss the notice.
    /// </summary>
    private void frmModelessNotify_Load(System.Object sender, System.EventArgs e)
    {
		this.TopMost = true;
		this.cmdOK.Select();
    }
    
    private void cmdOK_Click(System.Object sender, System.EventArgs e)
    {
		if (this.chkNotify.Checked == true)
		{
			
			// Only the first tag that matches runs; a tag that matches none writes nothing.
			if ((string)this.Tag == JaldeRel.clsGlobal.clsGlobal.tag_Notify_BR_DisplayFreeSpace)
			{
				// This tag sets a flag in memory only and writes nothing to the file.
				JaldeRel.clsGlobal.clsGlobal.g_DoNotShowToday_Backup_Space = true;
			}
			else if ((string)this.Tag == JaldeRel.clsGlobal.clsGlobal.tag_Notify_BR_RunWith_LogOff)
			{
				string szIniFile = null;
            
				szIniFile = JaldeRel.clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
			
				// Three tags share the "NotShownAgain" key, so checking any one of them also sets
				// it for the others.
				JaldeRel.clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "1", szIniFile);	
			}
			else if ((string)this.Tag == JaldeRel.clsGlobal.clsGlobal.tag_Notify_WM_RunWith_LogOff)
			{
				string szIniFile = null;
            
				szIniFile = JaldeRel.clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
			
				JaldeRel.clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "1", szIniFile);	
			}
			else if ((string)this.Tag == JaldeRel.clsGlobal.clsGlobal.tag_Notify_FP_IdleTime_LogOff)
			{
				string szIniFile = null;
            
				szIniFile = JaldeRel.clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
			
				JaldeRel.clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain_IdleTime", "1", szIniFile);	
			}
			else if ((string)this.Tag == JaldeRel.clsGlobal.clsGlobal.tag_Notify_FP_RunWith_LogOff)
			{
				string szIniFile = null;
            
				szIniFile = JaldeRel.clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
			
				JaldeRel.clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain_LogOffStart", "1", szIniFile);	
			}
			else if ((string)this.Tag == JaldeRel.clsGlobal.clsGlobal.tag_Notify_OW_RunWith_LogOff)
			{
				string szIniFile = null;
            
				szIniFile = JaldeRel.clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
			
				JaldeRel.clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", "1", szIniFile);	
			}
		}
		
		this.Close();
    }

#endregion

#region "Functions"

	/// <summary>
	/// Replaces only the message; the title and checkbox text stay as set in the constructor.
	/// </summary>
	public void ReplaceData(string szRepMessage)
	{
		this.lblNotify.Text = szRepMessage;
	}
#endregion

}
}
