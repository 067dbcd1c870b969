/*
 * Loads the program's SQLite settings and logs into Telerik grids, and drives the main form's page
 * navigation, tray menu, idle timeout, start-up and shutdown. Each ReadData method first checks
 * the database connection and clears its grid. It then reads the rows in seqno or date order and
 * hands each one to an AddData method. When asked, it also rebuilds a matching global buffer list,
 * and finally makes the first row current. The page-changing handlers cancel some tab selections
 * and swap panels instead, moving the colour highlight by hand. DecideUserDefined turns a dropped
 * path into an allow or block entry, either directly or through the frmSelectExe dialog.
 */
using Ionic.Zip;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using JaldeRel;
using clsCommon;
using clsPIPE;
using clsElbenor;
using clsRegister;
using ElevatedDrop;
using static clsRegister.clsRegister;
using static clsGlobal.clsGlobal;
using clsLang;
using System.Drawing.Imaging;

namespace JaldeRel
{ 
    public partial class frmBlockRansomMain : Telerik.WinControls.UI.RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {

        #region "제외확장자 목록"
        /// <summary>
        /// Refills the grid with predefined disallowed extensions (allowtype 'D'). When
        /// isUpdateBuffer is true, it also rebuilds gPreDefinedExt_DisallowLists, but only from
        /// rows whose apply column is "1". Rows with any other apply value still reach the grid,
        /// marked as not applied.
        /// </summary>
        private void ReadDataToPreDefinedExt_Disallow(bool isUpdateBuffer)
        {
            // With no connection the method returns before touching anything, so both the grid and
            // the buffer keep their previous contents.
            if (!refSQLite.IsConnectionDB(true))
                return;

            // The buffer is emptied only when it is being rebuilt, so a plain grid refresh leaves
            // the global list untouched.
            if (isUpdateBuffer == true)
            {
                gPreDefinedExt_DisallowLists.Clear();
            }

            // The grid is cleared on every call, so repeated reloads do not stack duplicate rows.
            gridPreDefinedExt_Disallow.Rows.Clear();
            gridPreDefinedExt_Disallow.ClearSelection();

            string szApply = "";
            string szLanguage = "";
            string szExt = "";
            string szDescription = "";
            string szViewExt = "";

            string strQuery = "select seqno, apply, language, ext from tb_backup_predefined_ext " +
                " where allowtype = 'D' " +
                " order by seqno";
            SQLiteCommand sql_cmd = new SQLiteCommand(strQuery, clsSQLite.clsSQLite.sql_conn);
            SQLiteDataReader sql_dr = sql_cmd.ExecuteReader();
            while (sql_dr.Read())
            {
                szApply = sql_dr["apply"].ToString();
                szLanguage = sql_dr["language"].ToString();
                szExt = sql_dr["ext"].ToString();

                // Only the exact text "1" counts as applied; any other value, including an empty
                // string from a NULL column, gives false.
                AddDataToPreDefinedExt_Disallow(szApply == "1" ? true : false, szLanguage, szExt);
                if (isUpdateBuffer == true && szApply == "1")
                {
                    // Builds the display form of the extension list, for example "*.doc|*.docx"
                    // becomes "doc|docx" and then "doc, docx".
                    szDescription = ConvertPreDefinedLanguage(szLanguage);
                    szViewExt = szExt.Replace("*.", "");
                    szViewExt = szViewExt.Replace("|", ", ");
                    gPreDefinedExt_DisallowLists.Add(new PreDefinedExtBackupType
                    {
                        Ext = szExt,
                        Description = szDescription,
                        ViewExt = szViewExt
                    });
                }
            }
            sql_dr.Close();

            refCommon.SetMinHeight(gridPreDefinedExt_Disallow, g_RowHeight_medium);

            // A current row is set only when rows exist; an empty grid is left with no current
            // row.
            if (gridPreDefinedExt_Disallow.Rows.Count > 0)
            {
                gridPreDefinedExt_Disallow.CurrentRow = gridPreDefinedExt_Disallow.Rows[0];
            }
        }

