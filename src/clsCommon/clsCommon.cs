/*
 * Holds the program's shared helpers: an INI reader and writer that grid widths go through, a
 * modal message box built on frmMyMessageBox with a dimming layer over its owner, path checks that
 * refuse system, network, CD/DVD and virtual locations, a shell-link parser, AES encryption keyed
 * from a built-in pass phrase, and server requests whose JSON ErrorCode decides success. Many
 * methods catch their own exceptions, log them through clsLog and return a neutral value such as
 * false, "", 0 or -1 instead of throwing. The dimming layer and the tool tip are static, so every
 * instance shares them. The password change asks the server first when told to, and only then
 * writes the database and clsGlobal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;

namespace clsCommon
{
    public class CommVar
    {
        /// <summary>
        /// Action codes of a backup record (tb_backup.actiontype); the values are the ones the older
        /// backup-log copy decodes as literals (1 to 5).
        /// </summary>
        public enum ActionType
        {
            /// <summary>
            /// These numbers are what is stored and compared, so renumbering or reordering members
            /// changes the meaning of values already saved.
            /// </summary>
            Create = 1,
            Write = 2,
            Recycle = 3,
            Move = 4,
            Rename = 5
        }
    }

    /// <summary>
    /// Shared routines of the program: message box, INI files, grids and buttons, path checks,
    /// strings, time, encryption of the product information, and the messages to the backup monitor.
    /// </summary>
    public class main
    {
        /// <summary>
        /// Picks the caption, the icon and, for Error only, the background colour of
        /// frmMyMessageBox. Notify falls into the informational branch.
        /// </summary>
        public enum MessageType
        {
            Error,
            Notify,
            Warning
        }

        public enum ActionType
        {
            allow,
            disallow
        }

        /// <summary>
        /// Sequential Unicode layout matching the Win32 COPYDATASTRUCT. lpData is marshalled as a
        /// pointer to a null-terminated UTF-16 string, which is why SendCopyData counts cbData in
        /// two-byte units including the terminator.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpData;
        }

        /// <summary>
        /// The Win32 message that carries a COPYDATASTRUCT to another window. The receiver gets its
        /// own copy of the data, valid only while it handles the message.
        /// </summary>
        public const int WM_COPYDATA = 0x4A;
        public const int WM_LOGON_FORE_OR_INACTIVE = 0x312;       // WM_HOTKEY: the registered hot key asks for the logon
        /// <summary>
        /// dwData codes, passed as nCode to SendCopyData, that let the receiving window tell which
        /// kind of text arrived.
        /// </summary>
        public const int WM_COPYDATA_FOR_BACKUP_EXPLORER_ROAMING = 3;
        public const int WM_COPYDATA_FOR_RANSOMWARE_USER_PROCESS = 5;

        /// <summary>
        /// RegisterHotKey modifier flags, combined with | in SetHotkey.
        /// </summary>
        private const uint MOD_ALT = 0x0001;
        private const uint MOD_CONTROL = 0x0002;
        private const uint MOD_SHIFT = 0x0004;
        /// <summary>
        /// Arguments of EnableMenuItem. SC_CLOSE is addressed by command id (MF_BYCOMMAND).
        /// MF_ENABLED is zero, so OR-ing it leaves only the command flag.
        /// </summary>
        private const uint SC_CLOSE = 0xF060;
        private const uint MF_BYCOMMAND = 0x0000;
        private const uint MF_ENABLED = 0x0000;
        private const uint MF_GRAYED = 0x0001;

        /// <summary>
        /// Name of the pipe of the privileged service that does registry work for a non-admin user.
        /// </summary>
        public static string G_PipeName = "dalmeTix Service";

        /// <summary>
        /// Characters that may not appear in a full path (the drive colon and both directory separators may).
        /// </summary>
        public static string g_DisAllow_Characters_FullPath = "?\"<>|";

        /// <summary>
        /// Names of the predefined items the server added; shown once after the start.
        /// </summary>
        public static List<string> G_GetPredifinedListFromServer = new List<string>();

        /// <summary>
        /// The dimming layer over the owner while a message box is open.
        /// </summary>
        public static Form MessageBoxTransForm = null;

        /// <summary>
        /// A single balloon tool tip shared by every CheckFileNameCharacter call and created on
        /// first use. g_ToolTipControl remembers the control it was last shown under, so
        /// HideToolTip can hide it there.
        /// </summary>
        private static ToolTip g_ToolTip = null;
        private static Control g_ToolTipControl = null;

        /// <summary>
        /// Fixed server pages: the main page opened by LinkToMainPage and LinkToPurchasePage, and
        /// the endpoints that SaveEMailToServer and SavePasswordToServer send their requests to.
        /// </summary>
        private const string g_MainPage = "https://www.dalmeTix.com";
        private const string g_SaveEMailPage = "https://www.dalmeTix.com/prg/sp_UpdateEMail.asp";
        private const string g_SavePasswordPage = "https://www.dalmeTix.com/prg/sp_UpdatePassword.asp";

        // Key material of the product information kept in the database and the registry.
        private const string g_CryptPassPhrase = "dalmeTix Block RansomWare ProdInfo";
        /// <summary>
        /// Together with the pass phrase, this salt fixes the key GetCryptKey derives. Values
        /// written by EncryptString can only be read back while both stay unchanged.
        /// </summary>
        private static readonly byte[] g_CryptSalt = Encoding.ASCII.GetBytes("JaldeRel.clsCommon");

        /// <summary>
        /// Instance logger. The static INI methods cannot use it and create their own clsLog.main
        /// instead.
        /// </summary>
        private clsLog.main refLog = new clsLog.main();

        //########################################################################################################################################################
        //## System calls
        //########################################################################################################################################################
        [DllImport("user32.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Public overload for messages whose parameters are plain numbers. The private overload
        /// below passes a COPYDATASTRUCT by reference.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        /// <summary>
        /// SendMessage is synchronous, so the marshalled structure and its string exist until the
        /// receiving window has handled WM_COPYDATA.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// The registration is tied to hWnd and id. The window then receives WM_HOTKEY, the value
        /// kept as WM_LOGON_FORE_OR_INACTIVE.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// With bRevert false this returns the window's own system menu, so changes made through it
        /// affect that window.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", ExactSpelling = true)]
        private static extern int EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        /// <summary>
        /// Fills lpszVolumeName with the volume name for a mount point. cchBufferLength is the
        /// buffer size in characters.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeNameForVolumeMountPointW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        public static extern bool GetVolumeNameForVolumeMountPoint(string lpszVolumeMountPoint, StringBuilder lpszVolumeName, uint cchBufferLength);

        /// <summary>
        /// Sends a text to another window with WM_COPYDATA; nCode is the message code (dwData).
        /// </summary>
        public void SendCopyData(IntPtr hWnd, int nCode, string szData)
        {
            // A null szData throws on Length inside the try, so it ends up in the log and not with
            // the caller.
            try
            {
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                // The code travels in dwData, so the receiver can switch on it without parsing the
                // text.
                cds.dwData = (IntPtr)nCode;
                // Byte count of the UTF-16 text plus its null terminator. For example, "abc" gives
                // (3 + 1) * 2 = 8.
                cds.cbData = (szData.Length + 1) * 2;
                cds.lpData = szData;
                SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error SendCopyData Code={0} Error={1}", nCode, ex.Message), clsLog.main.LogType.Error);
            }
        }

        //########################################################################################################################################################
        //## INI files ([section] key=value)
        //########################################################################################################################################################

        /// <summary>
        /// Reads a value: section and key are matched without regard to case, the value is trimmed
        /// and one pair of surrounding quotes is removed. A missing file, section or key gives
        /// szDefault. At most nSize - 1 characters are returned; the return value is their count.
        /// </summary>
        public static int GetPrivateProfileString(string szSection, string szKey, string szDefault, StringBuilder sbReturn, int nSize, string szFileName)
        {
            // A null default becomes empty and a given one is trimmed only at its end.
            string szValue = (szDefault == null) ? "" : szDefault.TrimEnd();

            try
            {
                // A null section or key skips the search just as a missing file does, leaving the
                // default.
                if (szSection != null && szKey != null && File.Exists(szFileName))
                {
                    // The whole file is read on every call, so callers that loop over many keys,
                    // such as GetGridWidth, parse it again for each key.
                    string[] arrLines = File.ReadAllLines(szFileName);
                    bool bInSection = false;

                    foreach (string szRawLine in arrLines)
                    {
                        string szLine = szRawLine.Trim();
                        // A header is any trimmed line in brackets. Each header sets bInSection
                        // anew, so a section name that occurs twice is searched in both places.
                        if (szLine.StartsWith("[") && szLine.EndsWith("]"))
                        {
                            bInSection = string.Compare(szLine.Substring(1, szLine.Length - 2).Trim(), szSection.Trim(), true) == 0;
                            continue;
                        }

                        if (!bInSection)
                            continue;

                        int nEqual = szLine.IndexOf('=');
                        // Lines with no '=' or with '=' as their first character are skipped.
                        if (nEqual <= 0)
                            continue;

                        if (string.Compare(szLine.Substring(0, nEqual).Trim(), szKey.Trim(), true) == 0)
                        {
                            szValue = szLine.Substring(nEqual + 1).Trim();
                            // Strips one pair of matching quotes: "a b" in double or single quotes
                            // becomes a b. A lone quote, or a double quote paired with a single
                            // one, stays as it is.
                            if (szValue.Length >= 2 && ((szValue[0] == '"' && szValue[szValue.Length - 1] == '"') || (szValue[0] == '\'' && szValue[szValue.Length - 1] == '\'')))
                            {
                                szValue = szValue.Substring(1, szValue.Length - 2);
                            }
                            // The first matching key wins; later duplicates in the same or a
                            // repeated section are ignored.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error is logged and the default is still returned through sbReturn.
                new clsLog.main().WriteLogFile(string.Format("Error GetPrivateProfileString File={0} Error={1}", szFileName, ex.Message), clsLog.main.LogType.Error);
            }

            // A zero or negative size returns 0 and leaves sbReturn untouched.
            if (nSize <= 0)
            {
                return 0;
            }

            // Keeps one place free as the Win32 call of the same name does. With nSize 32, at most
            // 31 characters come back.
            if (szValue.Length > nSize - 1)
            {
                szValue = szValue.Substring(0, nSize - 1);
            }

            // The builder is cleared first, so earlier content never prefixes the result. A null
            // sbReturn throws here, outside the try.
            sbReturn.Length = 0;
            sbReturn.Append(szValue);
            return szValue.Length;
        }

        /// <summary>
        /// Writes a value: the file and section are created when missing, an existing key is
        /// replaced in place. The file's encoding is kept (a new file is UTF-8 without BOM).
        /// </summary>
        public static bool WritePrivateProfileString(string szSection, string szKey, string szValue, string szFileName)
        {
            try
            {
                List<string> lstLines = new List<string>();
                // UTF-8 without BOM is the encoding of a new file and the hint for reading an
                // existing one. The reader's byte-order-mark detection may replace it.
                Encoding encFile = new UTF8Encoding(false);

                if (File.Exists(szFileName))
                {
                    using (StreamReader sr = new StreamReader(szFileName, encFile, true))
                    {
                        string szLine;
                        while ((szLine = sr.ReadLine()) != null)
                        {
                            lstLines.Add(szLine);
                        }
                        // CurrentEncoding is only known after reading. It is taken here and reused
                        // for writing, so a UTF-16 file stays UTF-16.
                        encFile = sr.CurrentEncoding;
                    }
                }

                // Where the section starts and where its last entry is.
                int nSectionLine = -1;
                int nSectionEnd = -1;
                int nKeyLine = -1;
                // One pass finds the section header, the last non-blank line inside the section
                // and the first line holding the key. A new key therefore goes after the last
                // entry, not after trailing blank lines.
                for (int i = 0; i < lstLines.Count; i++)
                {
                    string szLine = lstLines[i].Trim();
                    if (szLine.StartsWith("[") && szLine.EndsWith("]"))
                    {
                        // Once the section has been found, the next header ends the search, so a
                        // later header of the same name is not looked at here.
                        if (nSectionLine >= 0)
                            break;

                        if (string.Compare(szLine.Substring(1, szLine.Length - 2).Trim(), szSection.Trim(), true) == 0)
                        {
                            nSectionLine = i;
                            // Starting the end at the header makes an empty section take the new
                            // key directly under its header.
                            nSectionEnd = i;
                        }
                        continue;
                    }

                    if (nSectionLine < 0)
                        continue;

                    if (szLine.Length > 0)
                        nSectionEnd = i;

                    int nEqual = szLine.IndexOf('=');
                    if (nKeyLine < 0 && nEqual > 0 && string.Compare(szLine.Substring(0, nEqual).Trim(), szKey.Trim(), true) == 0)
                    {
                        nKeyLine = i;
                    }
                }

                if (nKeyLine >= 0)
                {
                    // An existing key keeps its position. The line is rebuilt as trimmed key, '=',
                    // and the value exactly as given, without quotes.
                    lstLines[nKeyLine] = szKey.Trim() + "=" + szValue;
                }
                else if (nSectionLine >= 0)
                {
                    // For example, with the lines "[Grid]", "Column0=80" and "", a new Column1 is
                    // inserted at index 2, before the blank line.
                    lstLines.Insert(nSectionEnd + 1, szKey.Trim() + "=" + szValue);
                }
                else
                {
                    // A missing section is appended at the end of the file together with the key.
                    lstLines.Add("[" + szSection.Trim() + "]");
                    lstLines.Add(szKey.Trim() + "=" + szValue);
                }

                // The file is rewritten whole with CRLF line ends. Any exception, including a null
                // section or key, returns false after logging.
                using (StreamWriter sw = new StreamWriter(szFileName, false, encFile))
                {
                    sw.NewLine = "\r\n";
                    foreach (string szLine in lstLines)
                    {
                        sw.WriteLine(szLine);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                new clsLog.main().WriteLogFile(string.Format("Error WritePrivateProfileString File={0} Error={1}", szFileName, ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        //########################################################################################################################################################
        //## Message box
        //########################################################################################################################################################

        /// <summary>
        /// A modal message with the product's look. The caption is the message type unless one is
        /// given; imgIcon replaces the type's icon; nTimeOutSecond greater than 0 closes the box by
        /// itself after that many seconds with its default button. While the box is open the owner
        /// is dimmed by MessageBoxTransForm.
        /// </summary>
        public DialogResult ShowMyMessageBox(Form parent, string szMessage, MessageBoxButtons dwButtons, MessageType dwMessageType, string szCaption = "", Image imgIcon = null, int nTimeOutSecond = -1)
        {
            // Records whether this call created the dimming layer. A message box opened while
            // another is showing then neither makes a second layer nor closes the first one's.
            bool bCreatedTransForm = false;
            DialogResult dwResult = DialogResult.None;

            try
            {
                // Dimming is skipped for a missing, hidden or minimised owner, and when a layer
                // already exists.
                if (parent != null && parent.Visible && parent.WindowState != FormWindowState.Minimized && MessageBoxTransForm == null)
                {
                    // A black borderless form at 30% opacity covering the owner's bounds, owned by
                    // it and shown modelessly before the modal box opens.
                    MessageBoxTransForm = new Form();
                    MessageBoxTransForm.StartPosition = FormStartPosition.Manual;
                    MessageBoxTransForm.Location = parent.Location;
                    MessageBoxTransForm.Size = parent.Size;
                    MessageBoxTransForm.ShowInTaskbar = false;
                    MessageBoxTransForm.FormBorderStyle = FormBorderStyle.None;
                    MessageBoxTransForm.BackColor = Color.Black;
                    MessageBoxTransForm.Opacity = 0.3;
                    MessageBoxTransForm.Owner = parent;
                    MessageBoxTransForm.Show();
                    bCreatedTransForm = true;
                }

                // The using block disposes the box when it closes, which also disposes its timer
                // through frmMyMessageBox.Dispose.
                using (frmMyMessageBox frmBox = new frmMyMessageBox(szMessage, dwButtons, dwMessageType, szCaption, imgIcon, nTimeOutSecond))
                {
                    // A disposed or hidden owner is not passed to ShowDialog; the box is then
                    // centred on the screen.
                    if (parent != null && !parent.IsDisposed && parent.Visible)
                    {
                        frmBox.StartPosition = FormStartPosition.CenterParent;
                        dwResult = frmBox.ShowDialog(parent);
                    }
                    else
                    {
                        frmBox.StartPosition = FormStartPosition.CenterScreen;
                        dwResult = frmBox.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the result stays DialogResult.None, which equals no button,
                // so callers testing for OK or Yes see it as not pressed.
                refLog.WriteLogFile(string.Format("Error ShowMyMessageBox Message={0} Error={1}", szMessage, ex.Message), clsLog.main.LogType.Error);
            }
            finally
            {
                // The finally block removes the layer even when the box throws, and only when this
                // call created it.
                if (bCreatedTransForm && MessageBoxTransForm != null)
                {
                    MessageBoxTransForm.Close();
                    MessageBoxTransForm = null;
                }
            }

            return dwResult;
        }

        /// <summary>
        /// Places the first nCount of the buttons side by side in the middle of their parent,
        /// keeping the gap they have now.
        /// </summary>
        public void buttonToCenter(int nCount, Form frm, Control cmdButton1, Control cmdButton2, Control cmdButton3)
        {
            // Takes the non-null buttons in order, up to nCount. With nCount 2 and buttons (null,
            // B, C), B and C are placed.
            List<Control> lstButton = new List<Control>();
            foreach (Control cmdButton in new Control[] { cmdButton1, cmdButton2, cmdButton3 })
            {
                if (cmdButton != null && lstButton.Count < nCount)
                    lstButton.Add(cmdButton);
            }

            if (lstButton.Count == 0)
                return;

            int nGap = 16;
            // The gap is the present space between the first two buttons. A button at Left 62,
            // Width 120 followed by one at Left 198 gives 198 - 182 = 16. A single button or
            // overlapping buttons use 16.
            if (lstButton.Count >= 2 && lstButton[1].Left > lstButton[0].Right)
                nGap = lstButton[1].Left - lstButton[0].Right;

            int nTotal = nGap * (lstButton.Count - 1);
            foreach (Control cmdButton in lstButton)
                nTotal += cmdButton.Width;

            Control ctlParent = lstButton[0].Parent != null ? lstButton[0].Parent : frm;
            // With client width 380, two 120-wide buttons and gap 16, the total is 256 and the
            // first Left is (380 - 256) / 2 = 62. The first button's parent is measured, or frm
            // when it has none.
            int nLeft = (ctlParent.ClientSize.Width - nTotal) / 2;
            foreach (Control cmdButton in lstButton)
            {
                cmdButton.Left = nLeft;
                nLeft += cmdButton.Width + nGap;
            }
        }

        /// <summary>
        /// Enables or greys the Close item of the window's system menu.
        /// </summary>
        public void EnableDisableCloseMenuOnWinForm(IntPtr hWnd, bool bEnable)
        {
            try
            {
                IntPtr hMenu = GetSystemMenu(hWnd, false);
                if (hMenu != IntPtr.Zero)
                {
                    // Greying SC_CLOSE also disables the title-bar close button, which follows
                    // this menu item.
                    EnableMenuItem(hMenu, SC_CLOSE, MF_BYCOMMAND | (bEnable ? MF_ENABLED : MF_GRAYED));
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Error EnableDisableCloseMenuOnWinForm : " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// The open form of that name whose Tag is szTag, or null.
        /// </summary>
        public Form GetFormWithTag(string szFormName, string szTag)
        {
            foreach (Form frm in Application.OpenForms)
            {
                // The name is compared without regard to case, the Tag as text with case. A form
                // with a null Tag never matches, and the first match in Application.OpenForms
                // order is returned.
                if (string.Compare(frm.Name, szFormName, true) == 0 && frm.Tag != null && frm.Tag.ToString() == szTag)
                {
                    return frm;
                }
            }
            return null;
        }

        public void HideToolTip()
        {
            // Does nothing before the first tool tip was shown or after its control was disposed.
            if (g_ToolTip != null && g_ToolTipControl != null && !g_ToolTipControl.IsDisposed)
            {
                g_ToolTip.Hide(g_ToolTipControl);
            }
        }

        //########################################################################################################################################################
        //## Grids and buttons
        //########################################################################################################################################################

        /// <summary>
        /// Saves the column widths of the grid to the ini file, section = grid name.
        /// </summary>
        public void SetGridWidth(RadGridView grid, string szIniFile)
        {
            try
            {
                // Keys are Column0, Column1 and so on by position, so a saved width belongs to an
                // index. Adding or reordering columns changes which width each column gets back.
                // Each key write reads and rewrites the whole file.
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    WritePrivateProfileString(grid.Name, "Column" + i.ToString(), grid.Columns[i].Width.ToString(), szIniFile);
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error SetGridWidth Grid={0} Error={1}", grid.Name, ex.Message), clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Gives the grid's columns the widths saved by SetGridWidth; columns without a saved width
        /// keep theirs.
        /// </summary>
        public void GetGridWidth(RadGridView grid, string szIniFile)
        {
            try
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    // The capacity of 32 becomes nSize, which allows up to 31 characters, enough
                    // for any int.
                    StringBuilder sbWidth = new StringBuilder(32);
                    GetPrivateProfileString(grid.Name, "Column" + i.ToString(), "", sbWidth, sbWidth.Capacity, szIniFile);

                    int nWidth;
                    // Empty, non-numeric, zero or negative values leave the column's width as it
                    // is.
                    if (int.TryParse(sbWidth.ToString(), out nWidth) && nWidth > 0)
                    {
                        grid.Columns[i].Width = nWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error GetGridWidth Grid={0} Error={1}", grid.Name, ex.Message), clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Leaves exactly the current row selected (the last row when there is no current row), or
        /// nothing when the grid is empty.
        /// </summary>
        public void SetSelectRow(RadGridView grid)
        {
            // Clearing first leaves a single selected row even when the grid allows multiple
            // selection.
            grid.ClearSelection();

            if (grid.Rows.Count == 0)
                return;

            GridViewRowInfo row = grid.CurrentRow;
            // A current row that is not in grid.Rows counts as no current row.
            if (row == null || grid.Rows.IndexOf(row) < 0)
            {
                row = grid.Rows[grid.Rows.Count - 1];
            }

            // Making a row current selects it.
            grid.CurrentRow = row;
        }

        public void SetMinHeight(RadGridView grid, int nHeight)
        {
            // Affects only rows present now; rows added later keep their own minimum height.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].MinHeight = nHeight;
            }
        }

        /// <summary>
        /// Moves the menu mark beside the label, centred on it vertically.
        /// </summary>
        public void SetMarkLocation(PictureBox picMark, Control lblMenu)
        {
            // Only Top changes. A 24-high label at Top 100 and a 16-high mark put the mark at 100
            // + (24 - 16) / 2 = 104.
            picMark.Location = new Point(picMark.Left, lblMenu.Top + (lblMenu.Height - picMark.Height) / 2);
        }

        public void SetImageButton_Normal(Control cmdButton)
        {
            cmdButton.BackColor = clsGlobal.clsGlobal.g_Home_BackColor;
        }

        public void SetImageButton_MouseEnter(Control cmdButton)
        {
            cmdButton.BackColor = clsGlobal.clsGlobal.g_Home_HoverColor;
        }

        public void SetImageButton_MouseDown(Control cmdButton)
        {
            cmdButton.BackColor = clsGlobal.clsGlobal.g_Home_DownColor;
        }

        public void SetImageButton_Disable(Control cmdButton)
        {
            cmdButton.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
        }

        //########################################################################################################################################################
        //## Options: hot key, auto run
        //########################################################################################################################################################

        /// <summary>
        /// Registers the hot key (id nID) on the window, or only removes it when bUse is false.
        /// nKey is the virtual key code.
        /// </summary>
        public void SetHotkey(Form parent, IntPtr hWnd, int nID, bool bUse, bool bCtrl, bool bAlt, bool bShift, int nKey)
        {
            try
            {
                // Unregistering first frees the id, so registering a new combination under the
                // same id can succeed. A failed unregister, when nothing was registered, is
                // ignored.
                UnregisterHotKey(hWnd, nID);

                if (!bUse)
                    return;

                // Ctrl plus Shift gives 0x0002 | 0x0004 = 0x0006.
                uint dwModifiers = 0;
                if (bCtrl) dwModifiers |= MOD_CONTROL;
                if (bAlt) dwModifiers |= MOD_ALT;
                if (bShift) dwModifiers |= MOD_SHIFT;

                // Registration fails when the combination is already taken. The user is warned,
                // and the settings the caller holds stay as they are.
                if (!RegisterHotKey(hWnd, nID, dwModifiers, (uint)nKey))
                {
                    refLog.WriteLogFile(string.Format("Fail to register hot key Modifiers={0} Key={1}", dwModifiers, nKey), clsLog.main.LogType.Error);
                    ShowMyMessageBox(parent, clsLang.clsLang.msg_hotkey_fail_register, MessageBoxButtons.OK, MessageType.Warning);
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Error SetHotkey : " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// With the hot key switched on at least one of Ctrl, Alt and Shift must be ticked.
        /// </summary>
        public bool CheckControlOfHotKey(Form parent, RadCheckBox chkUsingHotKey, RadCheckBox chkCtrl, RadCheckBox chkAlt, RadCheckBox chkShift)
        {
            // With the hot key switched off the modifiers are not checked at all.
            if (!chkUsingHotKey.Checked)
                return true;

            if (chkCtrl.Checked || chkAlt.Checked || chkShift.Checked)
                return true;

            ShowMyMessageBox(parent, clsLang.clsLang.msg_set_hotkey, MessageBoxButtons.OK, MessageType.Warning);
            return false;
        }

        public void EnableDisableControlOfHotKey(RadCheckBox chkUsingHotKey, RadCheckBox chkCtrl, RadCheckBox chkAlt, RadCheckBox chkShift, Control cboHotKey)
        {
            // The modifier boxes and the key list are enabled only while the main check box is
            // ticked, matching CheckControlOfHotKey, which ignores them when it is off.
            bool bEnable = chkUsingHotKey.Checked;
            chkCtrl.Enabled = bEnable;
            chkAlt.Enabled = bEnable;
            chkShift.Enabled = bEnable;
            cboHotKey.Enabled = bEnable;
        }

        public void EnableDisableControlOfCheckBoxPlusOneControl(RadCheckBox chkBox, Control ctlTarget)
        {
            ctlTarget.Enabled = chkBox.Checked;
        }

        /// <summary>
        /// Starts the program at the user's logon (the user's Run key) or stops doing so.
        /// </summary>
        public void AutoRunInstall(bool bAutoRun, string szProductName, string szExePath)
        {
            const string szRunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
            // Uses the current user's hive, so only this user's logon is affected.
            comRegistry.main refReg = new comRegistry.main();

            try
            {
                if (bAutoRun)
                {
                    // The path is quoted so that a path with spaces is read as a single program.
                    // Setting the value again overwrites it.
                    refReg.MyRegistrySetValue(RegistryHive.CurrentUser, szRunKey, szProductName, "\"" + szExePath + "\"", RegistryValueKind.String);
                }
                else if (refReg.IsRegistryValueExists(RegistryHive.CurrentUser, szRunKey, szProductName))
                {
                    refReg.MyRegistryDeleteValue(RegistryHive.CurrentUser, szRunKey, szProductName);
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Error AutoRunInstall : " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        //########################################################################################################################################################
        //## Paths and files
        //########################################################################################################################################################

        /// <summary>
        /// True when the path is short enough for the file system (248 characters, the longest
        /// folder path the system takes); otherwise false, with a message when bDisplayMessage.
        /// </summary>
        public bool checkTooLongFile(Form parent, string szPath, bool bDisplayMessage = true)
        {
            const int MAX_FOLDER_PATH = 248;

            // A path of exactly 248 characters already fails: 247 passes, 248 does not.
            if (szPath.Length < MAX_FOLDER_PATH)
                return true;

            // The long path is logged even when no message is shown.
            refLog.WriteLogFile("Path too long : " + szPath, clsLog.main.LogType.Warning);
            if (bDisplayMessage)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_folder_too_long + "\n\n" + szPath, MessageBoxButtons.OK, MessageType.Warning);
            }
            return false;
        }

        /// <summary>
        /// False for a system folder (the system root, Program Files, ProgramData and the program's
        /// own data folder, with their subfolders) when bCheckSystemFolder, and for the system drive
        /// itself unless bAllowSystemDrive. szMessage is shown when bDisplayMessage.
        /// </summary>
        public bool IsAllowedFolder(Form parent, string szPath, bool bCheckSystemFolder, bool bDisplayMessage, string szMessage, bool bAllowSystemDrive = true)
        {
            // Trailing separators are cut and the case is folded, so "C:\Windows\" and
            // "c:\windows" compare equal. Each system folder is treated the same way.
            string szTarget = szPath.TrimEnd('\\', '/').ToLower();
            bool bAllowed = true;

            if (bCheckSystemFolder)
            {
                string[] arrSystemFolder = {
                    clsGlobal.clsGlobal.g_WindowsFolder,
                    clsGlobal.clsGlobal.g_ProgramFilesFolder,
                    clsGlobal.clsGlobal.g_ProgramFilesX86Folder,
                    clsGlobal.clsGlobal.g_ProgramDataFolder,
                    clsGlobal.clsGlobal.g_ProgramDataProdFolder
                };

                foreach (string szFolder in arrSystemFolder)
                {
                    string szSystem = szFolder.TrimEnd('\\', '/').ToLower();
                    // An empty clsGlobal folder is skipped; otherwise its prefix of a single
                    // backslash would match any path starting with one.
                    if (szSystem.Length == 0)
                        continue;

                    // A folder and its subfolders match, but a sibling that only shares the prefix
                    // does not. "c:\windows" refuses "c:\windows\temp" but not "c:\windowsapps".
                    if (szTarget == szSystem || szTarget.StartsWith(szSystem + "\\") || szTarget.StartsWith(szSystem + "/"))
                    {
                        bAllowed = false;
                        break;
                    }
                }
            }

            if (bAllowed && !bAllowSystemDrive)
            {
                // Only the drive root itself is refused here, for example "C:\" when the system
                // drive is C:. Folders on that drive pass.
                string szSystemDrive = clsGlobal.clsGlobal.g_SystemDrive.TrimEnd('\\', '/').ToLower();
                if (szSystemDrive.Length > 0 && szTarget == szSystemDrive)
                {
                    bAllowed = false;
                }
            }

            if (!bAllowed && bDisplayMessage)
            {
                ShowMyMessageBox(parent, szMessage + "\n\n" + szPath, MessageBoxButtons.OK, MessageType.Warning);
            }
            return bAllowed;
        }

        private DriveType GetDriveTypeOfPath(string szPath)
        {
            try
            {
                // A relative path has no root and gives Unknown, as does any error. The drive
                // checks below then do not refuse such a path.
                string szRoot = Path.GetPathRoot(szPath);
                if (string.IsNullOrEmpty(szRoot))
                    return DriveType.Unknown;

                return new DriveInfo(szRoot).DriveType;
            }
            catch (Exception)
            {
                return DriveType.Unknown;
            }
        }

        /// <summary>
        /// True (refused) for a network path: a UNC name or a mapped network drive.
        /// </summary>
        public bool IsNetworkFolder(Form parent, string szTargetPath, string szSourceName, bool bDisplayMessage)
        {
            // UNC paths are recognised by their prefix alone; mapped drives through DriveInfo.
            bool bNetwork = szTargetPath.StartsWith("\\\\") || GetDriveTypeOfPath(szTargetPath) == DriveType.Network;

            if (bNetwork && bDisplayMessage)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_file_is_not_network_drive_allowed + "\n\n" + szSourceName, MessageBoxButtons.OK, MessageType.Warning);
            }
            return bNetwork;
        }

        /// <summary>
        /// True (refused) for a path on a CD/DVD drive.
        /// </summary>
        public bool IsCDDVDFolder(Form parent, string szTargetPath, string szSourceName, bool bDisplayMessage)
        {
            bool bCDDVD = GetDriveTypeOfPath(szTargetPath) == DriveType.CDRom;

            if (bCDDVD && bDisplayMessage)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_file_is_not_cd_drive_allowed + "\n\n" + szSourceName, MessageBoxButtons.OK, MessageType.Warning);
            }
            return bCDDVD;
        }

        /// <summary>
        /// True (refused) for a path on a virtual drive: a RAM disk or a secure virtual drive of the
        /// product family (its root folder is gc_VDSFolder).
        /// </summary>
        public bool IsVirtualDrive(Form parent, string szTargetPath, string szSourceName, bool bDisplayMessage)
        {
            // The folder test is a case-insensitive substring search for a backslash followed by
            // gc_VDSFolder anywhere in the path.
            bool bVirtual = GetDriveTypeOfPath(szTargetPath) == DriveType.Ram ||
                            szTargetPath.IndexOf("\\" + clsGlobal.clsGlobal.gc_VDSFolder, StringComparison.OrdinalIgnoreCase) >= 0;

            if (bVirtual && bDisplayMessage)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_file_is_not_virtual_drive_allowed + "\n\n" + szSourceName, MessageBoxButtons.OK, MessageType.Warning);
            }
            return bVirtual;
        }

        /// <summary>
        /// False when szText holds one of the characters of szDisAllow or szAddDisAllow. The
        /// characters are shown in a tool tip under ctlToolTip when bToolTip, else in a message.
        /// </summary>
        public bool CheckFileNameCharacter(Form parent, string szDisAllow, string szAddDisAllow, string szText, Control ctlToolTip = null, bool bToolTip = false)
        {
            // The two sets are simply joined, so a character found in both is listed twice in the
            // message.
            string szChars = szDisAllow + szAddDisAllow;
            if (szText.IndexOfAny(szChars.ToCharArray()) < 0)
                return true;

            // Lists the characters separated by spaces: "?<" is shown as "? <" on the line under
            // the text.
            string szMsg = clsLang.clsLang.msg_disallowed_filename + "\n" + string.Join(" ", Array.ConvertAll(szChars.ToCharArray(), c => c.ToString()));

            if (bToolTip && ctlToolTip != null)
            {
                // The tool tip is created once and reused; only its target control changes.
                if (g_ToolTip == null)
                {
                    g_ToolTip = new ToolTip();
                    g_ToolTip.IsBalloon = true;
                }
                g_ToolTipControl = ctlToolTip;
                // Shown just below the control (y equals its height) for 3000 ms.
                g_ToolTip.Show(szMsg, ctlToolTip, 0, ctlToolTip.Height, 3000);
            }
            else
            {
                ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, MessageType.Warning);
            }
            return false;
        }

        /// <summary>
        /// Reads the target of a shell link (.lnk) from the file itself: the local base path or the
        /// network share of its LinkInfo, followed by the common path suffix.
        /// </summary>
        public bool GetShortcutPath(string szLinkFile, ref string szTargetPath)
        {
            try
            {
                byte[] arrLink = File.ReadAllBytes(szLinkFile);
                // A shell link starts with a header whose first field, HeaderSize, is 0x4C. A
                // shorter file, or another value there, is not a link.
                if (arrLink.Length < 0x4C || BitConverter.ToUInt32(arrLink, 0) != 0x4C)
                    return false;

                // LinkFlags at offset 0x14 decide which optional structures follow the header.
                uint dwLinkFlags = BitConverter.ToUInt32(arrLink, 0x14);
                // nPos walks the optional structures after the 0x4C-byte header. The target ID
                // list is skipped by its 2-byte size field plus the size field itself.
                int nPos = 0x4C;

                // HasLinkTargetIDList
                if ((dwLinkFlags & 0x01) != 0)
                    nPos += 2 + BitConverter.ToUInt16(arrLink, nPos);

                // HasLinkInfo
                if ((dwLinkFlags & 0x02) == 0)
                    return false;

                // In LinkInfo, +4 holds LinkInfoHeaderSize and +8 LinkInfoFlags. A header of 0x24
                // or more carries the Unicode offsets at +28 and +32.
                uint dwHeaderSize = BitConverter.ToUInt32(arrLink, nPos + 4);
                uint dwInfoFlags = BitConverter.ToUInt32(arrLink, nPos + 8);
                string szBase = "";
                string szSuffix = "";

                // Flag 1 (VolumeIDAndLocalBasePath) gives a local path. Otherwise flag 2 gives a
                // network share.
                if ((dwInfoFlags & 0x01) != 0)
                {
                    // VolumeIDAndLocalBasePath
                    if (dwHeaderSize >= 0x24)
                        szBase = ReadLinkString(arrLink, nPos + (int)BitConverter.ToUInt32(arrLink, nPos + 28), true);
                    else
                        szBase = ReadLinkString(arrLink, nPos + (int)BitConverter.ToUInt32(arrLink, nPos + 16), false);
                }
                else if ((dwInfoFlags & 0x02) != 0)
                {
                    // CommonNetworkRelativeLinkAndPathSuffix: NetName
                    int nNetPos = nPos + (int)BitConverter.ToUInt32(arrLink, nPos + 20);
                    // NetName is read at the NetNameOffset, +8 inside the
                    // CommonNetworkRelativeLink, as a single-byte string.
                    szBase = ReadLinkString(arrLink, nNetPos + (int)BitConverter.ToUInt32(arrLink, nNetPos + 8), false);
                }

                // The common path suffix is read from +24 (single-byte) or +32 (Unicode),
                // depending on the header size.
                if (dwHeaderSize >= 0x24)
                    szSuffix = ReadLinkString(arrLink, nPos + (int)BitConverter.ToUInt32(arrLink, nPos + 32), true);
                else
                    szSuffix = ReadLinkString(arrLink, nPos + (int)BitConverter.ToUInt32(arrLink, nPos + 24), false);

                // Without a base path the link counts as unreadable and false is returned.
                if (szBase.Length == 0)
                    return false;

                // A share "\\srv\docs" and the suffix "a.txt" join to "\\srv\docs\a.txt". An empty
                // suffix leaves the base as it is.
                if (szSuffix.Length > 0 && !szBase.EndsWith("\\"))
                    szBase += "\\";

                // szTargetPath changes only on success.
                szTargetPath = szBase + szSuffix;
                return true;
            }
            catch (Exception ex)
            {
                // A truncated file throws on an offset past its end and is reported here as
                // failure.
                refLog.WriteLogFile(string.Format("Error GetShortcutPath Link={0} Error={1}", szLinkFile, ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        private string ReadLinkString(byte[] arrData, int nOffset, bool bUnicode)
        {
            // An offset of 0 means the field is absent, so 0 or an offset outside the data gives
            // "".
            if (nOffset <= 0 || nOffset >= arrData.Length)
                return "";

            int nEnd = nOffset;
            if (bUnicode)
            {
                // A Unicode string ends at a two-byte zero; without one, reading stops at the end
                // of the data.
                while (nEnd + 1 < arrData.Length && (arrData[nEnd] != 0 || arrData[nEnd + 1] != 0))
                    nEnd += 2;
                return Encoding.Unicode.GetString(arrData, nOffset, nEnd - nOffset);
            }

            while (nEnd < arrData.Length && arrData[nEnd] != 0)
                nEnd++;
            return Encoding.Default.GetString(arrData, nOffset, nEnd - nOffset);
        }

        /// <summary>
        /// For a path on a mapped network drive, the same path on the share (from the user's
        /// Network registry key); "" for any other path.
        /// </summary>
        public string GetTargetPathName(string szPath)
        {
            try
            {
                // Only a path starting with a drive letter and colon is looked up; UNC and
                // relative paths give "".
                if (szPath.Length >= 2 && szPath[1] == ':' && char.IsLetter(szPath[0]))
                {
                    using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Network\\" + szPath.Substring(0, 1).ToUpper()))
                    {
                        if (regKey != null)
                        {
                            string szRemotePath = regKey.GetValue("RemotePath") as string;
                            if (!string.IsNullOrEmpty(szRemotePath))
                            {
                                // "Z:\docs\a.txt" with RemotePath "\\srv\share" gives
                                // "\\srv\share\docs\a.txt".
                                return szRemotePath.TrimEnd('\\') + szPath.Substring(2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error GetTargetPathName Path={0} Error={1}", szPath, ex.Message), clsLog.main.LogType.Error);
            }
            return "";
        }

        /// <summary>
        /// The publisher of a signed program (the signer certificate's name) and nRetCode 1, or ""
        /// and 0 for a file without a signature.
        /// </summary>
        public void GetFileSignature(string szFile, ref string szPublisher, ref int nRetCode)
        {
            // Both out values are reset first, so the caller never sees its old values.
            szPublisher = "";
            nRetCode = 0;

            try
            {
                if (!File.Exists(szFile))
                    return;

                // CreateFromSignedFile throws for an unsigned file, which the catch turns into ""
                // and 0. The publisher is the certificate's simple name.
                X509Certificate2 cert = new X509Certificate2(X509Certificate.CreateFromSignedFile(szFile));
                szPublisher = cert.GetNameInfo(X509NameType.SimpleName, false);
                nRetCode = 1;
            }
            catch (Exception)
            {
                // Not signed.
                szPublisher = "";
                nRetCode = 0;
            }
        }

        public bool GetDiskFreeSpace(string szPath, out ulong FreeBytesAvailable, out ulong TotalNumberOfBytes, out ulong TotalNumberOfFreeBytes)
        {
            FreeBytesAvailable = 0;
            TotalNumberOfBytes = 0;
            TotalNumberOfFreeBytes = 0;

            try
            {
                string szRoot = Path.GetPathRoot(szPath);
                // A path without a root is handed to DriveInfo as it is.
                DriveInfo drive = new DriveInfo(string.IsNullOrEmpty(szRoot) ? szPath : szRoot);
                // AvailableFreeSpace takes the user's disk quota into account and TotalFreeSpace
                // does not, so the first can be smaller.
                FreeBytesAvailable = (ulong)drive.AvailableFreeSpace;
                TotalNumberOfBytes = (ulong)drive.TotalSize;
                TotalNumberOfFreeBytes = (ulong)drive.TotalFreeSpace;
                return true;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error GetDiskFreeSpace Path={0} Error={1}", szPath, ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        public bool SafeCreateFolder(string szFolder)
        {
            try
            {
                if (!Directory.Exists(szFolder))
                {
                    // CreateDirectory also creates missing parent folders, so true means the whole
                    // path exists afterwards.
                    Directory.CreateDirectory(szFolder);
                }
                return true;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error SafeCreateFolder Folder={0} Error={1}", szFolder, ex.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        public string SizeSuffix(long lValue, int nDecimalPlaces = 1)
        {
            string[] arrSuffix = { "bytes", "KB", "MB", "GB", "TB", "PB", "EB" };

            // A negative size is formatted as its positive value with a leading minus.
            if (lValue < 0)
                return "-" + SizeSuffix(-lValue, nDecimalPlaces);

            int nMag = 0;
            decimal dValue = lValue;
            // Divides by 1024 per step up to EB. 1536 gives 1.5 and KB; 5368709120 gives 5 and GB.
            while (dValue >= 1024 && nMag < arrSuffix.Length - 1)
            {
                dValue /= 1024;
                nMag++;
            }

            // Below 1024 the raw number is printed without decimals, for example "512 bytes".
            if (nMag == 0)
                return string.Format("{0} {1}", lValue, arrSuffix[0]);

            // The N format adds the current culture's group separator and decimal sign, so "1.5
            // KB" may appear as "1,5 KB".
            return string.Format("{0} {1}", Math.Round(dValue, nDecimalPlaces).ToString("N" + nDecimalPlaces.ToString()), arrSuffix[nMag]);
        }

        //########################################################################################################################################################
        //## Strings, time, encryption
        //########################################################################################################################################################

        /// <summary>
        /// Replaces every occurrence of szOld, compared with dwComparison.
        /// </summary>
        public string MyReplace(string szText, string szOld, string szNew, StringComparison dwComparison)
        {
            // Null or empty text, or an empty search string, returns szText unchanged. An empty
            // search string would otherwise be found at the same place forever.
            if (string.IsNullOrEmpty(szText) || string.IsNullOrEmpty(szOld))
                return szText;

            StringBuilder sbResult = new StringBuilder();
            int nStart = 0;
            int nFound = szText.IndexOf(szOld, dwComparison);
            while (nFound >= 0)
            {
                sbResult.Append(szText, nStart, nFound - nStart);
                sbResult.Append(szNew);
                // The search resumes after the replaced text, so matches never overlap and szNew
                // is never searched. Replacing "aa" with "a" in "aaaa" gives "aa".
                nStart = nFound + szOld.Length;
                nFound = szText.IndexOf(szOld, nStart, dwComparison);
            }
            sbResult.Append(szText, nStart, szText.Length - nStart);
            return sbResult.ToString();
        }

        /// <summary>
        /// Shortens the text in its middle with "..." until it fits nWidth pixels in that font.
        /// </summary>
        public string strCenterEllipsis(string szText, int nWidth, Font font)
        {
            // Measured with TextRenderer, the same GDI measure WinForms labels use.
            if (TextRenderer.MeasureText(szText, font).Width <= nWidth)
                return szText;

            // Drops one character per step and keeps the extra one on the left. For 9 characters,
            // nKeep 8 keeps 4 + 4 and nKeep 7 keeps 4 + 3.
            for (int nKeep = szText.Length - 1; nKeep > 0; nKeep--)
            {
                int nLeft = (nKeep + 1) / 2;
                int nRight = nKeep - nLeft;
                string szShort = szText.Substring(0, nLeft) + "..." + szText.Substring(szText.Length - nRight);
                if (TextRenderer.MeasureText(szShort, font).Width <= nWidth)
                    return szShort;
            }
            // Reached when even one character plus "..." is too wide.
            return "...";
        }

        /// <summary>
        /// A value escaped for a query string of the web server.
        /// </summary>
        public string ConvertToASP(string szText)
        {
            if (szText == null)
                return "";
            // Percent-encodes everything except unreserved characters, so "a b&c" becomes
            // "a%20b%26c" and '&' or '=' inside a value cannot split the query.
            return Uri.EscapeDataString(szText);
        }

        /// <summary>
        /// A value made safe inside a quoted SQL string (quotes doubled).
        /// </summary>
        public string ConvertToDB(string szText)
        {
            if (szText == null)
                return "";
            // O'Brien becomes O''Brien; only single quotes are changed.
            return szText.Replace("'", "''");
        }

        /// <summary>
        /// The address with the middle of the name hidden, e.g. "john.doe@mail.com" gives
        /// "jo******@mail.com".
        /// </summary>
        public string SetEMailMask(string szEMail)
        {
            if (string.IsNullOrEmpty(szEMail))
                return "";

            int nAt = szEMail.IndexOf('@');
            string szName = nAt >= 0 ? szEMail.Substring(0, nAt) : szEMail;
            string szDomain = nAt >= 0 ? szEMail.Substring(nAt) : "";

            // Two characters stay visible for names longer than two, one otherwise. "ab" gives
            // "a*", "a" stays "a", and text without '@' is masked as a whole name.
            int nShow = szName.Length > 2 ? 2 : 1;
            if (szName.Length <= nShow)
                return szName + szDomain;

            return szName.Substring(0, nShow) + new string('*', szName.Length - nShow) + szDomain;
        }

        public bool IsValidEmail(string szEMail)
        {
            if (string.IsNullOrEmpty(szEMail))
                return false;

            return Regex.IsMatch(szEMail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public long DateTimeToUnixTimeStamp(DateTime dtTime)
        {
            DateTime dtEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // ToUniversalTime treats an Unspecified DateTime as local time. The cast cuts
            // fractions, so 1.9 seconds after the epoch gives 1.
            return (long)(dtTime.ToUniversalTime() - dtEpoch).TotalSeconds;
        }

        public DateTime UnixTimeStampToDateTime(long lUnixTime)
        {
            DateTime dtEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Returns local time, the reverse of DateTimeToUnixTimeStamp for whole seconds.
            return dtEpoch.AddSeconds(lUnixTime).ToLocalTime();
        }

        private byte[] GetCryptKey()
        {
            // PBKDF2 with 1000 iterations (SHA-1, this constructor's default) turns the pass
            // phrase and salt into the same 32-byte AES-256 key on every call.
            using (Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(g_CryptPassPhrase, g_CryptSalt, 1000))
            {
                return deriveBytes.GetBytes(32);
            }
        }

        /// <summary>
        /// AES-256 (CBC) with a fresh IV in front of the cipher text; Base64.
        /// </summary>
        public string EncryptString(string szPlainText)
        {
            try
            {
                using (Aes aes = Aes.Create())
                {
                    aes.Key = GetCryptKey();
                    // A new random IV on each call makes the same text encrypt differently every
                    // time. DecryptString finds the IV in the first 16 bytes.
                    aes.GenerateIV();

                    // A null text throws here; the catch then returns "" after logging.
                    byte[] arrPlain = Encoding.UTF8.GetBytes(szPlainText);
                    using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    {
                        byte[] arrCipher = encryptor.TransformFinalBlock(arrPlain, 0, arrPlain.Length);
                        // Layout is IV then cipher text. A 5-byte text gives 16 + 16 = 32 bytes,
                        // because PKCS7 padding fills one block, before Base64.
                        byte[] arrResult = new byte[aes.IV.Length + arrCipher.Length];
                        Buffer.BlockCopy(aes.IV, 0, arrResult, 0, aes.IV.Length);
                        Buffer.BlockCopy(arrCipher, 0, arrResult, aes.IV.Length, arrCipher.Length);
                        return Convert.ToBase64String(arrResult);
                    }
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Error EncryptString : " + ex.Message, clsLog.main.LogType.Error);
                return "";
            }
        }

        /// <summary>
        /// The text EncryptString made; "" when szCipherText is not such a value.
        /// </summary>
        public string DecryptString(string szCipherText)
        {
            try
            {
                // Text that is not Base64 throws FormatException, which the catch below handles.
                byte[] arrData = Convert.FromBase64String(szCipherText);
                using (Aes aes = Aes.Create())
                {
                    // AES has a 128-bit block, so the IV is the first 16 bytes.
                    int nIVLength = aes.BlockSize / 8;
                    // Data no longer than an IV holds no cipher text.
                    if (arrData.Length <= nIVLength)
                        return "";

                    byte[] arrIV = new byte[nIVLength];
                    Buffer.BlockCopy(arrData, 0, arrIV, 0, nIVLength);
                    aes.Key = GetCryptKey();
                    aes.IV = arrIV;

                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        // A wrong key or damaged data usually fails the padding check and lands in
                        // the catch, which returns "", the same as for an encrypted empty text.
                        byte[] arrPlain = decryptor.TransformFinalBlock(arrData, nIVLength, arrData.Length - nIVLength);
                        return Encoding.UTF8.GetString(arrPlain);
                    }
                }
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Error DecryptString : " + ex.Message, clsLog.main.LogType.Error);
                return "";
            }
        }

        //########################################################################################################################################################
        //## Web
        //########################################################################################################################################################

        private void OpenURL(string szURL)
        {
            try
            {
                // UseShellExecute hands the address to the shell, which opens the default browser.
                // It is set explicitly because its default differs between .NET Framework and .NET
                // Core.
                Process.Start(new ProcessStartInfo(szURL) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Error open URL={0} Error={1}", szURL, ex.Message), clsLog.main.LogType.Error);
            }
        }

        public void LinkToMainPage()
        {
            OpenURL(g_MainPage);
        }

        /// <summary>
        /// The purchase page the server gave with the product information, else the main page.
        /// </summary>
        public void LinkToPurchasePage()
        {
            // An empty g_PayPage falls back to the main page; a null one throws on Length.
            if (clsGlobal.clsGlobal.g_PayPage.Length > 0)
                OpenURL(clsGlobal.clsGlobal.g_PayPage);
            else
                OpenURL(g_MainPage);
        }

        /// <summary>
        /// Sends a request to the server and reads its ErrorCode; messages are shown when
        /// bDisplayMessage. Returns the ErrorCode, or -1 when there is no usable answer.
        /// </summary>
        private int RequestToServer(Form parent, string szURL, string szRequest, string szName, bool bDisplayMessage)
        {
            clsWEB.clsWEB web = new clsWEB.clsWEB();
            // Without a connection there is one message and -1, and the request is not tried.
            if (web.IsConnectedToWEB() == false)
            {
                if (bDisplayMessage)
                    ShowMyMessageBox(parent, clsLang.clsLang.msg_register_network_fail, MessageBoxButtons.OK, MessageType.Error);
                refLog.WriteLogFile(szName + " to Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return -1;
            }

            string szMsgFromCli = "";
            string szRetValue = "";
            // On failure, szMsgFromCli holds the text shown to the user. The request string is
            // sent exactly as the caller built it.
            bool isSuccess = web.GetDataFromWEB(szURL, szRequest, 10000, ref szRetValue, ref szMsgFromCli);
            if (isSuccess == false)
            {
                if (bDisplayMessage)
                    ShowMyMessageBox(parent, szMsgFromCli, MessageBoxButtons.OK, MessageType.Error);
                refLog.WriteLogFile("Fail " + szName + " to Server", clsLog.main.LogType.Error);
                return -1;
            }

            try
            {
                // The answer must be a JSON object with an ErrorCode member, so {"ErrorCode":0}
                // returns 0.
                JToken jo = JObject.Parse(szRetValue);
                JToken joCode = jo.SelectToken("ErrorCode");
                // The cast throws for an ErrorCode that is not a number, which is logged like
                // unreadable JSON.
                if (joCode != null)
                    return (int)joCode;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Fail JSON on {0}. Error={1} JSON={2}", szName, ex.Message, szRetValue), clsLog.main.LogType.Error);
            }

            // Reached for an answer that is not JSON, for JSON without ErrorCode, and after a
            // parse error; each gives -1.
            if (bDisplayMessage)
                ShowMyMessageBox(parent, string.Format(clsLang.clsLang.msg_com_error_01, "[" + szName + "]"), MessageBoxButtons.OK, MessageType.Error);
            return -1;
        }

        /// <summary>
        /// Registers the e-mail address with the server for this serial number; on success it
        /// becomes g_EMail and is kept in the product information.
        /// </summary>
        public bool SaveEMailToServer(Form parent, string szEMail, bool bDisplayMessage)
        {
            // The serial number and address are URL-escaped. The product type and language code
            // are added as they are.
            string szRequest = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                               "&SN=" + ConvertToASP(clsGlobal.clsGlobal.g_SerialNo) +
                               "&EMAIL=" + ConvertToASP(szEMail) +
                               "&LC=" + clsLang.clsLang.g_LanguageCode;

            int dwErrorCode = RequestToServer(parent, g_SaveEMailPage, szRequest, "SaveEMail", bDisplayMessage);
            // -1 means RequestToServer has already logged and, when asked, shown a message.
            if (dwErrorCode == -1)
                return false;

            // Any ErrorCode other than 0 counts as refused.
            if (dwErrorCode != 0)
            {
                if (bDisplayMessage)
                    ShowMyMessageBox(parent, clsLang.clsLang.msg_change_fail_email_to_server, MessageBoxButtons.OK, MessageType.Error);
                refLog.WriteLogFile(string.Format("Fail SaveEMail.. ErrorCode = {0}", dwErrorCode), clsLog.main.LogType.Error);
                return false;
            }

            clsGlobal.clsGlobal.g_EMail = szEMail;
            clsRegister.clsRegister refRegister = new clsRegister.clsRegister();
            refRegister.UpdateProdInfo();

            if (bDisplayMessage)
                ShowMyMessageBox(parent, clsLang.clsLang.msg_change_success_email_to_server, MessageBoxButtons.OK, MessageType.Notify);
            refLog.WriteLogFile("Success SaveEMail to Server", clsLog.main.LogType.Information);
            return true;
        }

        /// <summary>
        /// Changes the program password: the current one must match, the new one must be typed
        /// twice, differ from the current one and hold none of g_NotAllowedPasswordChar. When
        /// bSaveToServer the server must accept it first. The new password is then stored in the
        /// database and becomes g_Password.
        /// </summary>
        public bool SavePasswordToServer(Form parent, string szCurPassword, string szNewPassword, string szConfirmPassword, bool bSaveToServer)
        {
            // The checks run in a fixed order and stop at the first failure, each with its own
            // message: empty current, wrong current, empty new, forbidden character, mismatch,
            // unchanged.
            if (szCurPassword.Length == 0)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_com_inputpassword, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }

            // A plain, case-sensitive comparison with the password held in clsGlobal.
            if (szCurPassword != clsGlobal.clsGlobal.g_Password)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_com_wrong_password, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }

            if (szNewPassword.Length == 0)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_change_input_chg_password, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }

            // Any character of g_NotAllowedPasswordChar refuses the new password; the message
            // lists the whole set.
            if (szNewPassword.IndexOfAny(clsGlobal.clsGlobal.g_NotAllowedPasswordChar.ToCharArray()) >= 0)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_com_password_fail_register + " " + clsGlobal.clsGlobal.g_NotAllowedPasswordChar, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }

            if (szNewPassword != szConfirmPassword)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_com_compare_password, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }

            // This runs after the confirmation check, so a typo is reported before "same
            // password".
            if (szNewPassword == szCurPassword)
            {
                ShowMyMessageBox(parent, clsLang.clsLang.msg_change_same_password, MessageBoxButtons.OK, MessageType.Warning);
                return false;
            }

            if (bSaveToServer)
            {
                string szRequest = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&SN=" + ConvertToASP(clsGlobal.clsGlobal.g_SerialNo) +
                                   "&PW=" + ConvertToASP(szNewPassword) +
                                   "&LC=" + clsLang.clsLang.g_LanguageCode;

                // Unlike SaveEMailToServer, server messages are always shown here.
                int dwErrorCode = RequestToServer(parent, g_SavePasswordPage, szRequest, "SavePassword", true);
                if (dwErrorCode == -1)
                    return false;

                if (dwErrorCode != 0)
                {
                    ShowMyMessageBox(parent, clsLang.clsLang.msg_change_fail_password_to_server, MessageBoxButtons.OK, MessageType.Error);
                    refLog.WriteLogFile(string.Format("Fail SavePassword.. ErrorCode = {0}", dwErrorCode), clsLog.main.LogType.Error);
                    return false;
                }
            }

            // The database is written only after the server has accepted or was not asked, and
            // g_Password only after the database. A database error returns false before g_Password
            // changes.
            try
            {
                clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
                refSQLite.SetRegisterPassword(szNewPassword, bSaveToServer);
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Exception on SetRegisterPassword. Error={0}", ex.Message), clsLog.main.LogType.Error);
                ShowMyMessageBox(parent, string.Format(clsLang.clsLang.msg_com_error_01, ex.Message), MessageBoxButtons.OK, MessageType.Error);
                return false;
            }

            clsGlobal.clsGlobal.g_Password = szNewPassword;

            // The success message tells apart a change made on the server too from a local-only
            // one.
            if (bSaveToServer)
                ShowMyMessageBox(parent, clsLang.clsLang.msg_change_success_password_to_server, MessageBoxButtons.OK, MessageType.Notify);
            else
                ShowMyMessageBox(parent, clsLang.clsLang.msg_com_password_change_success, MessageBoxButtons.OK, MessageType.Notify);

            refLog.WriteLogFile("Password changed", clsLog.main.LogType.Information);
            return true;
        }
    }

    /// <summary>
    /// The window of main.ShowMyMessageBox: icon, text and the buttons of MessageBoxButtons with
    /// the language's captions.
    /// </summary>
    internal class frmMyMessageBox : Form
    {
        /// <summary>
        /// Auto-close timer, created only for a positive time-out and disposed with the form.
        /// </summary>
        private Timer tmrClose = null;
        /// <summary>
        /// The first button, pressed by Enter and chosen when the time-out ends.
        /// </summary>
        private Button cmdDefault = null;

        public frmMyMessageBox(string szMessage, MessageBoxButtons dwButtons, main.MessageType dwMessageType, string szCaption, Image imgIcon, int nTimeOutSecond)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // TopMost keeps the box above the dimming layer and other windows.
            this.TopMost = true;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = clsGlobal.clsGlobal.g_font_regular;
            this.BackColor = (dwMessageType == main.MessageType.Error) ? clsGlobal.clsGlobal.g_MsgBox_Error_Color : clsGlobal.clsGlobal.g_MsgBox_Normal_Color;

            // A caption that is given wins. Otherwise the type's language text is used, or an
            // English word when that text is null or empty.
            if (!string.IsNullOrEmpty(szCaption))
                this.Text = szCaption;
            else if (dwMessageType == main.MessageType.Error)
                this.Text = TextOr(clsLang.clsLang.msg_error, "Error");
            else if (dwMessageType == main.MessageType.Warning)
                this.Text = TextOr(clsLang.clsLang.msg_warning, "Warning");
            else
                this.Text = TextOr(clsLang.clsLang.msg_notify, "Notify");

            PictureBox picIcon = new PictureBox();
            picIcon.Location = new Point(20, 20);
            picIcon.Size = new Size(32, 32);
            // Zoom fits any given image into 32 × 32 pixels while keeping its proportions.
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            if (imgIcon != null)
                picIcon.Image = imgIcon;
            else if (dwMessageType == main.MessageType.Error)
                picIcon.Image = SystemIcons.Error.ToBitmap();
            else if (dwMessageType == main.MessageType.Warning)
                picIcon.Image = SystemIcons.Warning.ToBitmap();
            else
                picIcon.Image = SystemIcons.Information.ToBitmap();
            this.Controls.Add(picIcon);

            Label lblMessage = new Label();
            lblMessage.AutoSize = true;
            // A width limit with height 0 lets long text wrap at 480 pixels and grow downwards.
            lblMessage.MaximumSize = new Size(480, 0);
            lblMessage.Location = new Point(68, 22);
            lblMessage.ForeColor = clsGlobal.clsGlobal.g_color_normal;
            lblMessage.Text = szMessage;
            this.Controls.Add(lblMessage);

            Panel panBottom = new Panel();
            panBottom.Dock = DockStyle.Bottom;
            panBottom.Height = 50;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            // Docked at the bottom, the panel stays under the text however tall the box becomes.
            this.Controls.Add(panBottom);

            List<Button> lstButton = new List<Button>();
            // MessageBoxButtons.OK, and any value not listed, gives a single OK button.
            switch (dwButtons)
            {
                case MessageBoxButtons.OKCancel:
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_ok, "OK"), DialogResult.OK));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_cancel, "Cancel"), DialogResult.Cancel));
                    break;
                case MessageBoxButtons.YesNo:
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_yes, "Yes"), DialogResult.Yes));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_no, "No"), DialogResult.No));
                    break;
                case MessageBoxButtons.YesNoCancel:
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_yes, "Yes"), DialogResult.Yes));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_no, "No"), DialogResult.No));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_cancel, "Cancel"), DialogResult.Cancel));
                    break;
                case MessageBoxButtons.RetryCancel:
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_retry, "Retry"), DialogResult.Retry));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_cancel, "Cancel"), DialogResult.Cancel));
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_abort, "Abort"), DialogResult.Abort));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_retry, "Retry"), DialogResult.Retry));
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_ignore, "Ignore"), DialogResult.Ignore));
                    break;
                default:
                    lstButton.Add(NewButton(TextOr(clsLang.clsLang.msg_ok, "OK"), DialogResult.OK));
                    break;
            }

            // The width is at least 360, else room for the text plus 90 or 110 per button plus 20.
            // A 400-wide text gives 490; three buttons alone need 350, so 360 is used.
            int nClientWidth = Math.Max(360, Math.Max(lblMessage.PreferredSize.Width + 90, lstButton.Count * 110 + 20));
            // The height is the text plus 44 but at least 72, then the 50-high button panel. A
            // 34-high text gives 78 + 50 = 128.
            int nClientHeight = Math.Max(72, lblMessage.PreferredSize.Height + 44) + panBottom.Height;
            this.ClientSize = new Size(nClientWidth, nClientHeight);

            // Buttons are 100 wide with 10 between them. Width 360 and two buttons give (360 -
            // 210) / 2 = 75, so they sit at 75 and 185.
            int nLeft = (nClientWidth - (lstButton.Count * 110 - 10)) / 2;
            foreach (Button cmdButton in lstButton)
            {
                cmdButton.Location = new Point(nLeft, 10);
                panBottom.Controls.Add(cmdButton);
                nLeft += 110;
            }

            // The first button answers Enter and the time-out; the last one, for example Cancel or
            // No, answers Esc.
            cmdDefault = lstButton[0];
            this.AcceptButton = cmdDefault;
            this.CancelButton = lstButton[lstButton.Count - 1];

            if (nTimeOutSecond > 0)
            {
                tmrClose = new Timer();
                // Seconds to milliseconds: 5 gives 5000.
                tmrClose.Interval = nTimeOutSecond * 1000;
                tmrClose.Tick += tmrClose_Tick;
                tmrClose.Start();
            }
        }

        private static string TextOr(string szText, string szDefault)
        {
            return string.IsNullOrEmpty(szText) ? szDefault : szText;
        }

        private Button NewButton(string szText, DialogResult dwResult)
        {
            Button cmdButton = new Button();
            cmdButton.Text = szText;
            cmdButton.Size = new Size(100, 30);
            cmdButton.DialogResult = dwResult;
            return cmdButton;
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire only once.
            tmrClose.Stop();
            // The result is that of the first button, as if Enter had been pressed.
            this.DialogResult = cmdDefault.DialogResult;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is not held in a container, so the form disposes it itself.
            if (disposing && tmrClose != null)
            {
                tmrClose.Dispose();
                tmrClose = null;
            }
            base.Dispose(disposing);
        }
    }
}
