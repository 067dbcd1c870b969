/*
 * Wraps a native file-filter library through P/Invoke around two kinds of driver session:
 * access-protection entries (Flt_AFP_*) and folder-encryption entries (Flt_ATE_*). Each kind is
 * opened with an initialize call that returns a positive session handle, which every later call
 * takes and which the terminate wrapper closes. Entries are added directly, but removal and
 * toggling work by enumerating the entry count, reading each entry back into 8192-character
 * buffers, and acting on those whose include pattern contains a given folder string. Failures go
 * to one shared logger, and the public constants supply the flag and operation masks the native
 * calls take.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Imaging;

using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.Diagnostics;

using clsLog;

namespace clsElbenor
{
    /// <summary>
    /// Keeps no session state of its own: each handle is returned to the caller and must be passed
    /// back in, so one instance can work with several sessions at once.
    /// </summary>
    public class clsElbenor
    {
        // --------------- Driver part ----------------
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_initialize();

        /// <summary>
        /// Closes an AFP session; TerminateDriver only calls it for handles greater than zero.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern void Flt_AFP_Terminate(int lpSession);

        /// <summary>
        /// Returns false when the native side rejects the change; ChangeDriverPassword turns that
        /// into a logged error.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Boolean Flt_AFP_ChangePassword(int lpSession, String szPassword);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern void Flt_AFP_SaveToRegistry(int lpSession);

        /// <summary>
        /// The four pattern arguments are '|'-separated lists, the format AddPolicy builds for
        /// sFileExc; isSaveToRegistry is passed through unchanged from AddPolicy.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_AddEntry(
            int lpSession,
            UInt32 dwOperation,
            String sFileInc, String sFileExc, String sProcInc, String sProcExc,
            UInt32 iActive,
            bool isSaveToRegistry);


        /// <summary>
        /// Returns the number of entries, which the release and toggle loops use as the exclusive
        /// upper bound of the index they pass to Flt_AFP_GetEntryID.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_EnumEntry(int lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_DeleteEntry(int lpSession, int idxEntryId);


        /// <summary>
        /// Takes a positional index and returns an entry id, which is what DeleteEntry and
        /// StartStopEntry take; the callers treat a negative result as no entry read. The
        /// StringBuilder capacities set the size of the buffers the native side fills.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_GetEntryID(
            int lpSession,
            int idxEntryId,
            ref UInt32 dwOperation,
            StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc, StringBuilder psProcExc,
            ref UInt32 idxStatus);



        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_GetEntryFromName(int lpSession, String sFileInc, String sFileExc);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_RemoveEntryByFI(int lpSession, String szFolder);

        /// <summary>
        /// iActive is 1 to start the entry and 0 to stop it, as EnableDisablePolicy maps its bool.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_AFP_StartStopEntry(int lpSession, int idxEntryId, UInt32 iActive);


        // --------------- Driver file encrypt part ----------------
        public const int ATE_FLAG_FLUSH_CACHE_ON_OPEN = 0x00000002;
        public const int ATE_FLAG_FLUSH_CACHE_ON_CLOSE = 0x00000004;
        public const int ATE_FLAG_FLUSH_ONLY = 0x00000020;
        public const int ATE_FLAG_ALLOW_DIR_RENAME = 0x00000040;
        public const int ATE_FLAG_ALWAYS_ALLOW_RENAME = 0x00000080;
        public const int ATE_FLAG_INSERT_HEADER_ON_CREATE = 0x00000100;
        public const int ATE_FLAG_HEADER_PRESENT = 0x00000200;
        public const int ATE_FLAG_DISABLE_DIR_RENAME = 0x00001000;
        public const int ATE_FLAG_CREATE_SHADOW_ADS = 0x00004000;

        public const int ATE_FLAG_ZERO_SIZE_SHADOW = 0x00008000;

        /// <summary>
        /// Alias with the same bit as ATE_FLAG_ZERO_SIZE_SHADOW, so either name sets 0x00008000.
        /// </summary>
        public const int ATE_FLAG_NO_ENCRYPTION_WITH_SHADOW = ATE_FLAG_ZERO_SIZE_SHADOW;

        public const int ATE_FLAG_ALLOW_SAME_FOLDER_RENAME = 0x00040000;


        public const int ATE_FLAG_HEADER_ONLY_ENTRY = 0x00080000;

        /// <summary>
        /// Combines five flags: 0x2 | 0x4 | 0x40 | 0x80 | 0x40000 = 0x400C6.
        /// </summary>
        public const int ATE_NORMAL = (ATE_FLAG_FLUSH_CACHE_ON_OPEN |
                                       ATE_FLAG_FLUSH_CACHE_ON_CLOSE |
                                       ATE_FLAG_ALLOW_DIR_RENAME |
                                       ATE_FLAG_ALWAYS_ALLOW_RENAME |
                                       ATE_FLAG_ALLOW_SAME_FOLDER_RENAME);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_initialize();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern void Flt_ATE_Terminate(int lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Boolean Flt_ATE_ChangePassword(int lpSession, String szPassword);

        /// <summary>
        /// AddPolicy_Encrypt forwards every argument to this call unchanged and returns its result
        /// as is.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_EncryptFolder(
            int lpSession,
            String lpPass,
            String lpIV,
            String lpKeyID,
            String szFolder,
            String szExcFolder,
            String szProcess,
            String szExcProcess,
            UInt32 dwFlags);

        /// <summary>
        /// Takes an entry id read back by Flt_ATE_GetEntryID, not a positional index;
        /// ReleasePolicy_Encrypt calls it for each matching entry.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_DecryptFolder(int lpSession, int idxEntryId);


        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_GetEntryFromName(int lpSession, String szFolder, String szExcFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_EnumEntry(int lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Boolean Flt_ATE_Start(int lpSession, int idxEntryId, String szPassword, String szIV, String szKeyID);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Boolean Flt_ATE_Stop(int lpSession, int idxEntryId, String szPassword, String szIV, String szKeyID);

        /// <summary>
        /// Unlike the AFP version, the flags come after the four string buffers, so callers must
        /// keep this argument order.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_GetEntryID(
            int lpSession,
            int idxEntryId,
            StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc, StringBuilder psProcExc,
            ref UInt32 dwFlags,
            ref UInt32 idxStatus);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_RemoveEntryByFI(int lpSession, String szFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_EncryptFile(String szPassword, String szIV, String szFile, UInt32 lpEncryptType);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_AddHDR(int lpSession, String szFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int Flt_ATE_DeleteHDR(int lpSession, String szFolder);



        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static void InitializeRansomInformation();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static void AddRansomInformation(Int32 AllowOrDisallow, Int32 SignatureOrProcess, String szValue);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static void DisplayRansomInformation();

        /// <summary>
        /// Passes three integer options and fourteen display strings to the native side in one
        /// call; the strings are marshaled as Unicode.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static void InitializeCallbackString(
            Int32 dwStack,
            Int32 dwShowMethod,
            Int32 dwKillProcess,
            String szAlertTitle,
            String szProgramDetail,
            String szNotifyMessage,
            String szApplication,
            String szSignature,
            String szLocation,
            String szApplyTo,
            String szAboutApplication,
            String szAboutCompany,
            String szTackAction,
            String szAlways,
            String szUntilReboot,
            String szAllowButton,
            String szBlockButton
            );

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static void IsAllowBackupFolder(
            [In, MarshalAs(UnmanagedType.Bool)] bool bAllow
            );

        /// <summary>
        /// Passes a window handle by value into the native library; nothing comes back.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public extern static void GetMainAppHWND(IntPtr Hwnd);



        /// <summary>
        /// One logger per instance, shared by all wrapper methods for both session kinds.
        /// </summary>
        private clsLog.main refLog = new clsLog.main();

        

        public void main()
        {
        }


        public int InitializeDriver()
        {
            int iSession = -1;

            iSession = Flt_AFP_initialize();
            // Zero and negative results both count as failure and are logged, but the raw value is
            // still returned so the caller can run the same test.
            if (iSession <= 0)
                refLog.WriteLogFile("Error. Initialize Driver", clsLog.main.LogType.Error);
            else
                refLog.WriteLogFile("Success. Initialize Driver", clsLog.main.LogType.Information);

            return iSession;
        }

        public void TerminateDriver(int lpSession)
        {
            // Handles of zero or below come from a failed initialize, so they are skipped instead
            // of being sent to the native terminate.
            if (lpSession <= 0)
                return;
            Flt_AFP_Terminate(lpSession);
        }


        public bool ChangeDriverPassword(int lpSession, String szPassword)
        {
            bool bAns = false;

            if (Flt_AFP_ChangePassword(lpSession, szPassword) == false)
            {
                refLog.WriteLogFile("Error. ChangeDriverPassword on File Driver", clsLog.main.LogType.Error);
            }
            else
                bAns = true;

            return bAns;
        }


        public void SaveToRegistry(int lpSession)
        {
            // The native save runs first so that the registry flush below commits what it has just
            // written.
            Flt_AFP_SaveToRegistry(lpSession);

            // Force write all key under FAccDrv immediately.
            comRegistry.main comReg = new comRegistry.main();
            comReg.MyRegistryFlushKey(Microsoft.Win32.RegistryHive.LocalMachine, "System\\CurrentControlSet\\Services\\FAccDrv\\Parameters");
        }


        /// <summary>
        /// Returns the native entry count unchanged, including zero or negative values.
        /// </summary>
        public int EnumEntryAFPDriver(int lpSession)
        {
            int nRet = 0;

            nRet = Flt_AFP_EnumEntry(lpSession);

            return nRet;

        }

        /// <summary>
        /// Adds an AFP entry after appending the application's own folder pattern to the
        /// exclude-folder list.
        /// </summary>
        public int AddPolicy(int lpSession, UInt32 dwOperation, String sFileInc, String sFileExc, String sProcInc, String sProcExc, UInt32 iActive, bool isSaveToRegistry)
        {
            int nRet = -1;

            // Always exclude the application's own folder
            String szSubFI = Application.StartupPath + "\\*";
            // sFileExc must not be null; an empty, single-character or lone "|" list is replaced
            // outright, e.g. "" becomes StartupPath + "\*".
            if ((sFileExc == "|") || (sFileExc.Length <= 1))
            {
                sFileExc = szSubFI;
            }
            else
            {     
                // "C:\A" has no trailing separator, so it becomes "C:\A|" + StartupPath + "\*";
                // "C:\A|" only gets the pattern appended.
                if (sFileExc.Substring(sFileExc.Length - 1) != "|")
                    sFileExc = sFileExc + "|" + szSubFI;
                else
                    sFileExc = sFileExc + szSubFI;
            }
            // Drops one leading separator: "|C:\A|" first becomes "|C:\A|<startup>\*", then
            // "C:\A|<startup>\*".
            if ((sFileExc.Length > 1) && (sFileExc.Substring(0, 1) == "|"))
                sFileExc = sFileExc.Substring(1, sFileExc.Length - 1);

            nRet = Flt_AFP_AddEntry(lpSession, dwOperation, sFileInc, sFileExc, sProcInc, sProcExc, iActive, isSaveToRegistry);

            return nRet;
        }

        /// <summary>
        /// Deletes every AFP entry whose include pattern contains szOrigFI. Returns false for an
        /// empty szOrigFI, true when there are no entries, and otherwise true only if at least one
        /// entry matched.
        /// </summary>
        public bool ReleasePolicy(int lpSession, String szOrigFI)
        {
            bool bAns = false;
            
            if (szOrigFI.Length <= 0)
                return bAns;

            int iEntryCount = Flt_AFP_EnumEntry(lpSession);
            if (iEntryCount <= 0)
                return true;

            int id = 0;
            // 8192-character capacity sets the buffer size each native read can fill; the four
            // buffers are reused across iterations.
            StringBuilder sFileInc = new StringBuilder(8192);
            StringBuilder sFileExc = new StringBuilder(8192);
            StringBuilder sProcInc = new StringBuilder(8192);
            StringBuilder sProcExc = new StringBuilder(8192);
            UInt32 dwOper = 0;
            UInt32 stat = 0;
            // Walks from the last index down to 0, so entries deleted along the way are always at
            // or above the current index.
            for (int index = iEntryCount - 1; index >= 0; index--)
            {
                // Clears the text left by the previous entry so that a shorter result is not mixed
                // with older characters.
                sFileInc.Length = 0;
                sFileExc.Length = 0;
                sProcInc.Length = 0;
                sProcExc.Length = 0;
                dwOper = 0;
                stat = 0;

                id = Flt_AFP_GetEntryID(lpSession, index, ref dwOper, sFileInc, sFileExc, sProcInc, sProcExc, ref stat);
                if (id >= 0)
                {
                    String szDebug = String.Format("[Debug] ReleasePolicy FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",sFileInc.ToString(), sFileExc.ToString(), sProcInc.ToString(), sProcExc.ToString(), dwOper, stat);
                    refLog.WriteLogFile(szDebug, clsLog.main.LogType.Information);

                    // Substring match, ignoring case: szOrigFI "C:\Data" matches both "C:\Data\*"
                    // and "C:\Data2\*", and each matching entry is deleted.
                    if (sFileInc.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0) // in folder
                    {
                        bAns = true;
                        Flt_AFP_DeleteEntry(lpSession, id);
                    }
                }

            }
            

            return bAns;
        }


        /// <summary>
        /// Starts or stops, rather than deletes, each AFP entry whose include pattern contains
        /// szOrigFI; the return value follows the same rules as ReleasePolicy.
        /// </summary>
        public bool EnableDisablePolicy(int lpSession, String szOrigFI, bool bSetEnable)
        {
            bool bAns = false;
            UInt32 uiEnable = 0;

            if (szOrigFI.Length <= 0)
                return bAns;

            int iEntryCount = Flt_AFP_EnumEntry(lpSession);
            if (iEntryCount <= 0)
                return true;

            int id = 0;
            StringBuilder sFileInc = new StringBuilder(8192);
            StringBuilder sFileExc = new StringBuilder(8192);
            StringBuilder sProcInc = new StringBuilder(8192);
            StringBuilder sProcExc = new StringBuilder(8192);
            UInt32 dwOper = 0;
            UInt32 stat = 0;
            for (int index = iEntryCount - 1; index >= 0; index--)
            {
                sFileInc.Length = 0;
                sFileExc.Length= 0;
                sProcInc.Length = 0;
                sProcExc.Length = 0;
                dwOper = 0;
                stat = 0;

                // Reads the entry at this position; only the returned id, not the index,
                // identifies the entry to start or stop.
                id = Flt_AFP_GetEntryID(lpSession, index, ref dwOper, sFileInc, sFileExc, sProcInc, sProcExc, ref stat);
                if (id >= 0)
                {
                    String szDebug = String.Format("[Debug] [EnableDisablePolicy] FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]", sFileInc.ToString(), sFileExc.ToString(), sProcInc.ToString(), sProcExc.ToString(), dwOper, stat);
                    refLog.WriteLogFile(szDebug, clsLog.main.LogType.Information);

                    // Same case-insensitive substring test as ReleasePolicy, so several entries
                    // can be toggled in one call.
                    if (sFileInc.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0) // in folder
                    {
                        bAns = true;

                        if (bSetEnable == true)
                            uiEnable = 1;
                        else
                            uiEnable = 0;

                        // The start/stop result is not checked; bAns only reports that a match was
                        // found.
                        Flt_AFP_StartStopEntry(lpSession, id, uiEnable);
                    }
                }

            }
            return bAns;
        }


        /////////////////////////////////////////////////////////////////////////

        public int InitializeDriver_Encrypt()
        {
            int iSession = -1;

            iSession = Flt_ATE_initialize();
            // Same rule as InitializeDriver: a result of zero or below is logged as failure and
            // returned to the caller.
            if (iSession <= 0)
                refLog.WriteLogFile("Error. Initialize Encrypt Driver", clsLog.main.LogType.Error);
            else
                refLog.WriteLogFile("Success. Initialize Encrypt Driver", clsLog.main.LogType.Information);

            return iSession;
        }

        public void TerminateDriver_Encrypt(int lpSession)
        {
            // Skips handles from a failed InitializeDriver_Encrypt.
            if (lpSession <= 0)
                return;
            Flt_ATE_Terminate(lpSession);
        }

        public bool ChangeDriverPassword_Encrypt(int lpSession, String szPassword)
        {
            bool bAns = false;

            // A false result is logged and reported; the session handle stays valid for further
            // calls.
            if (Flt_ATE_ChangePassword(lpSession, szPassword) == false)
            {
                refLog.WriteLogFile("Error. Change password on Encrypt Driver", clsLog.main.LogType.Error);
            }
            else
                bAns = true;

            return bAns;
        }

        public int AddPolicy_Encrypt(int lpSession, String lpPass, String lpIV, String lpKeyID, String szFolder, String szExcFolder, String szProcess, String szExcProcess, UInt32 dwFlags)
        {
            int nRet = -1;

            nRet = Flt_ATE_EncryptFolder(lpSession, lpPass, lpIV, lpKeyID, szFolder, szExcFolder, szProcess, szExcProcess, dwFlags);

            return nRet;
        }


        /// <summary>
        /// Decrypts each encryption entry whose include pattern contains szOrigFI, using the same
        /// scan and the same return rules as ReleasePolicy.
        /// </summary>
        public bool ReleasePolicy_Encrypt(int lpSession, String szOrigFI)
        {
            bool bAns = false;

            if (szOrigFI.Length <= 0)
                return bAns;

            int iEntryCount = Flt_ATE_EnumEntry(lpSession);
            if (iEntryCount <= 0)
                return true;

            int id = 0;
            StringBuilder sFileInc = new StringBuilder(8192);
            StringBuilder sFileExc = new StringBuilder(8192);
            StringBuilder sProcInc = new StringBuilder(8192);
            StringBuilder sProcExc = new StringBuilder(8192);
            UInt32 dwOper = 0;
            UInt32 stat = 0;
            for (int index = iEntryCount - 1; index >= 0; index--)
            {
                sFileInc.Length = 0;
                sFileExc.Length = 0;
                sProcInc.Length = 0;
                sProcExc.Length = 0;
                dwOper = 0;
                stat = 0;

                // dwOper receives the entry's flags here because of this call's argument order;
                // the log line still labels it oper.
                id = Flt_ATE_GetEntryID(lpSession, index, sFileInc, sFileExc, sProcInc, sProcExc, ref dwOper, ref stat);
                if (id >= 0)
                {
                    String szDebug = String.Format("[Debug] ReleasePolicy_Encrypt FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]", sFileInc.ToString(), sFileExc.ToString(), sProcInc.ToString(), sProcExc.ToString(), dwOper, stat);
                    refLog.WriteLogFile(szDebug, clsLog.main.LogType.Information);

                    if (sFileInc.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0) // in folder
                    {
                        bAns = true;
                        // Passes the entry id; the result of the native decrypt is not checked.
                        Flt_ATE_DecryptFolder(lpSession, id);
                    }
                }

            }


            return bAns;
        }


        /// <summary>
        /// Makes sure a folder path ends in the "\*" wildcard: "C:\A" becomes "C:\A\*", while
        /// "C:\A\*" is returned unchanged.
        /// </summary>
        public String AppendBackSpaceAst(String szFile)
        {
            if (!szFile.EndsWith("\\*", StringComparison.Ordinal))
                return szFile + "\\*";
            return szFile;
        }


        /// <summary>
        /// Precomputed operation masks for the dwOperation argument; G_OperationReadOnly and
        /// G_OperationDenyWriteAll hold the same value.
        /// </summary>
        public static UInt32 G_OperationOpenLock = 612400884u;
        public static UInt32 G_OperationHide = 612400880u;
        public static UInt32 G_OperationReadOnly = 612399280u;
        public static UInt32 G_OperationDenyFolderRenameDelete = 8396800u;
        public static UInt32 G_OperationWriteCallback = 603986096u;
        public static UInt32 G_OperationDenyWriteAll = 612399280u;

        public static String g_AFP_Password = "<AFP_DRIVER_PASSWORD>";
        public static String g_ATE_Password = "<ATE_DRIVER_PASSWORD>";

        /// <summary>
        /// '|'-separated process patterns, each ending in '*', the same separator AddPolicy uses
        /// for its exclude-folder list.
        /// </summary>
        public static String g_AFP_ExcludeProcess = "FolProt.exe*|UnFolProt.exe*|BlkRan.exe*|UnBlkRan.exe*|FileBkMon.exe*|BlkCam.exe*|UnBlkCam.exe*|SecuDoc.exe*|UnSecuDoc.exe*|SecuUSB.exe*|UnSecuUSB.exe*|USBMAIN.exe*|FAccLoad.exe*|FRegLoad.exe*|FIntServ.exe*|FolProt_S.exe*|BlkRan_S.exe*|BlkCam_S.exe*|SecuDoc_S.exe*|SecuUSB_S.exe*|drmpdf.exe*|doc2any.exe*|SecureDoc-Reader.exe*|Setup-SecureDoc-Reader.exe*|wget.exe*|System.exe*|smss.exe*|lsass.exe*";

        public static String L_Master = "[master]";
        public static String L_Guest = "[guest]";

        /// <summary>
        /// Single-bit operation values from 4 up to 536870912 that can be OR-ed into a mask;
        /// AFP_FINDOPEN and AFP_HIDE share 512.
        /// </summary>
        public enum AFPType : uint
        {
            AFP_OPEN = 4u,
            AFP_GET_TIMEA = 8u,
            AFP_RENAME = 16u,
            AFP_DELETE = 32u,
            AFP_READ = 64u,
            AFP_WRITE = 128u,
            AFP_GET_ATTRIB = 256u,
            AFP_FINDOPEN = 512u,
            AFP_HIDE = 512u,
            AFP_EXECUTE = 1024u,
            AFP_CREATE = 2048u,
            AFP_REPLACE = 4096u,
            AFP_DIR_DELETE = 8192u,
            AFP_DIR_CREATE = 16384u,
            AFP_GET_TIMEC = 32768u,
            AFP_GET_TIMEM = 65536u,
            AFP_SET_TIMEA = 131072u,
            AFP_SET_TIMEC = 262144u,
            AFP_SET_TIMEM = 524288u,
            AFP_SET_ATTRIB = 1048576u,
            AFP_DIOWRITE = 2097152u,
            AFP_DIOREAD = 4194304u,
            AFP_DIR_RENAME = 8388608u,
            AFP_POST_CREATE = 16777216u,
            AFP_POST_OPEN = 33554432u,
            AFP_POST_REPLACE = 67108864u,
            AFP_SET_SECURITY = 134217728u,
            AFP_QUERY_SECURITY = 268435456u,
            AFP_RENAME_REPLACE = 536870912u,
        }


    }
}
