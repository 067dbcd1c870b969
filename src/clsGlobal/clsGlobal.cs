/*
 * Holds process-wide state as static fields on one class: product identity, license flags,
 * resolved folder paths, OS details, and shared UI colors, fonts and grid metrics. The four
 * instance methods create no per-object state and write only into these statics, so any instance
 * can be used to fill them. GetProductClass must run before GetProductVersion, because the version
 * step reads Version.ini from g_ProgramDataProdFolder, which is empty until GetProductClass sets
 * it. GetSpecialFolder and GetVersionInfo depend on no other method here and can run in any order.
 */
namespace clsGlobal
{

    /// <summary>
    /// Summary description for clsGlobal.
    /// </summary>
    public class clsGlobal
    {
        /// <summary>
        /// Product IDs are spaced ten apart; GetProductClass copies ProdID_BlockRansom into
        /// g_ProductType, and no other ID is assigned in this class.
        /// </summary>
        public const int ProdID_JaldeRel = 10;
        public const int ProdID_BlockRansom = 20;
        public const int ProdID_BlockWebCam = 30;
        public const int ProdID_SecureUSB = 40;
        public const int ProdID_SecureDOC = 50;
        public const int ProdID_HideCloud = 60;
        public const int ProdID_OutputWatermark = 70;
        public const int ProdID_ScreenWatermark = 80;

        /// <summary>
        /// Starts at 0, which matches none of the ProdID constants until GetProductClass assigns a
        /// real one.
        /// </summary>
        public static int g_ProductType = 0;
        /// <summary>
        /// Used as the folder name under the common application data folder and as the first
        /// segment of g_RegistryKey.
        /// </summary>
        public static string g_CompanyName = "dalmeTix";
        /// <summary>
        /// These identity strings stay empty until GetProductClass runs; g_PipeNameOfMainApp is
        /// copied from g_ProductName there, so the two always match afterwards.
        /// </summary>
        public static string g_ProductName = "";
        public static string g_RegistryKey = "";
        public static string g_ProcessName = "";
        public static string g_StartupProcessName = "";
        public static string g_SplashClassName = "";
        public static string g_PipeNameOfMainApp = "";

        public static string g_SerialNo = "";
        public static string g_PCRandomKey = "";
        public static string g_PCUniqueKey = "";
        public static bool g_IsGenuine = false;
        public static bool g_IsExpired = false;
        public static bool g_IsUnlimitedLicense = false;
        public static long g_UnixExpireDate = 0;
        public static int g_ExpireRemainDay = 0;
        public static int g_USBRemainCount = 0;

        public static string g_EventPage = "";
        public static string g_PayPage = "";
        public static string g_EMail = "";

        public static bool g_IsSavePasswordToServer = true;


        public static string g_MS2007_PDF_DownloadSite = "";
        public static string g_OpenOffice_DownloadSite = "";

        /// <summary>
        /// Set by GetProductVersion to whichever of the registry and Version.ini versions is
        /// higher.
        /// </summary>
        public static string g_VersionNo = "";

        public static bool g_IsCheckedRegister = false;

        public static string g_Password = "";
        public static bool g_IsMaster = false;



        /// <summary>
        /// The decimal values are 39 and 112, matching the Win32 system error codes of the same
        /// names.
        /// </summary>
        public const int ERROR_HANDLE_DISK_FULL = 0x27;
        public const int ERROR_DISK_FULL = 0x70;

        /// <summary>
        /// Contains three characters: a backslash, a double quote and a single quote.
        /// </summary>
        public static string g_NotAllowedPasswordChar = "\\\"'";

        /// <summary>
        /// These three paths are built and created on disk by GetProductClass, each nested inside
        /// the one before.
        /// </summary>
        public static string g_ProgramDataComFolder = "";
        public static string g_ProgramDataProdFolder = "";
        public static string g_DownloadFolder = "";
        public static bool g_Is64OS = false;
        public static bool g_Is64App = false;
        /// <summary>
        /// Defaults differ: g_IsAdminGroup starts true while g_IsAdmin starts false; nothing in
        /// this class changes either.
        /// </summary>
        public static bool g_IsAdminGroup = true;
        public static bool g_IsAdmin = false;