        /// <summary>
        /// Same load pattern for user-defined allowed extensions (allowtype 'A'). Unlike the
        /// predefined list there is no apply column, so with isUpdateBuffer true every row also
        /// goes into gUserDefinedExtLists, in seqno order.
        /// </summary>
        private void ReadDataToUserDefinedExt(bool isUpdateBuffer)
        {
            if (!refSQLite.IsConnectionDB(true))
                return;

            // The buffer is cleared only when it will be refilled below, which keeps the grid and
            // the buffer in the same order.
            if (isUpdateBuffer == true)
            {
                gUserDefinedExtLists.Clear();
            }

            gridUserDefinedExt.Rows.Clear();
            gridUserDefinedExt.ClearSelection();

            string szExt = "";
            string szDescription = "";

            string strQuery = "select seqno, ext, description from tb_backup_userdefined_ext " +
                " where allowtype = 'A' " +
                " order by seqno";

            SQLiteCommand sql_cmd = new SQLiteCommand(strQuery, clsSQLite.clsSQLite.sql_conn);
            SQLiteDataReader sql_dr = sql_cmd.ExecuteReader();
            while (sql_dr.Read())
            {
                szExt = sql_dr["ext"].ToString();
                szDescription = sql_dr["description"].ToString();

                AddDataToUserDefinedExt(szExt, szDescription, false);                
                if (isUpdateBuffer == true)
                {
                    gUserDefinedExtLists.Add(new UserDefinedExtBackupType
                    {
                        Ext = szExt,
                        Description = szDescription
                    });
                }
            }
            sql_dr.Close();

            if (gridUserDefinedExt.Rows.Count > 0)
            {
                gridUserDefinedExt.CurrentRow = gridUserDefinedExt.Rows[0];
            }
        }

