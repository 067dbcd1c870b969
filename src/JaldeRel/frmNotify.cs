/*
 * Shows a fixed notice with localized title, message, checkbox and button text, plus a picture
 * chosen by the current language code. When OK is pressed with the box checked, a flag held in
 * memory is set before the window closes; nothing is written to disk.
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
public partial class frmNotify : Telerik.WinControls.UI.RadForm
{
#region "Variable"

	private TelerikMetroTheme telerikMetroTheme1;

#endregion

#region "Event"

	/// <summary>
	/// InitializeLanguage must follow InitializeComponent, because it overwrites the designer's
	/// placeholder text on the controls it creates.
	/// </summary>
	public frmNotify()
	{
		InitializeComponent();

        initializeStep();

        InitializeLanguage();
    }
    
    private void initializeStep()
    {
		this.panBottom.Dock = DockStyle.Bottom;
		this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
		
    }

    private void InitializeLanguage()
    {
		this.Text = clsLang.clsLang.msg_notify;
		
		this.lblNotify.Text = clsLang.clsLang.msg_backup_folder_notify;
		
		this.chkNotify.Text = clsLang.clsLang.msg_not_shown_today;
		 
		this.cmdOK.Text = clsLang.clsLang.msg_ok;
    }

    private void frmNotify_Load(System.Object sender, System.EventArgs e)
    {
		this.TopMost = true;
		
		// The match is exact and case-sensitive, so "ptPT" matches but "pt" or "PT" does not. A
		// code that matches no branch leaves picBackup empty, since the designer gives it no
		// image.
		if (clsLang.clsLang.g_LanguageCode == "de")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_de;
		}
		else if (clsLang.clsLang.g_LanguageCode == "en")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_en;
		}
		else if (clsLang.clsLang.g_LanguageCode == "es")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_es;
		}
		else if (clsLang.clsLang.g_LanguageCode == "fr")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_fr;
		}
		else if (clsLang.clsLang.g_LanguageCode == "hi")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_hi;
		}
		else if (clsLang.clsLang.g_LanguageCode == "ja")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_ja;
		}
		else if (clsLang.clsLang.g_LanguageCode == "ko")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_ko;
		}
		else if (clsLang.clsLang.g_LanguageCode == "nl")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_nl;
		}
		else if (clsLang.clsLang.g_LanguageCode == "ptPT")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_ptPT;
		}
		else if (clsLang.clsLang.g_LanguageCode == "ru")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_ru;
		}
		else if (clsLang.clsLang.g_LanguageCode == "tr")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_tr;
		}
		else if (clsLang.clsLang.g_LanguageCode == "zhCN")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_zhCN;
		}
		else if (clsLang.clsLang.g_LanguageCode == "zhTW")
		{
			this.picBackup.Image = JaldeRel.Properties.Resources.backup_zhTW;
		}
		
		// Focus goes to OK because the form sets no AcceptButton, and the missing control box
		// removes the title-bar close button.
		this.cmdOK.Select();
    }
    
    private void cmdOK_Click(System.Object sender, System.EventArgs e)
    {
		// An unchecked box leaves the flag as it was and never clears an earlier true.
		if (this.chkNotify.Checked == true)
		{
			clsGlobal.clsGlobal.g_DoNotShowToday_Backup_Explorer = true;
		}
		
		this.Close();
    }
#endregion

}
}
