/*
 * Holds the state and construction sequence of the program's main Telerik window, which combines
 * ransomware blocking, backup and option pages and implements the backup and ransom-close
 * interfaces. Helper objects, the empty lists behind the grids and the option record are set up as
 * fields when the form is created, before the constructor body runs. The constructor first decides
 * whether this instance starts minimized and hidden, then lets the master instance show a splash.
 * After that it builds the designer controls and runs the step, language, toolbar and image setup
 * in a fixed order. Most lists, groups and child forms start empty or null and are filled in
 * later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using WaitForms;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;

using Microsoft.VisualBasic.PowerPacks;


using Telerik.WinControls.UI.Export;
using System.Security.Cryptography;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace JaldeRel
{
    public partial class frmBlockRansomMain : RadForm, IMyBackupInterface, IMyRansomCloseInterface
    {
        /// <summary>
        /// No initializer, so this stays null until something assigns it, unlike the helper objects
        /// created a few lines below.
        /// </summary>
        private clsWipe.Main refWipe;

		/// <summary>
		/// GetLastInputInfo fills the struct with the tick count of the last keyboard or mouse
		/// input in the session. The struct's size field must hold the struct's own size before the
		/// call, or the call fails and returns false. The tick value is 32-bit and wraps after
		/// about 49.7 days.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "GetLastInputInfo")]
		static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Within this class these are compile-time constants, so each use gets the literal value
        /// built in and changing a number here changes every place that uses it.
        /// </summary>
        private const int g_FileMon_Receive_Info = 2;
        private const int g_FileMon_Quit_Message = 5;
        private const int g_FileMon_Start_Backup = 1;
        private const int g_FileMon_Backup_Hwnd = 6;
        private const int g_FileMon_How_to_Allow = 3;
	    private const int g_FileMon_For_Ransom = 4;
	    private const int g_FileMon_For_RansomRegister = 5;

        private const string g_FileMon_Class = "BackupMonitorClass";

        /// <summary>
        /// Field initializers run before the base RadForm constructor, so each helper exists before
        /// any designer control. An exception thrown by one of these constructors stops the form
        /// from being created at all.
        /// </summary>
        private clsComFile.main refComFile = new clsComFile.main();
        private clsCommon.main refCommon = new clsCommon.main();
        private clsElbenor.clsElbenor refElbenor = new clsElbenor.clsElbenor();
		private clsComTelerik.clsComTelerik refComTelerik = new clsComTelerik.clsComTelerik();
        private comRegistry.main refRegistry = new comRegistry.main();
        private clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
        /// <summary>
        /// Each form instance gets its own set of these helpers; a second frmBlockRansomMain would
        /// not share them.
        /// </summary>
        private clsLog.main refLog = new clsLog.main();
        /// <summary>
        /// Unlike the helpers above, this is not created with the form and stays null until
        /// assigned.
        /// </summary>
        private clsPipeServer.main refPipeServer;

        private ContextMenu contextMenu1;
        private Cursor originalCursor;
        /// <summary>
        /// Starts false by default and is not set anywhere in the code here.
        /// </summary>
        private bool bFormLoaded;
        /// <summary>
        /// Three tab characters together form one separator. A value that itself contains three
        /// tabs in a row would split in the wrong place.
        /// </summary>
        private const string g_delimeter = "\t\t\t";
        /// <summary>
        /// All these lists start empty rather than null, so they can be enumerated before any data
        /// has been loaded.
        /// </summary>
        private List<SecureFolderRansomType> gSecureFolderLists = new List<SecureFolderRansomType>();
        private List<PreDefinedRansomType> gPreDefinedLists = new List<PreDefinedRansomType>();
        /// <summary>
        /// The allow and disallow lists hold the same element type, so whether an entry allows or
        /// disallows depends on which list holds it, not on the entry itself.
        /// </summary>
        private List<UserDefinedRansomType> gUserDefinedLists_allow = new List<UserDefinedRansomType>();
        private List<UserDefinedRansomType> gUserDefinedLists_disallow = new List<UserDefinedRansomType>();
        /// <summary>
        /// The plain and ransomware backup-folder lists also share one element type, so moving an
        /// entry between them does not change the object.
        /// </summary>
        private List<BackupFolderBackupType> gBackupFolderLists = new List<BackupFolderBackupType>();
        private List<BackupFolderBackupType> gBackupRansomWareFolderLists = new List<BackupFolderBackupType>();
        /// <summary>
        /// The user-defined and pre-defined process lists use the same type, so the list an item
        /// sits in is the only thing that tells the two kinds apart.
        /// </summary>
        private List<BackupProcessBackupType> gBackupProcessLists = new List<BackupProcessBackupType>();
        private List<BackupProcessBackupType> gBackupProcess_PreDefinedLists = new List<BackupProcessBackupType>();
        private List<PreDefinedExtBackupType> gPreDefinedExtLists = new List<PreDefinedExtBackupType>();
        private List<UserDefinedExtBackupType> gUserDefinedExtLists = new List<UserDefinedExtBackupType>();
        /// <summary>
        /// The pre-defined and user-defined extension types each appear in an allow list and a
        /// disallow list, so the list it sits in decides how an extension is treated.
        /// </summary>
        private List<PreDefinedExtBackupType> gPreDefinedExt_DisallowLists = new List<PreDefinedExtBackupType>();
        private List<UserDefinedExtBackupType> gUserDefinedExt_DisallowLists = new List<UserDefinedExtBackupType>();
        private List<BackupDataType> g_BackupDataLists = new List<BackupDataType>();
        /// <summary>
        /// Created with the form rather than by the designer, so it exists even before
        /// InitializeComponent, though it belongs to no control until it is added to one.
        /// </summary>
        private Telerik.WinControls.UI.RadButtonElement TraybarButton = new Telerik.WinControls.UI.RadButtonElement();

        /// <summary>
        /// The list view groups have no initializer and stay null until they are created, so they
        /// cannot be used before that point.
        /// </summary>
        private ListViewDataItemGroup SecureFolderGroup;
        private ListViewDataItemGroup PreDefinedGroup;
        private ListViewDataItemGroup UserDefinedGroup_allow;
        private ListViewDataItemGroup UserDefinedGroup_disallow;
        private ListViewDataItemGroup BackupFolderGroup;
        private ListViewDataItemGroup UserDefinedExtGroup;
        private ListViewDataItemGroup PreDefinedExtGroup;
        private ListViewDataItemGroup BackupProcessGroup;

        /// <summary>
        /// These flags all start false, and the explicit initializers only repeat the default for
        /// bool.
        /// </summary>
        private bool bIsChangedPolicy = false;
        private bool bIsIgnore = false;
        private bool bDisabledCloseMenu = false;
        private bool bCloseByUninstall = false;
        private bool bErrorForceStopByDriver = false;
        /// <summary>
        /// Zero is the starting value, before anything assigns a real handle.
        /// </summary>
        private int G_AFP_Handle = 0;

        /// <summary>
        /// These captions are fixed English text given when the form is created.
        /// </summary>
        private MenuItem mnuExit = new MenuItem("Exit");
        private MenuItem mnuViewConsole = new MenuItem("View Console");

        /// <summary>
        /// These are the current step indexes for the ransom and backup edit panels; 0 is the first
        /// step.
        /// </summary>
        private int curPanelIndex = 0;
        /// <summary>
        /// The backup panel keeps its own index, so moving through one editor's steps leaves the
        /// other's position unchanged.
        /// </summary>
        private int curPanelIndex_Backup = 0;

        /// <summary>
        /// The record behind mainOption: the ransomware, backup and option settings as last read
        /// from or saved to the database.
        /// </summary>
        private struct MainOptionType
        {
            /// <summary>
            /// Because MainOptionType is a struct, assigning it copies every field, so editing a
            /// copy leaves mainOption unchanged until the copy is assigned back.
            /// </summary>
            public bool bBlockRansom;
            public bool bDisplayPopup;
            public bool bDenyPopup;
            public bool bKillProcess;
            public bool bBackupActivate;
            public bool bBasedOnAllow;
            public bool bDisplayBackup;
            public bool bExcludeWindow;
            /// <summary>
            /// In a default-initialized record this string is null while the ints are 0 and the
            /// bools are false, so read code has to deal with a null folder.
            /// </summary>
            public string BackupFolder;
            public int MaxSize;
            public bool bAutoRun;
            public bool bUsingIdleTime;
            public int iIdleTime;
            public bool bHotKey;
            public bool bHotKey_Ctrl;
            public bool bHotKey_Alt;
            public bool bHotKey_Shift;
            public int HotKey_Index;
        }

        /// <summary>
        /// These two are true constants, fixed at compile time.
        /// </summary>
        private const string c_Type_PreDefined = "Pre-Defined";
        private const string c_Type_UserDefined = "User-Defined";

        /// <summary>
        /// Despite the c_ prefix these are instance fields rather than constants, so they can be
        /// changed at run time and cannot be used as switch case labels.
        /// </summary>
        private string c_Type_Company = "Company";
        private string c_Type_Application = "Application";
        private string c_Type_Folder = "Folder";
        private string c_Type_Drive = "Drive";
        private string c_Type_Pattern = "Pattern";

        /// <summary>
        /// The counters and the waiting flag start at zero and false for every new form.
        /// </summary>
        private int dwVersionCount = 0;
        private int dwGetFreeSpaceCount = 0;
        private bool bIsMenuWaiting = false;
        /// <summary>
        /// This is decimal 10^9, not 2^30 (1,073,741,824), so it is about 0.93 of a binary
        /// gigabyte. It is unsigned so it compares with ulong sizes without a cast.
        /// </summary>
        private const ulong g_WarningSize_Backup = 1000000000;
        /// <summary>
        /// Null until a shadow form is created; code must check for null before using it.
        /// </summary>
        private Form ShadowTransForm = null;

        /// <summary>
        /// Both child dialogs start null and are not created together with this form.
        /// </summary>
        private frmFolderOrUser frmAddAllowedRansomware;
        private frmFolderOrUser frmAddExcludeBackup;

        /// <summary>
        /// Field initializers run before the constructor body. This path and the log labels below
        /// are fixed from the clsGlobal values as they stand when the form is created, so later
        /// changes to those globals do not show up here.
        /// </summary>
        private string szDataLogFolder = clsGlobal.clsGlobal.g_ProgramDataProdFolder + @"\Log";
        /// <summary>
        /// Starts false for each new form.
        /// </summary>
        private bool bAlreadyDisplayLogonWindow = false;

        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string szIntroPDFFile = "";

        /// <summary>
        /// Square brackets are put around the product name, so a name N gives the label "[N]",
        /// which has the same bracketed shape as the fixed labels below.
        /// </summary>
        private string L_Division = "[" + clsGlobal.clsGlobal.g_ProductName + "]";
        private string L_RansomCallback = "[RansomCallback]";
        
        private string L_BackupDivision = "[Backup]";
        private string L_BackupCallback = "[BackupCallback]";

        /// <summary>
        /// The version-check flag and retry counter start false and zero.
        /// </summary>
        private bool bCheckVersionUp = false;
        private int dwRetryCount = 0;
        /// <summary>
        /// Null until a free-space notice form is created.
        /// </summary>
        private frmModelessNotify frmFreeSize = null;

        /// <summary>
        /// Each control field is declared with no initializer, so it stays null until assigned, and
        /// any use before that assignment throws NullReferenceException.
        /// </summary>
        private RadPageView mainPage;
        private RadPageViewPage mainPage_Option;
        private RadDropDownList cboLanguage;
        private RadDropDownList cboHotKey;
        private RadCheckBox chkShift;
        private RadCheckBox chkAlt;
        private RadCheckBox chkCtrl;
        private RadCheckBox chkUsingHotKey;
        private RadCheckBox chkDisplayPopup;
        private RadCheckBox chkAutoRun;
        private RadButton cmdOptionApply;
        private RadPageViewPage mainPage_Exit;
        private RadGridView gridPreDefined;
        private RadGridView gridUserDefined_allow;
        private RadButton cmdDeleteItems;
        private RadButton cmdAddItems;
        private RadButton cmdAddSelectAll;
        private RadListView lstBlockControl;
        private RadButton cmdOptionCancel;
        private RadButton cmdClose;
        /// <summary>
        /// A NotifyIcon stays in the notification area while its Visible property is true and until
        /// it is disposed.
        /// </summary>
        private NotifyIcon MyNotify;
        private RadButton cmdSFSelectAll;
        private RadButton cmdSFAddItems;
        private RadButton cmdSFDeleteItems;
        private RadGridView gridSecureFolder;
        private Panel panMain;
        private Panel panRansomEdit;
        private Panel panEdit_Top;
        /// <summary>
        /// Two Telerik themes are held as fields, the Metro Blue theme here and the Metro theme
        /// further down.
        /// </summary>
        private TelerikMetroBlueTheme telerikMetroBlueTheme1;
        private RadGridView gridUserDefined_disallow;
        private RadButton cmdAddSelectAll_DA;
        private RadButton cmdDeleteItems_DA;
        private RadButton cmdAddItems_DA;
        private RadCheckBox chkKillProcess;
        private RadDateTimePicker dateTo;
        private RadGridView gridViewLog;
        private RadButton cmdSearch;
        private RadDateTimePicker dateFrom;
        private RadSplitButton cmdToFile;
        private RadMenuItem mnuExportToExcel;
        private RadMenuItem mnuExportToCSV;
        private RadButton cmdToHome01;
        private RadPageViewPage mainPage_ChangePassword;
        private RadButton cmdChangePassword;
        private RadTextBox txtCurPassword;
        private RadTextBox txtPassword;
        private RadTextBox txtPasswordConfirm;
        private RadCheckBox chkSavePassword;
        private RadTextBox txtUpdateEMail;
        private RadButton cmdUpdateEMail;
        private RadGroupBox grpEMail;
        private RadGroupBox grpPassword;
        private Panel panBackGround01;
        private RadLabel lblInterval;
        private RadLabel lblUpdateEMail;
        private RadLabel lblChangeEMail;
        private RadLabel lblConfirmPassword;
        private RadLabel lblPassword;
        private RadLabel lblCurPassword;
        private RadLabel lblChangePassword;
        private RadLabel lblUsingHotKey;
        private RadLabel lblAutoRun;
        private RadLabel radLabel1;
        private RadLabel lblQuitApplication;
        private Panel panLog_Top;
        private Panel panel4;
        private Panel panEdit_Middle;
        private Panel panEdit_Bottom;
        private RadButton cmdNext;
        private RadButton cmdCancel;
        private RadButton cmdPrev;
        private Panel panEdit_Menu;
        private RadLabel lblMenu04;
        private RadLabel lblMenu03;
        private RadLabel lblMenu02;
        private RadLabel lblMenu01;
        private RadLabel lblMenu00;
        private PictureBox picMenuMark;
        /// <summary>
        /// The line shapes come from the Visual Basic PowerPacks library and are drawn inside their
        /// ShapeContainer, not as ordinary controls.
        /// </summary>
        private ShapeContainer shapeContainer1;
        private LineShape lineShape1;
        private Panel pan00;
        private Panel pan00_Middle;
        private Panel pan00_Top;
        private Panel pan01;
        private Panel pan01_Middle;
        private Panel pan01_Top;
        private Panel pan02;
        private Panel pan02_Middle;
        private Panel pan02_Top;
        private Panel pan04;
        private Panel pan03;
        private RadLabel lblDropUserDisallow;
        private RadLabel lblComment;
        private RadLabel lblStartRansom;
        private RadLabel lblStartRansom_Status;
        private RadToggleSwitch chkStartRansom;
        private RadGroupBox grpCurrentPolicy;
        private RadCheckBox chkKillProcess_Current;
        private RadCheckBox chkDisplayPopup_Current;
        private RadLabel lblStartRansom_Current;
        private RadLabel lblStartRansom_Status_Current;
        private RadToggleSwitch chkStartRansom_Current;
        private RadPageViewPage mainPage_BackupMain;
        private Panel panBackupEdit;
        private Panel panBackup_Menu;
        private RadLabel lblMenu04_Backup;
        private RadLabel lblMenu03_Backup;
        private RadLabel lblMenu02_Backup;
        private RadLabel lblMenu01_Backup;
        private RadLabel lblMenu00_Backup;
        private PictureBox picMenuMark_Backup;
        private ShapeContainer shapeContainer2;
        private LineShape lineShape2;
        private Panel panBackup_Bottom;
        private RadButton cmdNext_Backup;
        private RadButton cmdCancel_Backup;
        private RadButton cmdPrev_Backup;
        private Panel panBackup_Middle;
        private Panel panBackup_Top;
        private RadLabel lblComment_Backup;
        private RadButton cmdToHome01_Backup;
        private Panel pan05_Backup;
        private Panel pan04_Backup;
        private Panel pan03_Backup;
        private Panel pan02_Backup;
        private Panel pan00_Backup;
        private Panel pan00_Backup_Top;
        private RadButton cmdBFDeleteItems;
        private RadButton cmdBFAddItems;
        private RadButton cmdBFSelectAll;
        private Panel pan00_Backup_Middle;
        private RadGridView gridBackupFolder;
        private RadLabel lblDropBackupFolder;
        private RadLabel lblDropUserAllow;
        private RadGridView gridPreDefinedExt;
        private RadSplitContainer splitBackupExt;
        private SplitPanel splitPanel3;
        private Panel panel1;
        private RadLabel lblPreDefinedExt;
        private SplitPanel splitPanel4;
        private Panel panel2;
        private RadLabel lblUserDefinedExt;
        private RadGridView gridUserDefinedExt;
        private RadButton cmdBackupFolder;
        private RadTextBox txtBackupFolder;
        private RadLabel lblBackupFolder;
        private RadLabel lblStartBackup;
        private RadLabel lblStartBackup_Status;
        private RadToggleSwitch chkStartBackup;
        private RadGroupBox grpMaxSize;
        private RadRadioButton optSize_500;
        private RadRadioButton optSize_200;
        private RadRadioButton optSize_100;
        private RadRadioButton optSize_300;
        private RadCheckBox chkExcludeWindow;
        private RadCheckBox chkDisplayBackup;
        private RadGridView gridBackupProcess;
        private Panel pan02_Backup_Middle;
        private Panel pan02_Backup_Top;
        private RadButton cmdBPDeleteItems;
        private RadButton cmdBPAddItems;
        private RadButton cmdBPSelectAll;
        private RadListView lstBlockControl_Backup;
        private RadGroupBox grpCurrentPolicy_Backup;
        private RadLabel lblBackupSize;
        private RadCheckBox chkExcludeWindow_Current;
        private RadCheckBox chkDisplayBackup_Current;
        private RadLabel lblStartBackup_Current;
        private RadLabel lblStartBackup_Status_Current;
        private RadToggleSwitch chkStartBackup_Current;
        private RadLabel lblBackupSize_Current;
        private Panel panBackupMain;
        private RadPageView backupPage;
        private RadPageViewPage backupPage_CurrentPolicy;
        private RadPageViewPage backupPage_EditPolicy;
        private RadPageViewPage backupPage_ViewLog;
        private RadPageViewPage backupPage_InitialBackup;
        private RadPageViewPage backupPage_OpenFolder;
        private RadPageViewPage backupPage_ToHome;
        private RadLabel lblTargetFolder;
        private RadTextBox txtBackupFolder_Current;
        private TelerikMetroTheme telerikMetroTheme1;
        private RadLabel lblRecentTime01;
        private RadLabel lblInitialBackup;
        private Panel panProgress;
        private RadLabel lblRemainTime;
        private RadLabel lblCaption02;
        private RadLabel lblFile;
        private RadLabel lblCaption01;
        /// <summary>
        /// There are two progress displays: the waiting bar shows activity with no known end, and
        /// pbProgress shows a measured fraction.
        /// </summary>
        private RadWaitingBar pbMarquee;
        private WaitingBarIndicatorElement waitingBarIndicatorElement2;
        private WaitingBarIndicatorElement waitingBarIndicatorElement1;
        private RadProgressBar pbProgress;
        private RadButton cmdBackupCancel;
        private RadButton cmdBackup;
        private RadTextBox txtBackupFolder_Initial;
        private RadLabel lblTargetFolder2;
        private RadLabel lblRecentTime02;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so their handlers can touch controls
        /// directly, but a slow handler freezes the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timerBackup;
        private RadTextBox txtBackupFolder_Allow;
        private RadLabel lblTargetFolder3;
        private RadLabel lblFilePermission;
        private RadLabel lblFilePermissionAllow;
        private RadToggleSwitch chkAllowFileOperation;
        private RadButton cmdOpenFolder;
        private Panel pan01_Backup;
        private RadLabel lblBasedOn;
        private RadRadioButton optBasedOnAllow;
        private RadRadioButton optBasedOnDisallow;
        private RadLabel lblMenu05_Backup;
        private Panel pan02_Backup_Disallow;
        private RadSplitContainer splitBackupExt_Disallow;
        private SplitPanel splitPanel1;
        private RadGridView gridPreDefinedExt_Disallow;
        private Panel panel5;
        private RadLabel lblPreDefinedExt_Disallow;
        private SplitPanel splitPanel2;
        private RadGridView gridUserDefinedExt_Disallow;
        private Panel panel6;
        private RadLabel lblUserDefinedExt_Disallow;
        private Panel panRansomMain;
        private RadPageView ransomPage;
        private RadPageViewPage ransomPage_CurrentPolicy;
        private RadPageViewPage ransomPage_EditPolicy;
        private RadPageViewPage ransomPage_ViewLog;
        private RadPageViewPage ransomPage_ToHome;
        private RadPageViewPage mainPage_Intro;
        private RadPageViewPage mainPage_RansomMain;
        private RadGridView gridViewBackupLog;
        private Panel panReportSub_backup;
        private Panel panBackupLog_Top;
        private RadTextBox txtSearch_Backup;
        private RadLabel lblSource_Backup;
        private RadLabel lblInterval_Backup;
        private RadSplitButton cmdToFile_Backup;
        private RadMenuItem mnuExportToExcel_Backup;
        private RadMenuItem mnuExportToCSV_Backup;
        private RadDateTimePicker dateFrom_Backup;
        private RadButton cmdSearch_Backup;
        private RadDateTimePicker dateTo_Backup;
        private RadPageViewPage mainPage_Purchase;
        private RadButton cmdPurchase;
        private RadLabel lblPurchase;
        private RadLabel lblProductType;
        private RadLabel lblProductType_c;
        private RadLabel lblExpireDate;
        private RadLabel lblExpireDate_c;
        private RadLabel lblSerialNo_c;
        private RadGroupBox grpAllowList;
        private RadGroupBox grpAllowList_Backup;
        private RadPdfViewer pdfIntro;
        /// <summary>
        /// This timer, like tmrIdleTime and tmrCloseMain below, is a Windows Forms timer with the
        /// same UI-thread behavior.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckRegisterUntilSuccess;
        private RadPageView BP_PageMain;
        private RadPageViewPage BP_UserDefined;
        private RadPageViewPage BP_PreDefined;
        private RadGridView gridBackupProcess_PreDefined;
        private RadLabel lblMinutes;
        private RadLabel lblUsingIdleTime;
        private RadSpinEditor intIdleTime;
        private RadCheckBox chkUsingIdleTime;
        private System.Windows.Forms.Timer tmrIdleTime;
        private System.Windows.Forms.Timer tmrCloseMain;
        private RadCheckBox chkBlockLogOnly;
        private RadLabel linkMainPage;
        private RadCheckBox chkDenyPopup;
        private RadCheckBox chkDenyPopup_Current;
        private RadLabel lblDropShadow;
        private RadPageView BF_PageMain;
        private RadPageViewPage BF_RansomWare;
        private RadPageViewPage BF_UserDefined;
        private RadGridView gridBackupRansomWareFolder;
        private RadLabel lblDropSecureFolder;
        private RadLabel lblDropBackupProcess;
        private RadButton cmdDelete_Backup;
        private RadButton cmdDelete;
        private RadButton cmdLicense;
        private Panel panLicense;
        private Panel panLicense_Bottom;
        private RadButton cmdLicenseCancel;
        private Panel panLicense_Action;
        private RadButton cmdLicenseOK;
        /// <summary>
        /// A masked edit box limits what can be typed to the pattern set on the control.
        /// </summary>
        private RadMaskedEditBox txtLicenseKey;
        private RadLabel lblLicLicensekey_c;
        private Panel panLicense_Middle;
        private Panel panLicense_Title;
        private RadButton cmdToHomeLicense;
        private RadLabel lblLicMessage;
        private RadLabel lblLicSerialNo_c;
        private RadLabel lblLicLinkDate;
        private RadLabel lblLicLinkDate_c;
        private RadLabel lblLicPurchaseCount;
        private RadLabel lblLicPurchaseCount_c;
        private RadLabel lblLicPurchaseDate;
        private RadLabel lblLicPurchaseDate_c;
        private RadLabel lblLicProductType;
        private RadLabel lblLicProductType_c;
        private RadLabel lblLicExpireDate;
        private RadLabel lblLicExpireDate_c;
        private RadLabel linkGetLicenseKey;
        private Panel panLicense_Current;
        private RadLabel lblProductInformation;
        private Panel panLicense_Middle_2;
        private RadLabel lblLicenseKeyInformation;
        private RadTextBox txtLicSerialNo;
        private RadTextBox txtSerialNo;
        private RadLabel lblLicenseKeyInformation_2;
        private RadTextBox txtLatestLicenseKey;
        private RadLabel lblLicLicensekey_c2;
        private Panel panLicense_Middle_3;
        private Panel panLicense_Info;
        private RadLabel lblBackupInfo;
        private RadPageViewPage backupPage_Main;
        private RadPageViewPage ransomPage_Main;
        private RadGridView gridBackupSource;
        private RadLabel lblSourceFolder;
        private RadGroupBox grpFullBackup;
        private Panel panReportSub_ransom;
        private Panel panReportMain_ransom;
        private RadLabel lblLogDeleteInfo_ransom;
        private RadButton cmdCloseReport;
        private Panel panReportMain_backup;
        private RadLabel lblLogDeleteInfo_backup;
        private RadButton cmdCloseReport_backup;
        private Panel panel7;

        /// <summary>
        /// Runs once for each form instance; the order of the calls below matters because each
        /// later step needs the controls that InitializeComponent creates.
        /// </summary>
        public frmBlockRansomMain()
        {
            // Instances that are not the master start minimized, with no title, and hidden. The
            // splash below is also shown only by the master.
            if (!clsGlobal.clsGlobal.g_IsMaster)
            {
                // Calling Hide on a form not yet shown only clears Visible, and a later Show or
                // Application.Run makes it visible again, so it is the minimized state and empty
                // title that keep it out of sight.
                this.WindowState = FormWindowState.Minimized;
                // With an empty Text, the window's taskbar entry and title bar show no caption.
                this.Text = "";
                this.Hide();
            }

            // The splash is shown on this thread before the main form is built below: GDI+ under
            // Mono is not thread-safe, and a splash painting on a thread of its own corrupted the
            // heap while this thread built the form. It is shown only when g_IsMaster is set.
            ShowSplash();

            // Designer controls are null until InitializeComponent runs, so every step that uses
            // them has to come after it.
            InitializeComponent();
            // InitializeStep runs before the language and image setup, so the step panels exist by
            // the time captions and images are applied to them.
            InitializeStep();
            InitializeLanguage();
            InitializeLanguage_License();
            SetToolbarFrame();
            SetImageToControls();
        }

        /// <summary>
        /// Shows SplashForm and paints it once; it stays up until the main form's Shown closes it.
        /// </summary>
        private void ShowSplash()
        {
            // The master check is made here as well as in the constructor's path, so calling this
            // from a non-master instance does nothing.
            if (clsGlobal.clsGlobal.g_IsMaster)
            {
                // The splash is kept in a global field so that code outside this method, such as
                // the form's Shown handling, can reach it later to close it.
                clsGlobal.clsGlobal.SplashForm = new frmSplash();
                clsGlobal.clsGlobal.SplashForm.Show();
                // DoEvents handles the pending messages so the splash paints before
                // InitializeComponent keeps the thread busy. It also runs any other message
                // already queued at this point.
                Application.DoEvents();
            }
        }
    }
}