        //예외 확장자 목록 읽기
        private void ReadDataToUserDefinedExt_Disallow(bool isUpdateBuffer)
        {
            // Loads the user-defined excluded extensions, the allowtype 'D' rows of the same
            // table. It differs from ReadDataToUserDefinedExt only in the filter, the target grid
            // and the buffer gUserDefinedExt_DisallowLists.
            if (!refSQLite.IsConnectionDB(true))
                return;

            if (isUpdateBuffer == true)
            {
                gUserDefinedExt_DisallowLists.Clear();
            }

            gridUserDefinedExt_Disallow.Rows.Clear();
            gridUserDefinedExt_Disallow.ClearSelection();

            string szExt = "";
            string szDescription = "";

            string strQuery = "select seqno, ext, description from tb_backup_userdefined_ext " +
                " where allowtype = 'D' " +
                " order by seqno";

            SQLiteCommand sql_cmd = new SQLiteCommand(strQuery, clsSQLite.clsSQLite.sql_conn);
            SQLiteDataReader sql_dr = sql_cmd.ExecuteReader();
            while (sql_dr.Read())
            {
                szExt = sql_dr["ext"].ToString();
                szDescription = sql_dr["description"].ToString();

                AddDataToUserDefinedExt_Disallow(szExt, szDescription, false);
                if (isUpdateBuffer == true)
                {
                    gUserDefinedExt_DisallowLists.Add(new UserDefinedExtBackupType
                    {
                        Ext = szExt,
                        Description = szDescription
                    });
                }
            }
            sql_dr.Close();

            if (gridUserDefinedExt_Disallow.Rows.Count > 0)
            {
                gridUserDefinedExt_Disallow.CurrentRow = gridUserDefinedExt_Disallow.Rows[0];
            }
        }
        #endregion
        #region "활동 보고서"
        //SQLite로부터 활동 보고서 DataGridView에 읽어들인다.
        private void ReadDataToViewLog()
        {
            // Fills the activity log grid with tb_ransom rows between the two date pickers,
            // optionally only blocked events, ordered by transdate.
            if (!refSQLite.IsConnectionDB(true))
                return;

            gridViewLog.Rows.Clear();
            gridViewLog.ClearSelection();

            // Only the date part of the picker is used. It is zero-padded to "yyyy-MM-dd 00:00:00"
            // so that it matches SQLite's DateTime() text form, and the range starts at midnight
            // of the first day.
            string szDateFrom = dateFrom.Value.Year.ToString("D4") + "-" + dateFrom.Value.Month.ToString("D2") + "-" + dateFrom.Value.Day.ToString("D2") + " 00:00:00";
            // The end bound is 23:59:59 of the chosen day, so events on the last day are included.
            string szDateTo = dateTo.Value.Year.ToString("D4") + "-" + dateTo.Value.Month.ToString("D2") + "-" + dateTo.Value.Day.ToString("D2") + " 23:59:59";

            string szType = "";

            string strQuery = "select rowid, type, transdate, filename, process, processpath from tb_ransom " +             
                " where transdate >= DateTime('" + szDateFrom + "') " +
                "   and transdate <= DateTime('" + szDateTo + "') ";
            // With the checkbox on, only type 'D' rows are kept; otherwise both allow and block
            // events are listed.
            if (chkBlockLogOnly.Checked)
            {
                strQuery = strQuery + "  and type = 'D'";
            }
            strQuery = strQuery + " order by transdate";


            SQLiteCommand sql_cmd = new SQLiteCommand(strQuery, clsSQLite.clsSQLite.sql_conn);
            SQLiteDataReader sql_dr = sql_cmd.ExecuteReader();

            // BeginUpdate and EndUpdate bracket the loop so the grid is not redrawn after every
            // added row.
            gridViewLog.BeginUpdate();
            while (sql_dr.Read())
            {
                szType = "";
                // Type "A" shows the allow text; any other code is shown with the block text.
                if ((string)sql_dr["type"] == "A")
                {
                    szType = clsLang.clsLang.msg_alert_allow;
                }
                else
                {
                    szType = clsLang.clsLang.msg_alert_block;
                }
                // The array order must match the grid's column order. The raw type code is kept
                // next to its localized label, so other code can test the code instead of the
                // translated text.
                gridViewLog.Rows.Add(new Object[] {
                    sql_dr["rowid"],
                    sql_dr["type"],
                    szType,
                    sql_dr["transdate"],
                    sql_dr["filename"],
                    sql_dr["process"],
                    sql_dr["processpath"]
                });
            }
            gridViewLog.EndUpdate();
            sql_dr.Close();

            if (gridViewLog.Rows.Count > 0)
            {
                gridViewLog.CurrentRow = gridViewLog.Rows[0];
            }
        }
        #endregion

        #region "이전 로그 삭제"
        /// <summary>
        /// Removes old entries from both the event log (tb_ransom) and the backup history
        /// (tb_backup), using one shared cutoff.
        /// </summary>
        private void DeletePreviousLog()
        {
            if (!refSQLite.IsConnectionDB(true))
                return;

            //3개월이 지난 로그는 삭제한다.
            DateTime dtNow = DateTime.Now.AddMonths(-3);
            // The cutoff is the end of the day three months back, so that whole day is deleted as
            // well. AddMonths clamps the day, so a date on the 31st becomes the 30th when the
            // target month has only 30 days.
            string szDate = dtNow.Year.ToString("D4") + "-" + dtNow.Month.ToString("D2") + "-" + dtNow.Day.ToString("D2") + " 23:59:59";
            string strQuery = "delete from tb_ransom " +
                " where transdate <= DateTime('" + szDate + "') ";
            SQLiteCommand sql_cmd = new SQLiteCommand(strQuery, clsSQLite.clsSQLite.sql_conn);
            sql_cmd.ExecuteNonQuery();

            // Backup history uses the same cutoff string against its backupdate column.
            strQuery = "delete from tb_backup " +
                " where backupdate <= DateTime('" + szDate + "') ";
            sql_cmd = new SQLiteCommand(strQuery, clsSQLite.clsSQLite.sql_conn);
            sql_cmd.ExecuteNonQuery();
        }
        #endregion


