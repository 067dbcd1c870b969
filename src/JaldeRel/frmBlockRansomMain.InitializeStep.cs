/*
 * Runs the form's one-time startup: it creates the wipe and pipe-server helpers (passing this
 * form), shows only panMain, docks and colors the panels, adds a title-bar button and builds the
 * tray menu. It then asks refElbenor for a driver handle and sets bErrorForceStopByDriver if the
 * handle or the password change fails, but setup carries on either way. Each page view and grid is
 * shaped by column index and then filled by its ReadDataTo call, and both grouped list views get
 * their groups before the DisplayData calls run. Option controls come last, with bIsIgnore true
 * only around the language fill.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Telerik.WinControls.UI;

using DateTime = System.DateTime;

using Microsoft.VisualBasic;


namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        #region Initialize & Invoke SubForm
        // 초기화
        private void InitializeStep()
        {
            // 파일삭제서비스 접속,생성
            refWipe = new clsWipe.Main(this);

            // FCS 연결 펑션 초기화
            refPipeServer = new clsPipeServer.main(this);

            // The caption is set only after both helper constructors return, so if either of them
            // throws, the rest of this method, this line included, does not run.
            this.Text = "Block Ransomware";

            // 화면 처리
            this.panMain.Visible = true;
            // Only panMain starts visible, so the form opens on the main panel; the four other
            // full-size panels stay hidden until their Visible flag is set to true.
            this.panRansomMain.Visible = false;
            this.panRansomEdit.Visible = false;
            this.panBackupMain.Visible = false;
            this.panBackupEdit.Visible = false;

            // 메인
            this.mainPage.Dock = DockStyle.Fill;
            // panLog_Top is docked Top, so it keeps its designer height and spans the width of its
            // parent.
            this.panLog_Top.Dock = DockStyle.Top;

            // Each panel docked with Fill takes whatever space its parent has left, so none of
            // these panels needs a fixed size or position.
            this.panMain.Dock = DockStyle.Fill;
            // panRansomMain and panBackupMain use the same Fill docking as panMain; which of them
            // the user sees is decided by the Visible flags set above.
            this.panRansomMain.Dock = DockStyle.Fill;
            // ransomPage fills its host panel, so the page view resizes together with the form.
            this.ransomPage.Dock = DockStyle.Fill;

            // Same pattern as the ransom pair just above: the backup panel fills, and the page
            // view inside it fills too.
            this.panBackupMain.Dock = DockStyle.Fill;
            // backupPage fills its host, so its fixed-size strip items, set further down, keep
            // their size while the content area grows.
            this.backupPage.Dock = DockStyle.Fill;

            // 편집
            this.panRansomEdit.Dock = DockStyle.Fill;
            // When several siblings are docked Top, WinForms stacks them in z-order, not in the
            // order of these lines, so whether panEdit_Top or panEdit_Middle comes first is set by
            // the designer's z-order.
            this.panEdit_Top.Dock = DockStyle.Top;
            // panEdit_Middle sits under or over panEdit_Top according to z-order, as explained
            // above.
            this.panEdit_Middle.Dock = DockStyle.Top;
            // The left-docked menu strip takes its designer width along whatever height the Top
            // and Bottom panels leave.
            this.panEdit_Menu.Dock = DockStyle.Left;
            // The Bottom-docked panel keeps its designer height at the foot of the edit area.
            this.panEdit_Bottom.Dock = DockStyle.Bottom;

            // 편집-보안폴더
            this.pan00.Dock = DockStyle.Fill;
            // pan00_Top and pan00_Middle form the header of the secure-folder page; both keep
            // their designer heights.
            this.pan00_Top.Dock = DockStyle.Top;
            // The Middle panel is docked Top as well, so it stacks with pan00_Top according to
            // z-order.
            this.pan00_Middle.Dock = DockStyle.Top;
            // If the grid shares a parent with the two Top panels, it gets only the space they
            // leave when it is the front-most of those siblings in z-order; otherwise they overlap
            // it.
            this.gridSecureFolder.Dock = DockStyle.Fill;

            // 편집-사내업무폴더
            this.pan01.Dock = DockStyle.Fill;
            // Same header-plus-grid layout as the secure-folder page, applied to the allow list.
            this.pan01_Top.Dock = DockStyle.Top;
            // Stacks with pan01_Top by z-order.
            this.pan01_Middle.Dock = DockStyle.Top;
            // The allow grid fills what the two header panels leave.
            this.gridUserDefined_allow.Dock = DockStyle.Fill;

            // 편집-사용자임의폴더
            this.pan02.Dock = DockStyle.Fill;
            // Same layout again, for the disallow list.
            this.pan02_Top.Dock = DockStyle.Top;
            // Stacks with pan02_Top by z-order.
            this.pan02_Middle.Dock = DockStyle.Top;
            // The disallow grid fills the rest of pan02.
            this.gridUserDefined_disallow.Dock = DockStyle.Fill;

            // 편집-프로세스
            this.pan03.Dock = DockStyle.Fill;
            // The process page has no header panels, so its grid fills all of pan03.
            this.gridPreDefined.Dock = DockStyle.Fill;

            // 편집-확장자
            this.pan04.Dock = DockStyle.Fill;

            // 색상
            this.panEdit_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Every header and footer strip reads the same clsGlobal value, so changing
            // g_PanelColor_BackGround recolors all of them at once.
            this.panEdit_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // The page headers of the three folder pages share the strip color.
            this.pan00_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Same shared background as above.
            this.pan01_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Same shared background as above.
            this.pan02_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // ====================================================================
            // 백업편집
            this.panBackupEdit.Dock = DockStyle.Fill;
            // The backup edit area mirrors the ransom edit layout: Top header, Top middle, Left
            // menu and Bottom footer.
            this.panBackup_Top.Dock = DockStyle.Top;
            // Stacks with panBackup_Top by z-order.
            this.panBackup_Middle.Dock = DockStyle.Top;
            // The left menu keeps its designer width.
            this.panBackup_Menu.Dock = DockStyle.Left;
            // The footer keeps its designer height.
            this.panBackup_Bottom.Dock = DockStyle.Bottom;

            // The backup header and footer use the same shared background as the ransom editor
            // strips.
            this.panBackup_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Same shared background for the backup footer.
            this.panBackup_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // 편집-보안폴더(백업)
            this.pan00_Backup.Dock = DockStyle.Fill;
            // BF_PageMain fills its parent; the two backup grids below each fill their own parent.
            this.BF_PageMain.Dock = DockStyle.Fill;
            // Header strip of the backup-folder page.
            this.pan00_Backup_Top.Dock = DockStyle.Top;
            // Stacks with pan00_Backup_Top by z-order.
            this.pan00_Backup_Middle.Dock = DockStyle.Top;
            // The backup-folder grid fills whatever its parent leaves.
            this.gridBackupFolder.Dock = DockStyle.Fill;
            // The second backup grid fills its own parent, just as the backup-folder grid does.
            this.gridBackupRansomWareFolder.Dock = DockStyle.Fill;

            // 편집-확장자(백업) / 허용 확장자
            this.pan00_Backup_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // The allowed-extension page fills the backup editor's content area.
            this.pan01_Backup.Dock = DockStyle.Fill;

            // 편집-확장자(백업) / 차단 확장자
            this.pan02_Backup.Dock = DockStyle.Fill;
            // The blocked-extension page and its inner panel both fill their parents.
            this.pan02_Backup_Disallow.Dock = DockStyle.Fill;

            // 편집 - 허용확장자 (트리뷰)
            this.splitBackupExt.Dock = DockStyle.Fill;

            // Grids and labels inside the allow split container fill their split panels, so the
            // splitter alone sets their sizes.
            this.gridPreDefinedExt.Dock = DockStyle.Fill;
            // Same Fill docking as the predefined grid, on the user-defined side.
            this.gridUserDefinedExt.Dock = DockStyle.Fill;
            // The caption labels fill their own host panels.
            this.lblPreDefinedExt.Dock = DockStyle.Fill;
            // Same as the label above.
            this.lblUserDefinedExt.Dock = DockStyle.Fill;

            // 편집 - 차단확장자 (트리뷰)
            this.splitBackupExt_Disallow.Dock = DockStyle.Fill;

            // The disallow split container uses the same arrangement as the allow one above.
            this.gridPreDefinedExt_Disallow.Dock = DockStyle.Fill;
            // User-defined side of the disallow split.
            this.gridUserDefinedExt_Disallow.Dock = DockStyle.Fill;
            // Caption label for the predefined disallow list.
            this.lblPreDefinedExt_Disallow.Dock = DockStyle.Fill;
            // Caption label for the user-defined disallow list.
            this.lblUserDefinedExt_Disallow.Dock = DockStyle.Fill;

            // 편집-백업 프로세스
            this.pan03_Backup.Dock = DockStyle.Fill;

            // 편집-복원
            this.BP_PageMain.Dock = DockStyle.Fill;
            // The restore page uses the same Top header and Top middle arrangement as the other
            // pages.
            this.pan02_Backup_Top.Dock = DockStyle.Top;
            // Stacks with pan02_Backup_Top by z-order.
            this.pan02_Backup_Middle.Dock = DockStyle.Top;
            // gridBackupProcess fills the space below the two header panels.
            this.gridBackupProcess.Dock = DockStyle.Fill;

            // The restore page header uses the shared background color.
            this.pan02_Backup_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // 편집-백업 폴더
            this.pan04_Backup.Dock = DockStyle.Fill;

            // 편집-백업 프로세스 복사본
            this.pan05_Backup.Dock = DockStyle.Fill;

            #region License 관련
            // The license screen fills its parent, and its sections stack top-down by z-order.
            this.panLicense.Dock = DockStyle.Fill;
            // Title strip at the top of the license screen.
            this.panLicense_Title.Dock = DockStyle.Top;
            // The three middle sections are all docked Top, so their heights come from the
            // designer.
            this.panLicense_Middle.Dock = DockStyle.Top;
            // Second middle section.
            this.panLicense_Middle_2.Dock = DockStyle.Top;
            // Third middle section.
            this.panLicense_Middle_3.Dock = DockStyle.Top;
            // Action strip.
            this.panLicense_Action.Dock = DockStyle.Top;
            // Info strip.
            this.panLicense_Info.Dock = DockStyle.Top;
            // Current-license strip.
            this.panLicense_Current.Dock = DockStyle.Top;

            // The footer is the only license section docked to the bottom.
            this.panLicense_Bottom.Dock = DockStyle.Bottom;

            // The title, info, current and footer sections share the regular background.
            this.panLicense_Title.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // The action strip is the only license section that uses the darker shade,
            // g_PanelColor_BackGround_dark.
            this.panLicense_Action.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround_dark;
            // Regular background.
            this.panLicense_Info.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Regular background.
            this.panLicense_Current.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Regular background.
            this.panLicense_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            ((Telerik.WinControls.RadElement)txtLicSerialNo.TextBoxElement.Border).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // With its border element collapsed and its back color set to the panel color, the
            // serial box reads as flat text on the panel; the cast to RadElement gives access to
            // Visibility.
            txtLicSerialNo.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // 라이선스 관리에서 라이선스 키값 넣는 컨트럴 스타일 보정..
            ((Telerik.WinControls.RadElement)txtLatestLicenseKey.TextBoxElement.Border).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // Same flat look for the latest-key box: border collapsed and back color matched to
            // the panel.
            txtLatestLicenseKey.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // 하단 Serial 번호
            ((Telerik.WinControls.RadElement)txtSerialNo.TextBoxElement.Border).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            #endregion

            #region Tool Bar 부속품 관련
            //추가 버튼  설정
            this.TraybarButton.Text = "Move to TrayBar";
            // AutoSize is turned off so the explicit Size on the next line is used instead of a
            // size based on the text.
            this.TraybarButton.AutoSize = false;
            // The width is fixed at 220 px and the height is copied from the minimize button, so
            // the new button has the same height as the system buttons.
            this.TraybarButton.Size = new Size(220, this.FormElement.TitleBar.MinimizeButton.Size.Height);
            // The handler is attached with +=, so this method is expected to run once per form; a
            // second call would attach TraybarButton_Click again, and each click would then run it
            // twice.
            this.TraybarButton.Click += new EventHandler(TraybarButton_Click);
            // Inserting at index 0 puts the button ahead of the existing system buttons in the
            // title bar's button row.
            this.FormElement.TitleBar.SystemButtons.Children.Insert(0, this.TraybarButton);

            //텍스트 사이즈에 따른 버튼 배치
            this.TraybarButton.Location = new Point(this.FormElement.TitleBar.MinimizeButton.Location.X, this.FormElement.TitleBar.Size.Height - this.FormElement.BorderThickness.Top * 2 - this.FormElement.TitleBar.MinimizeButton.Size.Height);
            #endregion

            #region 트레이바 아이콘 관련
            //ContextMenu 생성 및 이벤트 등록
            contextMenu1 = new ContextMenu();
            // The menu holds two items, in this order: mnuViewConsole, then mnuExit.
            contextMenu1.MenuItems.AddRange(new MenuItem[] { mnuViewConsole, mnuExit });
            // Click handlers are wired here, not in the designer, so they are attached only when
            // this method runs.
            mnuExit.Click += new EventHandler(mnuExit_Click);
            // Same as above, for the view-console item.
            mnuViewConsole.Click += new EventHandler(mnuViewConsole_Click);

            // The tray icon gets its menu now but stays hidden; it appears only when its Visible
            // flag is set to true.
            MyNotify.ContextMenu = contextMenu1;
            // Hidden at startup, while the form itself is showing.
            MyNotify.Visible = false;
            #endregion

            #region AFP 드라이버 핸들 가져오기
            // Only a handle greater than zero counts as success. Zero or a negative value skips
            // the password step and goes straight to the error flag.
            G_AFP_Handle = refElbenor.InitializeDriver();

            // Trace: a handle of 0 takes the else branch and sets the flag without attempting the
            // password change. A positive handle whose ChangeDriverPassword call returns false
            // also sets the flag.
            if (G_AFP_Handle > 0)
            {
                // The password comes from the static g_AFP_Password; this method never clears
                // bErrorForceStopByDriver, so a true value set earlier is kept.
                if (!refElbenor.ChangeDriverPassword(G_AFP_Handle, clsElbenor.clsElbenor.g_AFP_Password))
                {
                    // Setup continues after the flag is set, so the rest of the UI is still built
                    // when the driver step fails.
                    bErrorForceStopByDriver = true;
                }
            }
            else
            {
                // The method does not return early on failure; only the flag records the failure.
                bErrorForceStopByDriver = true;
            }
            #endregion

            // 메인 메뉴
            {
                // TextWrap lets long captions break over two lines inside the fixed 250×50 items
                // set below.
                this.mainPage_Intro.Item.TextWrap = true;
                // Same wrapping for the volume-protection entry.
                this.mainPage_RansomMain.Item.TextWrap = true;
                // Same wrapping for the backup entry.
                this.mainPage_BackupMain.Item.TextWrap = true;
                // Same wrapping for the change-password entry.
                this.mainPage_ChangePassword.Item.TextWrap = true;
                // Same wrapping for the options entry.
                this.mainPage_Option.Item.TextWrap = true;
                // Same wrapping for the purchase entry.
                this.mainPage_Purchase.Item.TextWrap = true;
                // Same wrapping for the exit entry.
                this.mainPage_Exit.Item.TextWrap = true;

                // 탭 드래그 기능 끄기
                this.mainPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;
                // 사이즈 변경 시키지 못하도록..
                {
                    // The 'as' cast yields null if mainPage is not in strip view mode, and the
                    // foreach would then throw; the page view must stay in strip mode.
                    Telerik.WinControls.UI.RadPageViewStripElement stripElement = this.mainPage.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement;
                    foreach (RadPageViewItem viewItem in stripElement.Items)
                    {
                        // Equal minimum and maximum sizes pin each item at 250×50, so items
                        // neither stretch nor shrink with the window.
                        viewItem.MinSize = new Size(250, 50);
                        // Same fixed size as the minimum, which holds the item at exactly 250×50.
                        viewItem.MaxSize = new Size(250, 50);
                    }
                }
                // EqualHeight keeps every strip item at the same height.
                this.mainPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;
            }

            // 볼륨보호
            {
                // Volume-protection tabs wrap their captions, as the main menu does.
                this.ransomPage_Main.Item.TextWrap = true;
                // Same wrapping.
                this.ransomPage_CurrentPolicy.Item.TextWrap = true;
                // Same wrapping.
                this.ransomPage_EditPolicy.Item.TextWrap = true;
                // Same wrapping.
                this.ransomPage_ViewLog.Item.TextWrap = true;
                // Same wrapping.
                this.ransomPage_ToHome.Item.TextWrap = true;

                // 탭 드래그 기능 끄기
                this.ransomPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;
                // 사이즈 변경 시키지 못하도록..
                {
                    // Same strip-mode requirement as the main menu cast.
                    Telerik.WinControls.UI.RadPageViewStripElement stripElement = this.ransomPage.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement;
                    foreach (RadPageViewItem viewItem in stripElement.Items)
                    {
                        // Each ransom tab is pinned at 250×50.
                        viewItem.MinSize = new Size(250, 50);
                        // Same fixed size as the minimum.
                        viewItem.MaxSize = new Size(250, 50);
                    }
                    // The size mode is set inside the block only because stripElement is scoped
                    // there; the effect matches the main menu.
                    this.ransomPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;

                    // Current Policy Page 로딩되고 보일때..
                    stripElement.Items[0].ForeColor = System.Drawing.Color.FromArgb(145, 185, 11);
                    // The first strip item gets the bold global font, and the next line disables
                    // it; the code assumes the strip has at least one item, otherwise the index
                    // throws.
                    stripElement.Items[0].Font = clsGlobal.clsGlobal.g_font_bold;
                    // A disabled item cannot be selected by clicking, so it acts as a styled
                    // heading for the list.
                    stripElement.Items[0].Enabled = false;  // "현재 정책" 탭 항목은 비 활성화..
                }
            }

            // 백업파일보호
            {
                // The backup page view has seven tabs, each with wrapping captions.
                this.backupPage_Main.Item.TextWrap = true;
                // Same wrapping.
                this.backupPage_CurrentPolicy.Item.TextWrap = true;
                // Same wrapping.
                this.backupPage_EditPolicy.Item.TextWrap = true;
                // Same wrapping.
                this.backupPage_ViewLog.Item.TextWrap = true;
                // Same wrapping.
                this.backupPage_InitialBackup.Item.TextWrap = true;
                // Same wrapping.
                this.backupPage_OpenFolder.Item.TextWrap = true;
                // Same wrapping.
                this.backupPage_ToHome.Item.TextWrap = true;

                // 탭 드래그 기능 끄기
                this.backupPage.ViewElement.ItemDragMode = PageViewItemDragMode.None;
                // 사이즈 변경 시키지 못하도록..
                {
                    // Same strip-mode requirement as the cast for the other page views.
                    Telerik.WinControls.UI.RadPageViewStripElement stripElement = this.backupPage.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement;
                    foreach (RadPageViewItem viewItem in stripElement.Items)
                    {
                        // Every backup tab is pinned at 250×50.
                        viewItem.MinSize = new Size(250, 50);
                        // Same fixed size as the minimum.
                        viewItem.MaxSize = new Size(250, 50);
                    }
                    // Equal heights across the backup strip.
                    this.backupPage.ItemSizeMode = PageViewItemSizeMode.EqualHeight;

                    // Current Policy Page 로딩되고 보일때..
                    stripElement.Items[0].ForeColor = System.Drawing.Color.FromArgb(145, 185, 11);
                    // The first backup strip item gets the same bold styling as the ransom strip,
                    // and it needs at least one item to exist.
                    stripElement.Items[0].Font = clsGlobal.clsGlobal.g_font_bold;
                    // Same disabled-heading treatment as the ransom strip.
                    stripElement.Items[0].Enabled = false;  // "현재 정책" 탭 항목은 비 활성화..
                }
            }

            // 기록
            {
                // 기간, 일시
                this.dateFrom.Value = DateTime.Today.AddMonths(-3);  // 기간
                // Both dates come from DateTime.Today, which has no time of day, so the preset
                // range runs from midnight three months back to midnight today; AddMonths clamps
                // to the month's last day, so day 31 becomes day 30 when the target month has 30
                // days.
                this.dateTo.Value = DateTime.Today;  // 일시          

                // 읽기전용
                this.gridViewLog.Columns[0].ReadOnly = true;
                // The log grid is addressed by position, so it must have at least seven columns
                // (0–6), and reordering columns in the designer changes which column gets each
                // setting.
                this.gridViewLog.Columns[1].ReadOnly = true;
                // Same position-based read-only setting.
                this.gridViewLog.Columns[2].ReadOnly = true;
                // Same.
                this.gridViewLog.Columns[3].ReadOnly = true;
                // Same.
                this.gridViewLog.Columns[4].ReadOnly = true;
                // Same.
                this.gridViewLog.Columns[5].ReadOnly = true;
                // Same; all seven columns are locked, so no log cell can be edited.
                this.gridViewLog.Columns[6].ReadOnly = true;

                // 컬럼 사이즈 고정
                this.gridViewLog.Columns[0].Width = 50;
                // Columns 0 and 1 are hidden below, so the visible widths add up to
                // 80+135+338+118+344 = 1015 px.
                this.gridViewLog.Columns[1].Width = 155;
                // Visible column.
                this.gridViewLog.Columns[2].Width = 80;
                // Visible column.
                this.gridViewLog.Columns[3].Width = 135;
                // Visible column.
                this.gridViewLog.Columns[4].Width = 338;
                // Visible column.
                this.gridViewLog.Columns[5].Width = 118;
                // Visible column.
                this.gridViewLog.Columns[6].Width = 344;

                // 자동줄 바꿈 
                this.gridViewLog.Columns[0].WrapText = true;
                // Wrapping, together with the fixed widths, keeps long text inside its column
                // instead of widening it.
                this.gridViewLog.Columns[1].WrapText = true;
                // Same.
                this.gridViewLog.Columns[2].WrapText = true;
                // Same.
                this.gridViewLog.Columns[3].WrapText = true;
                // Same.
                this.gridViewLog.Columns[4].WrapText = true;
                // Same.
                this.gridViewLog.Columns[5].WrapText = true;
                // Same.
                this.gridViewLog.Columns[6].WrapText = true;

                // 숨기는 컬럼
                this.gridViewLog.Columns[0].IsVisible = false;
                // Column 1 is hidden as well, even though it was given a width above; its value
                // stays in the row for code to read.
                this.gridViewLog.Columns[1].IsVisible = false;

                // 날짜/시간 포맷
                this.gridViewLog.Columns[3].FormatString = "{0:d} {0:t}";

                // 행/헤더행의 높이 조절
                this.gridViewLog.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Row height comes from the shared clsGlobal medium size, the same as the other
                // grids in this method.
                this.gridViewLog.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 현재행의 마커를 이미지로
                this.gridViewLog.TableElement.CurrentRowHeaderImage = null;

                // 로우 헤더 표시 
                this.gridViewLog.MasterTemplate.ShowRowHeaderColumn = true;

                // 로우 헤더의 폭 조절
                this.gridViewLog.TableElement.RowHeaderColumnWidth = clsGlobal.clsGlobal.g_RowHeaderWidth;

                // 행 삭제 금지
                this.gridViewLog.AllowDeleteRow = false;

                // 컬럼 순서 변경 불가 처리
                this.gridViewLog.AllowColumnReorder = false;
            }

            // 랜섬웨어 보호
            {
                #region 편집-보안폴더 설정
                // 읽기전용
                this.gridSecureFolder.Columns[0].ReadOnly = true;
                // All four secure-folder columns are read-only, so rows change only through code,
                // not through cell edits.
                this.gridSecureFolder.Columns[1].ReadOnly = true;
                // Same.
                this.gridSecureFolder.Columns[2].ReadOnly = true;
                // Same.
                this.gridSecureFolder.Columns[3].ReadOnly = true;

                // 숨기는 컬럼
                this.gridSecureFolder.Columns[1].IsVisible = false;
                // Columns 1 and 2 are hidden, which leaves 0 and 3 visible: 545+155 = 700 px.
                this.gridSecureFolder.Columns[2].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridSecureFolder.Columns[0].Width = 545;
                // Width of the second visible column.
                this.gridSecureFolder.Columns[3].Width = 155;

                // 자동줄 바꿈 
                this.gridSecureFolder.Columns[0].WrapText = true;
                // Only the two visible columns get wrapping.
                this.gridSecureFolder.Columns[3].WrapText = true;

                // 행/헤더행의 높이 조절
                this.gridSecureFolder.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridSecureFolder.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridSecureFolder.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToSecureFolder(true);
                #endregion

                #region 편집-프로세스 설정
                // 읽기전용
                this.gridPreDefined.Columns[0].ReadOnly = true;
                // Column 1 is the only editable column in this grid; it is also pinned below, so
                // it stays in view while the grid scrolls sideways.
                this.gridPreDefined.Columns[1].ReadOnly = false;    // 쓰기 가능하도록 처리
                // Read-only.
                this.gridPreDefined.Columns[2].ReadOnly = true;
                // Read-only.
                this.gridPreDefined.Columns[3].ReadOnly = true;
                // Read-only.
                this.gridPreDefined.Columns[4].ReadOnly = true;
                // Read-only.
                this.gridPreDefined.Columns[5].ReadOnly = true;
                // Read-only.
                this.gridPreDefined.Columns[6].ReadOnly = true;
                // Read-only; the grid must have at least eight columns (0–7).
                this.gridPreDefined.Columns[7].ReadOnly = true;

                // 숨기는 컬럼
                this.gridPreDefined.Columns[0].IsVisible = false;
                // Columns 0, 2, 4 and 6 are hidden, which leaves 1, 3, 5 and 7: 81+119+338+186 =
                // 724 px.
                this.gridPreDefined.Columns[2].IsVisible = false;
                // Hidden.
                this.gridPreDefined.Columns[4].IsVisible = false;
                // Hidden.
                this.gridPreDefined.Columns[6].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridPreDefined.Columns[1].Width = 81;
                // Hidden columns still receive widths; these only take effect if the columns are
                // shown.
                this.gridPreDefined.Columns[2].Width = 50;
                // Visible width.
                this.gridPreDefined.Columns[3].Width = 119;
                // Hidden column width.
                this.gridPreDefined.Columns[4].Width = 163;
                // Visible width.
                this.gridPreDefined.Columns[5].Width = 338;
                // Hidden column width.
                this.gridPreDefined.Columns[6].Width = 173;
                // Visible width.
                this.gridPreDefined.Columns[7].Width = 186;

                // 자동줄 바꿈 
                this.gridPreDefined.Columns[1].WrapText = true;
                // Wrapping on every column from 1 to 7.
                this.gridPreDefined.Columns[2].WrapText = true;
                // Same.
                this.gridPreDefined.Columns[3].WrapText = true;
                // Same.
                this.gridPreDefined.Columns[4].WrapText = true;
                // Same.
                this.gridPreDefined.Columns[5].WrapText = true;
                // Same.
                this.gridPreDefined.Columns[6].WrapText = true;
                // Same.
                this.gridPreDefined.Columns[7].WrapText = true;

                // 컬럼 틀고정
                this.gridPreDefined.MasterTemplate.Columns[1].IsPinned = true;

                // 로우 헤더 숨기기
                this.gridPreDefined.MasterTemplate.ShowRowHeaderColumn = false;

                // 행/헤더행의 높이 조절
                this.gridPreDefined.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // RowHeight is the starting height; because AutoSizeRows is on, wrapped rows can
                // grow past it.
                this.gridPreDefined.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 행 높이 자동조절 허용
                this.gridPreDefined.AutoSizeRows = true;
                // The header row is kept at least as tall as a normal row.
                this.gridPreDefined.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 행 삭제 금지
                this.gridPreDefined.AllowDeleteRow = false;

                // 컬럼 순서 변경 불가 처리
                this.gridPreDefined.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToPreDefined(true);
                #endregion

                #region 편집-사내업무폴더 설정
                // 읽기전용
                this.gridUserDefined_allow.Columns[0].ReadOnly = true;
                // Every column of the allow grid is read-only.
                this.gridUserDefined_allow.Columns[1].ReadOnly = true;
                // Same.
                this.gridUserDefined_allow.Columns[2].ReadOnly = true;
                // Same.
                this.gridUserDefined_allow.Columns[3].ReadOnly = true;

                // 숨기는 컬럼
                this.gridUserDefined_allow.Columns[0].IsVisible = false;
                // Columns 0 and 3 are hidden, which leaves 1 and 2: 109+593 = 702 px.
                this.gridUserDefined_allow.Columns[3].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridUserDefined_allow.Columns[0].Width = 50;
                // Visible width.
                this.gridUserDefined_allow.Columns[1].Width = 109;
                // Visible width.
                this.gridUserDefined_allow.Columns[2].Width = 593;

                // 자동줄 바꿈 
                this.gridUserDefined_allow.Columns[0].WrapText = true;
                // Wrapping on the first three columns.
                this.gridUserDefined_allow.Columns[1].WrapText = true;
                // Same.
                this.gridUserDefined_allow.Columns[2].WrapText = true;

                // 행/헤더행의 높이 조절
                this.gridUserDefined_allow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridUserDefined_allow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridUserDefined_allow.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToUserDefined_allow(true);
                #endregion

                #region 편집-사용자임의폴더
                // 읽기전용
                this.gridUserDefined_disallow.Columns[0].ReadOnly = true;
                // The disallow grid gets exactly the same column setup as the allow grid.
                this.gridUserDefined_disallow.Columns[1].ReadOnly = true;
                // Same.
                this.gridUserDefined_disallow.Columns[2].ReadOnly = true;
                // Same.
                this.gridUserDefined_disallow.Columns[3].ReadOnly = true;

                // 숨기는 컬럼
                this.gridUserDefined_disallow.Columns[0].IsVisible = false;
                // Hidden columns match the allow grid, so the visible width is also 702 px.
                this.gridUserDefined_disallow.Columns[3].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridUserDefined_disallow.Columns[0].Width = 50;
                // Visible width.
                this.gridUserDefined_disallow.Columns[1].Width = 109;
                // Visible width.
                this.gridUserDefined_disallow.Columns[2].Width = 593;

                // 자동줄 바꿈 
                this.gridUserDefined_disallow.Columns[0].WrapText = true;
                // Wrapping.
                this.gridUserDefined_disallow.Columns[1].WrapText = true;
                // Wrapping.
                this.gridUserDefined_disallow.Columns[2].WrapText = true;

                // 행/헤더행의 높이 조절
                this.gridUserDefined_disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridUserDefined_disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridUserDefined_disallow.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToUserDefined_disallow(true);
                #endregion

                // Called after the four ransom grids are loaded and before the list view groups
                // exist; moving it below the group setup changes the state it runs against.
                this.ReadDataToBlockMain(true);

                #region 현재 정책 목록 설정
                // Group 초기화
                this.lstBlockControl.AllowEdit = false;
                // Custom grouping with groups shown is what lets items sit under the four groups
                // created below.
                this.lstBlockControl.EnableCustomGrouping = true;
                // Same grouping setup.
                this.lstBlockControl.ShowGroups = true;
                // Column headers stay visible.
                this.lstBlockControl.ShowColumnHeaders = true;
                // Sorting is enabled at both the view and the column level.
                this.lstBlockControl.EnableSorting = true;
                // Same.
                this.lstBlockControl.EnableColumnSort = true;
                // Only the item height, 40, is given; the width is left at 0.
                this.lstBlockControl.ItemSize = new Size(0, 40);

                // Group header rows use the same 40 px height as the items.
                this.lstBlockControl.GroupItemSize = new Size(0, 40);

                // 삭제 애니매이션 사용하지 말기
                this.lstBlockControl.AllowRemove = false;

                // 안전폴더
                this.SecureFolderGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(">>Secure Folder");

                // 사용자임의폴더(허용)
                this.UserDefinedGroup_allow = new Telerik.WinControls.UI.ListViewDataItemGroup(">>User Defined (Allow)");

                // 사용자임의폴더(차단)
                this.UserDefinedGroup_disallow = new Telerik.WinControls.UI.ListViewDataItemGroup(">>User Defined (DisAllow)");

                // 프로세스
                this.PreDefinedGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(">>Pre Defined");

                // The groups are added in this order, and DisplayDataToCurrentPolicy runs only
                // after all four exist.
                this.lstBlockControl.Groups.Add(SecureFolderGroup);
                // Second group.
                this.lstBlockControl.Groups.Add(UserDefinedGroup_allow);
                // Third group.
                this.lstBlockControl.Groups.Add(UserDefinedGroup_disallow);
                // Fourth group.
                this.lstBlockControl.Groups.Add(PreDefinedGroup);

                // 속성 설정
                this.lstBlockControl.Columns[0].Width = 130;
                // Example: if the list is 800 px wide, column 1 gets 800−130−20 = 650 px. The
                // width is read once here, so later resizing of the control does not change it.
                this.lstBlockControl.Columns[1].Width = lstBlockControl.Width - lstBlockControl.Columns[0].Width - 20; // 테두리 px 수치.. 약간 더 좁혀준다.
                #endregion

                // Initialize Data
                DisplayDataToCurrentPolicy();
            }

            // ===================================================================================
            // 백업파일보호 랜섬웨어
            {
                // 기간, 일시
                this.dateFrom_Backup.Value = DateTime.Today.AddMonths(-3);  // 기간
                // The backup log uses the same three-months-to-today window as the ransom log.
                this.dateTo_Backup.Value = DateTime.Today;  // 일시

                #region 백업 기록 설정
                // 읽기전용
                this.gridViewBackupLog.Columns[0].ReadOnly = true;
                // The backup log grid needs at least six columns (0–5), all read-only.
                this.gridViewBackupLog.Columns[1].ReadOnly = true;
                // Same.
                this.gridViewBackupLog.Columns[2].ReadOnly = true;
                // Same.
                this.gridViewBackupLog.Columns[3].ReadOnly = true;
                // Same.
                this.gridViewBackupLog.Columns[4].ReadOnly = true;
                // Same.
                this.gridViewBackupLog.Columns[5].ReadOnly = true;

                // 컬럼 사이즈 고정
                this.gridViewBackupLog.Columns[0].Width = 50;
                // Only column 0 is hidden, so the visible widths add up to 174+246+236+151+135 =
                // 942 px.
                this.gridViewBackupLog.Columns[1].Width = 174;
                // Visible width.
                this.gridViewBackupLog.Columns[2].Width = 246;
                // Visible width.
                this.gridViewBackupLog.Columns[3].Width = 236;
                // Visible width.
                this.gridViewBackupLog.Columns[4].Width = 151;
                // Visible width.
                this.gridViewBackupLog.Columns[5].Width = 135;

                // 자동줄 바꿈 
                this.gridViewBackupLog.Columns[0].WrapText = true;
                // Wrapping on every column.
                this.gridViewBackupLog.Columns[1].WrapText = true;
                // Same.
                this.gridViewBackupLog.Columns[2].WrapText = true;
                // Same.
                this.gridViewBackupLog.Columns[3].WrapText = true;
                // Same.
                this.gridViewBackupLog.Columns[4].WrapText = true;
                // Same.
                this.gridViewBackupLog.Columns[5].WrapText = true;

                // 숨기는 컬럼
                this.gridViewBackupLog.Columns[0].IsVisible = false;

                // 날짜/시간 포맷
                this.gridViewBackupLog.Columns[5].FormatString = "{0:d} {0:t}";

                // 행/헤더행의 높이 조절
                this.gridViewBackupLog.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridViewBackupLog.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 현재행의 마커를 이미지로
                this.gridViewBackupLog.TableElement.CurrentRowHeaderImage = null;

                // 로우 헤더 표시 
                this.gridViewBackupLog.MasterTemplate.ShowRowHeaderColumn = true;

                // 로우 헤더의 폭 조절
                this.gridViewBackupLog.TableElement.RowHeaderColumnWidth = clsGlobal.clsGlobal.g_RowHeaderWidth;

                // 행 삭제 금지
                this.gridViewBackupLog.AllowDeleteRow = false;

                // 컬럼 순서 변경 불가 처리
                this.gridViewBackupLog.AllowColumnReorder = false;

                // 랜섬웨어 유입 폴더 - 생성/최종접근/수정 시각 데이터 조회위해..
                originalCursor = gridViewBackupLog.Cursor;
                #endregion

                #region 편집-보안폴더(백업) 설정
                // 읽기전용
                this.gridBackupFolder.Columns[0].ReadOnly = true;
                // Both backup-folder columns are read-only, and only column 0 is shown, at 693 px.
                this.gridBackupFolder.Columns[1].ReadOnly = true;

                // 숨기는 컬럼
                this.gridBackupFolder.Columns[1].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridBackupFolder.Columns[0].Width = 693;

                // 자동줄 바꿈 
                this.gridBackupFolder.Columns[0].WrapText = true;

                // 행/헤더행의 높이 조절
                this.gridBackupFolder.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridBackupFolder.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridBackupFolder.AllowColumnReorder = false;
                #endregion

                #region 편집-보안폴더(백업 / 랜섬웨어 유입 폴더와 확장자) 설정
                // 읽기전용
                this.gridBackupRansomWareFolder.Columns[0].ReadOnly = false;
                // Column 0 is the only editable column here; it is also pinned, so it stays
                // visible while the grid scrolls.
                this.gridBackupRansomWareFolder.Columns[1].ReadOnly = true;
                // Read-only.
                this.gridBackupRansomWareFolder.Columns[2].ReadOnly = true;
                // Read-only.
                this.gridBackupRansomWareFolder.Columns[3].ReadOnly = true;

                // 숨기는 컬럼
                this.gridBackupRansomWareFolder.Columns[1].IsVisible = false;
                // Columns 1 and 3 are hidden, which leaves 0 and 2: 81+630 = 711 px.
                this.gridBackupRansomWareFolder.Columns[3].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridBackupRansomWareFolder.Columns[0].Width = 81;
                // Width of the wide visible column.
                this.gridBackupRansomWareFolder.Columns[2].Width = 630;

                // 자동줄 바꿈 
                this.gridBackupRansomWareFolder.Columns[0].WrapText = true;
                // Wrapping on the visible columns only.
                this.gridBackupRansomWareFolder.Columns[2].WrapText = true;

                // 컬럼 틀고정
                this.gridBackupRansomWareFolder.MasterTemplate.Columns[0].IsPinned = true;

                // 로우 헤더 숨기기
                this.gridBackupRansomWareFolder.MasterTemplate.ShowRowHeaderColumn = false;

                // 행/헤더행의 높이 조절
                this.gridBackupRansomWareFolder.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridBackupRansomWareFolder.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridBackupRansomWareFolder.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToBackupFolder(true);
                #endregion

                #region 편집-백업-프로세스 설정
                // 읽기전용
                this.gridBackupProcess.Columns[0].ReadOnly = true;  // 행번호
                // All three process columns are read-only.
                this.gridBackupProcess.Columns[1].ReadOnly = true;  // 프로세스명
                // Same.
                this.gridBackupProcess.Columns[2].ReadOnly = true;  // 실행경로

                // 숨기는 컬럼
                this.gridBackupProcess.Columns[0].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridBackupProcess.Columns[0].Width = 50;   // 행번호
                // Column 0 is hidden, so the visible width is 94+596 = 690 px.
                this.gridBackupProcess.Columns[1].Width = 94;   // 프로세스명
                // Visible width.
                this.gridBackupProcess.Columns[2].Width = 596;  // 실행경로

                // 자동줄 바꿈 
                this.gridBackupProcess.Columns[0].WrapText = true;  // 행번호
                // Wrapping.
                this.gridBackupProcess.Columns[1].WrapText = true;  // 프로세스명
                // Wrapping.
                this.gridBackupProcess.Columns[2].WrapText = true;  // 실행경로

                // 행/헤더행의 높이 조절
                this.gridBackupProcess.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridBackupProcess.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridBackupProcess.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToBackupProcess(true);
                #endregion

                #region 편집-백업-프로세스 복사설정
                // 읽기전용
                this.gridBackupProcess_PreDefined.Columns[1].ReadOnly = false;  // 쓰기 가능하도록 처리
                // Column 1 is editable and pinned, in the same way as gridPreDefined; columns 2 to
                // 6 are read-only.
                this.gridBackupProcess_PreDefined.Columns[2].ReadOnly = true;
                // Read-only.
                this.gridBackupProcess_PreDefined.Columns[3].ReadOnly = true;
                // Read-only.
                this.gridBackupProcess_PreDefined.Columns[4].ReadOnly = true;
                // Read-only.
                this.gridBackupProcess_PreDefined.Columns[5].ReadOnly = true;
                // Read-only; the grid must have at least seven columns.
                this.gridBackupProcess_PreDefined.Columns[6].ReadOnly = true;

                // 숨기는 컬럼
                this.gridBackupProcess_PreDefined.Columns[0].IsVisible = false;
                // Columns 0, 2, 4 and 6 are hidden, which leaves 1, 3 and 5: 81+109+523 = 713 px.
                this.gridBackupProcess_PreDefined.Columns[2].IsVisible = false;
                // Hidden.
                this.gridBackupProcess_PreDefined.Columns[4].IsVisible = false;
                // Hidden.
                this.gridBackupProcess_PreDefined.Columns[6].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridBackupProcess_PreDefined.Columns[1].Width = 81;
                // Width of a hidden column.
                this.gridBackupProcess_PreDefined.Columns[2].Width = 50;
                // Visible width.
                this.gridBackupProcess_PreDefined.Columns[3].Width = 109;
                // Width of a hidden column.
                this.gridBackupProcess_PreDefined.Columns[4].Width = 139;
                // Visible width.
                this.gridBackupProcess_PreDefined.Columns[5].Width = 523;
                // Width of a hidden column.
                this.gridBackupProcess_PreDefined.Columns[6].Width = 76;

                // 자동줄 바꿈 
                this.gridBackupProcess_PreDefined.Columns[1].WrapText = true;
                // Wrapping on columns 1 to 6.
                this.gridBackupProcess_PreDefined.Columns[2].WrapText = true;
                // Same.
                this.gridBackupProcess_PreDefined.Columns[3].WrapText = true;
                // Same.
                this.gridBackupProcess_PreDefined.Columns[4].WrapText = true;
                // Same.
                this.gridBackupProcess_PreDefined.Columns[5].WrapText = true;
                // Same.
                this.gridBackupProcess_PreDefined.Columns[6].WrapText = true;

                // 컬럼 틀고정
                this.gridBackupProcess_PreDefined.MasterTemplate.Columns[1].IsPinned = true;

                // 로우 헤더 숨기기
                this.gridBackupProcess_PreDefined.MasterTemplate.ShowRowHeaderColumn = false;

                // 행/헤더행의 높이 조절
                this.gridBackupProcess_PreDefined.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Starting row height; AutoSizeRows, set below, lets wrapped rows grow past it.
                this.gridBackupProcess_PreDefined.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 행 삭제 금지
                this.gridBackupProcess_PreDefined.AllowDeleteRow = false;

                // 컬럼 순서 변경 불가 처리
                this.gridBackupProcess_PreDefined.AllowColumnReorder = false;

                // 행 높이 자동조절 허용
                this.gridBackupProcess_PreDefined.AutoSizeRows = true;
                // The header row is kept at least one normal row tall.
                this.gridBackupProcess_PreDefined.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 데이터 세팅
                this.ReadDataToBackupProcess_PreDefined(true);
                #endregion

                #region 편집-확장자(백업) 설정 / PreDefinedextGrid - 허용확장자
                // 읽기전용
                this.gridPreDefinedExt.Columns[0].ReadOnly = false;
                // Column 0 is editable and pinned; the other four columns are read-only.
                this.gridPreDefinedExt.Columns[1].ReadOnly = true;
                // Read-only.
                this.gridPreDefinedExt.Columns[2].ReadOnly = true;
                // Read-only.
                this.gridPreDefinedExt.Columns[3].ReadOnly = true;
                // Read-only.
                this.gridPreDefinedExt.Columns[4].ReadOnly = true;

                // 숨기는 컬럼
                this.gridPreDefinedExt.Columns[1].IsVisible = false;
                // Columns 1 and 3 are hidden, which leaves 0, 2 and 4: 92+111+338 = 541 px.
                this.gridPreDefinedExt.Columns[3].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridPreDefinedExt.Columns[0].Width = 92;
                // Width of a hidden column.
                this.gridPreDefinedExt.Columns[1].Width = 60;
                // Visible width.
                this.gridPreDefinedExt.Columns[2].Width = 111;
                // Width of a hidden column.
                this.gridPreDefinedExt.Columns[3].Width = 426;
                // Visible width.
                this.gridPreDefinedExt.Columns[4].Width = 338;

                // 자동줄 바꿈 
                this.gridPreDefinedExt.Columns[0].WrapText = true;
                // Wrapping on all five columns.
                this.gridPreDefinedExt.Columns[1].WrapText = true;
                // Same.
                this.gridPreDefinedExt.Columns[2].WrapText = true;
                // Same.
                this.gridPreDefinedExt.Columns[3].WrapText = true;
                // Same.
                this.gridPreDefinedExt.Columns[4].WrapText = true;

                // 컬럼 틀고정
                this.gridPreDefinedExt.MasterTemplate.Columns[0].IsPinned = true;

                // 로우 헤더 숨기기
                this.gridPreDefinedExt.MasterTemplate.ShowRowHeaderColumn = false;

                // 행/헤더행의 높이 조절
                this.gridPreDefinedExt.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridPreDefinedExt.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 행 삭제 금지
                this.gridPreDefinedExt.AllowDeleteRow = false;

                // 컬럼 순서 변경 불가 처리
                this.gridPreDefinedExt.AllowColumnReorder = false;

                // Rows grow to fit wrapped text, and the header keeps a minimum height.
                this.gridPreDefinedExt.AutoSizeRows = true;
                // Header minimum height.
                this.gridPreDefinedExt.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // Data is loaded only after the column flags are set, so the rows appear with the
                // final layout.
                this.ReadDataToPreDefinedExt(true);
                #endregion

                #region 편집-확장자(백업) 설정 / PreDefinedextGrid - 차단확장자
                // 읽기전용
                this.gridPreDefinedExt_Disallow.Columns[0].ReadOnly = false;
                // The blocked-extension grid gets the same column setup as the allowed one: column
                // 0 editable, 1 to 4 read-only.
                this.gridPreDefinedExt_Disallow.Columns[1].ReadOnly = true;
                // Read-only.
                this.gridPreDefinedExt_Disallow.Columns[2].ReadOnly = true;
                // Read-only.
                this.gridPreDefinedExt_Disallow.Columns[3].ReadOnly = true;
                // Read-only.
                this.gridPreDefinedExt_Disallow.Columns[4].ReadOnly = true;

                // 숨기는 컬럼
                this.gridPreDefinedExt_Disallow.Columns[1].IsVisible = false;
                // Same hidden columns, so the visible width is also 541 px.
                this.gridPreDefinedExt_Disallow.Columns[3].IsVisible = false;

                // 컬럼 사이즈 고정
                this.gridPreDefinedExt_Disallow.Columns[0].Width = 92;
                // Width of a hidden column.
                this.gridPreDefinedExt_Disallow.Columns[1].Width = 60;
                // Visible width.
                this.gridPreDefinedExt_Disallow.Columns[2].Width = 111;
                // Width of a hidden column.
                this.gridPreDefinedExt_Disallow.Columns[3].Width = 426;
                // Visible width.
                this.gridPreDefinedExt_Disallow.Columns[4].Width = 338;

                // 자동줄 바꿈 
                this.gridPreDefinedExt_Disallow.Columns[0].WrapText = true;
                // Wrapping.
                this.gridPreDefinedExt_Disallow.Columns[1].WrapText = true;
                // Same.
                this.gridPreDefinedExt_Disallow.Columns[2].WrapText = true;
                // Same.
                this.gridPreDefinedExt_Disallow.Columns[3].WrapText = true;
                // Same.
                this.gridPreDefinedExt_Disallow.Columns[4].WrapText = true;

                // 컬럼 틀고정
                this.gridPreDefinedExt_Disallow.MasterTemplate.Columns[0].IsPinned = true;

                // 로우 헤더 숨기기
                this.gridPreDefinedExt_Disallow.MasterTemplate.ShowRowHeaderColumn = false;

                // 행/헤더행의 높이 조절
                this.gridPreDefinedExt_Disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridPreDefinedExt_Disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 행 삭제 금지
                this.gridPreDefinedExt_Disallow.AllowDeleteRow = false;

                // 컬럼 순서 변경 불가 처리
                this.gridPreDefinedExt_Disallow.AllowColumnReorder = false;

                // Rows auto-size, as in the allowed-extension grid.
                this.gridPreDefinedExt_Disallow.AutoSizeRows = true;
                // Header minimum height.
                this.gridPreDefinedExt_Disallow.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // Loaded after its layout is set.
                this.ReadDataToPreDefinedExt_Disallow(true);
                #endregion

                #region 편집-확장자(백업) 설정 / UserDefineExtGrid - 허용확장자
                // 읽기전용
                this.gridUserDefinedExt.Columns[0].ReadOnly = false;
                // Both user-defined extension columns are editable, unlike the predefined grids.
                this.gridUserDefinedExt.Columns[1].ReadOnly = false;

                // 컬럼 사이즈 고정
                this.gridUserDefinedExt.Columns[0].Width = 75;            // 확장자
                // The total width is 75+245 = 320 px, which suits the narrower split panel.
                this.gridUserDefinedExt.Columns[1].Width = 245;

                // 자동줄 바꿈 
                this.gridUserDefinedExt.Columns[0].WrapText = true;            // 확장자
                // Wrapping.
                this.gridUserDefinedExt.Columns[1].WrapText = true;

                // 행/헤더행의 높이 조절
                this.gridUserDefinedExt.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridUserDefinedExt.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridUserDefinedExt.AllowColumnReorder = false;

                // Loaded after its layout is set.
                this.ReadDataToUserDefinedExt(true);
                #endregion

                #region 편집-확장자(백업) 설정 / UserDefineExtGrid - 차단확장자
                // 읽기전용
                this.gridUserDefinedExt_Disallow.Columns[0].ReadOnly = false;
                // Same as the allowed user grid: both columns editable.
                this.gridUserDefinedExt_Disallow.Columns[1].ReadOnly = false;

                // 컬럼 사이즈 고정
                this.gridUserDefinedExt_Disallow.Columns[0].Width = 75;            // 확장자
                // Total width 320 px, the same as the allowed user grid.
                this.gridUserDefinedExt_Disallow.Columns[1].Width = 245;

                // 자동줄 바꿈 
                this.gridUserDefinedExt_Disallow.Columns[0].WrapText = true;            // 확장자
                // Wrapping.
                this.gridUserDefinedExt_Disallow.Columns[1].WrapText = true;

                // 행/헤더행의 높이 조절
                this.gridUserDefinedExt_Disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
                // Shared medium row height.
                this.gridUserDefinedExt_Disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 컬럼 순서 변경 불가 처리
                this.gridUserDefinedExt_Disallow.AllowColumnReorder = false;

                // Loaded after its layout is set.
                this.ReadDataToUserDefinedExt_Disallow(true);
                #endregion

                #region 편집-백업-폴더 설정
                // 읽기전용
                this.gridBackupSource.Columns[0].ReadOnly = false;  // 선택
                // Only the check column (0) is editable.
                this.gridBackupSource.Columns[1].ReadOnly = true;  // 절대경로
                // Read-only.
                this.gridBackupSource.Columns[2].ReadOnly = true;  // 사용자 이름

                // 컬럼 사이즈 고정
                this.gridBackupSource.Columns[0].Width = 40;   // 체크박스
                // Column 2 is hidden below, so the visible width is 40+356 = 396 px.
                this.gridBackupSource.Columns[1].Width = 356;   // 절대경로
                // Width of the hidden column.
                this.gridBackupSource.Columns[2].Width = 356;  // 사용자 이름

                // 자동줄 바꿈 
                this.gridBackupSource.Columns[0].WrapText = true;  // 체크박스
                // Wrapping.
                this.gridBackupSource.Columns[1].WrapText = true;  // 절대경로
                // Wrapping.
                this.gridBackupSource.Columns[2].WrapText = true;  // 사용자 이름

                // 숨기는 컬럼
                this.gridBackupSource.Columns[2].IsVisible = false;

                // 행의 높이 조절
                this.gridBackupSource.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

                // 헤더 숨기기
                this.gridBackupSource.MasterTemplate.ShowColumnHeaders = false;

                // 행 헤더 숨기기
                this.gridBackupSource.MasterTemplate.ShowRowHeaderColumn = false;

                // 컬럼 순서 변경 불가 처리
                this.gridBackupSource.AllowColumnReorder = false;

                // 데이터 세팅
                this.ReadDataToBackupMain(true);
                #endregion
            }

            // 백업 현재 정책 목록
            {
                // Group 초기화
                this.lstBlockControl_Backup.AllowEdit = false;
                // Same grouping setup as lstBlockControl, so items can sit under the four backup
                // groups.
                this.lstBlockControl_Backup.EnableCustomGrouping = true;
                // Same.
                this.lstBlockControl_Backup.ShowGroups = true;
                // Same.
                this.lstBlockControl_Backup.ShowColumnHeaders = true;
                // Same.
                this.lstBlockControl_Backup.EnableSorting = true;
                // Same.
                this.lstBlockControl_Backup.EnableColumnSort = true;
                // Item height 40 with width 0, as in the ransom list.
                this.lstBlockControl_Backup.ItemSize = new Size(0, 40);

                // Group header height matches the items.
                this.lstBlockControl_Backup.GroupItemSize = new Size(0, 40);

                // 삭제 애니매이션 사용하지 말기
                this.lstBlockControl_Backup.AllowRemove = false;

                // 백업폴더
                this.BackupFolderGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(">>Backup Folder");

                // 백업확장자(허용)
                this.UserDefinedExtGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(">>UserDefinedExtGroup");

                // 백업확장자(차단)
                this.PreDefinedExtGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(">>PreDefinedExtGroup");

                // 백업프로세스
                this.BackupProcessGroup = new Telerik.WinControls.UI.ListViewDataItemGroup(">>BackupProcessGroup");


                // The four backup groups are added before DisplayDataToCurrentBackupPolicy runs
                // after this block.
                this.lstBlockControl_Backup.Groups.Add(BackupFolderGroup);
                // Second group.
                this.lstBlockControl_Backup.Groups.Add(UserDefinedExtGroup);
                // Third group.
                this.lstBlockControl_Backup.Groups.Add(PreDefinedExtGroup);
                // Fourth group.
                this.lstBlockControl_Backup.Groups.Add(BackupProcessGroup);

                // 속성 설정
                this.lstBlockControl_Backup.Columns[0].Width = 130;
                // Same width rule as the ransom list: control width minus 130 minus 20, read once
                // at this point.
                this.lstBlockControl_Backup.Columns[1].Width = lstBlockControl_Backup.Width - lstBlockControl_Backup.Columns[0].Width - 20; // 테두리 px 수치.. 약간 더 좁혀준다.
            }

            // Initialize Data
            DisplayDataToCurrentBackupPolicy();

            // Auto Start 처리
            this.chkAutoRun.Checked = true;

            // Idle Time 초기화
            this.intIdleTime.Minimum = 1;
            // 24*60 = 1440, so the control accepts values from 1 to 1440.
            this.intIdleTime.Maximum = 24 * 60;

            // 언어 데이터 초기화
            // 무한루프; 방지
            this.bIsIgnore = true;  // 완료까지 All ActionOnStop 진행하지 않도록 처리
            {
                // 언어 표시
                clsLang.clsLang refLang = new clsLang.clsLang();
                // bIsIgnore is true only across this one call, so handlers that check it can skip
                // work caused by filling the language combo box.
                refLang.makeLanguageCode(cboLanguage);

                // The flag is cleared at once, so the hot-key fill, ReadDataToOptionControl,
                // ApplyLocking and ApplyBackup all run with bIsIgnore false.
                this.bIsIgnore = false;
                {
                    // Hot Key 표시
                    for (int intLoop = Keys.A.GetHashCode(); intLoop <= Keys.Z.GetHashCode(); intLoop++)
                    {
                        // Keys.A and Keys.Z are 65 and 90 and an enum's hash code is its
                        // underlying value, so the loop adds 26 entries, "A" through "Z"; calling
                        // it again would add them a second time.
                        this.cboHotKey.Items.Add(((char)intLoop).ToString());
                    }

                    // Initialize Data
                    ReadDataToOptionControl(true);

                    // Initialize Status
                    ApplyLocking();


                    // 백업
                    ApplyBackup();

                    // 변경 사항이 없으면 저장 안하기..
                    cmdOptionApply.Enabled = false;
                    // These run after the data load and the Apply calls, so the Apply and Cancel
                    // buttons start disabled whatever state those calls left them in.
                    cmdOptionCancel.Enabled = false;

                    // The drop-hint labels all start hidden.
                    lblDropSecureFolder.Visible = false;
                    // Same.
                    lblDropUserAllow.Visible = false;
                    // Same.
                    lblDropUserDisallow.Visible = false;
                    // Same.
                    lblDropBackupFolder.Visible = false;
                    // Same.
                    lblDropBackupProcess.Visible = false;

                    // 폴더 추가                    
                    this.refCommon.SetImageButton_Normal(cmdToHome01);
                    // The three home buttons are set to their normal image state through
                    // refCommon.
                    this.refCommon.SetImageButton_Normal(cmdToHome01_Backup);
                    // Same.
                    this.refCommon.SetImageButton_Normal(cmdToHomeLicense);

                    // 항목 삭제
                    cmdDelete.Enabled = false;
                    // The delete buttons on both the ransom and backup sides start disabled.
                    cmdDelete_Backup.Enabled = false;

                    // To File 버튼
                    cmdToFile.Enabled = false;
                    // The to-file buttons on both sides start disabled.
                    cmdToFile_Backup.Enabled = false;

                    // 백업폴더 텍스트박스 - 읽기전용
                    this.txtBackupFolder_Current.ReadOnly = true;
                    // All four backup folder text boxes are read-only, so their values change only
                    // through code.
                    this.txtBackupFolder.ReadOnly = true;
                    // Same.
                    this.txtBackupFolder_Initial.ReadOnly = true;
                    // Same.
                    this.txtBackupFolder_Allow.ReadOnly = true;

                    // 비밀번호 변경 관련                    
                    this.txtCurPassword.ShowClearButton = true;
                    // All three password boxes show a clear button.
                    this.txtPassword.ShowClearButton = true;
                    // Same.
                    this.txtPasswordConfirm.ShowClearButton = true;

                    // 백업 응용 프로그램 경로
                    this.txtSearch_Backup.ShowClearButton = true;  // 초기화 버튼

                    // 이메일 관련                    
                    this.txtUpdateEMail.ShowClearButton = true;

                    // 비밀번호관리
                    this.txtCurPassword.ShortcutsEnabled = false;   // 기본 키 조작 만 비활성화 (Ctrl + V 불가능)
                    // All three password boxes have their standard keyboard shortcuts turned off.
                    this.txtPassword.ShortcutsEnabled = false;      // 기본 키 조작 만 비활성화 (Ctrl + V 불가능)
                    // Same.
                    this.txtPasswordConfirm.ShortcutsEnabled = false;   // 기본 키 조작 만 비활성화 (Ctrl + V 불가능)


                    // 쉘수정 애니매이션 처리
                    this.lblDropShadow.Location = new Point(-30000, -30000);

                    // 쉘수정 인디케이터
                    this.lineShape1.BorderColor = clsGlobal.clsGlobal.g_BorderColor;
                    // Both indicator lines use the shared global border color.
                    this.lineShape2.BorderColor = clsGlobal.clsGlobal.g_BorderColor;

                    // 선택기능- LABEL 컨트럴 가운데 처리 등..
                    this.lblAutoRun.TextAlignment = ContentAlignment.TopCenter;
                    // Each label gets two alignment assignments in a row; the second, TopLeft, is
                    // the value left in place.
                    this.lblAutoRun.TextAlignment = ContentAlignment.TopLeft;
                    // Same two-step assignment; TopLeft stays.
                    this.lblUsingHotKey.TextAlignment = ContentAlignment.TopCenter;
                    // Final value, TopLeft.
                    this.lblUsingHotKey.TextAlignment = ContentAlignment.TopLeft;
                    // Same two-step assignment.
                    this.lblCaption01.TextAlignment = ContentAlignment.TopCenter;
                    // Final value, TopLeft.
                    this.lblCaption01.TextAlignment = ContentAlignment.TopLeft;
                    // Same two-step assignment.
                    this.lblFile.TextAlignment = ContentAlignment.TopCenter;
                    // Final value, TopLeft.
                    this.lblFile.TextAlignment = ContentAlignment.TopLeft;
                }
            }
        }
        #endregion
    }
}
