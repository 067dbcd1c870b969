/*
 * Builds the main window of a ransomware-blocking and backup tool in one fixed sequence. It
 * creates the wipe and pipe-server helpers with this form as their argument, then docks and colors
 * the panels, adds a tray button to the title bar, and opens the driver handle and syncs its
 * password. It then sizes the page-view tabs and sets each grid's columns by index before calling
 * that grid's ReadDataTo loader. The two current-policy list views get their groups before their
 * Display methods run, and option controls are loaded and applied last. Driver trouble is recorded
 * in bErrorForceStopByDriver rather than stopping the method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm,
        clsWipe.IMyBackupInterface,
        clsWipe.IMyRansomCloseInterface
    {
        /// <summary>
        /// Runs every setup step in order, and the order matters. Column indexes are used as soon
        /// as each grid section starts, so the grids must already have their columns. Each loader
        /// runs only after its grid's layout is set. The policy lists need their four groups before
        /// DisplayDataToCurrentPolicy and DisplayDataToCurrentBackupPolicy run.
        /// </summary>
        private void InitializeStep()
        {
            // The form itself is passed in. The class implements clsWipe.IMyBackupInterface and
            // clsWipe.IMyRansomCloseInterface, so this instance satisfies both of those contracts
            // for the wipe helper.
            refWipe = new clsWipe.Main(this);

            // The pipe server is also built with this form as its argument, before any layout
            // work, so it exists even if a later step throws.
            refPipeServer = new clsPipeServer.main(this) ;

            this.Text = "Block Ransomware";

            // panel 에 대한 visible, dock
            panMain.Visible = true;
            // Only panMain starts visible. The ransom main and edit panels and the backup main and
            // edit panels all start hidden, so the window opens on the main page.
            panRansomMain.Visible = false;
            panRansomEdit.Visible = false;
            panBackupMain.Visible = false;
            panBackupEdit.Visible = false;

            // In WinForms docking, a Fill control takes whatever space its Top, Bottom and Left
            // siblings leave. Each section below pairs Top-docked header strips with a Fill-docked
            // body grid or page.
            mainPage.Dock = DockStyle.Fill;
            panLog_Top.Dock = DockStyle.Top;

            // panel
            panMain.Dock = DockStyle.Fill;
            panRansomMain.Dock = DockStyle.Fill;
            ransomPage.Dock = DockStyle.Fill;
            panBackupMain.Dock = DockStyle.Fill;
            backupPage.Dock = DockStyle.Fill;
            panRansomEdit.Dock = DockStyle.Fill;
            panEdit_Top.Dock = System.Windows.Forms.DockStyle.Top;
            panEdit_Middle.Dock = System.Windows.Forms.DockStyle.Top;
            panEdit_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            panEdit_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The tabs pan00 to pan04 of the ransom edit area follow the same pattern. Each has a
            // Top title strip and a Top middle strip, with the grid filling the rest.
            pan00.Dock = DockStyle.Fill;
            pan00_Top.Dock = DockStyle.Top;
            pan00_Middle.Dock = DockStyle.Top;
            gridSecureFolder.Dock = DockStyle.Fill;
            pan01.Dock = DockStyle.Fill;
            pan01_Top.Dock = DockStyle.Top;
            pan01_Middle.Dock = DockStyle.Top;
            gridUserDefined_allow.Dock = DockStyle.Fill;
            pan02.Dock = DockStyle.Fill;
            pan02_Top.Dock = DockStyle.Top;
            pan02_Middle.Dock = DockStyle.Top;
            gridUserDefined_disallow.Dock = DockStyle.Fill;
            pan03.Dock = DockStyle.Fill;
            gridPreDefined.Dock = DockStyle.Fill;
            pan04.Dock = DockStyle.Fill;

            // color
            panEdit_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Every header and footer strip takes the same shared background color from clsGlobal,
            // so changing that one value recolors all of them together.
            panEdit_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            pan00_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            pan01_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            pan02_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // panel
            panBackupEdit.Dock = DockStyle.Fill;
            // The backup edit area mirrors the ransom edit area: top, middle, left menu and bottom
            // strips around a Fill body.
            panBackup_Top.Dock = System.Windows.Forms.DockStyle.Top;
            panBackup_Middle.Dock = System.Windows.Forms.DockStyle.Top;
            panBackup_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            panBackup_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;

            // color
            panBackup_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panBackup_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // 백업목록(폴더)
            pan00_Backup.Dock = DockStyle.Fill;
            // The backup folder tab holds two grids, gridBackupFolder and
            // gridBackupRansomWareFolder. Both are set to Fill under the same top strips.
            BF_PageMain.Dock = DockStyle.Fill;
            pan00_Backup_Top.Dock = DockStyle.Top;
            pan00_Backup_Middle.Dock = DockStyle.Top;
            gridBackupFolder.Dock = DockStyle.Fill;
            gridBackupRansomWareFolder.Dock = DockStyle.Fill;
            pan00_Backup_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            //백업목록(확장자)1
            pan01_Backup.Dock = DockStyle.Fill;

            //백업목록(확장자)2
            pan02_Backup.Dock = DockStyle.Fill;
            // The extension tabs each use a split container set to Fill. Labels and grids inside
            // both split containers are also set to Fill, so each takes the full space of the
            // panel holding it.
            pan02_Backup_Disallow.Dock = DockStyle.Fill;
            splitBackupExt.Dock = DockStyle.Fill;
            gridPreDefinedExt.Dock = DockStyle.Fill;
            gridUserDefinedExt.Dock = DockStyle.Fill;
            lblPreDefinedExt.Dock = DockStyle.Fill;
            lblUserDefinedExt.Dock = DockStyle.Fill;
            splitBackupExt_Disallow.Dock = DockStyle.Fill;
            gridPreDefinedExt_Disallow.Dock = DockStyle.Fill;
            gridUserDefinedExt_Disallow.Dock = DockStyle.Fill;
            lblPreDefinedExt_Disallow.Dock = DockStyle.Fill;
            lblUserDefinedExt_Disallow.Dock = DockStyle.Fill;

            //백업목록(프로세스)
            pan03_Backup.Dock = DockStyle.Fill;
            BP_PageMain.Dock = DockStyle.Fill;
            // The process tab reuses the pan02_Backup_Top and pan02_Backup_Middle strips as its
            // header, even though it lives in pan03_Backup.
            pan02_Backup_Top.Dock = DockStyle.Top;
            pan02_Backup_Middle.Dock = DockStyle.Top;
            gridBackupProcess.Dock = DockStyle.Fill;
            pan02_Backup_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            pan04_Backup.Dock = DockStyle.Fill;
            pan05_Backup.Dock = DockStyle.Fill;

            // panel
            panLicense.Dock = DockStyle.Fill;
            // The license page stacks seven Top-docked strips in sequence and one Bottom-docked
            // strip under a Fill parent.
            panLicense_Title.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Middle.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Middle_2.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Middle_3.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Action.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Info.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Current.Dock = System.Windows.Forms.DockStyle.Top;
            panLicense_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;

            // color
            panLicense_Title.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // panLicense_Action is the only strip here that takes the darker shared background;
            // the others use the normal one.
            panLicense_Action.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround_dark;
            panLicense_Info.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Current.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // DISABLE
            txtLicSerialNo.TextBoxElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // The serial and latest license key boxes lose their border and take the panel
            // background, so they look like plain labels. txtSerialNo only loses its border and
            // keeps its own back color.
            txtLicSerialNo.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            txtLatestLicenseKey.TextBoxElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            txtLatestLicenseKey.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            txtSerialNo.TextBoxElement.Border.Visibility = Telerik.WinControls.ElementVisibility.Collapsed; 

            // titlebar button
            TraybarButton.Text = "Move to TrayBar";
            // AutoSize is turned off so the fixed Size holds. That size is 220 wide and exactly as
            // tall as the title bar's minimize button.
            TraybarButton.AutoSize = false;
            TraybarButton.Size = new System.Drawing.Size(220, this.FormElement.TitleBar.MinimizeButton.Size.Height);
            TraybarButton.Click += new EventHandler(TraybarButton_Click);
            // Inserting at index 0 makes the tray button the first child of the title bar's system
            // button collection, ahead of minimize, maximize and close.
            this.FormElement.TitleBar.SystemButtons.Children.Insert(0, TraybarButton);

            int temp = this.FormElement.TitleBar.Size.Height;
            int nBorderThick = this.FormElement.BorderThickness.Top;
            // X is copied from the minimize button. Y is the title bar height minus the button
            // height minus twice the top border thickness. For example, a 30 px bar, a 24 px
            // button and a 2 px border give 30 − 24 − 4 = 2.
            TraybarButton.Location = new System.Drawing.Point(this.FormElement.TitleBar.MinimizeButton.Location.X, temp - this.FormElement.TitleBar.MinimizeButton.Size.Height - nBorderThick * 2);

            #region ------ 1. traybar
            // The tray context menu holds exactly two items, view console and exit, wired to their
            // click handlers below.
            contextMenu1 = new System.Windows.Forms.ContextMenu();
            
            contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] 
                    { mnuViewConsole, mnuExit });

            mnuExit.Click += new System.EventHandler(mnuExit_Click);

            mnuViewConsole.Click += new System.EventHandler(mnuViewConsole_Click);

            MyNotify.ContextMenu = contextMenu1;

            // The notify icon is attached but stays hidden at startup, so nothing shows in the
            // tray from this method alone.
            MyNotify.Visible = false;
            #endregion

            #region ------ 2. driver handle
            // A handle greater than zero is treated as a working driver. Zero or a negative value
            // is handled in the else branch.
            G_AFP_Handle = refElbenor.InitializeDriver();

            // 비번 동기화
            if (G_AFP_Handle > 0)
            {
                // The driver is given the password held in clsElbenor.clsElbenor.g_AFP_Password. A
                // driver that opens but refuses the password is treated the same as one that never
                // opened. Nothing in this method sets bErrorForceStopByDriver back to false.
                if (!refElbenor.ChangeDriverPassword(G_AFP_Handle, clsElbenor.clsElbenor.g_AFP_Password))
                {
                    bErrorForceStopByDriver = true;
                }
            }
            else
            {
                bErrorForceStopByDriver = true;
            }
            #endregion

            #region ------ free page
            // TextWrap lets the long captions of the main page's tabs break onto a second line
            // inside the fixed tab size set below.
            mainPage_Intro.Item.TextWrap = true;
            mainPage_RansomMain.Item.TextWrap = true;
            mainPage_BackupMain.Item.TextWrap = true;
            mainPage_ChangePassword.Item.TextWrap = true;
            mainPage_Option.Item.TextWrap = true;
            mainPage_Purchase.Item.TextWrap = true;
            mainPage_Exit.Item.TextWrap = true;
            #endregion
            #region ------ main page (information, change p/w, option)
            // Tab dragging is turned off so users cannot reorder the main page's tabs.
            mainPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;

            var strip = mainPage.ViewElement as RadPageViewStripElement;
            // Setting MinSize and MaxSize to the same 250 by 50 pins every strip item to exactly
            // that size, whatever its caption length.
            foreach (var item in strip.Items)
            {
                item.MinSize = new System.Drawing.Size(250, 50);
                item.MaxSize = new System.Drawing.Size(250, 50);
            }

            mainPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;
            #endregion
            #region ------ page (ransom)
            ransomPage_Main.Item.TextWrap = true;
            ransomPage_CurrentPolicy.Item.TextWrap = true;
            ransomPage_EditPolicy.Item.TextWrap = true;
            ransomPage_ViewLog.Item.TextWrap = true;
            ransomPage_ToHome.Item.TextWrap = true;

            ransomPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;

            var stripRansom = ransomPage.ViewElement as RadPageViewStripElement;
            // The ransom page strip gets the same fixed 250 by 50 tab size as the main page.
            foreach (var item in stripRansom.Items)
            {
                item.MinSize = new System.Drawing.Size(250, 50);
                item.MaxSize = new System.Drawing.Size(250, 50);
            }

            ransomPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;

            // The first tab of the ransom strip is recolored green, set to the shared bold font
            // and disabled. It appears as a heading that cannot be selected.
            stripRansom.Items[0].ForeColor = System.Drawing.Color.FromArgb(145, 185, 11);
            stripRansom.Items[0].Font = clsGlobal.clsGlobal.g_font_bold;
            
            stripRansom.Items[0].Enabled = false;
            #endregion
            #region ------ page (backup)
            backupPage_Main.Item.TextWrap = true;
            backupPage_CurrentPolicy.Item.TextWrap = true;
            backupPage_EditPolicy.Item.TextWrap = true;
            backupPage_ViewLog.Item.TextWrap = true;
            backupPage_InitialBackup.Item.TextWrap = true;
            backupPage_OpenFolder.Item.TextWrap = true;
            backupPage_ToHome.Item.TextWrap = true;

            backupPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;

            var stripBackup = backupPage.ViewElement as RadPageViewStripElement;
            foreach (var item in stripBackup.Items)
            {
                item.MinSize = new System.Drawing.Size(250, 50);
                item.MaxSize = new System.Drawing.Size(250, 50);
            }

            backupPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;

            // The backup strip's first tab is treated the same way: green, bold and disabled.
            stripBackup.Items[0].ForeColor = System.Drawing.Color.FromArgb(145, 185, 11);
            stripBackup.Items[0].Font = clsGlobal.clsGlobal.g_font_bold;

            stripBackup.Items[0].Enabled = false;
            #endregion

            #region ransom home : new statement
            DateTime bt = DateTime.Today;
            // The ransom log date filter starts three months before today and ends today. When the
            // earlier month is shorter, AddMonths moves to that month's last day instead of
            // overflowing.
            dateFrom.Value = bt.AddMonths(-3);
            dateTo.Value = DateTime.Today;
            #endregion

            #region ransom home log
            // All seven log columns are read-only. Columns 0 and 1 are hidden, so the visible
            // width is 80 + 135 + 338 + 118 + 344 = 1015.
            gridViewLog.Columns[0].ReadOnly = true;
            gridViewLog.Columns[1].ReadOnly = true;
            gridViewLog.Columns[2].ReadOnly = true;
            gridViewLog.Columns[3].ReadOnly = true;
            gridViewLog.Columns[4].ReadOnly = true;
            gridViewLog.Columns[5].ReadOnly = true;
            gridViewLog.Columns[6].ReadOnly = true;

            gridViewLog.Columns[0].Width = 50;
            gridViewLog.Columns[1].Width = 155;
            gridViewLog.Columns[2].Width = 80;
            gridViewLog.Columns[3].Width = 135;
            gridViewLog.Columns[4].Width = 338;
            gridViewLog.Columns[5].Width = 118;
            gridViewLog.Columns[6].Width = 344;

            gridViewLog.Columns[0].WrapText = true;
            gridViewLog.Columns[1].WrapText = true;
            gridViewLog.Columns[2].WrapText = true;
            gridViewLog.Columns[3].WrapText = true;
            gridViewLog.Columns[4].WrapText = true;
            gridViewLog.Columns[5].WrapText = true;
            gridViewLog.Columns[6].WrapText = true;

            gridViewLog.Columns[0].IsVisible = false;
            gridViewLog.Columns[1].IsVisible = false;
            // Column 3 is shown with the short date and short time of its value, using the current
            // culture.
            gridViewLog.Columns[3].FormatString = "{0:d} {0:t}";

            // heigth
            gridViewLog.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridViewLog.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            // row number
            gridViewLog.TableElement.CurrentRowHeaderImage = null;
            gridViewLog.MasterTemplate.ShowRowHeaderColumn = true;
            gridViewLog.TableElement.RowHeaderColumnWidth = clsGlobal.clsGlobal.g_RowHeaderWidth;
            gridViewLog.AllowDeleteRow = false;
            gridViewLog.AllowColumnReorder = false;
            #endregion
            #region ransom main : protection    
            // In the secure folder grid, columns 1 and 2 are hidden and every column is read-only.
            // Only column 0 (545) and column 3 (155) show, 700 in total.
            gridSecureFolder.Columns[0].ReadOnly = true;
            gridSecureFolder.Columns[1].ReadOnly = true;
            gridSecureFolder.Columns[2].ReadOnly = true; 
            gridSecureFolder.Columns[3].ReadOnly = true;

            gridSecureFolder.Columns[1].IsVisible = false;
            gridSecureFolder.Columns[2].IsVisible = false; 

            gridSecureFolder.Columns[0].Width = 545;
            gridSecureFolder.Columns[3].Width = 155;

            gridSecureFolder.Columns[0].WrapText = true;
            gridSecureFolder.Columns[3].WrapText = true;

            gridSecureFolder.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridSecureFolder.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridSecureFolder.AllowColumnReorder = false;
            // The secure folder loader runs only after the column layout above is in place.
            ReadDataToSecureFolder(true);
            #endregion
            #region pre defined
            // Column 1 is the only editable column in the predefined grid, and it is pinned so it
            // stays in view while scrolling sideways. Visible widths are 81 + 119 + 338 + 186 =
            // 724. Widths given to hidden columns 2, 4 and 6 do not show while they stay hidden.
            gridPreDefined.Columns[0].ReadOnly = true;
            gridPreDefined.Columns[1].ReadOnly = false;
            gridPreDefined.Columns[2].ReadOnly = true;
            gridPreDefined.Columns[3].ReadOnly = true;
            gridPreDefined.Columns[4].ReadOnly = true;
            gridPreDefined.Columns[5].ReadOnly = true;
            gridPreDefined.Columns[6].ReadOnly = true;
            gridPreDefined.Columns[7].ReadOnly = true;

            gridPreDefined.Columns[0].IsVisible = false;
            gridPreDefined.Columns[2].IsVisible = false;
            gridPreDefined.Columns[4].IsVisible = false;
            gridPreDefined.Columns[6].IsVisible = false;

            gridPreDefined.Columns[1].Width = 81;
            gridPreDefined.Columns[2].Width = 50;
            gridPreDefined.Columns[3].Width = 119;
            gridPreDefined.Columns[4].Width = 163;
            gridPreDefined.Columns[5].Width = 338;
            gridPreDefined.Columns[6].Width = 173;
            gridPreDefined.Columns[7].Width = 186;

            gridPreDefined.Columns[1].WrapText = true;
            gridPreDefined.Columns[2].WrapText = true;
            gridPreDefined.Columns[3].WrapText = true;
            gridPreDefined.Columns[4].WrapText = true;
            gridPreDefined.Columns[5].WrapText = true;
            gridPreDefined.Columns[6].WrapText = true;
            gridPreDefined.Columns[7].WrapText = true;

            gridPreDefined.MasterTemplate.Columns[1].IsPinned = true;
            gridPreDefined.MasterTemplate.ShowRowHeaderColumn = false;

            // heigth
            gridPreDefined.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridPreDefined.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            // AutoSizeRows lets rows grow to fit wrapped text. The header row's MinHeight keeps
            // the header at least one medium row tall.
            gridPreDefined.AutoSizeRows = true;
            gridPreDefined.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            gridPreDefined.AllowDeleteRow = false;
            gridPreDefined.AllowColumnReorder = false;
            ReadDataToPreDefined(true);
            #endregion
            #region allow extension
            // The allow-extension grid is fully read-only. Columns 0 and 3 are hidden, so only
            // column 1 (109) and column 2 (593) show, 702 wide.
            gridUserDefined_allow.Columns[0].ReadOnly = true;
            gridUserDefined_allow.Columns[1].ReadOnly = true;
            gridUserDefined_allow.Columns[2].ReadOnly = true;
            gridUserDefined_allow.Columns[3].ReadOnly = true;

            gridUserDefined_allow.Columns[0].IsVisible = false;
            gridUserDefined_allow.Columns[3].IsVisible = false;

            gridUserDefined_allow.Columns[0].Width = 50;
            gridUserDefined_allow.Columns[1].Width = 109;
            gridUserDefined_allow.Columns[2].Width = 593;

            gridUserDefined_allow.Columns[0].WrapText = true;
            gridUserDefined_allow.Columns[1].WrapText = true;
            gridUserDefined_allow.Columns[2].WrapText = true;

            gridUserDefined_allow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridUserDefined_allow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridUserDefined_allow.AllowColumnReorder = false;
            ReadDataToUserDefined_allow(true);
            #endregion
            #region disallow extension
            // The disallow-extension grid uses the same layout as the allow grid: read-only,
            // columns 0 and 3 hidden, 702 visible width.
            gridUserDefined_disallow.Columns[0].ReadOnly = true;
            gridUserDefined_disallow.Columns[1].ReadOnly = true;
            gridUserDefined_disallow.Columns[2].ReadOnly = true;
            gridUserDefined_disallow.Columns[3].ReadOnly = true;

            gridUserDefined_disallow.Columns[0].IsVisible = false;
            gridUserDefined_disallow.Columns[3].IsVisible = false;

            gridUserDefined_disallow.Columns[0].Width = 50;
            gridUserDefined_disallow.Columns[1].Width = 109;
            gridUserDefined_disallow.Columns[2].Width = 593;

            gridUserDefined_disallow.Columns[0].WrapText = true;
            gridUserDefined_disallow.Columns[1].WrapText = true;
            gridUserDefined_disallow.Columns[2].WrapText = true;
            
            gridUserDefined_disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridUserDefined_disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridUserDefined_disallow.AllowColumnReorder = false;
            ReadDataToUserDefined_disallow(true);
            #endregion
            #region 4 : ransom enable/disable (ALL PROCESSSE are allowed/disallowed)
            // ReadDataToBlockMain runs before the policy list view is set up. Its own target is
            // not shown here.
            ReadDataToBlockMain(true);

            // The current ransom policy list cannot be edited or have items removed. It groups,
            // sorts and shows headers, and every item and group row is 40 tall.
            lstBlockControl.AllowEdit = false;    // 사용자가 item 수정하는것을 못하게 함.
            lstBlockControl.EnableCustomGrouping = true;
            lstBlockControl.ShowGroups = true;
            lstBlockControl.ShowColumnHeaders = true;
            lstBlockControl.EnableSorting = true;
            lstBlockControl.EnableColumnSort = true;
            lstBlockControl.ItemSize = new System.Drawing.Size(0, 40);
            lstBlockControl.GroupItemSize = new System.Drawing.Size(0, 40);
            lstBlockControl.AllowRemove = false;

            // The four groups are kept in fields and added in this order: secure folder, user
            // allow, user disallow, predefined. That is the order they appear in the list.
            SecureFolderGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>Secure Folder");
            UserDefinedGroup_allow = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>User Defined (Allow)");
            UserDefinedGroup_disallow = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>User Defined (DisAllow)");
            PreDefinedGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>Pre Defined");
            
            lstBlockControl.Groups.Add(SecureFolderGroup);
            lstBlockControl.Groups.Add(UserDefinedGroup_allow);
            lstBlockControl.Groups.Add(UserDefinedGroup_disallow);
            lstBlockControl.Groups.Add(PreDefinedGroup);
            lstBlockControl.Columns[0].Width = 130F;
            // Column 1 takes the list width left after column 0 and 20 px more. For example, a 760
            // wide list gives 760 − 130 − 20 = 610.
            lstBlockControl.Columns[1].Width = lstBlockControl.Width - lstBlockControl.Columns[0].Width - 20; //20: 3dots button(textbox) width
            
            // The current policy is displayed only after the four groups exist in lstBlockControl.
            DisplayDataToCurrentPolicy();
            #endregion
            #region backup log
            // The backup log date filter also starts three months before today and ends today.
            dateFrom_Backup.Value = DateTime.Today.AddMonths(-3);
            dateTo_Backup.Value = DateTime.Today;

            // The backup log's six columns are read-only. Column 0 is hidden, leaving 174 + 246 +
            // 236 + 151 + 135 = 942 of visible width. Column 5 shows short date and short time.
            gridViewBackupLog.Columns[0].ReadOnly = true;
            gridViewBackupLog.Columns[1].ReadOnly = true;
            gridViewBackupLog.Columns[2].ReadOnly = true;
            gridViewBackupLog.Columns[3].ReadOnly = true;
            gridViewBackupLog.Columns[4].ReadOnly = true;
            gridViewBackupLog.Columns[5].ReadOnly = true;

            gridViewBackupLog.Columns[0].Width = 50;
            gridViewBackupLog.Columns[1].Width = 174;
            gridViewBackupLog.Columns[2].Width = 246;
            gridViewBackupLog.Columns[3].Width = 236;
            gridViewBackupLog.Columns[4].Width = 151;
            gridViewBackupLog.Columns[5].Width = 135;

            gridViewBackupLog.Columns[0].WrapText = true;
            gridViewBackupLog.Columns[1].WrapText = true;
            gridViewBackupLog.Columns[2].WrapText = true;
            gridViewBackupLog.Columns[3].WrapText = true;
            gridViewBackupLog.Columns[4].WrapText = true;
            gridViewBackupLog.Columns[5].WrapText = true;

            gridViewBackupLog.Columns[0].IsVisible = false;
            gridViewBackupLog.Columns[5].FormatString = "{0:d} {0:t}";

            // heigth
            gridViewBackupLog.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridViewBackupLog.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            // row number
            gridViewBackupLog.TableElement.CurrentRowHeaderImage = null;
            gridViewBackupLog.MasterTemplate.ShowRowHeaderColumn = true;
            gridViewBackupLog.TableElement.RowHeaderColumnWidth = clsGlobal.clsGlobal.g_RowHeaderWidth;
            gridViewBackupLog.AllowDeleteRow = false;
            gridViewBackupLog.AllowColumnReorder = false;

            // The backup log grid's cursor at this point is stored in originalCursor.
            originalCursor = gridViewBackupLog.Cursor;
            #endregion
            #region backup main - bf
            // The backup folder grid shows only column 0 at 693 wide. Column 1 is read-only and
            // hidden.
            gridBackupFolder.Columns[0].ReadOnly = true;
            gridBackupFolder.Columns[1].ReadOnly = true;

            gridBackupFolder.Columns[1].IsVisible = false; 

            gridBackupFolder.Columns[0].Width = 693;

            gridBackupFolder.Columns[0].WrapText = true; 

            gridBackupFolder.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridBackupFolder.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridBackupFolder.AllowColumnReorder = false;


            // In the ransomware backup folder grid, only column 0 is editable. It is pinned at 81
            // wide next to column 2 (630), giving 711 visible. Columns 1 and 3 are hidden.
            gridBackupRansomWareFolder.Columns[0].ReadOnly = false;
            gridBackupRansomWareFolder.Columns[1].ReadOnly = true;
            gridBackupRansomWareFolder.Columns[2].ReadOnly = true; 
            gridBackupRansomWareFolder.Columns[3].ReadOnly = true;

            gridBackupRansomWareFolder.Columns[1].IsVisible = false; 
            gridBackupRansomWareFolder.Columns[3].IsVisible = false; 

            gridBackupRansomWareFolder.Columns[0].Width = 81; 
            gridBackupRansomWareFolder.Columns[2].Width = 630;
 
            gridBackupRansomWareFolder.Columns[0].WrapText = true; 
            gridBackupRansomWareFolder.Columns[2].WrapText = true; 

            gridBackupRansomWareFolder.MasterTemplate.Columns[0].IsPinned = true; 
            gridBackupRansomWareFolder.MasterTemplate.ShowRowHeaderColumn = false;

            gridBackupRansomWareFolder.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridBackupRansomWareFolder.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridBackupRansomWareFolder.AllowColumnReorder = false; 

            // One loader call, ReadDataToBackupFolder, follows the layout of both backup folder
            // grids.
            ReadDataToBackupFolder(true);
            #endregion

            #region backup main - process
            // The backup process grid is read-only with column 0 hidden. Column 1 (94) and column
            // 2 (596) show, 690 in total.
            gridBackupProcess.Columns[0].ReadOnly = true;
            gridBackupProcess.Columns[1].ReadOnly = true;
            gridBackupProcess.Columns[2].ReadOnly = true;

            gridBackupProcess.Columns[0].IsVisible = false;

            gridBackupProcess.Columns[0].Width = 50;
            gridBackupProcess.Columns[1].Width = 94;
            gridBackupProcess.Columns[2].Width = 596;

            gridBackupProcess.Columns[0].WrapText = true;
            gridBackupProcess.Columns[1].WrapText = true;
            gridBackupProcess.Columns[2].WrapText = true;

            //heigth
            gridBackupProcess.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridBackupProcess.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            gridBackupProcess.AllowColumnReorder = false;

            ReadDataToBackupProcess(true);
            #endregion

            #region backup main - process pre defined
            // In the predefined process grid, column 1 is the editable, pinned column. With
            // columns 0, 2, 4 and 6 hidden, the visible widths are 81 + 109 + 523 = 713.
            gridBackupProcess_PreDefined.Columns[1].ReadOnly = false;
            gridBackupProcess_PreDefined.Columns[2].ReadOnly = true;
            gridBackupProcess_PreDefined.Columns[3].ReadOnly = true;
            gridBackupProcess_PreDefined.Columns[4].ReadOnly = true;
            gridBackupProcess_PreDefined.Columns[5].ReadOnly = true;
            gridBackupProcess_PreDefined.Columns[6].ReadOnly = true;

            gridBackupProcess_PreDefined.Columns[0].IsVisible = false;
            gridBackupProcess_PreDefined.Columns[2].IsVisible = false;
            gridBackupProcess_PreDefined.Columns[4].IsVisible = false;
            gridBackupProcess_PreDefined.Columns[6].IsVisible = false;

            gridBackupProcess_PreDefined.Columns[1].Width = 81;
            gridBackupProcess_PreDefined.Columns[2].Width = 50;
            gridBackupProcess_PreDefined.Columns[3].Width = 109;
            gridBackupProcess_PreDefined.Columns[4].Width = 139;
            gridBackupProcess_PreDefined.Columns[5].Width = 523;
            gridBackupProcess_PreDefined.Columns[6].Width = 76;

            gridBackupProcess_PreDefined.Columns[1].WrapText = true;
            gridBackupProcess_PreDefined.Columns[2].WrapText = true;
            gridBackupProcess_PreDefined.Columns[3].WrapText = true;
            gridBackupProcess_PreDefined.Columns[4].WrapText = true;
            gridBackupProcess_PreDefined.Columns[5].WrapText = true;
            gridBackupProcess_PreDefined.Columns[6].WrapText = true;

            gridBackupProcess_PreDefined.MasterTemplate.Columns[1].IsPinned = true;
            gridBackupProcess_PreDefined.MasterTemplate.ShowRowHeaderColumn = false;

            // heigth
            gridBackupProcess_PreDefined.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridBackupProcess_PreDefined.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            gridBackupProcess_PreDefined.AllowDeleteRow = false;
            gridBackupProcess_PreDefined.AllowColumnReorder = false;

            //TableHeaderRow property to gain access to the header row.
            //Set the MinHeight property to the desired height value.
            gridBackupProcess_PreDefined.AutoSizeRows = true;
            gridBackupProcess_PreDefined.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            ReadDataToBackupProcess_PreDefined(true);
            #endregion

            #region backup main - extension allow
            //= 기본정책
            gridPreDefinedExt.Columns[0].ReadOnly = false; //because of check box
            gridPreDefinedExt.Columns[1].ReadOnly = true;
            gridPreDefinedExt.Columns[2].ReadOnly = true;
            gridPreDefinedExt.Columns[3].ReadOnly = true;
            gridPreDefinedExt.Columns[4].ReadOnly = true;

            gridPreDefinedExt.Columns[1].IsVisible = false;
            gridPreDefinedExt.Columns[3].IsVisible = false;

            gridPreDefinedExt.Columns[0].Width = 92;
            gridPreDefinedExt.Columns[1].Width = 60;
            gridPreDefinedExt.Columns[2].Width = 111;
            gridPreDefinedExt.Columns[3].Width = 426;
            gridPreDefinedExt.Columns[4].Width = 338;

            gridPreDefinedExt.Columns[0].WrapText = true;
            gridPreDefinedExt.Columns[1].WrapText = true;
            gridPreDefinedExt.Columns[2].WrapText = true;
            gridPreDefinedExt.Columns[3].WrapText = true;
            gridPreDefinedExt.Columns[4].WrapText = true;

            gridPreDefinedExt.MasterTemplate.Columns[0].IsPinned = true;
            gridPreDefinedExt.MasterTemplate.ShowRowHeaderColumn = false;

            //heigth
            gridPreDefinedExt.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridPreDefinedExt.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;           

            gridPreDefinedExt.AllowDeleteRow = false;
            gridPreDefinedExt.AllowColumnReorder = false;
            gridPreDefinedExt.AutoSizeRows = true;

            //TableHeaderRow property to gain access to the header row.
            //Set the MinHeight property to the desired height value.
            gridPreDefinedExt.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            ReadDataToPreDefinedExt(true);
            #endregion

            #region backup main - extension disallow
            // The disallow grid copies the allow grid exactly: column 0 is an editable, pinned
            // check column, columns 1 and 3 are hidden, and 541 is visible.
            gridPreDefinedExt_Disallow.Columns[0].ReadOnly = false; //because of check box
            gridPreDefinedExt_Disallow.Columns[1].ReadOnly = true;
            gridPreDefinedExt_Disallow.Columns[2].ReadOnly = true;
            gridPreDefinedExt_Disallow.Columns[3].ReadOnly = true;
            gridPreDefinedExt_Disallow.Columns[4].ReadOnly = true;

            gridPreDefinedExt_Disallow.Columns[1].IsVisible = false;
            gridPreDefinedExt_Disallow.Columns[3].IsVisible = false;

            gridPreDefinedExt_Disallow.Columns[0].Width = 92;
            gridPreDefinedExt_Disallow.Columns[1].Width = 60;
            gridPreDefinedExt_Disallow.Columns[2].Width = 111;
            gridPreDefinedExt_Disallow.Columns[3].Width = 426;
            gridPreDefinedExt_Disallow.Columns[4].Width = 338;

            gridPreDefinedExt_Disallow.Columns[0].WrapText = true;
            gridPreDefinedExt_Disallow.Columns[1].WrapText = true;
            gridPreDefinedExt_Disallow.Columns[2].WrapText = true;
            gridPreDefinedExt_Disallow.Columns[3].WrapText = true;
            gridPreDefinedExt_Disallow.Columns[4].WrapText = true;

            gridPreDefinedExt_Disallow.MasterTemplate.Columns[0].IsPinned = true;
            gridPreDefinedExt_Disallow.MasterTemplate.ShowRowHeaderColumn = false;

            //heigth
            gridPreDefinedExt_Disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridPreDefinedExt_Disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            gridPreDefinedExt_Disallow.AllowDeleteRow = false;
            gridPreDefinedExt_Disallow.AllowColumnReorder = false;
            gridPreDefinedExt_Disallow.AutoSizeRows = true;

            gridPreDefinedExt_Disallow.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

            ReadDataToPreDefinedExt_Disallow(true);
            #endregion

            #region backup main - user defined extension
            // Both user-defined extension grids keep their two columns editable, 75 and 245 wide
            // (320 in total). Each is filled by its own loader.
            gridUserDefinedExt.Columns[0].ReadOnly = false;
            gridUserDefinedExt.Columns[1].ReadOnly = false;

            gridUserDefinedExt.Columns[0].Width = 75;
            gridUserDefinedExt.Columns[1].Width = 245;

            gridUserDefinedExt.Columns[0].WrapText = true;
            gridUserDefinedExt.Columns[1].WrapText = true;

            gridUserDefinedExt.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridUserDefinedExt.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridUserDefinedExt.AllowColumnReorder = false;
            ReadDataToUserDefinedExt(true);

            gridUserDefinedExt_Disallow.Columns[0].ReadOnly = false;
            gridUserDefinedExt_Disallow.Columns[1].ReadOnly = false;

            gridUserDefinedExt_Disallow.Columns[0].Width = 75;
            gridUserDefinedExt_Disallow.Columns[1].Width = 245;

            gridUserDefinedExt_Disallow.Columns[0].WrapText = true;
            gridUserDefinedExt_Disallow.Columns[1].WrapText = true;

            gridUserDefinedExt_Disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridUserDefinedExt_Disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridUserDefinedExt_Disallow.AllowColumnReorder = false;
            ReadDataToUserDefinedExt_Disallow(true);
            #endregion

            #region backup main - source
            // In the backup source grid, only column 0 (40 wide) is editable. Column 2 is hidden.
            // Column headers and the row header are both off. No loader is called for this grid
            // here.
            gridBackupSource.Columns[0].ReadOnly = false;
            gridBackupSource.Columns[1].ReadOnly = true;
            gridBackupSource.Columns[2].ReadOnly = true;

            gridBackupSource.Columns[0].Width = 40;
            gridBackupSource.Columns[1].Width = 356;
            gridBackupSource.Columns[2].Width = 356;

            gridBackupSource.Columns[0].WrapText = true;
            gridBackupSource.Columns[1].WrapText = true;
            gridBackupSource.Columns[2].WrapText = true;

            gridBackupSource.Columns[2].IsVisible = false;

            gridBackupSource.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridBackupSource.MasterTemplate.ShowColumnHeaders = false;
            gridBackupSource.MasterTemplate.ShowRowHeaderColumn = false;
            gridBackupSource.AllowColumnReorder = false;
            #endregion

            #region backup main - current policy
            // ReadDataToBackupMain runs before the backup policy list is set up, as
            // ReadDataToBlockMain did for the ransom list.
            ReadDataToBackupMain(true);

            // The backup policy list uses the same settings as the ransom list: no edit or remove,
            // grouping and sorting on, 40 tall rows.
            lstBlockControl_Backup.AllowEdit = false;
            lstBlockControl_Backup.EnableCustomGrouping = true;
            lstBlockControl_Backup.ShowGroups = true;
            lstBlockControl_Backup.ShowColumnHeaders = true;
            lstBlockControl_Backup.EnableSorting = true;
            lstBlockControl_Backup.EnableColumnSort = true;
            lstBlockControl_Backup.ItemSize = new System.Drawing.Size(0, 40);
            lstBlockControl_Backup.GroupItemSize = new System.Drawing.Size(0, 40);
            lstBlockControl_Backup.AllowRemove = false;

            BackupFolderGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>Backup Folder");
            UserDefinedExtGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>UserDefinedExtGroup");
            PreDefinedExtGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>PreDefinedExtGroup");
            BackupProcessGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(@">>BackupProcessGroup");

            // The backup groups are added in this order: backup folder, user-defined extensions,
            // predefined extensions, backup process.
            lstBlockControl_Backup.Groups.Add(BackupFolderGroup);
            lstBlockControl_Backup.Groups.Add(UserDefinedExtGroup);
            lstBlockControl_Backup.Groups.Add(PreDefinedExtGroup);
            lstBlockControl_Backup.Groups.Add(BackupProcessGroup);
            lstBlockControl_Backup.Columns[0].Width = 130F;
            // As with the ransom list, column 1 takes the list width minus 130 and 20 more.
            lstBlockControl_Backup.Columns[1].Width = lstBlockControl_Backup.Width - lstBlockControl_Backup.Columns[0].Width - 20; //20: 3dots button(textbox) width

            // The current backup policy is displayed only after its four groups exist.
            DisplayDataToCurrentBackupPolicy();
            #endregion

            #region ------ 9.
            #region 2. auto run
            // AutoRun is checked here. ReadDataToOptionControl runs further down, after this
            // default.
            chkAutoRun.Checked = true;
            #endregion

            #region 3. time policy
            // The idle time input accepts only whole values from 1 to 1440.
            intIdleTime.Minimum = 1;
            intIdleTime.Maximum = 1440;
            #endregion

            #region 4. language
            // bIsIgnore is held true only while makeLanguageCode fills cboLanguage, then cleared.
            // If that call throws, the flag stays true.
            bIsIgnore = true;
            clsLang.clsLang eng = new clsLang.clsLang();
            eng.makeLanguageCode(cboLanguage);
            bIsIgnore = false;
            #endregion

            #region 6. hot key
            // For an enum, GetHashCode returns the underlying value, and Keys.A to Keys.Z are 65
            // to 90. The loop therefore adds the 26 letters "A" through "Z" to the hot key combo.
            for (int i = Keys.A.GetHashCode(); i <= Keys.Z.GetHashCode(); i++)
            {
                cboHotKey.Items.Add(Convert.ToChar(i).ToString());
            }
            #endregion
            #endregion

            #region ------ 10. option & controls
            // Options are read into the controls first, then ApplyLocking and ApplyBackup run in
            // that order. Apply and Cancel start disabled.
            ReadDataToOptionControl(true);
            ApplyLocking();
            ApplyBackup();

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;

            // All five drop hint labels start hidden.
            lblDropSecureFolder.Visible = false;
            lblDropUserAllow.Visible = false;
            lblDropUserDisallow.Visible = false;
            lblDropBackupFolder.Visible = false;
            lblDropBackupProcess.Visible = false;

            refCommon.SetImageButton_Normal(cmdToHome01);
            refCommon.SetImageButton_Normal(cmdToHome01_Backup);
            refCommon.SetImageButton_Normal(cmdToHomeLicense);

            // Delete and export buttons on both log pages start disabled.
            cmdDelete.Enabled = false;
            cmdDelete_Backup.Enabled = false;
            cmdToFile.Enabled = false;
            cmdToFile_Backup.Enabled = false;

            // The four backup folder text boxes are read-only.
            txtBackupFolder_Current.ReadOnly = true;
            txtBackupFolder.ReadOnly = true;
            txtBackupFolder_Initial.ReadOnly = true;
            txtBackupFolder_Allow.ReadOnly = true;

            txtCurPassword.ShowClearButton = true;
            txtPassword.ShowClearButton = true;
            txtPasswordConfirm.ShowClearButton = true;
            txtSearch_Backup.ShowClearButton = true;
            txtUpdateEMail.ShowClearButton = true;

            // Turning off ShortcutsEnabled on the three password boxes disables their keyboard
            // shortcuts, such as copy and paste.
            txtCurPassword.ShortcutsEnabled = false;
            txtPassword.ShortcutsEnabled = false;
            txtPasswordConfirm.ShortcutsEnabled = false;

            // lblDropShadow is moved to −30000, −30000, far outside any visible client area.
            lblDropShadow.Location = new System.Drawing.Point(-30000, -30000);

            lineShape1.BorderColor = clsGlobal.clsGlobal.g_BorderColor;
            lineShape2.BorderColor = clsGlobal.clsGlobal.g_BorderColor;
            #endregion

            #region ------ 7. information page
            // Each of these four labels is set to TopCenter and then at once to TopLeft. The value
            // that remains after each pair is TopLeft.
            lblAutoRun.TextAlignment = ContentAlignment.TopCenter;
            lblAutoRun.TextAlignment = ContentAlignment.TopLeft;

            lblUsingHotKey.TextAlignment = ContentAlignment.TopCenter;
            lblUsingHotKey.TextAlignment = ContentAlignment.TopLeft;

            lblCaption01.TextAlignment = ContentAlignment.TopCenter;
            lblCaption01.TextAlignment = ContentAlignment.TopLeft;

            lblFile.TextAlignment = ContentAlignment.TopCenter;
            lblFile.TextAlignment = ContentAlignment.TopLeft;
            #endregion
        }
    }
}
