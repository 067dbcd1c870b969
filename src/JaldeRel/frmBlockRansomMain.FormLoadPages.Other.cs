/*
 * Fills the main form's grids from the SQLite database, prunes old log rows, and handles form
 * startup, shutdown, idle timeout, the tray menu and tab navigation. Each Read method clears its
 * grid and refills it from a table. The refresh flag decides whether the matching in-memory list
 * is rebuilt as well. Clicks on the top-level and ransom tabs are often cancelled and turned into
 * panel swaps, which reload policy data on the way. Load registers five grids for elevated
 * drag-drop and routes every drop by window handle. DecideUserDefined turns a dropped or chosen
 * target into an allow or disallow rule, asking through a modal dialog over a dark overlay form
 * that it shares with the add-item buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Media;

using ElevatedDrop;
using WaitForms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


// 20220217
using Newtonsoft.Json.Linq;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        // 2018.10.14
        private void ReadDataToUserDefinedExt_Disallow(bool isUpdateBuffer)
        {
            // Without a connection the method returns before touching the grid or the buffer, so
            // both keep their previous contents.
            if (refSQLite.IsConnectionDB(true) == false) return;

            // The buffer is cleared only when isUpdateBuffer is true; with false the grid is
            // rebuilt but gUserDefinedExt_DisallowLists keeps its old entries, so the two can
            // differ.
            if (isUpdateBuffer)
            {
                // 사용자 라이브러리 버퍼
                gUserDefinedExt_DisallowLists.Clear();
            }

            gridUserDefinedExt_Disallow.Rows.Clear();
            gridUserDefinedExt_Disallow.ClearSelection();

            string szExt = "";
            string szDescription = "";
            // Only rows whose allowtype is 'D' are read, in seqno order, so the grid and the
            // buffer list the rows in the same order.
            using (SQLiteCommand cmd = new SQLiteCommand("select seqno, ext, description from tb_backup_userdefined_ext  where allowtype = 'D'  order by seqno", clsSQLite.clsSQLite.sql_conn))
            {
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        szExt = dr["ext"].ToString();
                        szDescription = dr["description"].ToString();

                        // Each row is added to the grid, and also appended to the buffer as a
                        // UserDefinedExtBackupType when isUpdateBuffer is true.
                        AddDataToUserDefinedExt_Disallow(szExt, szDescription, false);  // grid to add

                        if (isUpdateBuffer)
                        {
                            // 사용자 라이브러리 버퍼
                            gUserDefinedExt_DisallowLists.Add(new UserDefinedExtBackupType
                            {
                                Ext = szExt,
                                Description = szDescription,
                            });
                        }
                    }
                    dr.Close();
                }
            }

            // Makes the first row current so the grid has a selection; an empty result leaves no
            // current row after the ClearSelection above.
            if (gridUserDefinedExt_Disallow.Rows.Count > 0)
            {
                gridUserDefinedExt_Disallow.CurrentRow = gridUserDefinedExt_Disallow.Rows[0];
            }
        }

        // 2018.09.04
        private void ReadDataToViewLog()
        {
            if (refSQLite.IsConnectionDB(true) == false) return;

            gridViewLog.Rows.Clear();
            gridViewLog.ClearSelection();

            string szTransDateFrom;
            string szTransDateTo;
            // Builds inclusive whole-day bounds as zero-padded text, for example month 3 and day 7
            // become "-03-07", followed by 00:00:00 for the start and 23:59:59 for the end, so
            // every entry on the last chosen day still matches.
            szTransDateFrom = dateFrom.Value.Year.ToString("D4") + "-" + dateFrom.Value.Month.ToString("D2") + "-" + dateFrom.Value.Day.ToString("D2") + " 00:00:00";
            szTransDateTo = dateTo.Value.Year.ToString("D4") + "-" + dateTo.Value.Month.ToString("D2") + "-" + dateTo.Value.Day.ToString("D2") + " 23:59:59";

            string szTmpString;
            string szSQL;

            // Both bounds go through SQLite's DateTime() and are passed as parameters, so the
            // picker values never become part of the SQL text.
            szSQL = "select rowid, type, transdate, filename, process, processpath from tb_ransom " +
                            " where transdate >= DateTime(@transdate_from)  " +
                            "   and transdate <= DateTime(@transdate_to) ";
            // The leading spaces keep the appended clause separate from the preceding text; with
            // the box checked only rows of type 'D' are listed.
            if (chkBlockLogOnly.Checked)
            {
                szSQL += "  and type = 'D'";               
            }
            szSQL += " order by transdate";

            SQLiteCommand cmd = new SQLiteCommand(szSQL, clsSQLite.clsSQLite.sql_conn);
            cmd.Parameters.AddWithValue("@transdate_from", szTransDateFrom);
            cmd.Parameters.AddWithValue("@transdate_to", szTransDateTo);
            SQLiteDataReader reader = cmd.ExecuteReader();

            // BeginUpdate and EndUpdate wrap the loop so the grid refreshes once instead of once
            // per added row.
            gridViewLog.BeginUpdate();
            while (reader.Read())
            {
                // 테이블에 저장값은 영어이나
                // UI에 표시되는 값은 영어, 한글인 설정이기 때문에
                // 아래와 같이 값을 영어, 한글로 설정
                // 영어인 경우도 아래와 같이 처리해야
                // 조회(order by type)시 ALLOW, BLOCK의 순서대로 정렬 표시됨
                szTmpString = "";
                // Only "A" maps to the allow label; every other stored type, including 'D', is
                // shown with the block label.
                if ((string)reader["type"] == "A")
                {
                    szTmpString = clsLang.clsLang.msg_alert_allow;
                }
                else
                {
                    szTmpString = clsLang.clsLang.msg_alert_block;
                }

                // The values must follow the grid's column order: rowid, raw type, localized
                // label, transdate, filename, process, processpath. The raw type stays in its own
                // column next to the translated text.
                gridViewLog.Rows.Add(reader["rowid"],
                                                    reader["type"],
                                                    szTmpString,
                                                    reader["transdate"],
                                                    reader["filename"],
                                                    reader["process"],
                                                    reader["processpath"]);
            }
            gridViewLog.EndUpdate();
            reader.Close();

            if (gridViewLog.Rows.Count > 0)
                gridViewLog.CurrentRow = gridViewLog.Rows[0];           
        }

        private void DeletePreviousLog()
        {
            // Deletes rows from both tb_ransom and tb_backup whose date is on or before the end of
            // the day three months ago, using one cutoff string for both tables.
            if (refSQLite.IsConnectionDB(true) == false) return;

            string szTransDateTo;
            System.DateTime dt;
            string szSQL;
            SQLiteCommand cmd;

            // 3개월 이전 로그 삭제 처리
            dt = System.DateTime.Now.AddMonths(-3);
            // AddMonths clamps the day, so day 31 of month 5 gives the last day of month 2 (28 or
            // 29), and the cutoff becomes that day at 23:59:59.
            szTransDateTo = dt.Year.ToString("D4") + "-" + dt.Month.ToString("D2") + "-" + dt.Day.ToString("D2") + " 23:59:59";

            // random shield block, alert 로그 삭제 처리
            szSQL = "delete from tb_ransom " +
                            " where transdate <= DateTime(@transdate_to) ";
            // The ransom log filters on transdate and the backup log on backupdate, but both
            // receive the same parameter value.
            cmd = new SQLiteCommand(szSQL, clsSQLite.clsSQLite.sql_conn); 
            cmd.Parameters.AddWithValue("@transdate_to", szTransDateTo);
            cmd.ExecuteNonQuery();

            // backup 로그 삭제 처리
            szSQL = "delete from tb_backup " +
                            " where backupdate <= DateTime(@transdate_to) ";
            cmd = new SQLiteCommand(szSQL, clsSQLite.clsSQLite.sql_conn);
            cmd.Parameters.AddWithValue("@transdate_to", szTransDateTo);
            cmd.ExecuteNonQuery();
        }

        // 2018.10.10
        private void tmrIdleTime_Tick(object sender, EventArgs e)
        {
            // The idle option is stored in minutes and converted to seconds, for example 10
            // becomes 600.
            long dwIdleSeconds = mainOption.iIdleTime * 60;

            // The check does nothing when the idle option is off or the window is hidden, so
            // RestoreWindow(false) is reached only from a visible window.
            if (chkUsingIdleTime.Checked == false)
            {
                return;
            }

            // 창이 보이는 경 유휴시간 체크
            if (this.Visible == false)
                return;

            // 2019.05.20
            LASTINPUTINFO plii;
            plii = new LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to hold the structure's size before the call.
            plii.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(plii);
            GetLastInputInfo(ref plii);
            // TickCount minus the last-input tick is the idle time in milliseconds, and integer
            // division turns it into whole seconds. For example, 601000 ms gives 601, which is
            // greater than 600 and triggers the close.
            if ((Environment.TickCount - plii.dwTime) / 1000 > dwIdleSeconds)
            {
                // 창 닫기
                RestoreWindow(false);
            }
        }

        private void MyNotify_MouseDown(object sender, MouseEventArgs e)
        {            
            // Runs when the tray icon is pressed, before its menu is shown. While bIsMenuWaiting
            // is set, both View Console and Exit are disabled.
            if (bIsMenuWaiting)
            {
                this.mnuViewConsole.Enabled = false;

                this.mnuExit.Enabled = false;
            }
            else
            {                
                this.mnuViewConsole.Enabled = true;

                this.mnuExit.Enabled = true;
            }

            // View Console is offered only while the window is minimized, since otherwise the
            // window is already on screen.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                this.mnuViewConsole.Visible = true;
            else
                this.mnuViewConsole.Visible = false;
        }

        private void FinalizeStep()
        {
            // Stops the driver through the stored handle and resets the handle to 0. It then stops
            // backup timing, notifies another window and closes the pipe server, in that order.
            refElbenor.TerminateDriver(G_AFP_Handle);
            G_AFP_Handle = 0;

            timerBackup.Enabled = false;

            // 2019.05.14
            IntPtr wHandle = IntPtr.Zero;
            // FindWindow is called with a null class, so it looks for a top-level window whose
            // title equals g_FileMon_Class.
            wHandle = clsCommon.main.FindWindow(null, g_FileMon_Class);
            if (wHandle != IntPtr.Zero)
            {
                // SendMessage is synchronous, so shutdown waits here until that window has handled
                // message 1029.
                clsCommon.main.SendMessage(wHandle, 1029u, 0u, 0u);
            }

            // 2019.03.31
            clsPIPE.Main refPipeServer = new clsPIPE.Main();
            refPipeServer.CloseLocalPipeServer(clsGlobal.clsGlobal.g_PipeNameOfMainApp);

            // 2018.09.18
            SetGridWidth();
            
        }

        /// <summary>
        /// Runs once when the form loads. It starts the pipe server, enables elevated drag-drop for
        /// five grids, sets the grid localization, shows hints on empty grids and stores widths.
        /// bFormLoaded is set only after all of these steps have run.
        /// </summary>
        private void frmBlockRansomMain_Load(object sender, EventArgs e)
        {
            // 2018.09.30
            refPipeServer.PipeServerStart();

            // 2018.10.24
            ElevatedDragDropManager.Instance.EnableDragDrop(gridSecureFolder.Handle);
            // Reading Handle creates the grid's window handle if needed, so each grid has a valid
            // handle to register.
            ElevatedDragDropManager.Instance.EnableDragDrop(gridUserDefined_allow.Handle);
            ElevatedDragDropManager.Instance.EnableDragDrop(gridUserDefined_disallow.Handle);

            // 2018.10.28
            ElevatedDragDropManager.Instance.EnableDragDrop(gridBackupFolder.Handle);
            ElevatedDragDropManager.Instance.EnableDragDrop(gridBackupProcess.Handle);

            // One handler serves all registered grids; frmBlockRansomMain_ElevatedDragDrop tells
            // them apart by window handle.
            ElevatedDragDropManager.Instance.ElevatedDragDrop += frmBlockRansomMain_ElevatedDragDrop;
           
            // 2018.11.05
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new MyLocalizationProvider();

            // 2018.10.26
            if (gridSecureFolder.Rows.Count > 0) lblDropSecureFolder.Visible = false;
            else lblDropSecureFolder.Visible = true;

            // Each drop hint label is visible only while its grid is empty.
            if (gridUserDefined_allow.Rows.Count > 0) lblDropUserAllow.Visible = false;
            else lblDropUserAllow.Visible = true;

            if (gridUserDefined_disallow.Rows.Count > 0) lblDropUserDisallow.Visible = false;
            else lblDropUserDisallow.Visible = true;

            // 2018.10.28
            if (gridBackupFolder.Rows.Count > 0) lblDropBackupFolder.Visible = false;
            else lblDropBackupFolder.Visible = true;

            if (gridBackupProcess.Rows.Count > 0) lblDropBackupProcess.Visible = false;
            else lblDropBackupProcess.Visible = true;

            // 2019.05.30
            clsElbenor.clsElbenor.GetMainAppHWND(this.Handle);

            // Reads the current grid widths; FinalizeStep writes them back through SetGridWidth.
            GetGridWidth();

            bFormLoaded = true;
        }
        private void frmBlockRansomMain_ElevatedDragDrop(object sender, ElevatedDragDropArgs e)
        {
            // Compares the drop target's window handle with each grid's handle; a drop on any
            // other handle is ignored.
            if (e.HWnd == gridSecureFolder.Handle)
            {
                gridSecureFolder_ElevatedDragDrop(e);
            }
            else if (e.HWnd == gridUserDefined_allow.Handle)
            {
                gridUserDefined_allow_ElevatedDragDrop(e);
            }
            else if (e.HWnd == gridUserDefined_disallow.Handle)
            {
                gridUserDefined_disallow_ElevatedDragDrop(e);
            }

            // 2018.10.28
            else if (e.HWnd == gridBackupFolder.Handle)
            {
                gridBackupFolder_ElevatedDragDrop(e);
            }
            else if (e.HWnd == gridBackupProcess.Handle)
            {
                gridBackupProcess_ElevatedDragDrop(e);
            }
        }

        // 2017.07.18
        private void mainPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // Colors the incoming tab solid green and removes the local color overrides from the
            // outgoing tab, so only one tab looks selected.
            e.Page.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
            e.Page.Item.DrawFill = true;
            e.Page.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            // 2017.10.25
            mainPage.SelectedPage.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
            mainPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            mainPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);

            // Choosing the Ransom tab does not select it. The change is cancelled, Intro stays
            // selected, panMain is swapped for panRansomMain, and that panel opens on Current
            // Policy.
            if (e.Page == mainPage_RansomMain)
            {
                // 2018.09.30
                // 랜섬첵 화면이동시 초기화
                panMain.Visible = false;
                panRansomMain.Visible = true;

                e.Cancel = true;                
                mainPage.SelectedPage = mainPage_Intro;
                ransomPage.SelectedPage = ransomPage_CurrentPolicy;
                // The green fill is reapplied to Intro because it stays the selected tab.
                mainPage_Intro.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
                mainPage_Intro.Item.DrawFill = true;
                mainPage_Intro.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

                // 2017.10.25
                mainPage_RansomMain.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                mainPage_RansomMain.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                mainPage_RansomMain.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
            }

            // 2018.11.28
            if (e.Page == mainPage_BackupMain)
            {
                // 2018.11.28
                // 랜섬첵 화면이동시 초기화
                panMain.Visible = false;
                // Handles the Backup tab the same way: the tab change is cancelled and
                // panBackupMain is shown on its Current Policy page.
                panBackupMain.Visible = true;

                e.Cancel = true;
                mainPage.SelectedPage = mainPage_Intro;
                backupPage.SelectedPage = backupPage_CurrentPolicy;
                mainPage_Intro.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
                mainPage_Intro.Item.DrawFill = true;
                mainPage_Intro.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

                mainPage_BackupMain.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                mainPage_BackupMain.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                mainPage_BackupMain.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
            }

            // 2018.12.11
            // 환경 암호 변경
            if (e.Page == mainPage_ChangePassword)
            {
                // 2017.12.06
                txtUpdateEMail.Text = clsGlobal.clsGlobal.g_EMail;
                // On each visit the e-mail box is refilled from the global value, the password
                // boxes are emptied, and both action buttons start disabled.
                cmdUpdateEMail.Enabled = false;

                // change password
                txtCurPassword.Text = "";
                txtPassword.Text = "";
                txtPasswordConfirm.Text = "";

                // 2017.12.12
                chkSavePassword.Checked = clsGlobal.clsGlobal.g_IsSavePasswordToServer;

                cmdChangePassword.Enabled = false;
            }
        }

        // 2017.09.26
        private void mainPage_SelectedPageChanged(object sender, EventArgs e)
        {
            // 2017.09.26
            mainPage_Intro.Image = global::JaldeRel.Properties.Resources.pv_intro;
            // Every tab image is first reset to its normal picture, and then only the selected tab
            // gets its _select picture.
            mainPage_RansomMain.Image = global::JaldeRel.Properties.Resources.pv_ransom_main;
            mainPage_BackupMain.Image = global::JaldeRel.Properties.Resources.pv_backup_main;            
            mainPage_ChangePassword.Image = global::JaldeRel.Properties.Resources.pv_change_password;
            mainPage_Option.Image = global::JaldeRel.Properties.Resources.pv_option;
            mainPage_Purchase.Image = global::JaldeRel.Properties.Resources.pv_purchase;
            mainPage_Exit.Image = global::JaldeRel.Properties.Resources.pv_exit;

            if (mainPage.SelectedPage == mainPage_Intro)
            {
                mainPage_Intro.Image = global::JaldeRel.Properties.Resources.pv_intro_select;
            }

            if (mainPage.SelectedPage == mainPage_RansomMain)
            {
                mainPage_RansomMain.Image = global::JaldeRel.Properties.Resources.pv_ransom_main_select;
            }

            if (mainPage.SelectedPage == mainPage_BackupMain)
            {
                mainPage_BackupMain.Image = global::JaldeRel.Properties.Resources.pv_backup_main_select;
            }

            // 2017.10.19
            if (mainPage.SelectedPage == mainPage_ChangePassword)
            {
                mainPage_ChangePassword.Image = global::JaldeRel.Properties.Resources.pv_change_password_select;
            }

            // 2017.10.19
            if (mainPage.SelectedPage == mainPage_Option)
            {
                mainPage_Option.Image = global::JaldeRel.Properties.Resources.pv_option_select;
            }

            if (mainPage.SelectedPage == mainPage_Purchase)
            {
                mainPage_Purchase.Image = global::JaldeRel.Properties.Resources.pv_purchase_select;
            }
            if (mainPage.SelectedPage == mainPage_Exit)
            {
                mainPage_Exit.Image = global::JaldeRel.Properties.Resources.pv_exit_select;
            }

            // 010 이용권 구매
            if (mainPage.SelectedPage == mainPage_Purchase)
            {
                // The labels are hidden while the license is reloaded synchronously behind a
                // WaitForm. They become visible again once their text has been refreshed from the
                // global license flags.
                lblProductType.Visible = false;
                lblExpireDate.Visible = false;

                WaitForm fm = new WaitForm();
                fm.Show(this, null);
                
                clsRegister.clsRegister reg2 = new clsRegister.clsRegister();
                reg2.GetLicense();
                fm.Dispose();

                if (clsGlobal.clsGlobal.g_IsGenuine)
                {                    
                    // 2019.04.02
                    lblProductType.Text = clsLang.clsLang.msg_product_type_genuine;
                }
                else
                {                    
                    // 2019.04.02
                    lblProductType.Text = clsLang.clsLang.msg_product_type_evaluation;
                }

                // An unlimited license shows a fixed label and disables Purchase and License. This
                // handler never re-enables those buttons.
                if (clsGlobal.clsGlobal.g_IsUnlimitedLicense)
                {
                    // 2019.04.02
                    lblExpireDate.Text = clsLang.clsLang.msg_unlimited_license;

                    cmdPurchase.Enabled = false;
                    cmdLicense.Enabled = false;
                }
                else
                {
                    // Otherwise the stored Unix timestamp is converted to a DateTime and shown in
                    // the current culture's short date format.
                    System.DateTime oDate = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_UnixExpireDate);
                    lblExpireDate.Text = oDate.ToShortDateString();
                }

                lblProductType.Visible = true;
                lblExpireDate.Visible = true;
            }
        }

        private void ransomPage_Click(object sender, EventArgs e)
        {
            // 현재 정책 선택시 정책 표시
            if (ransomPage.SelectedPage == ransomPage_CurrentPolicy)
            {
                // A click refreshes the policy view only when Current Policy is the selected tab.
                // Both rule grids and their buffers are reloaded before the summary is redrawn.
                ReadDataToUserDefined_allow(true);
                ReadDataToUserDefined_disallow(true);

                DisplayDataToCurrentPolicy();               
            }
        }

        // 2018.09.11
        private void ransomPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // Uses the same highlight scheme as the main tabs, but in blue.
            e.Page.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
            e.Page.Item.DrawFill = true;
            e.Page.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            // 2017.10.25
            ransomPage.SelectedPage.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
            ransomPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            ransomPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);

            // Choosing Edit Policy reloads the allow, disallow and secure-folder data with their
            // buffers, clears the changed-policy flag, enables the navigation buttons and shows
            // the first edit panel.
            if (e.Page == ransomPage_EditPolicy)
            {
                // 자동차단 편집 화면 이동
                ReadDataToUserDefined_allow(true);
                ReadDataToUserDefined_disallow(true);
                ReadDataToSecureFolder(true);

                // 2017.09.27
                DisplayDataToCurrentPolicy();
                
                bIsChangedPolicy = false;
                cmdPrev.Enabled = true;
                cmdNext.Enabled = true;
                cmdCancel.Enabled = true;
                cmdToHome01.Enabled = true;

                // 2018.11.03
                curPanelIndex = 0;
                ShowPanel(curPanelIndex);

                ransomPage_CurrentPolicy.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Blue;
                ransomPage_CurrentPolicy.Item.DrawFill = true;
                ransomPage_CurrentPolicy.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

                // 2017.10.25
                ransomPage_EditPolicy.Item.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                ransomPage_EditPolicy.Item.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                ransomPage_EditPolicy.Item.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);

                // The tab change is cancelled so Current Policy stays selected, and editing
                // happens in panRansomEdit instead of a tab.
                e.Cancel = true;
                ransomPage.SelectedPage = ransomPage_CurrentPolicy;

                // 2018.11.03
                panRansomMain.Visible = false;
                // panRansomMain was just hidden, so EnableCloseButton receives false during
                // editing.
                panRansomEdit.Visible = true;
                
                // 2018.12.11
                EnableCloseButton(panRansomMain.Visible);
            }

            // This change is not cancelled, so the To Home tab stays selected. The next entry
            // through the Ransom tab resets it to Current Policy.
            if (e.Page == ransomPage_ToHome)
            {
                // 2018.11.04
                // 홈으로 화면 이동
                panRansomMain.Visible = false;
                panMain.Visible = true;
            }
        }

        // 2017.09.08
        private void ransomPage_SelectedPageChanged(object sender, EventArgs e)
        {
            // 2017.09.26
            ransomPage_CurrentPolicy.Image = global::JaldeRel.Properties.Resources.pv_current_policy;
            // Resets the images the same way as the main tabs: all normal first, then the selected
            // tab gets its _select variant.
            ransomPage_EditPolicy.Image = global::JaldeRel.Properties.Resources.pv_edit_policy;
            ransomPage_ViewLog.Image = global::JaldeRel.Properties.Resources.pv_log;
            ransomPage_ToHome.Image = global::JaldeRel.Properties.Resources.pv_to_home;

            // 2017.09.27
            if (ransomPage.SelectedPage == ransomPage_CurrentPolicy)
            {
                ransomPage_CurrentPolicy.Image = global::JaldeRel.Properties.Resources.pv_current_policy_select;
            }

            if (ransomPage.SelectedPage == ransomPage_EditPolicy)
            {
                ransomPage_EditPolicy.Image = global::JaldeRel.Properties.Resources.pv_edit_policy_select;
            }

            if (ransomPage.SelectedPage == ransomPage_ViewLog)
            {
                ransomPage_ViewLog.Image = global::JaldeRel.Properties.Resources.pv_log_select;
            }

            if (ransomPage.SelectedPage == ransomPage_ToHome)
            {
                ransomPage_ToHome.Image = global::JaldeRel.Properties.Resources.pv_to_home_select;               
            }

        }

        // 2019.01.07
        private bool DecideUserDefined(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType isallow, string szFile, string szTargetFile)
        {
            // Adds a dropped or chosen target as an allow or disallow rule. It returns true when a
            // rule was added and false when the dialog ends with any result other than OK or Yes.
            string szExeFile = "";
            int iRetV = 0;
            string szFileExt;

            // 대상이 exe가 아닌 경우 추가함
            // exe인 경우 프로세스 결정대화상자 띄움
            refCommon.GetFileSignature(szTargetFile, ref szExeFile, ref iRetV);
            // An empty szExeFile means the signature check found no executable, so the rule is
            // added directly. The type is "A" by default, "F" for a folder with "\*" appended, "D"
            // for a drive with "*" appended (for example "C:\" becomes "C:\*"), and "P" for an
            // unchanged pattern.
            if(szExeFile.Length <= 0)
            {      
                szFileExt = "A";
                if(dwFileFolderType == clsComFile.main.FileFolderType.Folder)
                {
                    szFile = szFile + @"\*";
                    szTargetFile = szTargetFile + @"\*";
                    szFileExt = "F";
                }
                else if(dwFileFolderType == clsComFile.main.FileFolderType.Drive)
                {
                    szFile = szFile + "*";
                    szTargetFile = szTargetFile + "*";
                    szFileExt = "D";
                }
                else if(dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
                {
                    szFileExt = "P";
                }

                if (isallow == clsCommon.main.ActionType.allow)
                {
                    AddDataToUserDefined_allow(szFileExt, szFile, szTargetFile, true);
                }
                else
                {
                    AddDataToUserDefined_disallow(szFileExt, szFile, szTargetFile, true);
                }

                return true;
            }

            // 2019.07.24 그림자 화면 기능
            bool isShadow = false;
            // If an overlay is already showing, for example from the add-item buttons, it is
            // reused. It is closed below only when this call created it.
            if (ShadowTransForm != null) isShadow = true;

            if (isShadow == false)
            {
                ShadowTransForm = new Form();
                ShadowTransForm.StartPosition = FormStartPosition.Manual;
                ShadowTransForm.Location = this.Location;
                ShadowTransForm.Size = this.Size;
                ShadowTransForm.ShowInTaskbar = false;
                ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
                ShadowTransForm.BackColor = Color.Black;
                ShadowTransForm.Opacity = 0.6;
                ShadowTransForm.Show();
            }

            // The modal frmSelectExe receives the target and the executable found by the signature
            // check, and its result decides which rule is stored.
            frmSelectExe fx = new frmSelectExe(this, isallow, szFile, szExeFile);
            DialogResult dlgResult = fx.ShowDialog();

            if (isShadow == false && ShadowTransForm != null)
            {
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }

            // OK stores the original target as type "A", keeping szFile and szTargetFile in their
            // separate columns.
            if (dlgResult == DialogResult.OK)
            // 2019.07.24
            {
                // 폴더 지정
                if (isallow == clsCommon.main.ActionType.allow)
                {
                    AddDataToUserDefined_allow("A", szFile, szTargetFile, true);
                }
                else
                {
                    AddDataToUserDefined_disallow("A", szFile, szTargetFile, true);
                }

                return true;
            }
            else if (dlgResult == DialogResult.Yes)
            {
                // Yes stores the found executable itself as type "C", with szExeFile in both path
                // columns.
                if (isallow == clsCommon.main.ActionType.allow)
                {
                    AddDataToUserDefined_allow("C", szExeFile, szExeFile, true);
                }
                else
                {
                    AddDataToUserDefined_disallow("C", szExeFile, szExeFile, true);
                }

                return true;
            }

            // Cancel or any other result adds nothing.
            return false;
        }

        // 2017.12.28        
        private void cmdAddItems_Click(object sender, EventArgs e)
        {
            // 2019.07.24 그림자 화면 기능
            ShadowTransForm = new Form();
            // The overlay is a borderless black form at 60% opacity with the main form's location
            // and size, kept off the taskbar. It is shown before the dialog so it sits between the
            // main form and the dialog.
            ShadowTransForm.StartPosition = FormStartPosition.Manual;
            ShadowTransForm.Location = this.Location;
            ShadowTransForm.Size = this.Size;
            ShadowTransForm.ShowInTaskbar = false;
            ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
            ShadowTransForm.BackColor = Color.Black;
            ShadowTransForm.Opacity = 0.6;
            ShadowTransForm.Show();

            // A new frmFolderOrUser is created for allowed entries, and
            // frmAddAllowedRansomware_GetData is subscribed before ShowDialog so that data sent
            // while the dialog is open reaches it.
            frmAddAllowedRansomware = new frmFolderOrUser(this, clsCommon.main.ActionType.allow);  // this : IMyRansomCloseInterface
            frmAddAllowedRansomware.GetData += frmAddAllowedRansomware_GetData;               // frm : IMyRansomGetDataInterface
            
            // 2019.04.26
            frmAddAllowedRansomware.ShowDialog();

            // 2019.07.24 그림자 화면 기능
            if (ShadowTransForm != null)
            {
                // Closing the overlay and setting the field to null after the dialog lets the next
                // caller create a fresh one.
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }
        }

        private void cmdAddItems_DA_Click(object sender, EventArgs e)
        {
            // 2019.07.24 그림자 화면 기능
            ShadowTransForm = new Form();
            // Same overlay as cmdAddItems_Click, created before the disallow dialog opens.
            ShadowTransForm.StartPosition = FormStartPosition.Manual;
            ShadowTransForm.Location = this.Location;
            ShadowTransForm.Size = this.Size;
            ShadowTransForm.ShowInTaskbar = false;
            ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
            ShadowTransForm.BackColor = Color.Black;
            ShadowTransForm.Opacity = 0.6;
            ShadowTransForm.Show();

            // The same field and GetData handler are used here, but the dialog is created with the
            // disallow action type.
            frmAddAllowedRansomware = new frmFolderOrUser(this, clsCommon.main.ActionType.disallow);  // this : IMyRansomCloseInterface
            frmAddAllowedRansomware.GetData += frmAddAllowedRansomware_GetData;               // frm : IMyRansomGetDataInterface

            // 2019.04.26
            frmAddAllowedRansomware.ShowDialog();

            // 2019.07.24 그림자 화면 기능
            if (ShadowTransForm != null)
            {
                // The overlay is removed and the field set to null once the disallow dialog has
                // closed.
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }
        }
    }
}