        /// <summary>
        /// Filled by GetSpecialFolder; every path below is stored lower-cased.
        /// </summary>
        public static string g_SystemDrive = "";

        public static string g_UserRootFolder = "";
        public static string g_HardDrivesExceptSystem = "";

        public static string g_WindowsFolder = "";
        public static string g_System32Folder = "";
        public static string g_SystemX86Folder = "";

        public static string g_UserProfileFolder = "";

        public static string g_ProgramFilesX86Folder = "";
        public static string g_ProgramFilesFolder = "";
        public static string g_ProgramDataFolder = "";

        public static string g_AppDataFolder = "";
        public static string g_AppData_LocalFolder = "";
        public static string g_AppData_LocalLowFolder = "";
        /// <summary>
        /// Filled from the AppData_Roaming known folder.
        /// </summary>
        public static string g_AppData_RoamingLowFolder = "";


        public static string g_DesktopFolder = "";
        public static string g_MyDocumentFolder = "";
        public static string g_ContactsFolder = "";
        public static string g_DownloadsFolder = "";
        public static string g_FavoritesFolder = "";
        public static string g_LinksFolder = "";
        public static string g_MusicFolder = "";
        public static string g_PicturesFolder = "";
        public static string g_SavedGamesFolder = "";
        public static string g_SavedSearchesFolder = "";
        public static string g_VideosFolder = "";

        public static string g_DesktopFolder_Common = "";
        public static string g_MyDocumentFolder_Common = "";
        public static string g_PicturesFolder_Common = "";

        public static string g_InitialDialog = "";


        /// <summary>
        /// FromArgb with three arguments gives fully opaque colors.
        /// </summary>
        public static System.Drawing.Color g_PageView_BackColor_Green = System.Drawing.Color.FromArgb(145, 185, 11);
        public static System.Drawing.Color g_PageView_BackColor_Blue = System.Drawing.Color.FromArgb(27, 161, 226);

        public static System.Drawing.Color g_Home_BackColor = System.Drawing.Color.FromArgb(195, 195, 195);
        public static System.Drawing.Color g_Home_HoverColor = System.Drawing.Color.FromArgb(37, 15, 240);
        public static System.Drawing.Color g_Home_DownColor = System.Drawing.Color.FromArgb(0, 255, 255);
        public static System.Drawing.Color g_Unselect_TextColor = System.Drawing.Color.FromArgb(0, 0, 0);
        public static System.Drawing.Color g_Select_TextColor = System.Drawing.Color.FromArgb(41, 147, 204);


        public static System.Drawing.Color g_PanelColor_BackGround = System.Drawing.Color.FromArgb(242, 242, 242);
        public static System.Drawing.Color g_PanelColor_BackGround_dark = System.Drawing.Color.FromArgb(209, 209, 209);
        public static System.Drawing.Color g_PanelColor_Hover = System.Drawing.Color.FromArgb(194, 194, 194);
        public static System.Drawing.Color g_PanelColor_MouseDown = System.Drawing.Color.FromArgb(145, 145, 145);

        public static System.Drawing.Color g_BorderColor = System.Drawing.Color.FromArgb(145, 185, 11);

        public static System.Drawing.Color g_BoxColor = System.Drawing.Color.FromArgb(41, 147, 204);

