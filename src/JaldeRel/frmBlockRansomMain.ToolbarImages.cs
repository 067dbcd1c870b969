/*
 * Gives the main window its toolbar look: one method paints the panels and toolbar buttons of the
 * options, log, ransomware and backup areas with the shared background color from
 * clsGlobal.clsGlobal and hides the button borders, and the other sets page-view tab icons and
 * Add-button images from the project's embedded resources. Both methods only set properties on
 * existing form controls and share no state. Neither depends on the other, so they can run in
 * either order.
 */
using System.Windows.Forms;



using Microsoft.VisualBasic;

using Telerik.WinControls;
using Telerik.WinControls.UI;

using Newtonsoft.Json;//Json Namespace
using Newtonsoft.Json.Linq;

using System.Collections;// For BitArray


using System.IO.Compression;

using System.Security.Cryptography;


namespace JaldeRel
{
    public partial class frmBlockRansomMain
    {
        /// <summary>
        /// Gives every listed panel and button the same background color and removes button
        /// borders, so the buttons read as flat icons on their panel. Every control field must
        /// already be created before this runs, or the first null one throws
        /// NullReferenceException.
        /// </summary>
        private void SetToolbarFrame()
        {
            // Docking to Top stretches this panel across the full width of its container's top
            // edge, and other docked siblings are laid out below it.
            panBackGround01.Dock = DockStyle.Top;
            panBackGround01.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdOptionApply.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdOptionCancel.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Hiding the Telerik button element's border leaves only the background color visible,
            // so the button matches the panel around it.
            cmdOptionApply.ButtonElement.ShowBorder = false;
            cmdOptionCancel.ButtonElement.ShowBorder = false;

            panLog_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panReportMain_ransom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            panBackupLog_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panReportMain_backup.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            //=== Capa Ransomware
            cmdAddItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // The ransomware area has three button groups (plain, SF and _DA), each with Add,
            // Delete and Select All, and each gets the same color and borderless treatment.
            cmdDeleteItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdAddSelectAll.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdSFAddItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdSFDeleteItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdSFSelectAll.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdAddItems_DA.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdDeleteItems_DA.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdAddSelectAll_DA.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;


            // Borders are hidden in a separate pass after the colors, and each group has to appear
            // in both passes for a button to look flat.
            cmdAddItems.ButtonElement.ShowBorder = false;
            cmdDeleteItems.ButtonElement.ShowBorder = false;
            cmdAddSelectAll.ButtonElement.ShowBorder = false;

            cmdSFAddItems.ButtonElement.ShowBorder = false;
            cmdSFDeleteItems.ButtonElement.ShowBorder = false;
            cmdSFSelectAll.ButtonElement.ShowBorder = false;

            cmdAddItems_DA.ButtonElement.ShowBorder = false;
            cmdDeleteItems_DA.ButtonElement.ShowBorder = false;
            cmdAddSelectAll_DA.ButtonElement.ShowBorder = false;

            //=== Capa Backup
            cmdBFAddItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // The backup area repeats the pattern for its BF and BP groups.
            cmdBFDeleteItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdBFSelectAll.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdBFAddItems.ButtonElement.ShowBorder = false;
            cmdBFDeleteItems.ButtonElement.ShowBorder = false;
            cmdBFSelectAll.ButtonElement.ShowBorder = false;

            cmdBPAddItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdBPDeleteItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdBPSelectAll.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdBPAddItems.ButtonElement.ShowBorder = false;
            cmdBPDeleteItems.ButtonElement.ShowBorder = false;
            cmdBPSelectAll.ButtonElement.ShowBorder = false;
        }

        /// <summary>
        /// Loads tab icons for the main, ransomware and backup page views and marks one tab in each
        /// as highlighted with a solid color fill.
        /// </summary>
        private void SetImageToControls()
        {
            // Intro gets the selected-style image, matching the green fill set on its item below.
            mainPage_Intro.Image = JaldeRel.Properties.Resources.pv_intro_select;

            mainPage_RansomMain.Image = JaldeRel.Properties.Resources.pv_ransom_main;
            mainPage_BackupMain.Image = JaldeRel.Properties.Resources.pv_backup_main;

            mainPage_ChangePassword.Image = JaldeRel.Properties.Resources.pv_change_password;
            mainPage_Option.Image = JaldeRel.Properties.Resources.pv_option;
            mainPage_Purchase.Image = JaldeRel.Properties.Resources.pv_purchase;
            mainPage_Exit.Image = JaldeRel.Properties.Resources.pv_exit;

            // DrawFill must be on for the item to paint its BackColor at all, and the Solid
            // gradient style makes that a single flat color instead of a blend.
            mainPage_Intro.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
            mainPage_Intro.Item.DrawFill = true;
            mainPage_Intro.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            // Only the Add buttons get an image in this method; the Delete and Select All buttons
            // are not given one here.
            cmdAddItems.Image = JaldeRel.Properties.Resources.tb_add_item_enable;
            cmdSFAddItems.Image = JaldeRel.Properties.Resources.tb_add_item_enable;
            cmdAddItems_DA.Image = JaldeRel.Properties.Resources.tb_add_item_enable;

            //=== Capa Ransomware
            ransomPage_Main.Image = JaldeRel.Properties.Resources.pv_ransom_main;
            // Current Policy uses the selected-style image and, a few lines down, a blue solid
            // fill, making it the highlighted tab in the ransomware page view.
            ransomPage_CurrentPolicy.Image = JaldeRel.Properties.Resources.pv_current_policy_select;
            ransomPage_EditPolicy.Image = JaldeRel.Properties.Resources.pv_edit_policy;
            ransomPage_ViewLog.Image = JaldeRel.Properties.Resources.pv_log;
            ransomPage_ToHome.Image = JaldeRel.Properties.Resources.pv_to_home;
            ransomPage_CurrentPolicy.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
            ransomPage_CurrentPolicy.Item.DrawFill = true;
            ransomPage_CurrentPolicy.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            //=== Capa Backup
            backupPage_Main.Image = JaldeRel.Properties.Resources.pv_backup_main;
            // The backup page view uses the same pairing, a selected image plus blue solid fill,
            // on its Current Policy tab.
            backupPage_CurrentPolicy.Image = JaldeRel.Properties.Resources.pv_current_policy_select;
            backupPage_EditPolicy.Image = JaldeRel.Properties.Resources.pv_edit_policy;
            backupPage_ViewLog.Image = JaldeRel.Properties.Resources.pv_log;
            backupPage_InitialBackup.Image = JaldeRel.Properties.Resources.pv_backup_initial;
            backupPage_OpenFolder.Image = JaldeRel.Properties.Resources.pv_backup_open_folder;
            backupPage_ToHome.Image = JaldeRel.Properties.Resources.pv_to_home;
            backupPage_CurrentPolicy.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
            backupPage_CurrentPolicy.Item.DrawFill = true;
            backupPage_CurrentPolicy.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            // The backup Add buttons reuse the same enabled add image as the ransomware Add
            // buttons.
            cmdBFAddItems.Image = JaldeRel.Properties.Resources.tb_add_item_enable;
            cmdBPAddItems.Image = JaldeRel.Properties.Resources.tb_add_item_enable;
        }

    }
}