        #region "유저가 일정 시간동안 마우스 등으로 조작하지 않으면 보고서로 간다."
        /// <summary>
        /// Timer handler that returns the window to the report view after inactivity. For example,
        /// iIdleTime 5 gives 300 seconds, and RestoreWindow(false) runs once the last keyboard or
        /// mouse input is more than 300 seconds old.
        /// </summary>
        private void tmrIdleTime_Tick(object sender, EventArgs e)
        {
            long nSecTimeOut = mainOption.iIdleTime * 60;
            long time_dif = 0;

            // Nothing happens when the idle option is off or the form is hidden, so a window
            // sitting in the tray is never restored by this timer.
            if (!chkUsingIdleTime.Checked)
            {
                return;
            }
            if (!this.Visible)
            {
                return;
            }

            LASTINPUTINFO plii = new LASTINPUTINFO();
            // GetLastInputInfo requires cbSize to hold the structure size before the call.
            plii.cbSize = (uint)Marshal.SizeOf(plii);
            GetLastInputInfo(ref plii);
            // Both values are millisecond tick counts. Integer division truncates, so 300.9
            // seconds counts as 300 and does not yet exceed a 300-second limit.
            time_dif = (Environment.TickCount - plii.dwTime) / 1000; //time diff in seconds
            if (time_dif > nSecTimeOut)
            {
                RestoreWindow(false);
            }
        }
        #endregion

        #region "트레이 아이콘"
        /// <summary>
        /// Sets up the tray menu before it opens. While bIsMenuWaiting is set, the console and exit
        /// items are disabled, and the console item is offered only when the window is minimized.
        /// </summary>
        private void MyNotify_MouseDown(object sender, MouseEventArgs e)
        {
            if (bIsMenuWaiting == true)
            {
                mnuViewConsole.Enabled = false;
                mnuExit.Enabled = false;
            }
            else
            {
                mnuViewConsole.Enabled = true;
                mnuExit.Enabled = true;
            }
            if (this.WindowState == FormWindowState.Minimized)
            {
                mnuViewConsole.Visible = true;
            }
            else
            {
                mnuViewConsole.Visible = false;
            }
        }
        #endregion


        /// <summary>
        /// Shutdown sequence: it ends the driver session and zeroes its handle, stops the backup
        /// timer, and sends message 1029 with zero parameters to the window titled g_FileMon_Class.
        /// It then closes the main app's pipe server and calls SetGridWidth.
        /// </summary>
        private void FinalizeStep()
        {
            refElbenor.TerminateDriver(G_AFP_Handle);
            // Resetting the handle to 0 keeps the terminated handle value from being passed on
            // after this point.
            G_AFP_Handle = 0;
            timerBackup.Enabled = false;            
            IntPtr hWinHandle = IntPtr.Zero;

            hWinHandle = clsCommon.main.FindWindow(null, g_FileMon_Class);
            // If no window has that title, the message step is skipped and shutdown continues.
            if (hWinHandle != IntPtr.Zero)
            {
                clsCommon.main.SendMessage(hWinHandle, 1029u, 0u, 0u);
            }

            clsPIPE.Main cPIPE = new clsPIPE.Main();
            cPIPE.CloseLocalPipeServer(g_PipeNameOfMainApp);
            SetGridWidth();
        }