        /// <summary>
        /// Fonts are created once when the class is first used and shared by every caller;
        /// disposing one would leave all its users holding a disposed font.
        /// </summary>
        public static System.Drawing.Font g_font_bold = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold);
        public static System.Drawing.Font g_font_regular = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular);
        public static System.Drawing.Color g_color_success = System.Drawing.Color.FromArgb(31, 148, 255);
        public static System.Drawing.Color g_color_error = System.Drawing.Color.FromArgb(192, 0, 0);
        public static System.Drawing.Color g_color_normal = System.Drawing.Color.FromArgb(64, 64, 64);

        public static System.Drawing.Color g_NullTextColor = System.Drawing.Color.FromArgb(185, 185, 185);



        public static System.Drawing.Color g_MsgBox_Error_Color = System.Drawing.Color.FromArgb(255, 200, 200);
        public static System.Drawing.Color g_MsgBox_Normal_Color = System.Drawing.Color.FromArgb(255, 255, 255);


        public static System.Drawing.Font g_grid_font = new System.Drawing.Font("Segoe UI", 9.75f);
        public static System.Drawing.Color g_grid_fontcolor = System.Drawing.Color.FromArgb(64, 64, 64);

        public static int g_RowHeaderHeight_medium = 40;
        public static int g_RowHeight_medium = 40;
        public static int g_RowHeaderWidth = 45;



        public static System.Drawing.Font g_FontOfHyperLink = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Underline);

        public static System.Drawing.Color g_ColorOfHyperlinkUnclick = System.Drawing.Color.FromArgb(31, 148, 203);
        public static System.Drawing.Color g_ColorOfHyperlinkClick = System.Drawing.Color.FromArgb(132, 133, 134);

        public static System.Drawing.Color g_Block_TextColor = System.Drawing.Color.FromArgb(207, 37, 37);

        public static bool g_DoNotShowToday_Backup_Explorer = false;
        public static bool g_DoNotShowToday_Backup_Space = false;

        /// <summary>
        /// -1 is the starting value; nothing in this class assigns another.
        /// </summary>
        public static int g_UninstallCode = -1;

        public static bool g_IsDebug = false;



        public const string gc_VDSFolder = "SecureFolder-Root-FP";
        public const string gc_VDSExtension = "Vol";

        public const string gc_SecuInfo = "SecuInfo";

        /// <summary>
        /// Notification tags are static fields rather than constants, so they can be reassigned at
        /// run time.
        /// </summary>
        public static string tag_Notify_BR_DisplayFreeSpace = "BR_DisplayFreeSpace";


        public static string tag_Notify_FP_IdleTime_LogOff = "tag_Notify_FP_IdleTime_LogOff";

        public static string tag_Notify_FP_RunWith_LogOff = "FP_RunWith_LogOff";
        public static string tag_Notify_BR_RunWith_LogOff = "BR_RunWith_LogOff";
        public static string tag_Notify_WM_RunWith_LogOff = "WM_RunWith_LogOff";
        public static string tag_Notify_OW_RunWith_LogOff = "OW_RunWith_LogOff";








        public static string g_SelectedExtension = "";





        /// <summary>
        /// Builds the product folder tree under the common application data folder, sets the
        /// product identity strings, empties the Update folder and turns on debug mode if a marker
        /// file exists.
        /// </summary>
        public void GetProductClass()
        {
            // Program Data -> Company -> Product

            string sAllUserProfile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
             
            

            // Paths are joined with a literal backslash; if common data resolves to
            // "C:\ProgramData", this yields "C:\ProgramData\" followed by the company name.
            g_ProgramDataComFolder = sAllUserProfile + "\\" + clsGlobal.g_CompanyName;

            if (System.IO.Directory.Exists(g_ProgramDataComFolder) == false)
            {
                System.IO.Directory.CreateDirectory(g_ProgramDataComFolder);
            }

            g_ProductName = "Block RansomWare";
            g_ProcessName = "BlkRan";
            g_StartupProcessName = "BlkRan_S.exe";
            g_ProductType = clsGlobal.ProdID_BlockRansom;

            g_SplashClassName = "Block RansomWare Class";
            // Must come after g_ProductName is set on the line above, or the pipe name would be
            // empty.
            g_PipeNameOfMainApp = clsGlobal.g_ProductName;


            // A relative registry path of the form company\product; which hive it lives under is
            // left to the code that uses it.
            g_RegistryKey = g_CompanyName + "\\" + g_ProductName;


            g_ProgramDataProdFolder = g_ProgramDataComFolder + "\\" + g_ProductName;

            if (System.IO.Directory.Exists(g_ProgramDataProdFolder) == false)
            {
                System.IO.Directory.CreateDirectory(g_ProgramDataProdFolder);
            }


            // The Update folder lives inside the product folder.
            g_DownloadFolder = g_ProgramDataProdFolder + "\\Update";

            if (System.IO.Directory.Exists(g_DownloadFolder) == false)
            {
                System.IO.Directory.CreateDirectory(g_DownloadFolder);
            }

            // Every file directly in the Update folder is deleted on each call, while subfolders
            // are left alone; if a delete throws, for example on a locked or read-only file, the
            // exception leaves the method and the Log folder and debug flag steps below are
            // skipped.
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(g_DownloadFolder);
            foreach (System.IO.FileInfo file in dirInfo.GetFiles())
            {
                file.Delete();
            }


            // Log 폴더 필요 시 생성

            if (System.IO.Directory.Exists(g_ProgramDataProdFolder + "\\Log") == false)
            {
                System.IO.Directory.CreateDirectory(g_ProgramDataProdFolder + "\\Log");
            }



            if (System.IO.Directory.Exists(g_ProgramDataProdFolder + "\\Log") == false)
            {
                System.IO.Directory.CreateDirectory(g_ProgramDataProdFolder + "\\Log");
            }


            // The mere presence of this file in the company folder sets g_IsDebug; the flag is
            // only ever set to true here, never cleared.
            if (System.IO.File.Exists(g_ProgramDataComFolder + "\\DbgView.Dat"))
            {
                g_IsDebug = true;
            }

        }



        /// <summary>
        /// Chooses the product version from the uninstall registry entry and Version.ini, falling
        /// back to the executable's file version, and writes the ini version back to the registry
        /// when it is newer.
        /// </summary>
        public void GetProductVersion()
        {

           

            // Version.ini에서 버전 최신 버전 정보를 가져온다.

            System.Reflection.Assembly A_Assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The executable's file version is the last fallback for both the registry and ini
            // values.
            System.Diagnostics.FileVersionInfo A_FileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(A_Assembly.Location);
            string sExeVersion = A_FileInfo.FileVersion;

            // Read and written under HKLM via the MyRegistryGetValue and MyRegistrySetValue calls
            // below.
            string sRegKeyPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\BrataTix-Block Ransomware and backup_is1";


            string sRegString = "";
            string sFileString = "";


            // Passed by ref as an empty 256-capacity builder; only a non-empty string result after
            // the call replaces the fallback.
            object objResult = new System.Text.StringBuilder(256);


            comRegistry.main A_Reg = new comRegistry.main();
            A_Reg.MyRegistryGetValue(Microsoft.Win32.RegistryHive.LocalMachine, sRegKeyPath, "DisplayVersion", ref objResult, Microsoft.Win32.RegistryValueKind.String);
            if (objResult != null && objResult.ToString().Length > 0)
            {
                sRegString = objResult.ToString();
            }


            // An empty registry value falls back to the executable version, so sRegString is never
            // left as "" when a file version exists.
            if (sRegString == "")
                sRegString = sExeVersion;

            System.Diagnostics.Trace.WriteLine(string.Format("VER From Registry = {0}", sRegString));


            string sIniFile = g_ProgramDataProdFolder + "\\Version.ini";
            System.Text.StringBuilder objIniResult = new System.Text.StringBuilder(256);
            // The executable version is passed as the default value, and an empty result falls
            // back to the registry string just below.
            clsCommon.main.GetPrivateProfileString("Version", "Version", sExeVersion, objIniResult, objIniResult.Capacity, sIniFile);

            if (objIniResult.ToString() != "")
            {
                sFileString = objIniResult.ToString();
            }

            if (sFileString == "")
            {
                sFileString = sRegString;
            }

            System.Diagnostics.Trace.WriteLine(string.Format("VER From File = {0}", sFileString));


            // System.Version throws if a string is not two to four numeric parts, and nothing here
            // catches it, so a malformed registry or ini value makes the whole method throw.
            System.Version verReg = new System.Version(sRegString);
            System.Version verIni = new System.Version(sFileString);
            

            // 최신 버전을 체크한 후 등록되지 않은 버전이면 레지스트리에 프로그램 버전을 넣는다.

            if (verIni.CompareTo(verReg) > 0)
            {
                A_Reg.MyRegistrySetValue(Microsoft.Win32.RegistryHive.LocalMachine, sRegKeyPath, "DisplayVersion", sFileString, Microsoft.Win32.RegistryValueKind.String);
                g_VersionNo = sFileString;
            }
            else
            {
                // Equal or older ini versions leave the registry untouched and keep its value.
                g_VersionNo = sRegString;
            }


        }



        /// <summary>
        /// Resolves system and user folder paths, lower-casing each one, so every path this method
        /// stores is entirely lower case.
        /// </summary>
        public void GetSpecialFolder()
        {

            clsGetKnownFolder.KnownFolders A_KnownFolders = new clsGetKnownFolder.KnownFolders();


            // .. 드라이브 정보

            g_SystemDrive = System.IO.Path.GetPathRoot(System.Environment.SystemDirectory).ToLower();
            g_UserRootFolder = g_SystemDrive + "users";

            // c폴더에 있는 Window 폴더

            g_WindowsFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Windows).ToLower();
            g_System32Folder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.System).ToLower();
            g_SystemX86Folder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.SystemX86).ToLower();

            g_UserProfileFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Profile).ToLower();

            g_ProgramFilesX86Folder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.ProgramFilesX86).ToLower();
            g_ProgramFilesFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.ProgramFiles).ToLower();
            g_ProgramDataFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.ProgramData).ToLower();

            g_AppDataFolder = g_UserProfileFolder.ToLower() + "\\appdata";
            g_AppData_LocalFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.AppData_Local).ToLower();
            g_AppData_LocalLowFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.AppData_LocalLow).ToLower();
            g_AppData_RoamingLowFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.AppData_Roaming).ToLower();


            g_DesktopFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Desktop).ToLower();
            g_MyDocumentFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Documents).ToLower();
            g_ContactsFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Contacts).ToLower();
            g_DownloadsFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Downloads).ToLower();
            g_FavoritesFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Favorites).ToLower();
            g_LinksFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Links).ToLower();
            g_MusicFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Music).ToLower();
            g_PicturesFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Pictures).ToLower();
            g_SavedGamesFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.SavedGames).ToLower();
            g_SavedSearchesFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.SavedSearches).ToLower();
            g_VideosFolder = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Videos).ToLower();


            g_DesktopFolder_Common = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Common_Desktop).ToLower();
            g_MyDocumentFolder_Common = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Common_Documents).ToLower();
            g_PicturesFolder_Common = A_KnownFolders.GetPath(clsGetKnownFolder.KnownFolder.Common_Pictures).ToLower();


            // Must follow the desktop assignment above, or it would copy an empty string.
            g_InitialDialog = g_DesktopFolder;

        }


        /// <summary>
        /// These OS fields are filled by GetVersionInfo.
        /// </summary>
        public static string g_ver_FullName = "";
        public static string g_ver_Platform = "";
        public static int g_ver_VersionMajor = 0;
        public static int g_ver_VersionMinor = 0;
        public static string g_ver_ServicePack = "";
        public static string g_ver_Version = "";
        /// <summary>
        /// Set once to local time on the class's first use, not when a connection happens.
        /// </summary>
        public static System.DateTime g_PrevWebConnectTime = System.DateTime.Now;
        /// <summary>
        /// Unlike the other strings, these have no initializer, so the strings start as null and
        /// the longs as 0.
        /// </summary>
        public static long g_Link_PurchaseDate;
        public static string g_Link_LicenseKey;
        public static long g_Link_YearCount;
        public static long g_Link_USBCount;
        public static long g_Link_LinkDate;
        public static string g_Link_SerialNo;
        /// <summary>
        /// Null by default; nothing in this class assigns it.
        /// </summary>
        public static JaldeRel.frmSplash SplashForm;
        /// <summary>
        /// Reads OS name, platform, version numbers and service pack. Assignments run top to
        /// bottom, so if any call throws, the fields before it keep their new values and the rest
        /// keep their old ones.
        /// </summary>
        public void GetVersionInfo()
        {
            try
            {
                Microsoft.VisualBasic.Devices.ComputerInfo myCompInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
                g_ver_FullName = myCompInfo.OSFullName;
                g_ver_Platform = System.Environment.OSVersion.Platform.ToString();
                g_ver_VersionMajor = System.Environment.OSVersion.Version.Major;
                g_ver_VersionMinor = System.Environment.OSVersion.Version.Minor;
                g_ver_ServicePack = System.Environment.OSVersion.ServicePack;
                g_ver_Version = System.Environment.OSVersion.Version.ToString();
            }
            catch (System.Exception)
            {
                // Failures are only traced and never rethrown, so callers cannot tell that the
                // fields were left partly filled.
                System.Diagnostics.Trace.WriteLine(string.Format("[Version] Fail to GetVersionInfo"));
            }
        }

    }




}
