/*
 * Handles product registration and licensing for the application. It builds a per-machine key from
 * the volume that the program starts from and keeps a random key and an encrypted JSON product
 * record in the SQLite-backed store. It refreshes that record from web endpoints that answer in
 * JSON, with an ErrorCode and license fields. Almost every method reads or writes the static
 * fields of clsGlobal.clsGlobal, so call order matters. CheckRegisterProduct fills the machine
 * key, the random key and the cached product info before any dialog or server call uses them, and
 * server answers are copied into the globals before UpdateProdInfo persists them. Serial numbers
 * are also kept encrypted in the local-machine registry, one value per product class.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace clsRegister
{
    /// <summary>
    /// Each instance holds its own helper objects and retry counter. The license state itself lives
    /// in static globals, so every instance reads and changes the same values.
    /// </summary>
    public class clsRegister
    {
        /// <summary>
        /// Shared helper used for string replacement, encryption and decryption of stored values,
        /// message boxes and e-mail masking.
        /// </summary>
        private clsCommon.main refCommon = new clsCommon.main();
        private clsLog.main refLog = new clsLog.main();
        /// <summary>
        /// Counts calls to RetryCheckedRegisterUntilSuccess on this instance and is used only in
        /// its log lines. A new instance starts counting again from zero.
        /// </summary>
        private long dwCntOfRegisterRetry = 0;

        /// <summary>
        /// Results returned by GetProdInformationFromSite. The numbers are not the server's
        /// ErrorCode values: server -1 maps to Error_DB (2), 1 to Error_WrongSerialNo (3), 2 to
        /// Error_DuplicateSerialNo (4) and 3 to Error_WrongReActivateKey (5). Error_Network covers
        /// a missing connection, a failed request and an empty reply.
        /// </summary>
        public enum RegisterType
        {
            Error_Network = -1,
            Error_DB = 2,
            Error_WrongSerialNo = 3,
            Error_DuplicateSerialNo = 4,
            Error_WrongReActivateKey = 5,
            Expired = 6,
            Normal = 7,
        };

        public enum RegisterCheck
        {
            RC_Continue = -1,
            RC_QuitApplication = 2,
            RC_ReRegister = 3,
            Normal = 7,
        };

        /// <summary>
        /// Results returned by SetLinkLicenseKey. Error_NotDefined is returned for any server
        /// ErrorCode outside -1 to 3.
        /// </summary>
        public enum LicenseType
        {
            Error_Network = -1,
            Error_DB = 2,
            Error_WrongSerialNo = 3,
            Error_WrongLicenseKey = 4,
            Error_NotDefined = 5,
            Success = 6,
            AlreadyUsed = 7,
        };

        /// <summary>
        /// CharSet.Unicode binds to the wide-character form of the Win32 function, so both
        /// StringBuilder buffers are filled with UTF-16 text.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        static extern private bool GetVolumeInformation(string Volume, StringBuilder VolumeName, UInt32 VolumeNameSize, out UInt32 SerialNumber, out UInt32 SerialNumberLength, out UInt32 flags, StringBuilder fs, UInt32 fs_size);

        /// <summary>
        /// Returns exactly 15 characters derived from the volume GUID path of the drive the program
        /// starts from. For example, a name of the form \\?\Volume{0a1b2c3d-...}\ loses the word
        /// Volume, the backslashes, the question mark, the braces and the hyphens, is upper-cased,
        /// and keeps its first 15 hex digits, such as 0A1B2C3D.... Because the machine key takes up
        /// the first 15 characters of the HW value that GetProdInformationFromSite sends, changing
        /// this derivation changes the identity the server sees.
        /// </summary>
        private string GetPCUniqueKey()
        {
            string szOriginKey = "";
            StringBuilder szVolumeName = new StringBuilder(1024);
            // Takes the drive root, such as C:\, with its trailing backslash, which the
            // mount-point call expects. This assumes a drive-letter startup path. A network path
            // would give its first three characters instead.
            string szRootDrive = System.Windows.Forms.Application.StartupPath.Substring(0, 3);

            // The return value is not checked. If the call fails and the buffer stays empty, the
            // key becomes 15 hyphens through the padding below.
            clsCommon.main.GetVolumeNameForVolumeMountPoint(szRootDrive, szVolumeName, (uint)szVolumeName.Capacity);
            szOriginKey = szVolumeName.ToString();
            // Removes the word Volume regardless of case, before the punctuation is stripped.
            szOriginKey = refCommon.MyReplace(szOriginKey, "Volume", "", StringComparison.CurrentCultureIgnoreCase);

            // Remove Special Character
            szOriginKey = szOriginKey.Replace("\\", "");
            szOriginKey = szOriginKey.Replace("?", "");
            szOriginKey = szOriginKey.Replace("{", "");
            szOriginKey = szOriginKey.Replace("}", "");
            // Hyphens are stripped here and can appear again only as padding, so a hyphen in the
            // result always marks a short volume name.
            szOriginKey = szOriginKey.Replace("-", "");
            szOriginKey = szOriginKey.ToUpper();
            // The length is normalized to 15 so that the HW value sent later always splits at a
            // fixed position between the machine key and the random key.
            if (szOriginKey.Length > 15)
            {
                szOriginKey = szOriginKey.Substring(0, 15);
            }
            else if (szOriginKey.Length < 15)
            {
                // Example: a 10-character cleaned name gets 15 - 10 = 5 hyphens appended.
                int dwDiffCount = 15 - szOriginKey.Length;
                string szTemp = new string('-', dwDiffCount);
                szOriginKey += szTemp;
            }

            return szOriginKey;
        }

        /// <summary>
        /// Loads the stored random key into the global. When nothing is stored, the global ends up
        /// as the empty string, and CheckRegisterProduct treats that as the signal to create a new
        /// key.
        /// </summary>
        public void GetPCRandomKey()
        {
            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();
            string szRndKey = "";

            reg.GetRandomKey(ref szRndKey);
            clsGlobal.clsGlobal.g_PCRandomKey = szRndKey;
        }

        /// <summary>
        /// Generates a 20-character random string, saves it to the store and mirrors it into the
        /// global. Together with the 15-character machine key it forms the 35-character HW value.
        /// Calling this again replaces the key, so the server sees a different machine.
        /// </summary>
        public void SetPCRandomKey()
        {
            clsComFile.main refFile = new clsComFile.main();
            string szRndKey = refFile.RandomKeyString(20);
            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();

            reg.SetRegisterRandomKey(szRndKey);
            clsGlobal.clsGlobal.g_PCRandomKey = szRndKey;
        }

        /// <summary>
        /// Restores the license globals from the encrypted product record in the SQLite store, not
        /// from the Windows registry. The stored text is decrypted and parsed as JSON, so a value
        /// that does not decrypt to a JSON object makes JObject.Parse throw, and there is no catch
        /// here. When no record exists, every global is reset to an unregistered and expired state.
        /// </summary>
        public void GetProdInformationFromRegistry()
        {
            string szRegValue = "";
            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();
            bool isSuccess = reg.GetProdInfo(ref szRegValue);
            if (isSuccess && szRegValue.Length > 0)
            {
                string szJSONString = "";
                szJSONString = refCommon.DecryptString(szRegValue);
                JToken jo = JObject.Parse(szJSONString);
                // Each key is checked before the cast, so a record that lacks a key still loads,
                // with empty text or 0 for that field.
                string szSerialNo = (jo.SelectToken("SerialNo") != null) ? (string)jo.SelectToken("SerialNo") : "";
                int dwIsGenuine = (jo.SelectToken("IsGenuine") != null) ? (int)jo.SelectToken("IsGenuine") : 0;
                int dwIsExpired = (jo.SelectToken("IsExpired") != null) ? (int)jo.SelectToken("IsExpired") : 0;
                long dwUnixExpireDate = (jo.SelectToken("UnixExpireDate") != null) ? (long)jo.SelectToken("UnixExpireDate") : 0;
                int dwExpireRemainDay = (jo.SelectToken("ExpireRemainDay") != null) ? (int)jo.SelectToken("ExpireRemainDay") : 0;
                int dwUSBRemainCount = (jo.SelectToken("USBRemainCount") != null) ? (int)jo.SelectToken("USBRemainCount") : 0;
                int dwUnlimitedLicense = (jo.SelectToken("UnlimitedLicense") != null) ? (int)jo.SelectToken("UnlimitedLicense") : 0;
                string szEventPage = (jo.SelectToken("EventPage") != null) ? (string)jo.SelectToken("EventPage") : "";
                string szPayPage = (jo.SelectToken("PayPage") != null) ? (string)jo.SelectToken("PayPage") : "";
                string szMS2007_PDF_DownloadSite = (jo.SelectToken("MS2007-PDF") != null) ? (string)jo.SelectToken("MS2007-PDF") : "";
                string szOpenOffice_DownloadSite = (jo.SelectToken("OpenOffice") != null) ? (string)jo.SelectToken("OpenOffice") : "";
                string szEMail = (jo.SelectToken("EMail") != null) ? (string)jo.SelectToken("EMail") : "";
                string szLink_LicenseKey = (jo.SelectToken("Link_LicenseKey") != null) ? (string)jo.SelectToken("Link_LicenseKey") : "";
                long dwLink_PurchaseDate = (jo.SelectToken("Link_PurchaseDate") != null) ? (long)jo.SelectToken("Link_PurchaseDate") : 0;
                long dwLink_LinkDate = (jo.SelectToken("Link_LinkDate") != null) ? (long)jo.SelectToken("Link_LinkDate") : 0;
                long dwLink_YearCount = (jo.SelectToken("Link_YearCount") != null) ? (long)jo.SelectToken("Link_YearCount") : 0;
                long dwLink_USBCount = (jo.SelectToken("Link_USBCount") != null) ? (long)jo.SelectToken("Link_USBCount") : 0;

                clsGlobal.clsGlobal.g_SerialNo = szSerialNo;
                // Flags are stored as the integers 1 and 0. Any value other than 1 reads as false.
                if (dwIsGenuine == 1) clsGlobal.clsGlobal.g_IsGenuine = true; else clsGlobal.clsGlobal.g_IsGenuine = false;
                if (dwIsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true; else clsGlobal.clsGlobal.g_IsExpired = false;
                clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
                clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
                clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
                if (dwUnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true; else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                clsGlobal.clsGlobal.g_EventPage = szEventPage;
                clsGlobal.clsGlobal.g_PayPage = szPayPage;
                clsGlobal.clsGlobal.g_EMail = szEMail;
                clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite = szMS2007_PDF_DownloadSite;
                clsGlobal.clsGlobal.g_OpenOffice_DownloadSite = szOpenOffice_DownloadSite;
                clsGlobal.clsGlobal.g_Link_LicenseKey = szLink_LicenseKey;
                clsGlobal.clsGlobal.g_Link_PurchaseDate = dwLink_PurchaseDate;
                clsGlobal.clsGlobal.g_Link_LinkDate = dwLink_LinkDate;
                clsGlobal.clsGlobal.g_Link_YearCount = dwLink_YearCount;
                clsGlobal.clsGlobal.g_Link_USBCount = dwLink_USBCount;
            }
            else
            {
                clsGlobal.clsGlobal.g_SerialNo = "";
                clsGlobal.clsGlobal.g_IsGenuine = false;
                clsGlobal.clsGlobal.g_IsExpired = true;
                clsGlobal.clsGlobal.g_UnixExpireDate = 0;
                clsGlobal.clsGlobal.g_ExpireRemainDay = 0;
                clsGlobal.clsGlobal.g_USBRemainCount = 0;
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                clsGlobal.clsGlobal.g_EventPage = "";
                clsGlobal.clsGlobal.g_PayPage = "";
                clsGlobal.clsGlobal.g_EMail = "";
                clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite = "";
                clsGlobal.clsGlobal.g_OpenOffice_DownloadSite = "";
                clsGlobal.clsGlobal.g_Link_LicenseKey = "";
                clsGlobal.clsGlobal.g_Link_PurchaseDate = 0;
                clsGlobal.clsGlobal.g_Link_LinkDate = 0;
                clsGlobal.clsGlobal.g_Link_YearCount = 0;
                clsGlobal.clsGlobal.g_Link_USBCount = 0;
            }
        }

        /// <summary>
        /// Writes the current license globals to the store as an encrypted JSON record, unless the
        /// stored record already decrypts to exactly the same text. The key names must match those
        /// read by GetProdInformationFromRegistry. The comparison is purely textual, so any change
        /// to the spacing or key order below causes one rewrite on the next call even when no value
        /// changed.
        /// </summary>
        public void UpdateProdInfo()
        {
            string szRegValue = "";
            string szRegEncValue = "";
            // Built by concatenation in a fixed key order. Flags become 1 or 0, and numbers use
            // ToString. g_Link_SerialNo is not part of this record, so SetLinkLicenseKey's change
            // to it lives only in memory.
            string szJSONString = "{ " +
                    "\"SerialNo\" : \"" + clsGlobal.clsGlobal.g_SerialNo + "\"" +
                    ",  \"IsGenuine\" : " + (clsGlobal.clsGlobal.g_IsGenuine ? "1" : "0") +
                    ",  \"IsExpired\" : " + (clsGlobal.clsGlobal.g_IsExpired ? "1" : "0") +
                    ",  \"UnixExpireDate\" : " + clsGlobal.clsGlobal.g_UnixExpireDate.ToString() +
                    ",  \"ExpireRemainDay\" : " + clsGlobal.clsGlobal.g_ExpireRemainDay.ToString() +
                    ",  \"USBRemainCount\" : " + clsGlobal.clsGlobal.g_USBRemainCount.ToString() +
                    ",  \"UnlimitedLicense\" : " + (clsGlobal.clsGlobal.g_IsUnlimitedLicense ? "1" : "0") +
                    ",  \"EventPage\" : \"" + clsGlobal.clsGlobal.g_EventPage + "\"" +
                    ",  \"PayPage\" : \"" + clsGlobal.clsGlobal.g_PayPage + "\"" +
                    ",  \"EMail\" : \"" + clsGlobal.clsGlobal.g_EMail + "\"" +
                    ",  \"MS2007-PDF\" : \"" + clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite + "\"" +
                    ",  \"OpenOffice\" : \"" + clsGlobal.clsGlobal.g_OpenOffice_DownloadSite + "\"" +
                    ",  \"Link_LicenseKey\" : \"" + clsGlobal.clsGlobal.g_Link_LicenseKey + "\"" +
                    ",  \"Link_PurchaseDate\" : " + clsGlobal.clsGlobal.g_Link_PurchaseDate.ToString() +
                    ",  \"Link_LinkDate\" : " + clsGlobal.clsGlobal.g_Link_LinkDate.ToString() +
                    ",  \"Link_YearCount\" : " + clsGlobal.clsGlobal.g_Link_YearCount.ToString() +
                    ",  \"Link_USBCount\" : " + clsGlobal.clsGlobal.g_Link_USBCount.ToString() +
                    " }";

            szRegValue = "";
            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();
            bool isSuccess = reg.GetProdInfo(ref szRegValue);
            if (isSuccess && szRegValue.Length > 0)
            {
                string dec_szRegValue = "";
                dec_szRegValue = refCommon.DecryptString(szRegValue);
                // Identical text means nothing changed, so the write and its log line are skipped.
                if (szJSONString == dec_szRegValue)
                {
                    refLog.WriteLogFile("UpdateProdInfo ... Same ProdInfo.. so Skip to update registry", clsLog.main.LogType.Information);
                    return;
                }
            }

            // Only the encrypted form goes to the store, matching the decryption in
            // GetProdInformationFromRegistry.
            szRegEncValue = refCommon.EncryptString(szJSONString);
            isSuccess = reg.SetRegisterProdInfo(szRegEncValue);
            refLog.WriteLogFile("UpdateProdInfo ... Update ProdInfo Registry", clsLog.main.LogType.Information);
        }

        /// <summary>
        /// Startup gate that returns true when the application may continue. The steps must run in
        /// this order: the machine key, then the random key (created if missing), then the cached
        /// product record, because the dialogs and server calls read these globals. An empty serial
        /// opens the initial registration dialog. Otherwise the check dialog decides. OK returns
        /// true, Cancel returns false, and any other result reopens registration in NeedActivation
        /// mode.
        /// </summary>
        public bool CheckRegisterProduct()
        {
            // This must be set before any server request, because GetProdInformationFromSite sends
            // it as the first part of HW.
            clsGlobal.clsGlobal.g_PCUniqueKey = this.GetPCUniqueKey();

            GetPCRandomKey();
            // An empty key means the store has none, for example on a first run. A new one is
            // generated and saved.
            if (clsGlobal.clsGlobal.g_PCRandomKey == "")
            {
                refLog.WriteLogFile("PCRandomKey is null.. so calculate Random Key", clsLog.main.LogType.Information);
                SetPCRandomKey();
            }
            GetProdInformationFromRegistry();

            if (clsGlobal.clsGlobal.g_SerialNo == "")
            {
                refLog.WriteLogFile("SerialNo is Null.. so must execute Register Initial", clsLog.main.LogType.Warning);
                string szOldSerialNo = "";
                // The serial from the registry is used only to prefill the dialog. It comes back
                // empty unless it decrypts to exactly 23 characters.
                GetSerialNoToRegistry(clsGlobal.clsGlobal.g_ProductType, ref szOldSerialNo);

                JaldeRel.frmRegisterInitial frmRegInit = new JaldeRel.frmRegisterInitial("", szOldSerialNo);
                DialogResult ret = frmRegInit.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                JaldeRel.frmRegisterCheck frmRegCheck = new JaldeRel.frmRegisterCheck();
                DialogResult ret = frmRegCheck.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    return true;
                }
                else if (ret == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    // The mode string NeedActivation, with no serial, is passed when the check
                    // dialog closes with a result other than OK or Cancel.
                    JaldeRel.frmRegisterInitial frmRegInit = new JaldeRel.frmRegisterInitial("NeedActivation", "");
                    DialogResult retReg = frmRegInit.ShowDialog();
                    if (retReg == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
        }

        /// <summary>
        /// Asks the server to check a serial number for this machine and, on success, copies the
        /// answer into the globals and persists it. The request carries the product type, serial,
        /// HW key, reactivation key, region, UTC offset, language, e-mail flag, the three mark
        /// fields and the version. szEMail is cleared first and later set to the server's EMail
        /// value, even when ErrorCode reports an error. Returns Expired or Normal only after
        /// UpdateProdInfo has run.
        /// </summary>
        public RegisterType GetProdInformationFromSite(string szSerialNo, string szReActivateKey, bool bSendEMail, ref string szEMail)
        {
            // The three-letter Windows region name of the current region, such as USA, is sent as
            // CC.
            string szDataPath = System.Globalization.RegionInfo.CurrentRegion.ThreeLetterWindowsRegionName;
            szEMail = "";

            clsWEB.clsWEB web = new clsWEB.clsWEB();
            if (web.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("GetProdInformationFromSite -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return RegisterType.Error_Network;
            }

            string szDriveSerial = "";
            string szMainboardSerial = "";
            string szSystemVolumeSerial = "";

            // Read Mark info
            try
            {
                // The mark file is expected to hold three fields separated by pipes. Any other
                // field count, an empty field or a read failure makes all three fields COM. For
                // example, X|Y| has an empty third field, so all three become COM.
                string szMarkFilePath = System.Windows.Forms.Application.StartupPath + "\\markdata.dat";
                string szMarkInfo = System.IO.File.ReadAllText(szMarkFilePath);
                string[] arrayMark = szMarkInfo.Split('|');
                if (arrayMark.Length == 3)
                {
                    szDriveSerial = arrayMark[0];
                    szMainboardSerial = arrayMark[1];
                    szSystemVolumeSerial = arrayMark[2];
                }
                if (szDriveSerial == "" || szMainboardSerial == "" || szSystemVolumeSerial == "")
                {
                    szDriveSerial = "COM";
                    szMainboardSerial = "COM";
                    szSystemVolumeSerial = "COM";
                }
            }
            catch (Exception)
            {
                szDriveSerial = "COM";
                szMainboardSerial = "COM";
                szSystemVolumeSerial = "COM";
            }

            string szSendEMail = "0";
            if (bSendEMail)
            {
                szSendEMail = "1";
            }
            // The offset in hours, formatted with the current culture. For example, UTC+9 gives 9
            // and UTC+5:30 gives 5.5, or 5,5 in cultures that use a comma.
            TimeSpan localZone = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string url = "https://www.dalmeTix.com/prg/sp_CheckProduct_Ver.asp";
            // HW joins the 15-character machine key and the 20-character random key into 35
            // characters. Both globals must already be set, which CheckRegisterProduct does.
            string reqData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                "&SN=" + szSerialNo +
                                "&HW=" + clsGlobal.clsGlobal.g_PCUniqueKey + clsGlobal.clsGlobal.g_PCRandomKey + 
                                "&RK=" + szReActivateKey +
                                "&CC=" + szDataPath +
                                "&UTC=" + localZone.TotalHours.ToString() +
                                "&LC=" + clsLang.clsLang.g_LanguageCode +
                                "&SENDEMAIL=" + szSendEMail +
                                "&DC=" + szDriveSerial +
                                "&DN=" + szMainboardSerial +
                                "&DS=" + szSystemVolumeSerial +
                                "&VER=" + clsGlobal.clsGlobal.g_VersionNo;
            int nTimeOut = 10000;
            string szMsg = "";
            string szRetValue = "";
            bool isSuccess = web.GetDataFromWEB(url, reqData, nTimeOut, ref szRetValue, ref szMsg);
            if (isSuccess == false)
            {
                return RegisterType.Error_Network;
            }

            // A reply with no text is reported as a network error rather than a server error.
            if (szRetValue.Length == 0)
            {
                refLog.WriteLogFile("return value is blank on GetProdInformationFromSite", clsLog.main.LogType.Error);
                return RegisterType.Error_Network;
            }
            // The keys are read without the null checks used for the cached record, so the reply
            // must carry all of them, including on error codes, because parsing happens before the
            // switch.
            JToken jo = JObject.Parse(szRetValue);
            string szProdType = (string)jo.SelectToken("ProdType");
            int dwIsExpired = (int)jo.SelectToken("IsExpired");
            long dwUnixExpireDate = (long)jo.SelectToken("UnixExpireDate");
            int dwExpireRemainDay = (int)jo.SelectToken("ExpireRemainDay");
            int dwUSBRemainCount = (int)jo.SelectToken("USBRemainCount");
            int dwUnlimitedLicense = (int)jo.SelectToken("UnlimitedLicense");
            string szEventPage = (string)jo.SelectToken("EventPage");
            string szPayPage = (string)jo.SelectToken("PayPage");
            string szEMailCopy = (string)jo.SelectToken("EMail");
            string szMS2007_PDF_DownloadSite = (string)jo.SelectToken("MS2007-PDF");
            string szOpenOffice_DownloadSite = (string)jo.SelectToken("OpenOffice");
            string szLink_LicenseKey = (string)jo.SelectToken("Link_LicenseKey");
            long dwLink_PurchaseDate = (long)jo.SelectToken("Link_PurchaseDate");
            long dwLink_LinkDate = (long)jo.SelectToken("Link_LinkDate");
            long dwLink_YearCount = (long)jo.SelectToken("Link_YearCount");
            long dwLink_USBCount = (long)jo.SelectToken("Link_USBCount");
            int dwErrorCode = (int)jo.SelectToken("ErrorCode");

            szEMail = szEMailCopy;

            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();
            // ErrorCode 0 resets the stored status to 0 and continues. -1 also stores 0 but
            // returns Error_DB. Codes 1 to 3 store the code itself as the status and return. Any
            // other code is not matched, so it falls through and is handled as success.
            switch (dwErrorCode)
            {
                case 0:
                    reg.SetRegisterStstus(0);
                    break;
                case -1:
                    refLog.WriteLogFile("Return Error_DB From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    reg.SetRegisterStstus(0);
                    return RegisterType.Error_DB;
                case 1:
                    refLog.WriteLogFile("Return Error_WrongSerialNo From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    reg.SetRegisterStstus(dwErrorCode);
                    return RegisterType.Error_WrongSerialNo;
                case 2:
                    refLog.WriteLogFile("Return Error_DuplicateSerialNo From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    reg.SetRegisterStstus(dwErrorCode);
                    return RegisterType.Error_DuplicateSerialNo;
                case 3:
                    refLog.WriteLogFile("Return Error_DuplicateSerialNo (ReActivate) From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    reg.SetRegisterStstus(dwErrorCode);
                    return RegisterType.Error_WrongReActivateKey;
            }

            // The serial that was sent is stored, not one from the reply.
            clsGlobal.clsGlobal.g_SerialNo = szSerialNo;
            // Only ProdType G marks the product as genuine. Any other value, including a missing
            // one, clears the flag.
            if (szProdType == "G")
            {
                clsGlobal.clsGlobal.g_IsGenuine = true;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsGenuine = false;
            }
            if (dwIsExpired == 1)
            {
                clsGlobal.clsGlobal.g_IsExpired = true;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsExpired = false;
            }
            clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
            clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
            clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
            if (dwUnlimitedLicense == 1)
            {
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
            }

            clsGlobal.clsGlobal.g_EventPage = szEventPage;
            clsGlobal.clsGlobal.g_PayPage = szPayPage;
            clsGlobal.clsGlobal.g_EMail = szEMailCopy;
            clsGlobal.clsGlobal.g_MS2007_PDF_DownloadSite = szMS2007_PDF_DownloadSite;
            clsGlobal.clsGlobal.g_OpenOffice_DownloadSite = szOpenOffice_DownloadSite;
            clsGlobal.clsGlobal.g_Link_LicenseKey = szLink_LicenseKey;
            clsGlobal.clsGlobal.g_Link_PurchaseDate = dwLink_PurchaseDate;
            clsGlobal.clsGlobal.g_Link_LinkDate = dwLink_LinkDate;
            clsGlobal.clsGlobal.g_Link_YearCount = dwLink_YearCount;
            clsGlobal.clsGlobal.g_Link_USBCount = dwLink_USBCount;

            // Persisting before the expiry check means the expired state is saved too.
            UpdateProdInfo();
            if (clsGlobal.clsGlobal.g_IsExpired == true)
            {
                refLog.WriteLogFile("GetProdInformationFromSite :: Expired !!!", clsLog.main.LogType.Warning);
                return RegisterType.Expired;
            }
            else
            {
                refLog.WriteLogFile("GetProdInformationFromSite :: Normal Status !!!", clsLog.main.LogType.Information);
                return RegisterType.Normal;
            }
        }

        /// <summary>
        /// Links a license key to a serial number on the server. An empty reply here maps to
        /// Error_DB, while GetProdInformationFromSite treats the same case as a network error.
        /// Every field is read before the switch, so error replies must still carry all keys. On
        /// success the license globals are replaced, IsGenuine is set to true whatever the product
        /// type, and the record is persisted. The event page, pay page, download sites and e-mail
        /// globals are left unchanged.
        /// </summary>
        public LicenseType SetLinkLicenseKey(string szSerialNo, string szLicenseKey)
        {

            clsWEB.clsWEB web = new clsWEB.clsWEB();
            if (web.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("SetLinkLicenseKey -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return LicenseType.Error_Network;
            }

            TimeSpan localZone = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string url = "https://www.dalmeTix.com/prg/sp_LinkLicenseKey.asp";
            string reqData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                "&SN=" + szSerialNo +
                                "&LK=" + szLicenseKey +
                                "&UTC=" + localZone.TotalHours.ToString();
            int nTimeOut = 10000;
            string szMsg = "";
            string szRetValue = "";
            bool isSuccess = web.GetDataFromWEB(url, reqData, nTimeOut, ref szRetValue, ref szMsg);
            if (isSuccess == false)
            {
                refLog.WriteLogFile("SetLinkLicenseKey -- GetDataFromWEB. return Error_Network", clsLog.main.LogType.Error);
                return LicenseType.Error_Network;
            }

            if (szRetValue.Length == 0)
            {
                refLog.WriteLogFile("return value is blank on SetLinkLicenseKey", clsLog.main.LogType.Error);
                return LicenseType.Error_DB;
            }

            JToken jo = JObject.Parse(szRetValue);

            long dwLink_YearCount = (long)jo.SelectToken("Link_YearCount");
            long dwLink_USBCount = (long)jo.SelectToken("Link_USBCount");
            int dwIsExpired = (int)jo.SelectToken("IsExpired");
            long dwUnixExpireDate = (long)jo.SelectToken("UnixExpireDate");
            int dwUSBRemainCount = (int)jo.SelectToken("USBRemainCount");
            int dwExpireRemainDay = (int)jo.SelectToken("ExpireRemainDay");
            int dwUnlimitedLicense = (int)jo.SelectToken("UnlimitedLicense");
            string szLink_LicenseKey = (string)jo.SelectToken("Link_LicenseKey");
            long dwLink_PurchaseDate = (long)jo.SelectToken("Link_PurchaseDate");
            long dwLink_LinkDate = (long)jo.SelectToken("Link_LinkDate");
            string szLink_SerialNo = (string)jo.SelectToken("Link_SerialNo");
            int dwErrorCode = (int)jo.SelectToken("ErrorCode");

            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();
            switch (dwErrorCode)
            {
                case 0:
                    clsGlobal.clsGlobal.g_IsGenuine = true;
                    if (dwIsExpired == 1)
                    {
                        clsGlobal.clsGlobal.g_IsExpired = true;
                    }
                    else
                    {
                        clsGlobal.clsGlobal.g_IsExpired = false;
                    }
                    clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
                    clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
                    clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
                    if (dwUnlimitedLicense == 1)
                    {
                        clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
                    }
                    else
                    {
                        clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                    }
                    clsGlobal.clsGlobal.g_Link_YearCount = dwLink_YearCount;
                    clsGlobal.clsGlobal.g_Link_USBCount = dwLink_USBCount;
                    clsGlobal.clsGlobal.g_Link_LicenseKey = szLink_LicenseKey;
                    clsGlobal.clsGlobal.g_Link_PurchaseDate = dwLink_PurchaseDate;
                    clsGlobal.clsGlobal.g_Link_LinkDate = dwLink_LinkDate;
                    // Records the caller's serial as the linked one. The Link_SerialNo from the
                    // reply is used only for the AlreadyUsed case.
                    clsGlobal.clsGlobal.g_Link_SerialNo =  szSerialNo;
                    // The link data is persisted, except g_Link_SerialNo, which UpdateProdInfo
                    // does not write.
                    UpdateProdInfo();
                    refLog.WriteLogFile("Return Link Success on TB_License From SetLinkLicenseKey.", clsLog.main.LogType.Information);
                    return LicenseType.Success;
                case -1:
                    refLog.WriteLogFile("Return Error_DB From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_DB;
                case 1:
                    refLog.WriteLogFile("Return Error_WrongSerialNo From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_WrongSerialNo;
                case 2:
                    refLog.WriteLogFile("Return Error_Wrong License Key From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_WrongLicenseKey;
                case 3:
                    // Keeps the serial that the key is already linked to, so the caller can read
                    // it from the global after AlreadyUsed.
                    clsGlobal.clsGlobal.g_Link_SerialNo = szLink_SerialNo;
                    refLog.WriteLogFile("Return Error_ SerialNo is not null on TB_License (Mean already used licenseKey) From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.AlreadyUsed;
                default:
                    return LicenseType.Error_NotDefined;
            }
        }

        /// <summary>
        /// Refreshes the genuine, expiry, remaining-day, USB-count and unlimited flags for the
        /// current g_SerialNo. It does not call UpdateProdInfo, so these changes stay in memory
        /// until another method persists the record. A failed request shows the transport message
        /// in a message box. Every other failure only logs or returns without a message.
        /// </summary>
        public void GetLicense()
        {
            clsWEB.clsWEB web = new clsWEB.clsWEB();
            if (web.IsConnectedToWEB() == false)
            {
                refLog.WriteLogFile("GetLicense-- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return;
            }

            TimeSpan localZone = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string url = "https://www.dalmeTix.com/prg/sp_CheckLicense.asp";
            string reqData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                "&SN=" + clsGlobal.clsGlobal.g_SerialNo +
                                "&UTC=" + localZone.TotalHours.ToString();
            int nTimeOut = 10000;
            string szMsg = "";
            string szRetValue = "";
            bool isSuccess = web.GetDataFromWEB(url, reqData, nTimeOut, ref szRetValue, ref szMsg);
            if (isSuccess == false)
            {
                refCommon.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return;
            }

            if (szRetValue.Length == 0)
            {
                refLog.WriteLogFile("return value is blank on GetLicense", clsLog.main.LogType.Error);
                return;
            }

            JToken jo = JObject.Parse(szRetValue);
            string szProdType = (string)jo.SelectToken("ProdType");
            int dwIsExpired = (int)jo.SelectToken("IsExpired");
            long dwUnixExpireDate = (long)jo.SelectToken("UnixExpireDate");
            int dwExpireRemainDay = (int)jo.SelectToken("ExpireRemainDay");
            int dwUSBRemainCount = (int)jo.SelectToken("USBRemainCount");
            int dwUnlimitedLicense = (int)jo.SelectToken("UnlimitedLicense");
            int dwErrorCode = (int)jo.SelectToken("ErrorCode");
            // Any nonzero code leaves all globals as they were.
            if (dwErrorCode != 0)
            {
                refLog.WriteLogFile("Return Error_DB From GetLicense", clsLog.main.LogType.Warning);
                return;
            }

            if (szProdType == "G")
            {
                clsGlobal.clsGlobal.g_IsGenuine = true;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsGenuine = false;
            }
            if (dwIsExpired == 1)
            {
                clsGlobal.clsGlobal.g_IsExpired = true;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsExpired = false;
            }
            clsGlobal.clsGlobal.g_UnixExpireDate = dwUnixExpireDate;
            clsGlobal.clsGlobal.g_ExpireRemainDay = dwExpireRemainDay;
            clsGlobal.clsGlobal.g_USBRemainCount = dwUSBRemainCount;
            if (dwUnlimitedLicense == 1)
            {
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
            }
            else
            {
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
            }
            return;
        }


        /// <summary>
        /// Decides whether the application continues, and in which mode, through g_IsMaster. When a
        /// password is stored, a first argument of /guest (any case) starts guest mode without a
        /// prompt. Otherwise the logon dialog grants master mode on OK and guest mode on any other
        /// result, and both paths continue. With no stored password, the password dialog must end
        /// in OK to continue, followed by the license and register checks below.
        /// </summary>
        public bool CheckPassword()
        {
            bool bRetValue = false;
            string szPassword = "";
            clsSQLite.clsSQLite reg = new clsSQLite.clsSQLite();
            reg.GetPassword(ref szPassword);         

            if (szPassword.Length != 0)
            {
                clsGlobal.clsGlobal.g_Password = szPassword;
                string[] args = System.Environment.GetCommandLineArgs();
                // args[0] is the program path, so args[1] is the first real argument.
                if (args.Length >= 2 && args[1].ToLower() == "/guest")
                {
                    bRetValue = true;
                    clsGlobal.clsGlobal.g_IsMaster = false;
                }
                else
                {
                    JaldeRel.frmLogon frm = new JaldeRel.frmLogon(clsLang.clsLang.msg_logon);
                    DialogResult ret = frm.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        bRetValue = true;
                        clsGlobal.clsGlobal.g_IsMaster = true;
                    }
                    else
                    {
                        // Declining the logon still lets the application run, only without master
                        // rights.
                        bRetValue = false;
                        refLog.WriteLogFile("password is not inputted. so run application as guest mode", clsLog.main.LogType.Information);
                        clsGlobal.clsGlobal.g_IsMaster = false;
                        bRetValue = true;
                    }
                }
            }
            else
            {
                JaldeRel.frmPassword frm = new JaldeRel.frmPassword();
                DialogResult ret = frm.ShowDialog();
                if (ret == DialogResult.OK)
                {
                    bRetValue = true;
                    clsGlobal.clsGlobal.g_IsMaster = true;

                    // Inpust password
                    if (clsGlobal.clsGlobal.g_IsGenuine == false)
                    {
                        JaldeRel.frmLicenseResult frmLic = new JaldeRel.frmLicenseResult(true);
                        frmLic.ShowDialog();
                    }

                    // When the license is expired, only an OK from the register check keeps the
                    // return value true. Any other result stops the application.
                    if (clsGlobal.clsGlobal.g_IsExpired == true)
                    {
                        JaldeRel.frmRegisterCheck frmRegCheck = new JaldeRel.frmRegisterCheck();
                        DialogResult retReg = frmRegCheck.ShowDialog();
                        if (retReg == DialogResult.OK)
                        {
                            bRetValue = true;
                        }
                        else if (ret == DialogResult.Cancel)
                        {
                            bRetValue = false;
                        }
                        else
                        {
                            bRetValue = false;
                        }
                    }
                }
                else
                {
                    bRetValue = false;
                }
            }

            return bRetValue;
        }

        /// <summary>
        /// Asks the server to send the password for the current serial to its registered e-mail.
        /// Returns true whenever the server gives one of the known codes 0 to 3, after showing the
        /// matching message, so true means a definite answer, not that a password was sent. Returns
        /// false on no connection, a failed request, an empty reply or an unknown code.
        /// </summary>
        public bool GetPassword(Form parent)
        {
            string szMsg;

            clsWEB.clsWEB web = new clsWEB.clsWEB();
            if (web.IsConnectedToWEB() == false)
            {
                szMsg = clsLang.clsLang.msg_register_network_fail;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Get password from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string url = "https://www.dalmeTix.com/prg/sp_GetPassword.asp";
            string reqData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                "&SN=" + clsGlobal.clsGlobal.g_SerialNo +
                                "&LC=" + clsLang.clsLang.g_LanguageCode;
            int nTimeOut = 10000;
            string szMsgFromCli = "";
            string szRetValue = "";
            bool isSuccess = web.GetDataFromWEB(url, reqData, nTimeOut, ref szRetValue, ref szMsgFromCli);
            if (isSuccess == false)
            {
                refCommon.ShowMyMessageBox(parent, szMsgFromCli, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail Get password from Server", clsLog.main.LogType.Error);
                return false;
            }

            if (szRetValue.Length == 0)
            {
                szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[GetPassword:Length=0]");
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("return value is blank on Get password from Server", clsLog.main.LogType.Error);
                return false;
            }
            JToken jo = JObject.Parse(szRetValue);
            int dwErrorCode = (int)jo.SelectToken("ErrorCode");
            
            switch (dwErrorCode)
            {
                case 0:
                    string szEMailOrigin = "";
                    szEMailOrigin = (string)jo.SelectToken("EMail");
                    // The address is masked before it is shown in the confirmation message.
                    string szMask = refCommon.SetEMailMask(szEMailOrigin);
                    szMsg = string.Format(clsLang.clsLang.msg_password_success_send, szMask);
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    return true;
                case 1:
                    szMsg = clsLang.clsLang.msg_password_not_register_serialno;
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 1", clsLog.main.LogType.Error);
                    return true;
                case 2:
                    szMsg = clsLang.clsLang.msg_password_not_register_email;
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 2", clsLog.main.LogType.Error);
                    return true;
                case 3:
                    szMsg = clsLang.clsLang.msg_password_not_register_password;
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    refLog.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 3", clsLog.main.LogType.Error);
                    return true;
                default:
                    szMsg = clsLang.clsLang.msg_register_internal_error;
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    refLog.WriteLogFile(string.Format("Fail JSON on GetPassword.. ErrorCode = internal error. JSON={0}", szRetValue), clsLog.main.LogType.Error);
                    return false;
            }
        }

        /// <summary>
        /// Asks the server to send the license key for g_EMail. Codes 0 and 1 show a notice with
        /// the masked address and return true. No connection, a failed request, an empty reply or
        /// any other code shows an error and returns false.
        /// </summary>
        public bool GetLicenseKey(Form parent)
        {
            string szMsg;

            clsWEB.clsWEB web = new clsWEB.clsWEB();
            if (web.IsConnectedToWEB() == false)
            {
                szMsg = clsLang.clsLang.msg_register_network_fail;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Get License Key from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string url = "https://www.dalmeTix.com/prg/sp_GetLicenseKey.asp";
            string reqData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                "&EMAIL=" + clsGlobal.clsGlobal.g_EMail +
                                "&LC=" + clsLang.clsLang.g_LanguageCode;
            int nTimeOut = 10000;
            string szMsgFromCli = "";
            string szRetValue = "";
            bool isSuccess = web.GetDataFromWEB(url, reqData, nTimeOut, ref szRetValue, ref szMsgFromCli);
            if (isSuccess == false)
            {
                refCommon.ShowMyMessageBox(parent, szMsgFromCli, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail Get LicenseKey from Server", clsLog.main.LogType.Error);
                return false;
            }

            if (szRetValue.Length == 0)
            {
                szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[GetLicenseKey:Length=0]");
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("return value is blank on Get LicenseKey from Server", clsLog.main.LogType.Error);
                return false;
            }
            JToken jo = JObject.Parse(szRetValue);
            int dwErrorCode = (int)jo.SelectToken("ErrorCode");

            switch (dwErrorCode)
            {
                case 0:
                    string szEMailOrigin = clsGlobal.clsGlobal.g_EMail;
                    string szMask = refCommon.SetEMailMask(szEMailOrigin);
                    szMsg = string.Format(clsLang.clsLang.msg_licensekey_success_send, szMask);
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    return true;
                case 1:
                    string szEMail = clsGlobal.clsGlobal.g_EMail;
                    string szFilterEMail = refCommon.SetEMailMask(szEMail);
                    szMsg = string.Format(clsLang.clsLang.msg_licensekey_not_exist, szFilterEMail);
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    return true;
                default:
                    szMsg = clsLang.clsLang.msg_register_internal_error;
                    refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    refLog.WriteLogFile(string.Format("Fail JSON on GetLicenseKey.. ErrorCode = internal error. JSON={0}", szRetValue), clsLog.main.LogType.Error);
                    return false;
            }
        }

        /// <summary>
        /// Requests an e-mail verification key for szEMail and hands it back through the ref
        /// parameter. Only a Key of exactly 6 characters counts as success. On every false path
        /// szVerificationKey is left as the caller passed it.
        /// </summary>
        public bool GetVerificationEMailKey(Form parent, string szEMail, ref string szVerificationKey)
        {
            string szMsg;

            clsWEB.clsWEB web = new clsWEB.clsWEB();
            if (web.IsConnectedToWEB() == false)
            {
                szMsg = clsLang.clsLang.msg_register_network_fail;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Get EMail verification Key from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string url = "https://www.dalmeTix.com/prg/sp_VerificationEmail.asp";
            string reqData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                "&EMAIL=" + szEMail +
                                "&LC=" + clsLang.clsLang.g_LanguageCode;
            int nTimeOut = 10000;
            string szMsgFromCli = "";
            string szRetValue = "";
            bool isSuccess = web.GetDataFromWEB(url, reqData, nTimeOut, ref szRetValue, ref szMsgFromCli);
            if (isSuccess == false)
            {
                refCommon.ShowMyMessageBox(parent, szMsgFromCli, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("Fail Get EMail verification Key from Server", clsLog.main.LogType.Error);
                return false;
            }

            if (szRetValue.Length == 0)
            {
                szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[GetVerificationEMailKey:Length=0]");
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile("return value is blank on Get EMail verification Key from Server", clsLog.main.LogType.Error);
                return false;
            }
            JToken jo = JObject.Parse(szRetValue);
            string szKey = (string)jo.SelectToken("Key");
            
            if (szKey.Length == 6)
            {
                szVerificationKey = szKey;
                return true;
            }
            else
            {
                szMsg = clsLang.clsLang.msg_register_internal_error;
                refCommon.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                refLog.WriteLogFile(string.Format("Fail JSON on GetVerificationEMailKey.. ErrorCode = internal error. JSON={0}", szRetValue), clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Meant to be called repeatedly until one definite server answer arrives. Network and DB
        /// errors leave g_IsCheckedRegister false, so the next call tries again. Wrong serial,
        /// duplicate serial, wrong reactivation key, Expired and Normal all set it true, and after
        /// that every call returns at once. It sends the cached serial with no reactivation key and
        /// no e-mail request.
        /// </summary>
        public void RetryCheckedRegisterUntilSuccess()
        {
            if (clsGlobal.clsGlobal.g_IsCheckedRegister == true)
            {
                // Already Checked ... after That time..
                return;
            }
            // The counter is incremented before the request, so the first attempt logs try=1.
            dwCntOfRegisterRetry++;
            string szEMail = "";
            RegisterType ret = GetProdInformationFromSite(clsGlobal.clsGlobal.g_SerialNo, "", false, ref szEMail);

            switch (ret)
            {
                case RegisterType.Error_Network:
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_NetWork", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    return;
                case RegisterType.Error_DB:
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_DB", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    return;
                case RegisterType.Error_WrongSerialNo:
                    // Skip       
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_WrongSerialNo", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    return;
                case RegisterType.Error_DuplicateSerialNo:
                    // Skip       
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_DuplicateSerialNo", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    return;
                case RegisterType.Error_WrongReActivateKey:
                    // Skip       
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_WrongReActivateKey", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    return;
                case RegisterType.Expired:
                    // Expired
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Expired", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                    return;
                // Reached only for Normal, since every other RegisterType value has its own case.
                default:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refLog.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Normal", dwCntOfRegisterRetry), clsLog.main.LogType.Information);
                    return;
            }
        }

        /// <summary>
        /// Saves the serial encrypted under HKEY_LOCAL_MACHINE\SOFTWARE\PartWinClass, in a value
        /// named Data plus the product class. For example, class 3 gives Data3. Writing under
        /// HKEY_LOCAL_MACHINE usually needs elevated rights.
        /// </summary>
        public void SetSerialNoToRegistry(int dwProdClass, string szSerialNo)
        {
            string szRegSubKey = "Data" + dwProdClass.ToString();
            string szEncryptedSerialNo = refCommon.EncryptString(szSerialNo);
            comRegistry.main refReg = new comRegistry.main();
            refReg.MyRegistrySetValue(RegistryHive.LocalMachine, "SOFTWARE\\PartWinClass", szRegSubKey, szEncryptedSerialNo, RegistryValueKind.String);
        }

        /// <summary>
        /// Reads the value written by SetSerialNoToRegistry for the same product class. szSerialNo
        /// is cleared first and stays empty unless a stored value decrypts to exactly 23
        /// characters.
        /// </summary>
        public void GetSerialNoToRegistry(int dwProdClass, ref string szSerialNo)
        {
            szSerialNo = "";
            string szRegSubKey = "Data" + dwProdClass.ToString();
            string szEncryptedSerialNo = "";
            // Whatever object the helper leaves here is read through ToString. If the initial
            // empty StringBuilder is still there, its text is empty and nothing is decrypted.
            object szRegValue = new StringBuilder(256);
            comRegistry.main refReg = new comRegistry.main();
            refReg.MyRegistryGetValue(RegistryHive.LocalMachine, "SOFTWARE\\PartWinClass", szRegSubKey, ref szRegValue, RegistryValueKind.String);

            if (szRegValue != null && szRegValue.ToString().Length != 0)
            {
                szEncryptedSerialNo = szRegValue.ToString();
            }

            if (szEncryptedSerialNo.Length > 0)
            {
                szEncryptedSerialNo = refCommon.DecryptString(szEncryptedSerialNo);
                // Any other length, including decrypted text that does not look like a serial,
                // leaves the result empty. CheckRegisterProduct then opens the initial dialog
                // without a prefilled serial.
                if (szEncryptedSerialNo.Length == 23)
                {
                    szSerialNo = szEncryptedSerialNo;
                }
            }
        }
    }
}