        /// <summary>
        /// Starts the pipe server, registers the five list grids for elevated drag-and-drop, and
        /// installs the grid localization provider. It then shows a drop hint only over grids that
        /// are empty, passes the form handle to clsElbenor, and records grid widths before marking
        /// the form as loaded.
        /// </summary>
        private void frmBlockRansomMain_Load(object sender, EventArgs e)
        {
            refPipeServer.PipeServerStart();
            ElevatedDragDropManager.Instance.EnableDragDrop(gridSecureFolder.Handle);
            ElevatedDragDropManager.Instance.EnableDragDrop(gridUserDefined_allow.Handle);
            ElevatedDragDropManager.Instance.EnableDragDrop(gridUserDefined_disallow.Handle);
            ElevatedDragDropManager.Instance.EnableDragDrop(gridBackupFolder.Handle);
            ElevatedDragDropManager.Instance.EnableDragDrop(gridBackupProcess.Handle);
            // One handler serves all five grids; it tells them apart by the window handle in the
            // event arguments.
            ElevatedDragDropManager.Instance.ElevatedDragDrop += frmBlockRansomMain_ElevatedDragDrop;
         
            LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider = new MyLocalizationProvider();

            // Each hint label is hidden when its grid already holds rows and shown when the grid
            // is empty.
            if (gridSecureFolder.Rows.Count > 0)
            {
                lblDropSecureFolder.Visible = false;
            }
            else
            {
                lblDropSecureFolder.Visible = true;
            }

            if (gridUserDefined_allow.Rows.Count > 0)
            {
                lblDropUserAllow.Visible = false;
            }
            else
            {
                lblDropUserAllow.Visible = true;
            }

            if (gridUserDefined_disallow.Rows.Count > 0)
            {
                lblDropUserDisallow.Visible = false;
            }
            else
            {
                lblDropUserDisallow.Visible = true;
            }

            if (gridBackupFolder.Rows.Count > 0)
            {
                lblDropBackupFolder.Visible = false;
            }
            else
            {
                lblDropBackupFolder.Visible = true;
            }

            if (gridBackupProcess.Rows.Count > 0)
            {
                lblDropBackupProcess.Visible = false;
            }
            else
            {
                lblDropBackupProcess.Visible = true;
            }

            clsElbenor.clsElbenor.GetMainAppHWND(this.Handle);

            GetGridWidth();
            // The flag is set last, after all start-up steps above have run.
            bFormLoaded = true;
        }

        /// <summary>
        /// Routes an elevated drop to the handler of the grid whose handle matches. A drop on any
        /// other handle is ignored.
        /// </summary>
        private void frmBlockRansomMain_ElevatedDragDrop(object sender, ElevatedDrop.ElevatedDragDropArgs e)
        {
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
            else if (e.HWnd == gridBackupFolder.Handle)
            {
                gridBackupFolder_ElevatedDragDrop(e);
            }
            else if (e.HWnd == gridBackupProcess.Handle)
            {
                gridBackupProcess_ElevatedDragDrop(e);
            }
        }

        /// <summary>
        /// Paints the tab being entered solid green and clears the local colour settings of the tab
        /// being left. For the ransom and backup entries it cancels the switch, keeps Intro
        /// selected and shows the matching panel in place of panMain. For the password page it
        /// resets the form fields.
        /// </summary>
        private void mainPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            e.Page.Item.BackColor = g_PageView_BackColor_Green;
            e.Page.Item.DrawFill = true;
            e.Page.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            // Resetting with the Local flag removes the values set by hand, so the theme's own
            // look applies again.
            mainPage.SelectedPage.Item.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            mainPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
            mainPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);

            if (e.Page == mainPage_RansomMain)
            {
                // Cancelling and reselecting Intro keeps the strip on Intro. The green fill set
                // above on e.Page is therefore moved to Intro and removed from the cancelled tab.
                e.Cancel = true;
                mainPage.SelectedPage = mainPage_Intro;
                // The sub-strip is reset so the ransom panel always opens on the current policy
                // page.
                ransomPage.SelectedPage = ransomPage_CurrentPolicy;

                mainPage_Intro.Item.BackColor = g_PageView_BackColor_Green;
                mainPage_Intro.Item.DrawFill = true;
                mainPage_Intro.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

                mainPage_RansomMain.Item.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                mainPage_RansomMain.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                mainPage_RansomMain.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);

                panMain.Visible = false;
                panRansomMain.Visible = true;
            }

            if (e.Page == mainPage_BackupMain)
            {
                // The backup entry follows the same cancel-and-swap steps, opening its panel on
                // the backup current-policy page.
                e.Cancel = true;
                mainPage.SelectedPage = mainPage_Intro;
                backupPage.SelectedPage = backupPage_CurrentPolicy;

                mainPage_Intro.Item.BackColor = g_PageView_BackColor_Green;
                mainPage_Intro.Item.DrawFill = true;
                mainPage_Intro.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

                mainPage_BackupMain.Item.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                mainPage_BackupMain.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                mainPage_BackupMain.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);

                panMain.Visible = false;
                panBackupMain.Visible = true;
            }

            if (e.Page == mainPage_ChangePassword)
            {
                // Every visit prefills the e-mail with g_EMail, clears all password boxes and
                // disables both buttons until the user edits something.
                txtUpdateEMail.Text = g_EMail;
                cmdUpdateEMail.Enabled = false;
                txtCurPassword.Text = "";
                txtPassword.Text = "";
                txtPasswordConfirm.Text = "";
                chkSavePassword.Checked = g_IsSavePasswordToServer;
                cmdChangePassword.Enabled = false;
            }
        }

        /// <summary>
        /// Resets every tab icon to its normal image and then gives only the selected tab its
        /// "_select" image.
        /// </summary>
        private void mainPage_SelectedPageChanged(object sender, EventArgs e)
        {
            mainPage_Intro.Image = Properties.Resources.pv_intro;
            mainPage_RansomMain.Image = Properties.Resources.pv_ransom_main;
            mainPage_BackupMain.Image = Properties.Resources.pv_backup_main;
            mainPage_ChangePassword.Image = Properties.Resources.pv_change_password;
            mainPage_Option.Image = Properties.Resources.pv_option;
            mainPage_Purchase.Image = Properties.Resources.pv_purchase;
            mainPage_Exit.Image = Properties.Resources.pv_exit;

            if (mainPage.SelectedPage == mainPage_Intro)
            {
                mainPage_Intro.Image = Properties.Resources.pv_intro_select;
            }
            else if (mainPage.SelectedPage == mainPage_RansomMain)
            {
                mainPage_RansomMain.Image = Properties.Resources.pv_ransom_main_select;
            }
            else if (mainPage.SelectedPage == mainPage_BackupMain)
            {
                mainPage_BackupMain.Image = Properties.Resources.pv_backup_main_select;
            }
            else if (mainPage.SelectedPage == mainPage_ChangePassword)
            {
                mainPage_ChangePassword.Image = Properties.Resources.pv_change_password_select;
            }
            else if (mainPage.SelectedPage == mainPage_Option)
            {
                mainPage_Option.Image = Properties.Resources.pv_option_select;
            }
            else if (mainPage.SelectedPage == mainPage_Purchase)
            {
                mainPage_Purchase.Image = Properties.Resources.pv_purchase_select;
            }
            else if (mainPage.SelectedPage == mainPage_Exit)
            {
                mainPage_Exit.Image = Properties.Resources.pv_exit_select;
            }

            // On the purchase page, the labels are hidden while a wait form is shown and
            // GetLicense runs. They are then filled from g_IsGenuine, g_IsUnlimitedLicense and
            // g_UnixExpireDate as read after that call.
            if (mainPage.SelectedPage == mainPage_Purchase)
            {
                lblProductType.Visible = false;
                lblExpireDate.Visible = false;
                WaitForms.WaitForm wfm = new WaitForms.WaitForm();
                wfm.Show(this, null);
                clsRegister.clsRegister cRegister = new clsRegister.clsRegister();
                cRegister.GetLicense();
                // The wait form is disposed as soon as GetLicense returns, so it stays up only for
                // that call.
                wfm.Dispose();

                if (g_IsGenuine)
                {
                    lblProductType.Text = clsLang.clsLang.msg_product_type_genuine;
                }
                else
                {
                    lblProductType.Text = clsLang.clsLang.msg_product_type_evaluation;
                }

                // An unlimited license disables the purchase and license buttons. Otherwise the
                // buttons keep their current state and the expiry date is shown.
                if (g_IsUnlimitedLicense)
                {
                    lblExpireDate.Text = clsLang.clsLang.msg_unlimited_license;
                    cmdPurchase.Enabled = false;
                    cmdLicense.Enabled = false;
                }
                else
                {
                    // The stored Unix timestamp is converted and shown in the current culture's
                    // short date format.
                    DateTime dt = refCommon.UnixTimeStampToDateTime(g_UnixExpireDate);
                    lblExpireDate.Text = dt.ToShortDateString();
                }
                lblProductType.Visible = true;
                lblExpireDate.Visible = true;
            }

        }

        /// <summary>
        /// Clicking the strip while the current policy page is selected reloads both user lists and
        /// redraws the policy summary.
        /// </summary>
        private void ransomPage_Click(object sender, EventArgs e)
        {
            if (ransomPage.SelectedPage == ransomPage_CurrentPolicy)
            {
                ReadDataToUserDefined_allow(true);
                ReadDataToUserDefined_disallow(true);
                DisplayDataToCurrentPolicy();
            }
        }

        /// <summary>
        /// Paints the tab being entered blue and clears the one being left. Choosing edit policy
        /// cancels the switch: it reloads the allow, disallow and secure-folder lists, clears
        /// bIsChangedPolicy, enables the wizard buttons, shows panel 0 and swaps panRansomMain for
        /// panRansomEdit, while the strip stays on the current policy page.
        /// </summary>
        private void ransomPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            e.Page.Item.BackColor = g_PageView_BackColor_Blue;
            e.Page.Item.DrawFill = true;
            e.Page.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

            ransomPage.SelectedPage.Item.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
            ransomPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
            ransomPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);

            if (e.Page == ransomPage_EditPolicy)
            {
                ReadDataToUserDefined_allow(true);
                ReadDataToUserDefined_disallow(true);
                ReadDataToSecureFolder(true);
                DisplayDataToCurrentPolicy();
                bIsChangedPolicy = false;
                cmdPrev.Enabled = true;
                cmdNext.Enabled = true;
                cmdCancel.Enabled = true;
                cmdToHome01.Enabled = true;

                curPanelIndex = 0;
                ShowPanel(curPanelIndex);

                ransomPage_CurrentPolicy.Item.BackColor = g_PageView_BackColor_Blue;
                ransomPage_CurrentPolicy.Item.DrawFill = true;
                ransomPage_CurrentPolicy.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

                ransomPage_EditPolicy.Item.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                ransomPage_EditPolicy.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                ransomPage_EditPolicy.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                // The cancel follows the highlight move above, so the current policy tab stays
                // both selected and coloured.
                e.Cancel = true;
                ransomPage.SelectedPage = ransomPage_CurrentPolicy;
                panRansomMain.Visible = false;
                panRansomEdit.Visible = true;
                // panRansomMain was just hidden, so false is passed here.
                EnableCloseButton(panRansomMain.Visible);
            }
            // The home tab is not cancelled; it simply hides the ransom panel and shows panMain
            // again.
            if (e.Page == ransomPage_ToHome)
            {
                panRansomMain.Visible = false;
                panMain.Visible = true;
            }
        }

        /// <summary>
        /// Same icon swap as the main strip, for the four ransom sub-tabs.
        /// </summary>
        private void ransomPage_SelectedPageChanged(object sender, EventArgs e)
        {
            ransomPage_CurrentPolicy.Image = Properties.Resources.pv_current_policy;
            ransomPage_EditPolicy.Image = Properties.Resources.pv_edit_policy;
            ransomPage_ViewLog.Image = Properties.Resources.pv_log;
            ransomPage_ToHome.Image = Properties.Resources.pv_to_home;

            if (ransomPage.SelectedPage == ransomPage_CurrentPolicy)
            {
                ransomPage_CurrentPolicy.Image = Properties.Resources.pv_current_policy_select;
            }
            else if (ransomPage.SelectedPage == ransomPage_EditPolicy)
            {
                ransomPage_EditPolicy.Image = Properties.Resources.pv_edit_policy_select;
            }
            else if (ransomPage.SelectedPage == ransomPage_ViewLog)
            {
                ransomPage_ViewLog.Image = Properties.Resources.pv_log_select;
            }
            else if (ransomPage.SelectedPage == ransomPage_ToHome)
            {
                ransomPage_ToHome.Image = Properties.Resources.pv_to_home_select;
            }
        }

        //아래로부터 사용자 지정 허용/예외 목록에 추가하는 루틴 들어간다...

        private bool DecideUserDefined(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType isallow, string szFile, string szTargetFile)
        {
            // Adds a dropped path to the allow or disallow list. If GetFileSignature returns no
            // signature, the path is added directly with a type code chosen by its kind. Otherwise
            // frmSelectExe asks whether to add it by path or by signature. It returns true when an
            // entry was added.
            string szTargetSignature = "";
            int nTargetFileSize = 0;

            refCommon.GetFileSignature(szTargetFile, ref szTargetSignature, ref nTargetFileSize);
            if (szTargetSignature.Length <= 0)
            {
                string szType = "A";
                // A folder becomes "F" with "\*" appended to both paths, so "C:\Data" becomes
                // "C:\Data\*". A drive becomes "D" with "*" appended directly, a pattern becomes
                // "P" unchanged, and any other kind keeps "A".
                if (dwFileFolderType == clsComFile.main.FileFolderType.Folder)
                {
                    szFile = szFile + "\\*";
                    szTargetFile = szTargetFile + "\\*";
                    szType = "F";
                }
                else if (dwFileFolderType == clsComFile.main.FileFolderType.Drive)
                {
                    szFile = szFile + "*";
                    szTargetFile = szTargetFile + "*";
                    szType = "D";
                }
                else if (dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
                {
                    szType = "P";
                }

                if (isallow == clsCommon.main.ActionType.allow)
                {
                    AddDataToUserDefined_allow(szType, szFile, szTargetFile, true);
                }
                else
                {
                    AddDataToUserDefined_disallow(szType, szFile, szTargetFile, true);
                }
                return true;
            }

            // An overlay that already exists is left to its owner. Only an overlay created here is
            // closed here after the dialog.
            bool isFormOpened = false;
            if (ShadowTransForm != null)
            {
                isFormOpened = true;
            }

            if (!isFormOpened)
            {
                // The overlay is a borderless black form at 60% opacity, placed at this form's
                // location and size, that dims the window behind the modal dialog.
                ShadowTransForm = new Form()
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = this.Location,
                    Size = this.Size,
                    ShowInTaskbar = false,
                    FormBorderStyle = FormBorderStyle.None,
                    BackColor = Color.Black,
                    Opacity = 0.6
                };
                ShadowTransForm.Show();
            }

            frmSelectExe sf = new frmSelectExe(this, isallow, szFile, szTargetSignature);
            DialogResult dr = sf.ShowDialog();

            if (!isFormOpened && ShadowTransForm != null)
            {
                ShadowTransForm.Close();
                ShadowTransForm = null;
            }

            // OK adds the entry as type "A" by path, without the wildcard suffixes used above.
            if (dr == DialogResult.OK)
            {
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
            else if (dr == DialogResult.Yes)
            {
                if (isallow == clsCommon.main.ActionType.allow)
                {
                    AddDataToUserDefined_allow("C", szTargetSignature, szTargetSignature, true);
                }
                else
                {
                    AddDataToUserDefined_disallow("C", szTargetSignature, szTargetSignature, true);
                }
                return true;
            }
            // Any other dialog result adds nothing and reports false.
            return false;
        }
    }
}
