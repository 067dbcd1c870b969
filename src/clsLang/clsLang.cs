/*
 * Chooses the user-interface language and loads its text into process-wide static string fields.
 * makeLanguageCode fills a drop-down from the master list, keeping only languages whose
 * lang_<code>.ini exists, and preselects the code stored in the HKLM Language value. SetLanguage
 * checks the file, writes that registry value, sets g_LanguageCode, calls GetLanguage to reload
 * and then reports the code through SetLanguageCodeToTable; SetLanguage_OnlySetRegistry does the
 * same without the reload. GetLanguage reads the registry value back, shows frmSetLanguage when it
 * is empty, falls back to lang_en.ini when the chosen file is absent, parses the file as JSON and
 * passes it to GetString, which copies one key into each msg_ field. The registry value links
 * these steps, so it must be written before any reload that should pick up a new choice.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using clsCommon;
using System.IO;
using Newtonsoft.Json.Linq;
using JaldeRel;

namespace clsLang
{
    /// <summary>
    /// Holds the language list logic and every user-interface string as static fields, so one load
    /// through any instance changes the text every form sees. The strings are process-wide; there
    /// is no per-instance copy.
    /// </summary>
    public class clsLang
    {
        /// <summary>
        /// Each clsLang instance creates its own log helper. The msg_ fields it fills are static,
        /// so several instances share one set of strings while each logs through its own helper
        /// object.
        /// </summary>
        private clsLog.main refLog = new clsLog.main();
        /// <summary>
        /// Also created per instance. Every registry read and write in this class goes through this
        /// object with the same hive, key path and value name, so the four methods that touch the
        /// registry agree on where the language code is stored.
        /// </summary>
        private comRegistry.main refRegistry = new comRegistry.main();

        // 기본언어코드는 영어
        public static string  g_LanguageCode="en";
        /// <summary>
        /// Fills the drop-down with the languages that are both listed in the master file and
        /// present on disk, then selects the stored language. If none matches, it selects the first
        /// entry. Each item's Tag holds the language code, and the other methods expect that code.
        /// </summary>
        public void makeLanguageCode(RadDropDownList cboCtrl)
        {
            // filename is reused: first it holds the master list path, then each candidate
            // language file path built inside the loop.
            string filename;
            string line;
            string[] lines;
            // data1 receives the display name and data2 the code. Both are overwritten on every
            // accepted line, so nothing carries over from one line to the next.
            string data1, data2;
            string[] split_data;
            // value stays empty unless the registry gives back a non-empty string, and an empty
            // value skips the matching loop entirely.
            string value;

            // Clearing first means the control ends up empty rather than stale when the master
            // file is missing or lists nothing usable.
            cboCtrl.Items.Clear();

            // The master list sits next to the executable in the Language folder, so it depends on
            // the install location and not on the working directory.
            filename= Application.StartupPath + @"\Language\lang_Main.ini";

            // With no master list the drop-down stays empty and nothing is selected. Callers
            // reading SelectedIndex then get -1.
            if (File.Exists(filename) == false)
            {
                // Returning here also skips the registry read, so a stored language is not applied
                // even if one exists.
                return;
            }

            // The master list is read as UTF-16 (Encoding.Unicode). A file saved as UTF-8 or ANSI
            // would not split on tabs as expected, and every line would be skipped.
            lines = File.ReadAllLines(filename, Encoding.Unicode);

            // From here on, filename holds one language file path at a time. The master list path
            // is no longer needed because ReadAllLines has already loaded every line.
            filename = "";
            // Lines are visited in file order. That order becomes the drop-down order and decides
            // which language sits at index 0 for the fallback at the end.
            foreach(var  t in lines)
            {
                line = t;
                // Each line has the form "display name<TAB>code", for example "English\ten" gives
                // the name "English" and the code "en".
                split_data = line.Split('\t');

                // Only lines with exactly two fields count. Blank lines, comment lines, or lines
                // with an extra tab are silently skipped.
                if( split_data.Length==2 )
                {
                    // Neither field is trimmed. A line whose code has a trailing space, such as
                    // "en ", produces Language\lang_en .ini. That name does not match lang_en.ini,
                    // so the language is skipped even though the English file is present.
                    data1 = split_data[0];
                    // data2 keeps the case written in the master list. On a default Windows file
                    // system lang_KO.ini and lang_ko.ini name the same file, so the existence
                    // check passes either way, but the Tag still carries the case from the list.
                    data2 = split_data[1];

                    // The code becomes part of the file name, for example "ko" gives
                    // Language\lang_ko.ini. The language files carry an .ini extension but are
                    // parsed as JSON in GetLanguage.
                    filename = Application.StartupPath + @"\Language\lang_" + data2+".ini";
                    // A language is offered only if its file exists. A listed language without a
                    // file never appears, so the user cannot pick it.
                    if( File.Exists( filename)==true)
                    {
                        // Tag is set on the item just added, the last index. Inserting or sorting
                        // between these two lines would attach the code to the wrong item.
                        cboCtrl.Items.Add(data1);
                        // Nothing checks whether a display name or code was already added. Two
                        // master lines with the same name become two separate items, each with its
                        // own Tag.
                        cboCtrl.Items[cboCtrl.Items.Count - 1].Tag = data2;
                  }
                }
            }


            // The stored language is read from HKLM, the same value SetLanguage writes. Reading it
            // can need the rights that writing it needs.
            value = "";
            // The buffer is passed by reference as an object, so the callee may replace it or set
            // it to null. The null check below covers that.
            object buffer1 = new StringBuilder(32);
            // The call fills buffer1 by reference. When it comes back null or empty, value stays
            // "" and the selection falls through to index 0 below.
            refRegistry.MyRegistryGetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", ref buffer1, RegistryValueKind.String);
            // An empty or absent registry value is treated the same as no stored language.
            if (buffer1 != null && buffer1.ToString().Length != 0)
            {
                // ToString gives the stored code. While buffer1 is still the StringBuilder created
                // above, that is its current contents.
                value = buffer1.ToString();
            }

            // A value that names no listed language runs through the loop without a match and
            // reaches the index-0 fallback. For example, a stored "fr" leads to the first item
            // when the master list offers only "en" and "ko".
            if (value.Length > 0)
            {
                // Only items added by the loop above are scanned. A stored code whose language
                // file has since been removed never matches, because its item was never added.
                for (int i = 0; i < cboCtrl.Items.Count; i++)
                {
                    // The Tag set above is always a string here, because items are only ever added
                    // together with their code.
                    string language_code = (string)cboCtrl.Items[i].Tag;

                    // The comparison ignores case, so a stored "KO" still selects the "ko" item.
                    if (language_code.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Stops at the first match. If the master file lists a code twice, the
                        // earlier entry wins.
                        cboCtrl.SelectedIndex = i;
                        // Returning here keeps the stored choice from being overwritten by the
                        // index-0 fallback below.
                        return;
                    }
                }
            }

            // Falls back to the first listed language when nothing is stored or the stored code is
            // no longer installed. That is not necessarily English; it is whatever the master file
            // lists first.
            if (cboCtrl.Items.Count > 0)
            {
                // Setting SelectedIndex can raise the drop-down's selection-changed event. A
                // handler the caller has attached can therefore run here and at the match above,
                // not only when the user picks an item.
                cboCtrl.SelectedIndex = 0;
            }

        }

        // 언어 파일을 변경합니다
        public Boolean SetLanguage(String szLangName, String szLangCode)
        {
            String szMessage;
            String szLangFileName;

            // Built with the same rule as in makeLanguageCode, so any code offered by the
            // drop-down passes this check unless the file was removed in between.
            szLangFileName = Application.StartupPath + @"\Language\lang_" + szLangCode + ".ini";

            // The log line records the full path, so a missing-file failure below can be traced to
            // the exact path that was tested.
            szMessage = String.Format("language file is {0} on SetLanguage", szLangFileName);
            refLog.WriteLogFile(szMessage, clsLog.main.LogType.Information);

            //파일이 없으면 실패
            if (File.Exists(szLangFileName) == false)
            {
                // The display name, not the code, goes into the message shown to the user.
                szMessage = String.Format("There is no {0} language file\nPlease select another language", szLangName);
                // 경고 메세지 출력
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Warning);
                // The helper object is created only on this failure path. The success path shows
                // nothing to the user.
                clsCommon.main objCommon = new clsCommon.main();
                // The message box has no owner window, so it may not sit in front of the calling
                // form.
                objCommon.ShowMyMessageBox(null, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                // Returning false before any registry write leaves the stored language,
                // g_LanguageCode and every msg_ field unchanged. The caller can keep its current
                // selection.
                return false;
            }

            // The registry must be written before GetLanguage runs, because GetLanguage reads the
            // code from the registry, not from the parameter. Swapping these steps would reload
            // the previous language.
            refRegistry.MyRegistrySetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", szLangCode, RegistryValueKind.String);

            // Set here so the value is right even before the reload. GetLanguage then sets it
            // again from the registry and may change it to "en" if the file vanished in the
            // meantime.
            g_LanguageCode = szLangCode;

            // Reloads every static string. Forms already on screen keep the text they copied
            // earlier until they read the fields again.
            GetLanguage();

            // Sends g_LanguageCode after the reload, so the server receives the code actually in
            // use, including an "en" fallback.
            SetLanguageCodeToTable(g_LanguageCode);

            // true only means the file existed and the registry was written. If parsing fails
            // inside GetLanguage, it shows its own message and control still reaches here, after
            // the server call.
            return true;
        }

        // 언어 파일을 변경합니다
        public Boolean SetLanguage_OnlySetRegistry(String szLangName, String szLangCode)
        {
            String szMessage;
            String szLangFileName;

            // The same existence check as SetLanguage, so a code is never stored unless its file
            // exists at this moment.
            szLangFileName = Application.StartupPath + @"\Language\lang_" + szLangCode + ".ini";

            // The method name at the end of the message tells this path apart from SetLanguage in
            // the log, since both otherwise log the same text.
            szMessage = String.Format("language file is {0} on SetLanguage_OnlySetRegistry", szLangFileName);
            refLog.WriteLogFile(szMessage, clsLog.main.LogType.Information);

            //파일이 없으면 실패
            if (File.Exists(szLangFileName) == false)
            {
                // This is the same user-facing text as SetLanguage, with the display name filled
                // in, so a choice shown as "Korean" yields "There is no Korean language file".
                szMessage = String.Format("There is no {0} language file\nPlease select another language", szLangName);
                // 경고 메세지 출력
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Warning);
                clsCommon.main objCommon = new clsCommon.main();
                objCommon.ShowMyMessageBox(null, szMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                // Nothing is written to the registry and no server call is made on this path. A
                // refused choice leaves nothing behind except the two log entries.
                return false;
            }

            // This registry value is what GetLanguage reads on its next run, so this line is what
            // makes the choice take effect later.
            refRegistry.MyRegistrySetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", szLangCode, RegistryValueKind.String);

            // g_LanguageCode now names the new language while the msg_ fields still hold the old
            // text. Code reading both can see them disagree until a reload.
            g_LanguageCode = szLangCode;

            // The server receives szLangCode unchanged, because nothing between the assignment
            // above and this call replaces g_LanguageCode. No text has been reloaded at this
            // point.
            SetLanguageCodeToTable(g_LanguageCode);

            // As in SetLanguage, true reflects only the file check and the registry write. The
            // outcome of the web call is not examined.
            return true;
        }


        // 사전설정언어를 가져옵니다.
        // 이전에 설정되어진 언어가 없으면 언어 선택창을 띄운 뒤 언어파일을 읽어들여 변수에 할당합니다.


        public void GetLanguage()
        {
            // lang_code stays empty when both registry reads give nothing. The path built from it
            // is then Language\lang_.ini.
            string lang_code;
            string szMessage;
            // langFileName starts as the requested language's path and may be replaced by the
            // English path. Whichever value it holds is the only file read afterwards.
            string langFileName;

            //프로그램을 레지스트에서 언어코드를 읽어서 전역변수에 저장합니다.
            lang_code = "";

            // 32 is only the starting capacity. Longer values depend on how the registry helper
            // fills the buffer.
            object buffer1 = new StringBuilder(32);
            // This read fills buffer1 in place. The same variable is passed again in the else
            // branch, so the second read starts from whatever the first one left in it.
            refRegistry.MyRegistryGetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", ref buffer1, RegistryValueKind.String);
            // The null test comes first, so ToString is never called on a null reference. An empty
            // string counts as "no language stored", just like null.
            if (buffer1 != null && buffer1.ToString().Length != 0)
            {
                lang_code = buffer1.ToString();
            }
            else
            {
                // Shown only when no language is stored, normally the first run. The dialog is
                // expected to write the registry value; nothing here checks how it was closed.
                frmSetLanguage language_form = new frmSetLanguage();
                // ShowDialog blocks until the dialog closes. The dialog is not disposed here.
                language_form.ShowDialog();

                // 다시 읽는다.
                refRegistry.MyRegistryGetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", ref buffer1, RegistryValueKind.String);
                // After the dialog the value can still be empty, for example if nothing was
                // written while the dialog was open. lang_code then stays "" and the English
                // fallback below applies.
                if (buffer1 != null && buffer1.ToString().Length != 0)
                {
                    lang_code = buffer1.ToString();
                }
            }

            // With lang_code "" this builds Language\lang_.ini. With "ko" it builds
            // Language\lang_ko.ini, the same rule used by makeLanguageCode and both SetLanguage
            // methods.
            langFileName = Application.StartupPath + @"\Language\lang_" + lang_code + ".ini";

            // Set before the existence check so the requested code is kept when its file exists.
            // It is overwritten with "en" just below when it does not.
            g_LanguageCode = lang_code;

            // 만약 파일이 존재 하지 않으면 무조건 영문 처리한다.
            if (File.Exists(langFileName) == false)
            {
                // English is the fixed fallback, for example when the stored code is "fr" and
                // lang_fr.ini has been removed. The registry keeps "fr", so the fallback happens
                // again on every load until another language is chosen.
                langFileName = Application.StartupPath + @"\Language\lang_en.ini";
                // Only g_LanguageCode changes to "en". lang_code keeps the requested value, and
                // the error log below reports that value as code.
                g_LanguageCode = "en";
            }



            // When even the English file is missing, nothing is loaded and the fields keep their
            // current values. On first load those are the empty strings from the declarations.
            // Only a log entry records this; the user sees no message.
            if (File.Exists(langFileName) == false)
            {
                // Both the English path and the requested code are logged. For example, with "fr"
                // stored and neither lang_fr.ini nor lang_en.ini present, the entry ends with the
                // lang_en.ini path and code=fr.
                szMessage = string.Format("language file is not exist.. filename={0}  code={1} on GetLanguage", langFileName, lang_code);
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
                // Returning here leaves g_LanguageCode at "en" even though no English text was
                // loaded.
                return;
            }

            // Language files are read as UTF-16 like the master list. This read is outside the try
            // block, so an I/O error here reaches the caller instead of the error box below.
            string fileContent = File.ReadAllText(langFileName, Encoding.Unicode);

            // The registry reads, the dialog and the file read are all outside this try block, so
            // exceptions from them are not turned into the message box below.
            try
            {
                // The whole file must be one JSON object of "key": "text" pairs. A top-level array
                // or any syntax error throws and lands in the catch below.
                JToken token = JObject.Parse(fileContent);
                // Assignment happens field by field. An exception part way through leaves earlier
                // fields in the new language and later ones in the old.
                GetString(token);
            }
            catch (Exception exp)
            {
                // Only the exception message is logged, not the file name. The file name is in the
                // earlier log line.
                szMessage = string.Format("Exception on GetLanguage {0}", exp.Message);
                // This is logged at Error level, like the missing-file case above. Both failure
                // kinds appear together when the log is filtered by level.
                refLog.WriteLogFile(szMessage, clsLog.main.LogType.Error);
                // This text is hard-coded English because the language strings could not be
                // loaded.
                string msg = "Language file read failure.\n\nPlease choose another language.";
                // The helper is created only for this message, as on the failure paths of both
                // SetLanguage methods.
                clsCommon.main objCommon = new clsCommon.main();
                // When SetLanguage called GetLanguage, this box appears and SetLanguage then
                // carries on with the server call and returns true. g_LanguageCode has already
                // been set and names the language whose file failed to parse.
                objCommon.ShowMyMessageBox(null, msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                // The registry still holds the code whose file failed to parse. The same failure
                // repeats on the next load until another language is chosen.
                return;
            }
        }

        // 서버에 언어코드 변경 이력을 남깁니다.
        private void SetLanguageCodeToTable(String szLanguageCode)
        {
            // A new web helper is created on each call. Nothing is kept from one language change
            // to the next.
            clsWEB.clsWEB objWEB = new clsWEB.clsWEB();
            String m_url;
            string m_Parm;
            int m_TimeOutMilliSec;
            // rtn_data and rtn_code are given initial values because C# requires a variable passed
            // by ref to be definitely assigned before the call.
            string rtn_data = "";
            String rtn_code = "";


            // The endpoint address is fixed in code, so changing the server requires a rebuild.
            m_url = "https://www.dalmeTix.example/prg/sp_ChangeLanguageCode.asp";
            // A form-style parameter string: PC is the product type, SN the serial number, and LC
            // the code. For example, code "ko" ends in "&LC=ko". The values are joined as they
            // are.
            m_Parm= "PC=" +clsGlobal.clsGlobal.g_ProductType + "&SN=" + clsGlobal.clsGlobal.g_SerialNo +"&LC="+szLanguageCode;
            // The request is allowed 10000 ms, so a caller on the UI thread can wait up to about
            // 10 seconds when the server is unreachable.
            m_TimeOutMilliSec = 10000;

            // rtn_code and rtn_data are filled by reference and then ignored.
            objWEB.GetDataFromWEB(m_url, m_Parm, m_TimeOutMilliSec, ref rtn_code, ref rtn_data);

        }
        // language에서 문자열을 읽어 변수에 할당합니다.
        private void GetString(JToken token)
        {
            // A key whose value is an object or array, not a string, makes the cast throw, which
            // aborts the rest of the list. GetLanguage catches that case.
            msg_company_name = (string)token.SelectToken("msg_company_name");
            // Keys are matched exactly and case-sensitively by SelectToken. A key in the file must
            // be spelled like the field name to be picked up.
            msg_product_jalderel = (string)token.SelectToken("msg_product_jalderel");
            // Each assignment replaces the field's previous value outright. Switching from a
            // language that has this key to one that lacks it leaves null, not the earlier
            // language's text.
            msg_product_block_ransomware = (string)token.SelectToken("msg_product_block_ransomware");
            msg_product_block_webcam = (string)token.SelectToken("msg_product_block_webcam");
            msg_product_secureusb = (string)token.SelectToken("msg_product_secureusb");
            msg_product_securedoc = (string)token.SelectToken("msg_product_securedoc");
            msg_product_hidecloud = (string)token.SelectToken("msg_product_hidecloud");
            msg_product_outputwatermark = (string)token.SelectToken("msg_product_outputwatermark");
            msg_product_screenwatermark = (string)token.SelectToken("msg_product_screenwatermark");
            // SelectToken treats its argument as a JSON path. A plain name like this one, made
            // only of letters, digits and underscores, addresses a single property of the root
            // object. A key containing a dot or a bracket would be read as nested access instead.
            msg_version_no = (string)token.SelectToken("msg_version_no");
            // The msg_short_ entries are separate keys from the longer forms assigned later, such
            // as msg_apply. Each needs its own entry in every language file.
            msg_short_apply = (string)token.SelectToken("msg_short_apply");
            msg_short_cancel = (string)token.SelectToken("msg_short_cancel");
            msg_short_additem = (string)token.SelectToken("msg_short_additem");
            msg_short_deleteitem = (string)token.SelectToken("msg_short_deleteitem");
            msg_short_selectallitem = (string)token.SelectToken("msg_short_selectallitem");
            msg_short_setcontrol = (string)token.SelectToken("msg_short_setcontrol");
            msg_short_option = (string)token.SelectToken("msg_short_option");
            // The parser decodes JSON escape sequences before the cast. A backslash-n written
            // inside a value in the file arrives in the field as a real newline character, so
            // multi-line texts need no special handling here.
            msg_ok = (string)token.SelectToken("msg_ok");
            msg_cancel = (string)token.SelectToken("msg_cancel");
            msg_yes = (string)token.SelectToken("msg_yes");
            msg_no = (string)token.SelectToken("msg_no");
            msg_retry = (string)token.SelectToken("msg_retry");
            msg_ignore = (string)token.SelectToken("msg_ignore");
            msg_abort = (string)token.SelectToken("msg_abort");
            msg_prev = (string)token.SelectToken("msg_prev");
            msg_next = (string)token.SelectToken("msg_next");
            msg_notify = (string)token.SelectToken("msg_notify");
            // Message boxes use these captions, so a missing key here leaves a box with no title
            // text.
            msg_warning = (string)token.SelectToken("msg_warning");
            msg_error = (string)token.SelectToken("msg_error");
            msg_remark = (string)token.SelectToken("msg_remark");
            msg_summary = (string)token.SelectToken("msg_summary");
            // A value written as a JSON number or boolean is converted to text by the cast, for
            // example 5 becomes "5". Only objects and arrays make the cast throw.
            msg_product_type = (string)token.SelectToken("msg_product_type");
            msg_product_type_genuine = (string)token.SelectToken("msg_product_type_genuine");
            msg_product_type_evaluation = (string)token.SelectToken("msg_product_type_evaluation");
            msg_product_information = (string)token.SelectToken("msg_product_information");
            msg_licensekey_information = (string)token.SelectToken("msg_licensekey_information");
            msg_licensekey_latest = (string)token.SelectToken("msg_licensekey_latest");
            msg_unlimited_license = (string)token.SelectToken("msg_unlimited_license");
            msg_none = (string)token.SelectToken("msg_none");
            // The six msg_email_verification_ keys are looked up independently. A file can supply
            // some of them and not others, and only the absent ones end up null.
            msg_email_verification_request = (string)token.SelectToken("msg_email_verification_request");
            msg_email_verification_sent = (string)token.SelectToken("msg_email_verification_sent");
            msg_email_verification_fail = (string)token.SelectToken("msg_email_verification_fail");
            msg_email_verification_invalid = (string)token.SelectToken("msg_email_verification_invalid");
            msg_email_verification_input = (string)token.SelectToken("msg_email_verification_input");
            msg_email_verification_key = (string)token.SelectToken("msg_email_verification_key");
            msg_copy_to_clipboard = (string)token.SelectToken("msg_copy_to_clipboard");
            msg_input_new_record = (string)token.SelectToken("msg_input_new_record");
            msg_activated = (string)token.SelectToken("msg_activated");
            msg_deactivated = (string)token.SelectToken("msg_deactivated");
            msg_register = (string)token.SelectToken("msg_register");
            msg_open_folder = (string)token.SelectToken("msg_open_folder");
            msg_file_permission = (string)token.SelectToken("msg_file_permission");
            msg_not_shown_today = (string)token.SelectToken("msg_not_shown_today");
            msg_not_shown_again = (string)token.SelectToken("msg_not_shown_again");
            msg_app_start_minimized = (string)token.SelectToken("msg_app_start_minimized");
            msg_versionup_title = (string)token.SelectToken("msg_versionup_title");
            msg_versionup_content = (string)token.SelectToken("msg_versionup_content");
            msg_db_error = (string)token.SelectToken("msg_db_error");
            // msg_password, msg_new_password and msg_confirmpassword are three separate keys, even
            // where a translation gives two of them the same text. Each must be present on its
            // own.
            msg_password = (string)token.SelectToken("msg_password");
            msg_new_password = (string)token.SelectToken("msg_new_password");
            msg_confirmpassword = (string)token.SelectToken("msg_confirmpassword");
            msg_password_forgot = (string)token.SelectToken("msg_password_forgot");
            msg_password_success_send = (string)token.SelectToken("msg_password_success_send");
            msg_password_not_register_email = (string)token.SelectToken("msg_password_not_register_email");
            msg_password_not_register_password = (string)token.SelectToken("msg_password_not_register_password");
            msg_password_not_register_serialno = (string)token.SelectToken("msg_password_not_register_serialno");
            msg_already_used_serialno = (string)token.SelectToken("msg_already_used_serialno");
            msg_licensekey_forgot = (string)token.SelectToken("msg_licensekey_forgot");
            msg_licensekey_success_send = (string)token.SelectToken("msg_licensekey_success_send");
            msg_licensekey_not_exist = (string)token.SelectToken("msg_licensekey_not_exist");
            msg_movetotray = (string)token.SelectToken("msg_movetotray");
            msg_exit = (string)token.SelectToken("msg_exit");
            msg_tray_viewconsole = (string)token.SelectToken("msg_tray_viewconsole");
            msg_close = (string)token.SelectToken("msg_close");
            msg_logoff = (string)token.SelectToken("msg_logoff");
            msg_status_close = (string)token.SelectToken("msg_status_close");
            msg_status_logoff = (string)token.SelectToken("msg_status_logoff");
            // Keys that are in the file but not requested by any line here are ignored. An extra
            // or misspelled entry in a language file causes no error; only the field it was meant
            // for stays null.
            msg_email = (string)token.SelectToken("msg_email");
            msg_input_email_correctly = (string)token.SelectToken("msg_input_email_correctly");
            msg_email_desc = (string)token.SelectToken("msg_email_desc");
            msg_email_register = (string)token.SelectToken("msg_email_register");
            msg_email_update = (string)token.SelectToken("msg_email_update");
            msg_switch_user = (string)token.SelectToken("msg_switch_user");
            msg_create = (string)token.SelectToken("msg_create");
            msg_select = (string)token.SelectToken("msg_select");
            msg_select_file = (string)token.SelectToken("msg_select_file");
            msg_select_folder = (string)token.SelectToken("msg_select_folder");
            // The order of keys inside the file has no effect. Each line finds its key by name
            // wherever it appears in the object.
            msg_select_exefile = (string)token.SelectToken("msg_select_exefile");
            msg_select_is_not_exefile = (string)token.SelectToken("msg_select_is_not_exefile");
            msg_select_trustedinstaller_file = (string)token.SelectToken("msg_select_trustedinstaller_file");
            msg_select_exefile_sample = (string)token.SelectToken("msg_select_exefile_sample");
            msg_select_file_sample = (string)token.SelectToken("msg_select_file_sample");
            msg_select_file_sample_2 = (string)token.SelectToken("msg_select_file_sample_2");
            msg_select_file_info = (string)token.SelectToken("msg_select_file_info");
            msg_select_file_sample_extension = (string)token.SelectToken("msg_select_file_sample_extension");
            msg_select_userdefined = (string)token.SelectToken("msg_select_userdefined");
            msg_select_userdefined_confirm = (string)token.SelectToken("msg_select_userdefined_confirm");
            msg_not_allowed_system_folder = (string)token.SelectToken("msg_not_allowed_system_folder");
            msg_unspecified = (string)token.SelectToken("msg_unspecified");
            msg_select_allfiles = (string)token.SelectToken("msg_select_allfiles");
            msg_select_allfiles_exe = (string)token.SelectToken("msg_select_allfiles_exe");
            msg_select_input_pattern = (string)token.SelectToken("msg_select_input_pattern");
            msg_folder_location = (string)token.SelectToken("msg_folder_location");
            msg_folder_set = (string)token.SelectToken("msg_folder_set");
            msg_folder_inquiry = (string)token.SelectToken("msg_folder_inquiry");
            msg_file_inquiry = (string)token.SelectToken("msg_file_inquiry");
            msg_folder_drive_inquiry = (string)token.SelectToken("msg_folder_drive_inquiry");
            // msg_file and msg_file_copy differ only by a suffix. The lookup matches the whole
            // name exactly, so msg_file never picks up a msg_file_ entry as if it were a prefix.
            msg_file = (string)token.SelectToken("msg_file");
            msg_file_copy = (string)token.SelectToken("msg_file_copy");
            msg_file_source = (string)token.SelectToken("msg_file_source");
            msg_file_backup = (string)token.SelectToken("msg_file_backup");
            msg_file_is_not_exist = (string)token.SelectToken("msg_file_is_not_exist");
            msg_file_is_not_allowed = (string)token.SelectToken("msg_file_is_not_allowed");
            msg_folder_drive_is_not_allowed = (string)token.SelectToken("msg_folder_drive_is_not_allowed");
            msg_file_is_not_cd_drive_allowed = (string)token.SelectToken("msg_file_is_not_cd_drive_allowed");
            msg_file_is_not_network_drive_allowed = (string)token.SelectToken("msg_file_is_not_network_drive_allowed");
            msg_file_is_not_virtual_drive_allowed = (string)token.SelectToken("msg_file_is_not_virtual_drive_allowed");
            msg_file_is_not_network_allowed = (string)token.SelectToken("msg_file_is_not_network_allowed");
            msg_file_is_not_select_system = (string)token.SelectToken("msg_file_is_not_select_system");
            msg_file_is_not_select_this_folder = (string)token.SelectToken("msg_file_is_not_select_this_folder");
            msg_file_is_not_select_sub_folder = (string)token.SelectToken("msg_file_is_not_select_sub_folder");
            msg_same_folder = (string)token.SelectToken("msg_same_folder");
            msg_process = (string)token.SelectToken("msg_process");
            msg_process_path = (string)token.SelectToken("msg_process_path");
            msg_progress = (string)token.SelectToken("msg_progress");
            // A JSON null written as a value, such as a key set to null, casts to null here just
            // like an absent key. A value of "" stays an empty string.
            msg_explorer_drive = (string)token.SelectToken("msg_explorer_drive");
            msg_explorer_folder = (string)token.SelectToken("msg_explorer_folder");
            msg_explorer_name = (string)token.SelectToken("msg_explorer_name");
            msg_explorer_type = (string)token.SelectToken("msg_explorer_type");
            msg_explorer_pattern = (string)token.SelectToken("msg_explorer_pattern");
            msg_explorer_totalsize = (string)token.SelectToken("msg_explorer_totalsize");
            msg_explorer_freespace = (string)token.SelectToken("msg_explorer_freespace");
            msg_explorer_localdisk = (string)token.SelectToken("msg_explorer_localdisk");
            msg_explorer_cddrive = (string)token.SelectToken("msg_explorer_cddrive");
            msg_explorer_removabledisk = (string)token.SelectToken("msg_explorer_removabledisk");
            msg_explorer_networkdrive = (string)token.SelectToken("msg_explorer_networkdrive");
            msg_explorer_portabledevice = (string)token.SelectToken("msg_explorer_portabledevice");
            msg_explorer_iphone = (string)token.SelectToken("msg_explorer_iphone");
            msg_explorer_harddrives = (string)token.SelectToken("msg_explorer_harddrives");
            msg_explorer_removablestorage = (string)token.SelectToken("msg_explorer_removablestorage");
            msg_explorer_networklocation = (string)token.SelectToken("msg_explorer_networklocation");
            msg_explorer_size = (string)token.SelectToken("msg_explorer_size");
            // msg_explorer_kb, _mb, _gb and _tb are four separate lookups. Supplying one in the
            // file does not supply the others, and nothing here derives one from another.
            msg_explorer_kb = (string)token.SelectToken("msg_explorer_kb");
            msg_explorer_mb = (string)token.SelectToken("msg_explorer_mb");
            msg_explorer_gb = (string)token.SelectToken("msg_explorer_gb");
            msg_explorer_tb = (string)token.SelectToken("msg_explorer_tb");
            msg_explorer_extension = (string)token.SelectToken("msg_explorer_extension");
            msg_explorer_create = (string)token.SelectToken("msg_explorer_create");
            msg_explorer_edit = (string)token.SelectToken("msg_explorer_edit");
            msg_explorer_from_recyclebin = (string)token.SelectToken("msg_explorer_from_recyclebin");
            msg_explorer_move = (string)token.SelectToken("msg_explorer_move");
            msg_explorer_rename = (string)token.SelectToken("msg_explorer_rename");
            msg_explorer_file_operation = (string)token.SelectToken("msg_explorer_file_operation");
            // The msg_predefined_ keys are read like all the others. The prefix is only part of
            // the name and selects nothing by itself.
            msg_predefined_desktop = (string)token.SelectToken("msg_predefined_desktop");
            msg_predefined_mydocuments = (string)token.SelectToken("msg_predefined_mydocuments");
            msg_predefined_myvideo = (string)token.SelectToken("msg_predefined_myvideo");
            msg_predefined_mypictures = (string)token.SelectToken("msg_predefined_mypictures");
            msg_predefined_mymusic = (string)token.SelectToken("msg_predefined_mymusic");
            msg_predefined_myfavourites = (string)token.SelectToken("msg_predefined_myfavourites");
            msg_predefined_download = (string)token.SelectToken("msg_predefined_download");
            msg_predefined_contacts = (string)token.SelectToken("msg_predefined_contacts");
            msg_predefined_savedgames = (string)token.SelectToken("msg_predefined_savedgames");
            msg_predefined_recent = (string)token.SelectToken("msg_predefined_recent");
            msg_predefined_common_folder = (string)token.SelectToken("msg_predefined_common_folder");
            msg_predefined_harddrive = (string)token.SelectToken("msg_predefined_harddrive");
            msg_predefined_document_files = (string)token.SelectToken("msg_predefined_document_files");
            msg_predefined_image_files = (string)token.SelectToken("msg_predefined_image_files");
            msg_predefined_video_files = (string)token.SelectToken("msg_predefined_video_files");
            msg_predefined_zip_files = (string)token.SelectToken("msg_predefined_zip_files");
            msg_predefined_block_browser = (string)token.SelectToken("msg_predefined_block_browser");
            msg_predefined_block_office = (string)token.SelectToken("msg_predefined_block_office");
            msg_predefined_block_ms_editors = (string)token.SelectToken("msg_predefined_block_ms_editors");
            msg_predefined_block_system_tools = (string)token.SelectToken("msg_predefined_block_system_tools");
            // The msg_predefined_ext_ values are taken exactly as the file gives them. Nothing
            // here checks their format or splits them into parts.
            msg_predefined_ext_ms_office = (string)token.SelectToken("msg_predefined_ext_ms_office");
            msg_predefined_ext_open_office = (string)token.SelectToken("msg_predefined_ext_open_office");
            msg_predefined_ext_document = (string)token.SelectToken("msg_predefined_ext_document");
            msg_predefined_ext_pdf = (string)token.SelectToken("msg_predefined_ext_pdf");
            msg_predefined_ext_image = (string)token.SelectToken("msg_predefined_ext_image");
            msg_predefined_ext_movie = (string)token.SelectToken("msg_predefined_ext_movie");
            msg_predefined_ext_music = (string)token.SelectToken("msg_predefined_ext_music");
            msg_predefined_ext_web = (string)token.SelectToken("msg_predefined_ext_web");
            msg_predefined_ext_zip = (string)token.SelectToken("msg_predefined_ext_zip");
            msg_predefined_ext_execution = (string)token.SelectToken("msg_predefined_ext_execution");
            msg_predefined_ext_system = (string)token.SelectToken("msg_predefined_ext_system");
            msg_predefined_ext_temporary = (string)token.SelectToken("msg_predefined_ext_temporary");
            msg_predefined_allow_microsoft = (string)token.SelectToken("msg_predefined_allow_microsoft");
            msg_predefined_allow_windows = (string)token.SelectToken("msg_predefined_allow_windows");
            msg_cd_burn_restrict = (string)token.SelectToken("msg_cd_burn_restrict");
            msg_info_external_storage = (string)token.SelectToken("msg_info_external_storage");
            msg_portable_storage_devices_type = (string)token.SelectToken("msg_portable_storage_devices_type");
            // Only the root object is searched. A language file that wraps its entries in an inner
            // object, for example under a "strings" property, leaves every field null because none
            // of these names exist at the top level.
            msg_page_foldercontrol = (string)token.SelectToken("msg_page_foldercontrol");
            msg_page_processcontrol = (string)token.SelectToken("msg_page_processcontrol");
            msg_page_externdevice = (string)token.SelectToken("msg_page_externdevice");
            msg_page_securedrive = (string)token.SelectToken("msg_page_securedrive");
            msg_page_shredfile = (string)token.SelectToken("msg_page_shredfile");
            msg_page_change_email_and_password = (string)token.SelectToken("msg_page_change_email_and_password");
            msg_page_option = (string)token.SelectToken("msg_page_option");
            msg_filepath = (string)token.SelectToken("msg_filepath");
            msg_lockmethod = (string)token.SelectToken("msg_lockmethod");
            msg_lockadmin = (string)token.SelectToken("msg_lockadmin");
            msg_lockadmin_detail = (string)token.SelectToken("msg_lockadmin_detail");
            msg_policy_group = (string)token.SelectToken("msg_policy_group");
            msg_denyaccess = (string)token.SelectToken("msg_denyaccess");
            msg_readonly = (string)token.SelectToken("msg_readonly");
            msg_denyexecute = (string)token.SelectToken("msg_denyexecute");
            msg_deny_read_write_execute = (string)token.SelectToken("msg_deny_read_write_execute");
            msg_restrict_method = (string)token.SelectToken("msg_restrict_method");
            // msg_minutes and msg_minutes_unit, like msg_times and msg_times_unit, are separate
            // keys. One never falls back to the other when it is absent.
            msg_year = (string)token.SelectToken("msg_year");
            msg_minutes = (string)token.SelectToken("msg_minutes");
            msg_seconds = (string)token.SelectToken("msg_seconds");
            msg_times = (string)token.SelectToken("msg_times");
            msg_minutes_unit = (string)token.SelectToken("msg_minutes_unit");
            msg_times_unit = (string)token.SelectToken("msg_times_unit");
            // Keys starting msg_com_ are read like the others; the prefix has no special handling.
            msg_com_error_01 = (string)token.SelectToken("msg_com_error_01");
            msg_com_missing_file = (string)token.SelectToken("msg_com_missing_file");
            msg_com_inputpassword = (string)token.SelectToken("msg_com_inputpassword");
            msg_com_compare_password = (string)token.SelectToken("msg_com_compare_password");
            msg_com_wrong_password = (string)token.SelectToken("msg_com_wrong_password");
            msg_com_password_register = (string)token.SelectToken("msg_com_password_register");
            msg_com_password_fail_register = (string)token.SelectToken("msg_com_password_fail_register");
            msg_com_password_cancel = (string)token.SelectToken("msg_com_password_cancel");
            msg_com_password_success = (string)token.SelectToken("msg_com_password_success");
            msg_com_password_change_success = (string)token.SelectToken("msg_com_password_change_success");
            // Each key is looked up once per load. Every GetLanguage call, including the one
            // inside SetLanguage, repeats all of these lookups against the newly parsed file.
            msg_change_password_title = (string)token.SelectToken("msg_change_password_title");
            msg_change_cur_password = (string)token.SelectToken("msg_change_cur_password");
            msg_change_chg_password = (string)token.SelectToken("msg_change_chg_password");
            msg_change_input_chg_password = (string)token.SelectToken("msg_change_input_chg_password");
            msg_password_update = (string)token.SelectToken("msg_password_update");
            msg_change_save_to_server = (string)token.SelectToken("msg_change_save_to_server");
            msg_change_same_password = (string)token.SelectToken("msg_change_same_password");
            msg_change_success_password_to_server = (string)token.SelectToken("msg_change_success_password_to_server");
            msg_change_fail_password_to_server = (string)token.SelectToken("msg_change_fail_password_to_server");
            msg_change_success_email_to_server = (string)token.SelectToken("msg_change_success_email_to_server");
            msg_change_fail_email_to_server = (string)token.SelectToken("msg_change_fail_email_to_server");
            
            // Assignment order carries no meaning. A new string needs a line here and a field
            // below, and both names must match its key in each language file.
            msg_change_email_title = (string)token.SelectToken("msg_change_email_title");
            // g_LanguageCode plays no part in these lookups. The result depends only on the token
            // parsed from whichever file GetLanguage opened, including the English file after a
            // fallback.
            msg_logon = (string)token.SelectToken("msg_logon");
            msg_register_window = (string)token.SelectToken("msg_register_window");
            msg_register_licensekey = (string)token.SelectToken("msg_register_licensekey");
            msg_serialno = (string)token.SelectToken("msg_serialno");
            msg_licensekey = (string)token.SelectToken("msg_licensekey");
            msg_activationkey = (string)token.SelectToken("msg_activationkey");
            msg_register_getserialno_link = (string)token.SelectToken("msg_register_getserialno_link");
            msg_register_prev_serialno = (string)token.SelectToken("msg_register_prev_serialno");
            msg_register_forgotserialno_link = (string)token.SelectToken("msg_register_forgotserialno_link");
            msg_register_new_serialno_confirm = (string)token.SelectToken("msg_register_new_serialno_confirm");
            msg_register_new_serialno_success = (string)token.SelectToken("msg_register_new_serialno_success");

            // The four msg_find_serialno keys share a prefix but are matched as whole names, so
            // msg_find_serialno does not also fill msg_find_serialno_info.
            msg_find_serialno = (string)token.SelectToken("msg_find_serialno");
            msg_find_serialno_info = (string)token.SelectToken("msg_find_serialno_info");
            msg_find_serialno_not_find = (string)token.SelectToken("msg_find_serialno_not_find"); 
            msg_find_serialno_find = (string)token.SelectToken("msg_find_serialno_find");

            // msg_expire_condition and msg_expire_condition_value are separate entries. A file
            // that supplies only the first leaves the second null.
            msg_expire_date = (string)token.SelectToken("msg_expire_date");
            msg_expire_condition = (string)token.SelectToken("msg_expire_condition");
            msg_expire_condition_value = (string)token.SelectToken("msg_expire_condition_value");
            msg_reregister = (string)token.SelectToken("msg_reregister");
            msg_purchase = (string)token.SelectToken("msg_purchase");
            msg_purchase_later = (string)token.SelectToken("msg_purchase_later");
            msg_purchase_date = (string)token.SelectToken("msg_purchase_date");
            msg_purchase_period = (string)token.SelectToken("msg_purchase_period");
            msg_purchase_times = (string)token.SelectToken("msg_purchase_times");
            msg_register_date = (string)token.SelectToken("msg_register_date");
            msg_purchase_using = (string)token.SelectToken("msg_purchase_using");
            msg_purchase_using_usb = (string)token.SelectToken("msg_purchase_using_usb");
            // The file is read as UTF-16 and parsed as JSON text, so translated messages in any
            // script can be stored in the values directly, without escaping.
            msg_register_wrong_serialno = (string)token.SelectToken("msg_register_wrong_serialno");
            msg_register_licensekey_serialno = (string)token.SelectToken("msg_register_licensekey_serialno");
            msg_register_wrong_licensekey = (string)token.SelectToken("msg_register_wrong_licensekey");
            msg_register_already_used_licensekey = (string)token.SelectToken("msg_register_already_used_licensekey");
            msg_register_already_same_used_licensekey = (string)token.SelectToken("msg_register_already_same_used_licensekey");
            msg_register_success_licensekey = (string)token.SelectToken("msg_register_success_licensekey");
            msg_register_duplicate = (string)token.SelectToken("msg_register_duplicate");
            msg_register_expired = (string)token.SelectToken("msg_register_expired");
            msg_register_input_serialno = (string)token.SelectToken("msg_register_input_serialno");
            msg_register_input_licensekey = (string)token.SelectToken("msg_register_input_licensekey");
            msg_register_input_activatekey = (string)token.SelectToken("msg_register_input_activatekey");
            msg_register_wrong_activatekey = (string)token.SelectToken("msg_register_wrong_activatekey");
            msg_register_expired_sooner = (string)token.SelectToken("msg_register_expired_sooner");
            msg_register_expired_usb_sooner = (string)token.SelectToken("msg_register_expired_usb_sooner");
            msg_register_expired_doc_sooner = (string)token.SelectToken("msg_register_expired_doc_sooner");
            msg_register_network_fail = (string)token.SelectToken("msg_register_network_fail");
            msg_register_internal_error = (string)token.SelectToken("msg_register_internal_error");
            msg_register_duplicate_send_activationkey = (string)token.SelectToken("msg_register_duplicate_send_activationkey");
            msg_register_cancel = (string)token.SelectToken("msg_register_cancel");
            msg_register_reject = (string)token.SelectToken("msg_register_reject");
            msg_register_something_wrong = (string)token.SelectToken("msg_register_something_wrong");
            msg_already_register_data = (string)token.SelectToken("msg_already_register_data");
            // Quotes inside a value must be escaped by JSON rules. A stray unescaped quote ends
            // the string early, so JObject.Parse fails before GetString is called, and in that
            // case no field here changes.
            msg_drop_folder_control = (string)token.SelectToken("msg_drop_folder_control");
            msg_drop_only_folder = (string)token.SelectToken("msg_drop_only_folder");
            msg_drop_only_file = (string)token.SelectToken("msg_drop_only_file");
            msg_drop_process_control = (string)token.SelectToken("msg_drop_process_control");
            msg_drop_shred = (string)token.SelectToken("msg_drop_shred");
            msg_introduce = (string)token.SelectToken("msg_introduce");
            msg_visit_page = (string)token.SelectToken("msg_visit_page");
            msg_initializing = (string)token.SelectToken("msg_initializing");
            msg_uninstall = (string)token.SelectToken("msg_uninstall");
            msg_uninstall_password = (string)token.SelectToken("msg_uninstall_password");
            msg_uninstall_datafile = (string)token.SelectToken("msg_uninstall_datafile");
            msg_already_running = (string)token.SelectToken("msg_already_running");
            msg_disallowed_filename = (string)token.SelectToken("msg_disallowed_filename");
            msg_folder_too_long = (string)token.SelectToken("msg_folder_too_long");
            msg_select_another_folder_file = (string)token.SelectToken("msg_select_another_folder_file");
            msg_fail_some_shred = (string)token.SelectToken("msg_fail_some_shred");
            msg_fail_some_backup = (string)token.SelectToken("msg_fail_some_backup");

            // msg_vdsdriveopen has no separating underscore, unlike the msg_vds_ keys around it.
            // The file key must be spelled the same way.
            msg_vdsdriveopen = (string)token.SelectToken("msg_vdsdriveopen");
            // msg_vds_parent and msg_vds_parent_size, which is read further down, are different
            // keys. Neither is used as a default for the other.
            msg_vds_parent = (string)token.SelectToken("msg_vds_parent");
            msg_lastaccessdate = (string)token.SelectToken("msg_lastaccessdate");
            msg_maxsize = (string)token.SelectToken("msg_maxsize");
            msg_usingsize = (string)token.SelectToken("msg_usingsize");
            msg_additem = (string)token.SelectToken("msg_additem");
            msg_deleteitem = (string)token.SelectToken("msg_deleteitem");
            msg_selectallitem = (string)token.SelectToken("msg_selectallitem");
            msg_setcontrol = (string)token.SelectToken("msg_setcontrol");
            msg_apply = (string)token.SelectToken("msg_apply");
            msg_storagedevice = (string)token.SelectToken("msg_storagedevice");
            msg_otherdevice = (string)token.SelectToken("msg_otherdevice");
            msg_devicelist = (string)token.SelectToken("msg_devicelist");
            msg_usb = (string)token.SelectToken("msg_usb");
            msg_cddvd = (string)token.SelectToken("msg_cddvd");
            msg_internet = (string)token.SelectToken("msg_internet");
            msg_printer = (string)token.SelectToken("msg_printer");
            msg_bluetooth = (string)token.SelectToken("msg_bluetooth");
            // The eight short keys from msg_vds_create to msg_vds_import_full are distinct from
            // the longer msg_vds_create_ and msg_vds_import_ families below. Each needs its own
            // entry.
            msg_vds_create = (string)token.SelectToken("msg_vds_create");
            msg_vds_open = (string)token.SelectToken("msg_vds_open");
            msg_vds_close = (string)token.SelectToken("msg_vds_close");
            msg_vds_delete = (string)token.SelectToken("msg_vds_delete");
            msg_vds_rename = (string)token.SelectToken("msg_vds_rename");
            msg_vds_export = (string)token.SelectToken("msg_vds_export");
            msg_vds_import = (string)token.SelectToken("msg_vds_import");
            msg_vds_import_full = (string)token.SelectToken("msg_vds_import_full");
            msg_vds_create_title = (string)token.SelectToken("msg_vds_create_title");
            msg_vds_create_info = (string)token.SelectToken("msg_vds_create_info");
            msg_vds_create_drive = (string)token.SelectToken("msg_vds_create_drive");
            msg_vds_create_size = (string)token.SelectToken("msg_vds_create_size");
            msg_vds_create_errorsamefile = (string)token.SelectToken("msg_vds_create_errorsamefile");
            msg_vds_create_errorcompressed = (string)token.SelectToken("msg_vds_create_errorcompressed");
            msg_vds_create_errorallocatedrive = (string)token.SelectToken("msg_vds_create_errorallocatedrive");
            msg_vds_create_menu_name = (string)token.SelectToken("msg_vds_create_menu_name");
            msg_vds_create_menu_location = (string)token.SelectToken("msg_vds_create_menu_location");
            msg_vds_create_wait = (string)token.SelectToken("msg_vds_create_wait");
            msg_vds_create_success = (string)token.SelectToken("msg_vds_create_success");
            msg_vds_create_inputname = (string)token.SelectToken("msg_vds_create_inputname");
            msg_vds_create_removeperiod = (string)token.SelectToken("msg_vds_create_removeperiod");
            msg_vds_create_duplicatename = (string)token.SelectToken("msg_vds_create_duplicatename");
            // A cast that throws here shows up only as the generic failure box in GetLanguage,
            // which names no key. The logged exception message is the only further pointer to the
            // problem.
            msg_vds_open_title = (string)token.SelectToken("msg_vds_open_title");
            msg_vds_open_how = (string)token.SelectToken("msg_vds_open_how");
            msg_vds_open_mode = (string)token.SelectToken("msg_vds_open_mode");
            msg_vds_edit_mode = (string)token.SelectToken("msg_vds_edit_mode");
            msg_vds_readonly_mode = (string)token.SelectToken("msg_vds_readonly_mode");
            msg_vds_info = (string)token.SelectToken("msg_vds_info");
            msg_vds_open_password = (string)token.SelectToken("msg_vds_open_password");
            msg_vds_open_setdrive = (string)token.SelectToken("msg_vds_open_setdrive");
            msg_vds_open_auto_drive = (string)token.SelectToken("msg_vds_open_auto_drive");
            msg_vds_open_password_wrong = (string)token.SelectToken("msg_vds_open_password_wrong");
            // The key is spelled "remane" here and in the field. Language files must use the same
            // spelling or this caption loads as null.
            msg_vds_remane_title = (string)token.SelectToken("msg_vds_remane_title");
            msg_vds_rename_desc = (string)token.SelectToken("msg_vds_rename_desc");
            msg_vds_rename_current_name = (string)token.SelectToken("msg_vds_rename_current_name");
            msg_vds_rename_replace_name = (string)token.SelectToken("msg_vds_rename_replace_name");
            msg_vds_rename_input = (string)token.SelectToken("msg_vds_rename_input");
            msg_vds_rename_errorsame = (string)token.SelectToken("msg_vds_rename_errorsame");
            msg_vds_export_title = (string)token.SelectToken("msg_vds_export_title");
            msg_vds_export_desc = (string)token.SelectToken("msg_vds_export_desc");
            msg_vds_export_target_folder = (string)token.SelectToken("msg_vds_export_target_folder");
            // msg_backup_start is assigned among the msg_vds_export_ lines. A language file must
            // match its name, and its place in this list has no effect.
            msg_backup_start = (string)token.SelectToken("msg_backup_start");
            msg_vds_export_start = (string)token.SelectToken("msg_vds_export_start");
            msg_vds_export_notexist_source = (string)token.SelectToken("msg_vds_export_notexist_source");
            msg_vds_export_source = (string)token.SelectToken("msg_vds_export_source");
            msg_vds_export_target = (string)token.SelectToken("msg_vds_export_target");
            msg_vds_size_is_0 = (string)token.SelectToken("msg_vds_size_is_0");
            msg_vds_export_existed = (string)token.SelectToken("msg_vds_export_existed");
            msg_vds_exporting = (string)token.SelectToken("msg_vds_exporting");
            msg_vds_importing = (string)token.SelectToken("msg_vds_importing");
            msg_vds_export_success = (string)token.SelectToken("msg_vds_export_success");
            msg_vds_export_fail = (string)token.SelectToken("msg_vds_export_fail");
            msg_vds_import_title = (string)token.SelectToken("msg_vds_import_title");
            msg_vds_import_desc = (string)token.SelectToken("msg_vds_import_desc");
            msg_vds_import_name = (string)token.SelectToken("msg_vds_import_name");
            msg_vds_import_password = (string)token.SelectToken("msg_vds_import_password");
            msg_vds_import_file_exist = (string)token.SelectToken("msg_vds_import_file_exist");
            msg_vds_import_menu_confirm = (string)token.SelectToken("msg_vds_import_menu_confirm");
            // msg_vds_import_menu_new_name and msg_vds_import_menu_new_location are looked up with
            // the full names. A file entry named only msg_vds_import_menu would match neither.
            msg_vds_import_menu_new_name = (string)token.SelectToken("msg_vds_import_menu_new_name");
            msg_vds_import_menu_new_location = (string)token.SelectToken("msg_vds_import_menu_new_location");
            msg_vds_dialog_filter = (string)token.SelectToken("msg_vds_dialog_filter");
            msg_vds_import_file = (string)token.SelectToken("msg_vds_import_file");
            msg_vds_select_file = (string)token.SelectToken("msg_vds_select_file");
            msg_vds_not_secure_drive = (string)token.SelectToken("msg_vds_not_secure_drive");
            msg_vds_import_success = (string)token.SelectToken("msg_vds_import_success");
            msg_vds_import_fail = (string)token.SelectToken("msg_vds_import_fail");
            msg_vds_import_fail_copy = (string)token.SelectToken("msg_vds_import_fail_copy");
            msg_vds_import_fail_not_vds = (string)token.SelectToken("msg_vds_import_fail_not_vds");
            msg_vds_opened_close = (string)token.SelectToken("msg_vds_opened_close");
            msg_vds_check_vds_uninstall = (string)token.SelectToken("msg_vds_check_vds_uninstall");
            msg_vds_confirm_uninstall = (string)token.SelectToken("msg_vds_confirm_uninstall");
            msg_vds_run_abnormal = (string)token.SelectToken("msg_vds_run_abnormal");
            msg_vds_fail_open = (string)token.SelectToken("msg_vds_fail_open");
            msg_vds_already_closed = (string)token.SelectToken("msg_vds_already_closed");
            msg_vds_try_close_vds = (string)token.SelectToken("msg_vds_try_close_vds");
            msg_vds_close_error = (string)token.SelectToken("msg_vds_close_error");
            msg_vds_already_opened = (string)token.SelectToken("msg_vds_already_opened");
            msg_vds_first_close = (string)token.SelectToken("msg_vds_first_close");
            msg_vds_will_delete = (string)token.SelectToken("msg_vds_will_delete");
            msg_vds_fail_encrypt = (string)token.SelectToken("msg_vds_fail_encrypt");
            msg_vds_duplicate_open = (string)token.SelectToken("msg_vds_duplicate_open");
            msg_vds_open_info = (string)token.SelectToken("msg_vds_open_info");
            msg_vds_create_parent = (string)token.SelectToken("msg_vds_create_parent");
            msg_vds_parent_size = (string)token.SelectToken("msg_vds_parent_size");

            // msg_shred_file and msg_short_shred_file differ only by the short_ part. Both must be
            // present, because neither fills in for the other.
            msg_shred_file = (string)token.SelectToken("msg_shred_file");
            msg_shred_recycle = (string)token.SelectToken("msg_shred_recycle");
            msg_shred_freespace = (string)token.SelectToken("msg_shred_freespace");
            msg_shred_stop_to_vds = (string)token.SelectToken("msg_shred_stop_to_vds");
            msg_shred_stop_by_vds = (string)token.SelectToken("msg_shred_stop_by_vds");
            msg_short_shred_file = (string)token.SelectToken("msg_short_shred_file");
            msg_short_shred_recycle = (string)token.SelectToken("msg_short_shred_recycle");
            msg_short_shred_freespace = (string)token.SelectToken("msg_short_shred_freespace");
            msg_shred_get_files = (string)token.SelectToken("msg_shred_get_files");
            msg_shred_title = (string)token.SelectToken("msg_shred_title");
            msg_shred_start = (string)token.SelectToken("msg_shred_start");
            msg_shred_remaining_time = (string)token.SelectToken("msg_shred_remaining_time");
            msg_shred_remaining_time_calculating = (string)token.SelectToken("msg_shred_remaining_time_calculating");
            msg_shred_select_drive = (string)token.SelectToken("msg_shred_select_drive");
            msg_shred_file_not_exist = (string)token.SelectToken("msg_shred_file_not_exist");
            msg_shred_cancel = (string)token.SelectToken("msg_shred_cancel");
            msg_shred_cancel_question = (string)token.SelectToken("msg_shred_cancel_question");
            msg_shred_cancel_confirm = (string)token.SelectToken("msg_shred_cancel_confirm");
            msg_shred_error_during_delete = (string)token.SelectToken("msg_shred_error_during_delete");
            msg_shred_error_freespace = (string)token.SelectToken("msg_shred_error_freespace");
            msg_shred_reject_format = (string)token.SelectToken("msg_shred_reject_format");
            msg_shred_specify_file = (string)token.SelectToken("msg_shred_specify_file");
            msg_shred_fail_to_delete = (string)token.SelectToken("msg_shred_fail_to_delete");
            msg_shred_empty_recyclebin = (string)token.SelectToken("msg_shred_empty_recyclebin");
            msg_shred_drive_formatting = (string)token.SelectToken("msg_shred_drive_formatting");
            msg_shred_drive_cleaning = (string)token.SelectToken("msg_shred_drive_cleaning");

            // A numeric suffix such as _01 or _02 is part of the key, not an index.
            // msg_restart_msg_01 and msg_restart_msg_02 are two unrelated lookups, and adding a
            // _03 entry to a file has no effect without a matching line and field.
            msg_restart_msg_01 = (string)token.SelectToken("msg_restart_msg_01");
            msg_restart_msg_02 = (string)token.SelectToken("msg_restart_msg_02");
            msg_idle_msg = (string)token.SelectToken("msg_idle_msg");
            msg_idle_and_logout_msg = (string)token.SelectToken("msg_idle_and_logout_msg");
            msg_idle_info = (string)token.SelectToken("msg_idle_info");
            msg_folder_start_minimized = (string)token.SelectToken("msg_folder_start_minimized");
            msg_folder_idletime_logoff = (string)token.SelectToken("msg_folder_idletime_logoff");
            msg_idletime = (string)token.SelectToken("msg_idletime");
            msg_hide_msg_01 = (string)token.SelectToken("msg_hide_msg_01");
            msg_hide_msg_02 = (string)token.SelectToken("msg_hide_msg_02");            
            // msg_ctrl, msg_alt and msg_shift are each read on their own. Any of them can be
            // absent without affecting the others.
            msg_set_hotkey = (string)token.SelectToken("msg_set_hotkey");
            msg_ctrl = (string)token.SelectToken("msg_ctrl");
            msg_alt = (string)token.SelectToken("msg_alt");
            msg_shift = (string)token.SelectToken("msg_shift");
            msg_hotkey_fail_register = (string)token.SelectToken("msg_hotkey_fail_register");
            
            // The four msg_disable_ keys are only text lookups. Loading them changes these strings
            // and nothing else.
            msg_disable_control_panel = (string)token.SelectToken("msg_disable_control_panel");
            msg_disable_mount_folder = (string)token.SelectToken("msg_disable_mount_folder");
            msg_disable_disk_manager = (string)token.SelectToken("msg_disable_disk_manager");
            msg_disable_new_drive = (string)token.SelectToken("msg_disable_new_drive");
            msg_misc_option = (string)token.SelectToken("msg_misc_option");

            // msg_page_policy_current, msg_page_policy_edit and msg_page_view_log are looked up by
            // full name, so a file key written with a different separator or case does not match.
            msg_page_policy_current = (string)token.SelectToken("msg_page_policy_current");
            msg_page_policy_edit = (string)token.SelectToken("msg_page_policy_edit");
            msg_page_view_log = (string)token.SelectToken("msg_page_view_log");
            msg_ransom_page_main = (string)token.SelectToken("msg_ransom_page_main");
            msg_ransom_secure_folder = (string)token.SelectToken("msg_ransom_secure_folder");
            msg_item_predefined = (string)token.SelectToken("msg_item_predefined");
            msg_item_predefined_from_server = (string)token.SelectToken("msg_item_predefined_from_server");
            msg_item_userdefined = (string)token.SelectToken("msg_item_userdefined");
            msg_item_custom_allow = (string)token.SelectToken("msg_item_custom_allow");
            msg_item_custom_disallow = (string)token.SelectToken("msg_item_custom_disallow");
            msg_item_block_ransom = (string)token.SelectToken("msg_item_block_ransom");
            msg_item_block_webcam = (string)token.SelectToken("msg_item_block_webcam");
            msg_view_block_log_only = (string)token.SelectToken("msg_view_block_log_only");

            // msg_ransom_opt_alarm and msg_ransom_deny_alarm have webcam counterparts with the
            // same endings, read further down. The prefixes keep them apart, so each pair needs
            // both entries.
            msg_ransom_opt_alarm = (string)token.SelectToken("msg_ransom_opt_alarm");
            msg_ransom_deny_alarm = (string)token.SelectToken("msg_ransom_deny_alarm");
            msg_ransom_kill_process = (string)token.SelectToken("msg_ransom_kill_process");
            msg_application = (string)token.SelectToken("msg_application");
            msg_company = (string)token.SelectToken("msg_company");
            msg_allow_application = (string)token.SelectToken("msg_allow_application");
            msg_disallow_application = (string)token.SelectToken("msg_disallow_application");
            msg_ransom_drag_1_file = (string)token.SelectToken("msg_ransom_drag_1_file");
            msg_ransom_select_executable = (string)token.SelectToken("msg_ransom_select_executable");
            msg_ransom_which_title = (string)token.SelectToken("msg_ransom_which_title");
            msg_ransom_which_select = (string)token.SelectToken("msg_ransom_which_select");
            msg_ransom_select_application = (string)token.SelectToken("msg_ransom_select_application");
            msg_ransom_select_company = (string)token.SelectToken("msg_ransom_select_company");
            // The _disallow keys are separate entries from the keys without that suffix, read just
            // above. A file that lists only the plain forms leaves these four null.
            msg_ransom_which_title_disallow = (string)token.SelectToken("msg_ransom_which_title_disallow");
            msg_ransom_which_select_disallow = (string)token.SelectToken("msg_ransom_which_select_disallow");
            msg_ransom_select_application_disallow = (string)token.SelectToken("msg_ransom_select_application_disallow");
            msg_ransom_select_company_disallow = (string)token.SelectToken("msg_ransom_select_company_disallow");

            // The msg_alert_ keys are read like all others. Because the prefix is part of each
            // key, a file entry spelled with a different prefix is not found.
            msg_alert_title = (string)token.SelectToken("msg_alert_title");
            msg_alert_program_detail = (string)token.SelectToken("msg_alert_program_detail");
            msg_alert_ransom_notify_message = (string)token.SelectToken("msg_alert_ransom_notify_message");
            msg_alert_webcam_notify_message = (string)token.SelectToken("msg_alert_webcam_notify_message");
            msg_webcam_allow_web_browser = (string)token.SelectToken("msg_webcam_allow_web_browser");
            msg_webcam_allow_windows_os = (string)token.SelectToken("msg_webcam_allow_windows_os");
            msg_webcam_rerun_again = (string)token.SelectToken("msg_webcam_rerun_again");
            msg_alert_apply_to = (string)token.SelectToken("msg_alert_apply_to");
            msg_alert_about_application = (string)token.SelectToken("msg_alert_about_application");
            msg_alert_about_company = (string)token.SelectToken("msg_alert_about_company");
            msg_alert_take_action = (string)token.SelectToken("msg_alert_take_action");
            msg_alert_always = (string)token.SelectToken("msg_alert_always");
            msg_alert_until_reboot = (string)token.SelectToken("msg_alert_until_reboot");
            msg_alert_allow = (string)token.SelectToken("msg_alert_allow");
            msg_alert_block = (string)token.SelectToken("msg_alert_block");
            msg_ransom_need_folder = (string)token.SelectToken("msg_ransom_need_folder");


            // msg_ransom_comment_01 to _04 are four independent keys. Leaving one out of a file
            // makes only that field null; the others still load.
            msg_ransom_comment_01 = (string)token.SelectToken("msg_ransom_comment_01");
            msg_ransom_comment_02 = (string)token.SelectToken("msg_ransom_comment_02");
            msg_ransom_comment_03 = (string)token.SelectToken("msg_ransom_comment_03");
            msg_ransom_comment_04 = (string)token.SelectToken("msg_ransom_comment_04");

            // msg_backup_page_ keys, like every key here, must have string values. A value given
            // as a list of lines, which JSON would parse as an array, makes the cast throw.
            msg_backup_page_main = (string)token.SelectToken("msg_backup_page_main");
            msg_backup_page_initial = (string)token.SelectToken("msg_backup_page_initial");
            msg_backup_page_open_folder = (string)token.SelectToken("msg_backup_page_open_folder");
            msg_backup_page_to_home = (string)token.SelectToken("msg_backup_page_to_home");
            msg_backup_source_folder = (string)token.SelectToken("msg_backup_source_folder");
            msg_backup_choose_extension = (string)token.SelectToken("msg_backup_choose_extension");
            msg_backup_extension = (string)token.SelectToken("msg_backup_extension");
            msg_backup_exclude_process = (string)token.SelectToken("msg_backup_exclude_process");
            msg_backup_target_folder = (string)token.SelectToken("msg_backup_target_folder");
            msg_backup_option = (string)token.SelectToken("msg_backup_option");
            msg_predefined_extension = (string)token.SelectToken("msg_predefined_extension");
            msg_userdefined_extension = (string)token.SelectToken("msg_userdefined_extension");
            msg_backup_popup = (string)token.SelectToken("msg_backup_popup");
            msg_backup_exclude_window = (string)token.SelectToken("msg_backup_exclude_window");
            msg_backup_max_size = (string)token.SelectToken("msg_backup_max_size");
            msg_backup_enable = (string)token.SelectToken("msg_backup_enable");

            // msg_backup_comment_00 starts at 00, and msg_backup_comment_02_disallow sits between
            // _02 and _03. The numbers imply no sequence; each is a separate key.
            msg_backup_comment_00 = (string)token.SelectToken("msg_backup_comment_00");
            msg_backup_comment_01 = (string)token.SelectToken("msg_backup_comment_01");
            msg_backup_comment_02 = (string)token.SelectToken("msg_backup_comment_02");
            msg_backup_comment_02_disallow = (string)token.SelectToken("msg_backup_comment_02_disallow");
            msg_backup_comment_03 = (string)token.SelectToken("msg_backup_comment_03");
            msg_backup_comment_04 = (string)token.SelectToken("msg_backup_comment_04");
            msg_backup_comment_05 = (string)token.SelectToken("msg_backup_comment_05");
            msg_backup_allowed = (string)token.SelectToken("msg_backup_allowed");
            msg_backup_disallowed = (string)token.SelectToken("msg_backup_disallowed");
            msg_backup_input_source_folder = (string)token.SelectToken("msg_backup_input_source_folder");
            msg_backup_select_source_folder = (string)token.SelectToken("msg_backup_select_source_folder");
            // "targer" is the spelling both here and in the field name. A file key spelled
            // "target" would not match.
            msg_backup_input_targer_folder = (string)token.SelectToken("msg_backup_input_targer_folder");
            msg_backup_need_not_include = (string)token.SelectToken("msg_backup_need_not_include");
            msg_backup_whether = (string)token.SelectToken("msg_backup_whether");
            msg_backup_info = (string)token.SelectToken("msg_backup_info");
            msg_backup_delete_file = (string)token.SelectToken("msg_backup_delete_file");
            msg_backup_ransom = (string)token.SelectToken("msg_backup_ransom");
            msg_backup_input_extension = (string)token.SelectToken("msg_backup_input_extension");
            msg_backup_not_defined_backup_folder = (string)token.SelectToken("msg_backup_not_defined_backup_folder");
            msg_backup_not_exist_backup_folder = (string)token.SelectToken("msg_backup_not_exist_backup_folder");
            msg_folder_create_error = (string)token.SelectToken("msg_folder_create_error");
            msg_backup_need_extension = (string)token.SelectToken("msg_backup_need_extension");
            msg_backup_get_files = (string)token.SelectToken("msg_backup_get_files");
            // "strat" is spelled the same in the field and must be spelled the same in the files.
            msg_backup_initial_strat = (string)token.SelectToken("msg_backup_initial_strat");
            msg_backup_recent_time = (string)token.SelectToken("msg_backup_recent_time");
            msg_backup_not_yet = (string)token.SelectToken("msg_backup_not_yet");
            msg_backup_success = (string)token.SelectToken("msg_backup_success");
            msg_backup_file_not_exist = (string)token.SelectToken("msg_backup_file_not_exist");
            msg_backup_cancel = (string)token.SelectToken("msg_backup_cancel");
            msg_backup_error_during_copy = (string)token.SelectToken("msg_backup_error_during_copy");
            msg_backup_count_status = (string)token.SelectToken("msg_backup_count_status");
            msg_backup_folder_allow = (string)token.SelectToken("msg_backup_folder_allow");
            msg_backup_folder_notify = (string)token.SelectToken("msg_backup_folder_notify");
            
            // The msg_log_ keys in this block are looked up one at a time. A missing
            // msg_log_export_excel, for example, does not affect msg_log_export.
            msg_log_duration = (string)token.SelectToken("msg_log_duration");
            msg_log_search = (string)token.SelectToken("msg_log_search");
            msg_log_export = (string)token.SelectToken("msg_log_export");
            msg_log_export_excel = (string)token.SelectToken("msg_log_export_excel");
            msg_log_export_text = (string)token.SelectToken("msg_log_export_text");
            msg_log_delete = (string)token.SelectToken("msg_log_delete");
            msg_log_delete_confirm = (string)token.SelectToken("msg_log_delete_confirm");
            msg_log_delete_select = (string)token.SelectToken("msg_log_delete_select");
            msg_log_delete_fail = (string)token.SelectToken("msg_log_delete_fail");
            msg_log_view_range = (string)token.SelectToken("msg_log_view_range");
            msg_log_check_duration = (string)token.SelectToken("msg_log_check_duration");
            msg_log_delete_info = (string)token.SelectToken("msg_log_delete_info");
            msg_log_hide_part = (string)token.SelectToken("msg_log_hide_part");
            msg_log_success_export = (string)token.SelectToken("msg_log_success_export");
            
            // msg_changed_to_save and msg_changed_to_apply are separate keys. A translation may
            // give them the same text, but each must be present.
            msg_changed_to_save = (string)token.SelectToken("msg_changed_to_save");
            msg_changed_to_apply = (string)token.SelectToken("msg_changed_to_apply");
            msg_backup_not_enough_space = (string)token.SelectToken("msg_backup_not_enough_space");
            msg_backup_not_enough_space_continue = (string)token.SelectToken("msg_backup_not_enough_space_continue");
            msg_backup_size_compare = (string)token.SelectToken("msg_backup_size_compare");
            msg_block_webcam_only = (string)token.SelectToken("msg_block_webcam_only");
            msg_block_microphone_only = (string)token.SelectToken("msg_block_microphone_only");

            // msg_webcam_comment_00 to _03 are four keys starting at 00. They are matched by their
            // exact suffix, so a file numbering them from 01 would leave _00 null and leave a _04
            // entry unused.
            msg_webcam_opt_alarm = (string)token.SelectToken("msg_webcam_opt_alarm");
            msg_webcam_deny_alarm = (string)token.SelectToken("msg_webcam_deny_alarm");
            msg_webcam_comment_00 = (string)token.SelectToken("msg_webcam_comment_00");
            msg_webcam_comment_01 = (string)token.SelectToken("msg_webcam_comment_01");
            msg_webcam_comment_02 = (string)token.SelectToken("msg_webcam_comment_02");
            msg_webcam_comment_03 = (string)token.SelectToken("msg_webcam_comment_03");
            msg_webcam_allow_browser = (string)token.SelectToken("msg_webcam_allow_browser");

            // The msg_usb_ block holds the longest run of lookups here. Every key in it follows
            // the same exact-name, top-level, string-valued rule as the rest.
            msg_usb_page_create = (string)token.SelectToken("msg_usb_page_create");
            msg_usb_page_release = (string)token.SelectToken("msg_usb_page_release");
            msg_usb_to_secure = (string)token.SelectToken("msg_usb_to_secure");
            msg_usb_to_generic = (string)token.SelectToken("msg_usb_to_generic");
            msg_usb_status = (string)token.SelectToken("msg_usb_status");
            msg_usb_normalusb_size = (string)token.SelectToken("msg_usb_normalusb_size");
            msg_usb_secureusb_size = (string)token.SelectToken("msg_usb_secureusb_size");
            msg_usb_secureusb_letter = (string)token.SelectToken("msg_usb_secureusb_letter");
            msg_usb_refresh = (string)token.SelectToken("msg_usb_refresh");
            msg_usb_release = (string)token.SelectToken("msg_usb_release");
            msg_usb_to_genuine = (string)token.SelectToken("msg_usb_to_genuine");
            msg_usb_status_description = (string)token.SelectToken("msg_usb_status_description");
            msg_usb_created_by_genuine = (string)token.SelectToken("msg_usb_created_by_genuine");
            msg_usb_created_by_evaluation = (string)token.SelectToken("msg_usb_created_by_evaluation");
            msg_usb_discard = (string)token.SelectToken("msg_usb_discard");
            msg_usb_purchase_genuine = (string)token.SelectToken("msg_usb_purchase_genuine");
            msg_usb_left_name = (string)token.SelectToken("msg_usb_left_name");
            msg_usb_left_password = (string)token.SelectToken("msg_usb_left_password");
            msg_usb_left_permission_1 = (string)token.SelectToken("msg_usb_left_permission_1");
            msg_usb_left_permission_2 = (string)token.SelectToken("msg_usb_left_permission_2");
            msg_usb_secure_usb_name = (string)token.SelectToken("msg_usb_secure_usb_name");
            msg_usb_input_secure_usb_name = (string)token.SelectToken("msg_usb_input_secure_usb_name");
            msg_usb_admin_password = (string)token.SelectToken("msg_usb_admin_password");
            msg_usb_guest_password = (string)token.SelectToken("msg_usb_guest_password");
            msg_usb_input_admin_password = (string)token.SelectToken("msg_usb_input_admin_password");
            msg_usb_input_guest_password = (string)token.SelectToken("msg_usb_input_guest_password");
            msg_usb_set_discard = (string)token.SelectToken("msg_usb_set_discard");
            msg_usb_set_discard_confirm = (string)token.SelectToken("msg_usb_set_discard_confirm");
            msg_usb_temp_disable = (string)token.SelectToken("msg_usb_temp_disable");
            msg_usb_temp_disable_short = (string)token.SelectToken("msg_usb_temp_disable_short");
            msg_usb_require_internet = (string)token.SelectToken("msg_usb_require_internet");
            msg_usb_available_count = (string)token.SelectToken("msg_usb_available_count");
            // msg_doc_available_count is read inside the usb block. Its doc prefix still has to
            // match the file key exactly, and its position has no effect.
            msg_doc_available_count = (string)token.SelectToken("msg_doc_available_count");
            msg_usb_discard_after_expire = (string)token.SelectToken("msg_usb_discard_after_expire");
            msg_usb_set_idletime = (string)token.SelectToken("msg_usb_set_idletime");
            msg_usb_set_wrong_password = (string)token.SelectToken("msg_usb_set_wrong_password");
            msg_usb_create_ready_confirm = (string)token.SelectToken("msg_usb_create_ready_confirm");
            msg_usb_cancel_create = (string)token.SelectToken("msg_usb_cancel_create");
            msg_usb_creating = (string)token.SelectToken("msg_usb_creating");
            msg_usb_check_internet = (string)token.SelectToken("msg_usb_check_internet");
            msg_doc_check_internet = (string)token.SelectToken("msg_doc_check_internet");
            msg_usb_please_purchase = (string)token.SelectToken("msg_usb_please_purchase");
            msg_doc_please_purchase = (string)token.SelectToken("msg_doc_please_purchase");
            msg_usb_select_drive_to_secure = (string)token.SelectToken("msg_usb_select_drive_to_secure");
            msg_usb_select_another_drive_to_secure = (string)token.SelectToken("msg_usb_select_another_drive_to_secure");
            msg_usb_secure_continue = (string)token.SelectToken("msg_usb_secure_continue");
            msg_usb_check_count = (string)token.SelectToken("msg_usb_check_count");
            msg_go_proceed = (string)token.SelectToken("msg_go_proceed");
            msg_usb_release_continue = (string)token.SelectToken("msg_usb_release_continue");
            msg_usb_change_to_genuine = (string)token.SelectToken("msg_usb_change_to_genuine");
            msg_usb_error_verification = (string)token.SelectToken("msg_usb_error_verification");
            msg_usb_already_genuine = (string)token.SelectToken("msg_usb_already_genuine");
            msg_usb_damaged = (string)token.SelectToken("msg_usb_damaged");
            msg_usb_fail_to_genuine = (string)token.SelectToken("msg_usb_fail_to_genuine");
            msg_usb_success_to_genuine = (string)token.SelectToken("msg_usb_success_to_genuine");
            msg_usb_exceed_trial_use = (string)token.SelectToken("msg_usb_exceed_trial_use");
            msg_usb_select_to_release = (string)token.SelectToken("msg_usb_select_to_release");
            msg_usb_created = (string)token.SelectToken("msg_usb_created");
            msg_usb_created_evaluation_desc = (string)token.SelectToken("msg_usb_created_evaluation_desc");
            msg_usb_fail_to_create = (string)token.SelectToken("msg_usb_fail_to_create");
            msg_usb_success_released = (string)token.SelectToken("msg_usb_success_released");
            msg_usb_already_using = (string)token.SelectToken("msg_usb_already_using");
            msg_usb_insert_retry = (string)token.SelectToken("msg_usb_insert_retry");
            msg_usb_reinstall = (string)token.SelectToken("msg_usb_reinstall");
            msg_usb_can_copy = (string)token.SelectToken("msg_usb_can_copy");

            // msg_input_expire_date and msg_expire_count are read among the msg_log_ keys. Their
            // names are matched as written, without a msg_log_ prefix.
            msg_input_expire_date = (string)token.SelectToken("msg_input_expire_date");
            msg_log_unique_no = (string)token.SelectToken("msg_log_unique_no");
            msg_log_need_internet = (string)token.SelectToken("msg_log_need_internet");
            msg_log_is_expire = (string)token.SelectToken("msg_log_is_expire");
            msg_expire_count = (string)token.SelectToken("msg_expire_count");
            msg_log_remain_count = (string)token.SelectToken("msg_log_remain_count");
            msg_log_view_count = (string)token.SelectToken("msg_log_view_count");
            msg_log_create_date = (string)token.SelectToken("msg_log_create_date");
            msg_log_release_date = (string)token.SelectToken("msg_log_release_date");
            msg_log_waiting_discard = (string)token.SelectToken("msg_log_waiting_discard");
            msg_log_finish_discard = (string)token.SelectToken("msg_log_finish_discard");

            // The three msg_log_history keys differ only by suffix. Each is matched exactly, so
            // msg_log_history is not filled from the longer names.
            msg_log_history = (string)token.SelectToken("msg_log_history");
            msg_log_history_by_document = (string)token.SelectToken("msg_log_history_by_document");
            msg_log_history_by_recipient = (string)token.SelectToken("msg_log_history_by_recipient");
            msg_log_open_document = (string)token.SelectToken("msg_log_open_document");
            msg_log_close_document = (string)token.SelectToken("msg_log_close_document");
            msg_log_change_policy = (string)token.SelectToken("msg_log_change_policy");
            msg_log_trans_date = (string)token.SelectToken("msg_log_trans_date");
            msg_log_status_code = (string)token.SelectToken("msg_log_status_code");
            msg_log_sub_code = (string)token.SelectToken("msg_log_sub_code");
            msg_log_computer_name = (string)token.SelectToken("msg_log_computer_name");
            msg_log_user_name = (string)token.SelectToken("msg_log_user_name");
            msg_log_view_detail = (string)token.SelectToken("msg_log_view_detail");
            msg_log_document_policy = (string)token.SelectToken("msg_log_document_policy");
            msg_log_recipient_policy = (string)token.SelectToken("msg_log_recipient_policy");
            msg_log_specify_change = (string)token.SelectToken("msg_log_specify_change");
            msg_log_status_execute = (string)token.SelectToken("msg_log_status_execute");
            msg_log_status_logon_admin = (string)token.SelectToken("msg_log_status_logon_admin");
            msg_log_status_logon_guest = (string)token.SelectToken("msg_log_status_logon_guest");
            msg_log_status_logon_fail = (string)token.SelectToken("msg_log_status_logon_fail");
            msg_log_status_expired = (string)token.SelectToken("msg_log_status_expired");
            msg_log_status_fail_initialize = (string)token.SelectToken("msg_log_status_fail_initialize");
            msg_log_fail_to_get_data = (string)token.SelectToken("msg_log_fail_to_get_data");
            msg_log_fail_to_update = (string)token.SelectToken("msg_log_fail_to_update");
            msg_log_success_to_update = (string)token.SelectToken("msg_log_success_to_update");
            
            // The msg_log_doc_ keys are a separate family from the msg_log_ keys above. A file
            // must carry the doc_ part for these to load.
            msg_log_doc_get_password = (string)token.SelectToken("msg_log_doc_get_password");
            msg_log_doc_forced_disposal = (string)token.SelectToken("msg_log_doc_forced_disposal");
            msg_log_doc_view_count = (string)token.SelectToken("msg_log_doc_view_count");
            msg_log_doc_print_count = (string)token.SelectToken("msg_log_doc_print_count");
            msg_log_doc_reason_blocking = (string)token.SelectToken("msg_log_doc_reason_blocking");
            msg_log_doc_print = (string)token.SelectToken("msg_log_doc_print");
            msg_log_doc_wrong_password = (string)token.SelectToken("msg_log_doc_wrong_password");
            msg_log_doc_exceed_wrong_password = (string)token.SelectToken("msg_log_doc_exceed_wrong_password");
            msg_log_doc_success = (string)token.SelectToken("msg_log_doc_success");
            msg_log_doc_denial = (string)token.SelectToken("msg_log_doc_denial");
            msg_log_doc_list_document_sent = (string)token.SelectToken("msg_log_doc_list_document_sent");
            msg_log_doc_list_recipient = (string)token.SelectToken("msg_log_doc_list_recipient");
            msg_log_doc_view_history = (string)token.SelectToken("msg_log_doc_view_history");
            msg_doc_page_create = (string)token.SelectToken("msg_doc_page_create");
            msg_doc_file_size_zero = (string)token.SelectToken("msg_doc_file_size_zero");
            msg_doc_get_file_size_error = (string)token.SelectToken("msg_doc_get_file_size_error");
            msg_start_print_spooler = (string)token.SelectToken("msg_start_print_spooler");
            msg_doc_is_create_document = (string)token.SelectToken("msg_doc_is_create_document");

            // These are the keys assigned from msg_doc_release_password onward. Like all the rest,
            // each field they fill is replaced on every load.
            msg_doc_release_password = (string)token.SelectToken("msg_doc_release_password");
            msg_doc_workaround_title_01 = (string)token.SelectToken("msg_doc_workaround_title_01");
            msg_doc_workaround_title_02 = (string)token.SelectToken("msg_doc_workaround_title_02");
            msg_doc_workaround_01 = (string)token.SelectToken("msg_doc_workaround_01");
            msg_doc_workaround_02 = (string)token.SelectToken("msg_doc_workaround_02");
            msg_doc_file_location = (string)token.SelectToken("msg_doc_file_location");
            msg_doc_viewer_info = (string)token.SelectToken("msg_doc_viewer_info");
            msg_doc_viewer_download_site = (string)token.SelectToken("msg_doc_viewer_download_site");
            msg_doc_viewer_windows = (string)token.SelectToken("msg_doc_viewer_windows");
            msg_doc_viewer_mac = (string)token.SelectToken("msg_doc_viewer_mac");
            msg_doc_viewer_android = (string)token.SelectToken("msg_doc_viewer_android");
            msg_doc_viewer_iphone = (string)token.SelectToken("msg_doc_viewer_iphone");
            msg_doc_viewer_google_store = (string)token.SelectToken("msg_doc_viewer_google_store");
            msg_doc_viewer_apple_store = (string)token.SelectToken("msg_doc_viewer_apple_store");
            msg_doc_viewer_icon = (string)token.SelectToken("msg_doc_viewer_icon");
            msg_doc_left_title = (string)token.SelectToken("msg_doc_left_title");
            msg_doc_title = (string)token.SelectToken("msg_doc_title");
            msg_doc_enter_title = (string)token.SelectToken("msg_doc_enter_title");
            msg_doc_content = (string)token.SelectToken("msg_doc_content");
            msg_doc_left_permission_1 = (string)token.SelectToken("msg_doc_left_permission_1");
            msg_doc_left_permission_2 = (string)token.SelectToken("msg_doc_left_permission_2");
            msg_doc_left_watermark = (string)token.SelectToken("msg_doc_left_watermark");
            msg_doc_left_recipient = (string)token.SelectToken("msg_doc_left_recipient");
            msg_doc_left_document = (string)token.SelectToken("msg_doc_left_document");
            msg_doc_require_internet = (string)token.SelectToken("msg_doc_require_internet");
            msg_doc_maximum_print_count = (string)token.SelectToken("msg_doc_maximum_print_count");
            msg_doc_set_wrong_password = (string)token.SelectToken("msg_doc_set_wrong_password");
            msg_doc_invalid_password_count = (string)token.SelectToken("msg_doc_invalid_password_count");
            msg_doc_max_allow_invalid_password_count = (string)token.SelectToken("msg_doc_max_allow_invalid_password_count");
            msg_doc_reset_password_count = (string)token.SelectToken("msg_doc_reset_password_count");

            // msg_doc_receive_log and msg_usb_receive_log differ only in their prefix. Both must
            // be present for both fields to hold text.
            msg_log_email = (string)token.SelectToken("msg_log_email");
            msg_log_acquisition = (string)token.SelectToken("msg_log_acquisition");
            msg_doc_receive_log = (string)token.SelectToken("msg_doc_receive_log");
            msg_usb_receive_log = (string)token.SelectToken("msg_usb_receive_log");
            msg_doc_input_email = (string)token.SelectToken("msg_doc_input_email");
            msg_doc_deny_print = (string)token.SelectToken("msg_doc_deny_print");
            msg_doc_deny_clip = (string)token.SelectToken("msg_doc_deny_clip");
            msg_doc_close_after_idle_time = (string)token.SelectToken("msg_doc_close_after_idle_time");
            msg_doc_close_after_open = (string)token.SelectToken("msg_doc_close_after_open");
            msg_doc_close_apply_window = (string)token.SelectToken("msg_doc_close_apply_window");

            msg_doc_paper_size = (string)token.SelectToken("msg_doc_paper_size");
            msg_doc_paper_size_original = (string)token.SelectToken("msg_doc_paper_size_original");
            // A3, A4 and B4 are uppercase in these keys, and the match is case-sensitive. A file
            // key msg_doc_paper_size_a4 would leave msg_doc_paper_size_A4 null.
            msg_doc_paper_size_A3 = (string)token.SelectToken("msg_doc_paper_size_A3");
            msg_doc_paper_size_A4 = (string)token.SelectToken("msg_doc_paper_size_A4");
            msg_doc_paper_size_B4 = (string)token.SelectToken("msg_doc_paper_size_B4");
            msg_doc_paper_direction = (string)token.SelectToken("msg_doc_paper_direction");
            // "portrate" is the spelling the key must carry in every language file.
            msg_doc_paper_direction_portrate = (string)token.SelectToken("msg_doc_paper_direction_portrate");
            msg_doc_paper_direction_landscape = (string)token.SelectToken("msg_doc_paper_direction_landscape");
            msg_doc_excel_sheet = (string)token.SelectToken("msg_doc_excel_sheet");

            // msg_doc_is_use_watermark and the msg_doc_wm_ keys are separate from the
            // msg_watermark_ family below. The two sets do not share entries.
            msg_doc_is_use_watermark = (string)token.SelectToken("msg_doc_is_use_watermark");
            msg_doc_wm_text = (string)token.SelectToken("msg_doc_wm_text");
            msg_doc_wm_input_text = (string)token.SelectToken("msg_doc_wm_input_text");
            msg_doc_wm_preview = (string)token.SelectToken("msg_doc_wm_preview");
            msg_doc_wm_confidential = (string)token.SelectToken("msg_doc_wm_confidential");
            msg_doc_wm_position = (string)token.SelectToken("msg_doc_wm_position");
            msg_doc_wm_fontname = (string)token.SelectToken("msg_doc_wm_fontname");
            msg_doc_wm_fontsize = (string)token.SelectToken("msg_doc_wm_fontsize");
            msg_doc_wm_bold = (string)token.SelectToken("msg_doc_wm_bold");
            msg_doc_wm_italic = (string)token.SelectToken("msg_doc_wm_italic");
            msg_doc_wm_color = (string)token.SelectToken("msg_doc_wm_color");
            msg_doc_wm_transparent = (string)token.SelectToken("msg_doc_wm_transparent");
            // The nine position keys form a 3 by 3 set: left, center and right across top, middle
            // and bottom. Each of the nine must be present on its own.
            msg_doc_wm_left_top = (string)token.SelectToken("msg_doc_wm_left_top");
            msg_doc_wm_center_top = (string)token.SelectToken("msg_doc_wm_center_top");
            msg_doc_wm_right_top = (string)token.SelectToken("msg_doc_wm_right_top");
            msg_doc_wm_left_middle = (string)token.SelectToken("msg_doc_wm_left_middle");
            msg_doc_wm_center_middle = (string)token.SelectToken("msg_doc_wm_center_middle");
            msg_doc_wm_right_middle = (string)token.SelectToken("msg_doc_wm_right_middle");
            msg_doc_wm_left_bottom = (string)token.SelectToken("msg_doc_wm_left_bottom");
            msg_doc_wm_center_bottom = (string)token.SelectToken("msg_doc_wm_center_bottom");
            msg_doc_wm_right_bottom = (string)token.SelectToken("msg_doc_wm_right_bottom");
            msg_doc_wm_diagonal = (string)token.SelectToken("msg_doc_wm_diagonal");

            // msg_doc_recipient, msg_doc_recipient_max and msg_doc_recipient_info are three
            // lookups that share a prefix. None of them fills another when absent.
            msg_doc_recipient = (string)token.SelectToken("msg_doc_recipient");
            msg_doc_recipient_max = (string)token.SelectToken("msg_doc_recipient_max");
            msg_doc_recipient_info = (string)token.SelectToken("msg_doc_recipient_info");
            msg_doc_input_recipient = (string)token.SelectToken("msg_doc_input_recipient");
            msg_doc_input_recipient_password = (string)token.SelectToken("msg_doc_input_recipient_password");
            msg_doc_alias = (string)token.SelectToken("msg_doc_alias");
            msg_doc_recipientlist = (string)token.SelectToken("msg_doc_recipientlist");
            msg_doc_restrict_recipient = (string)token.SelectToken("msg_doc_restrict_recipient");
            msg_doc_datesent = (string)token.SelectToken("msg_doc_datesent");
            msg_doc_create_ready_confirm = (string)token.SelectToken("msg_doc_create_ready_confirm");
            msg_doc_file_filter = (string)token.SelectToken("msg_doc_file_filter");
            msg_doc_input_file = (string)token.SelectToken("msg_doc_input_file");
            msg_doc_available_extension = (string)token.SelectToken("msg_doc_available_extension");
            msg_doc_cancel_create = (string)token.SelectToken("msg_doc_cancel_create");
            msg_doc_creating = (string)token.SelectToken("msg_doc_creating");
            msg_doc_created = (string)token.SelectToken("msg_doc_created");

            // The msg_doc_fail_ keys are read whether or not the conditions they describe ever
            // occur. Every load looks up each one.
            msg_doc_fail_to_pdf = (string)token.SelectToken("msg_doc_fail_to_pdf");
            msg_doc_fail_ms_office = (string)token.SelectToken("msg_doc_fail_ms_office");
            msg_doc_fail_ms_office_2007 = (string)token.SelectToken("msg_doc_fail_ms_office_2007");
            msg_doc_fail_password = (string)token.SelectToken("msg_doc_fail_password");
            msg_doc_fail_damaged = (string)token.SelectToken("msg_doc_fail_damaged");
            msg_doc_fail_using_pdf = (string)token.SelectToken("msg_doc_fail_using_pdf");
            msg_doc_fail_open_office = (string)token.SelectToken("msg_doc_fail_open_office");
            msg_doc_fail_to_vpdf = (string)token.SelectToken("msg_doc_fail_to_vpdf");
            msg_doc_fail_unknown_error = (string)token.SelectToken("msg_doc_fail_unknown_error");
            msg_doc_pdf_reinstall = (string)token.SelectToken("msg_doc_pdf_reinstall");
            msg_doc_drag_1_file = (string)token.SelectToken("msg_doc_drag_1_file");
            msg_doc_convert_success = (string)token.SelectToken("msg_doc_convert_success");
            msg_doc_convert_password = (string)token.SelectToken("msg_doc_convert_password");

            // Assignment here starts with msg_watermark_policy, while the field declarations list
            // msg_watermark_text first. The two orders need not match.
            msg_watermark_policy = (string)token.SelectToken("msg_watermark_policy");
            msg_watermark_edit_policy = (string)token.SelectToken("msg_watermark_edit_policy");
            msg_watermark_applying_policy = (string)token.SelectToken("msg_watermark_applying_policy");
            msg_watermark_inject_success = (string)token.SelectToken("msg_watermark_inject_success");
            msg_watermark_inject_fail = (string)token.SelectToken("msg_watermark_inject_fail");
            msg_watermark_uninject_success = (string)token.SelectToken("msg_watermark_uninject_success");
            msg_watermark_uninject_fail = (string)token.SelectToken("msg_watermark_uninject_fail");
            msg_watermark_text = (string)token.SelectToken("msg_watermark_text");
            msg_watermark_image = (string)token.SelectToken("msg_watermark_image");
            msg_watermark_qrcode = (string)token.SelectToken("msg_watermark_qrcode");
            msg_watermark_howto_process = (string)token.SelectToken("msg_watermark_howto_process");
            msg_watermark_specify_process = (string)token.SelectToken("msg_watermark_specify_process");
            msg_watermark_howto_process_desc = (string)token.SelectToken("msg_watermark_howto_process_desc");
            msg_watermark_include_process = (string)token.SelectToken("msg_watermark_include_process");
            msg_watermark_exclude_process = (string)token.SelectToken("msg_watermark_exclude_process");
            msg_watermark_preview = (string)token.SelectToken("msg_watermark_preview");
            msg_watermark_preview_desc = (string)token.SelectToken("msg_watermark_preview_desc");
            msg_watermark_howto_apply = (string)token.SelectToken("msg_watermark_howto_apply");
            msg_watermark_apply = (string)token.SelectToken("msg_watermark_apply");
            msg_watermark_text_no = (string)token.SelectToken("msg_watermark_text_no");
            msg_watermark_image_no = (string)token.SelectToken("msg_watermark_image_no");
            msg_watermark_angle = (string)token.SelectToken("msg_watermark_angle");
            msg_watermark_ratio = (string)token.SelectToken("msg_watermark_ratio");
            msg_watermark_align = (string)token.SelectToken("msg_watermark_align");
            msg_watermark_left = (string)token.SelectToken("msg_watermark_left");
            msg_watermark_middle = (string)token.SelectToken("msg_watermark_middle");
            msg_watermark_right = (string)token.SelectToken("msg_watermark_right");
            msg_watermark_top = (string)token.SelectToken("msg_watermark_top");
            msg_watermark_meta_text = (string)token.SelectToken("msg_watermark_meta_text");
            msg_watermark_select_meta_text = (string)token.SelectToken("msg_watermark_select_meta_text");
            msg_watermark_meta_desc = (string)token.SelectToken("msg_watermark_meta_desc");
            msg_watermark_qrcontent = (string)token.SelectToken("msg_watermark_qrcontent");
            msg_watermark_always = (string)token.SelectToken("msg_watermark_always");
            msg_watermark_ask = (string)token.SelectToken("msg_watermark_ask");
            msg_watermark_ignore = (string)token.SelectToken("msg_watermark_ignore");
            msg_watermark_reverse_diagonal = (string)token.SelectToken("msg_watermark_reverse_diagonal");
            msg_watermark_fit_to_width = (string)token.SelectToken("msg_watermark_fit_to_width");
            msg_watermark_fit_to_tile = (string)token.SelectToken("msg_watermark_fit_to_tile");
            msg_watermark_fit_to_paper = (string)token.SelectToken("msg_watermark_fit_to_paper");
            msg_watermark_user_defined = (string)token.SelectToken("msg_watermark_user_defined");
            msg_watermark_select_image_file = (string)token.SelectToken("msg_watermark_select_image_file");
            msg_watermark_image_file = (string)token.SelectToken("msg_watermark_image_file");
            msg_watermark_ask_content = (string)token.SelectToken("msg_watermark_ask_content");
            msg_watermark_ask_caption = (string)token.SelectToken("msg_watermark_ask_caption");
            msg_watermark_cancel_setting = (string)token.SelectToken("msg_watermark_cancel_setting");
            msg_watermark_guide_line = (string)token.SelectToken("msg_watermark_guide_line");

            // The msg_watermark_ keys from msg_watermark_screen_watermark onward are read like the
            // others. A value here is stored as text and is not checked.
            msg_watermark_screen_watermark = (string)token.SelectToken("msg_watermark_screen_watermark");
            msg_watermark_shortdate = (string)token.SelectToken("msg_watermark_shortdate");
            msg_watermark_longdate = (string)token.SelectToken("msg_watermark_longdate");
            msg_watermark_shorttime = (string)token.SelectToken("msg_watermark_shorttime");
            msg_watermark_longtime = (string)token.SelectToken("msg_watermark_longtime");
            msg_watermark_printername = (string)token.SelectToken("msg_watermark_printername");
            msg_watermark_documentname = (string)token.SelectToken("msg_watermark_documentname");
            msg_watermark_computername = (string)token.SelectToken("msg_watermark_computername");
            msg_watermark_username = (string)token.SelectToken("msg_watermark_username");
            msg_watermark_ipaddress = (string)token.SelectToken("msg_watermark_ipaddress");
            
            // msg_os_type and the six msg_loc_ keys are independent lookups. A file that omits,
            // say, msg_loc_zip leaves only that field null.
            msg_os_type = (string)token.SelectToken("msg_os_type");
            msg_loc_country = (string)token.SelectToken("msg_loc_country");
            msg_loc_region = (string)token.SelectToken("msg_loc_region");
            msg_loc_city = (string)token.SelectToken("msg_loc_city");
            msg_loc_zip = (string)token.SelectToken("msg_loc_zip");
            msg_loc_latitude = (string)token.SelectToken("msg_loc_latitude");
            msg_loc_longitude = (string)token.SelectToken("msg_loc_longitude");
            
            msg_cloud_drive = (string)token.SelectToken("msg_cloud_drive");
            msg_local_pc = (string)token.SelectToken("msg_local_pc");
            msg_installed = (string)token.SelectToken("msg_installed");
            // This is the last lookup. When it returns without an exception, every field assigned
            // in this method holds the new file's value or null.
            msg_not_installed = (string)token.SelectToken("msg_not_installed");
        }

        // 프로그램에 출력되는 글자들
        public static String msg_company_name="";
        /// <summary>
        /// Like the fields around it, this one starts as "" from its initializer when the class is
        /// first used. Text read before the first successful GetLanguage is therefore empty rather
        /// than null.
        /// </summary>
        public static String msg_product_jalderel="";
        public static String msg_product_block_ransomware="";
        public static String msg_product_block_webcam="";
        public static String msg_product_secureusb ="";
        public static String msg_product_securedoc ="";
        public static String msg_product_hidecloud = "";
        public static String msg_product_outputwatermark ="";
        public static String msg_product_screenwatermark = "";

        /// <summary>
        /// After GetString runs, a field whose key is missing from the file holds null instead of
        /// "". Code that calls Length or other members on these fields must allow for both.
        /// </summary>
        public static String msg_version_no="";
        public static String msg_short_apply="";
        public static String msg_short_cancel ="";
        public static String msg_short_additem="";
        public static String msg_short_deleteitem="";
        public static String msg_short_selectallitem="";
        public static String msg_short_setcontrol = "";
        public static String msg_short_option = "";
        /// <summary>
        /// No method in this class reads any msg_ field. They are only written by GetString, so
        /// every use of them is in other code.
        /// </summary>
        public static String msg_ok="";
        public static String msg_cancel="";
        public static String msg_yes="";
        public static String msg_no="";
        public static String msg_retry="";
        public static String msg_ignore="";
        public static String msg_abort="";

        /// <summary>
        /// msg_prev and msg_next are assigned by GetString with keys of the same names. Like every
        /// field here, they hold whatever text the loaded file gives.
        /// </summary>
        public static String msg_prev="";
        public static String msg_next="";


        /********* MessageBox전용 ********************/
        //서로 구분될 수 있도록 이름을 다르게 붙인다.
        public static String msg_notify = "";
        /// <summary>
        /// These are kept distinct from the button texts above so a message box caption and its
        /// button labels never share a field.
        /// </summary>
        public static String msg_warning = "";
        public static String msg_error="";

        /// <summary>
        /// These fields are public and writable, so other code can change one directly. The next
        /// GetLanguage call overwrites such a change with the file's value.
        /// </summary>
        public static String msg_remark="";
        public static String msg_summary="";
        public static String msg_product_type="";
        public static String msg_product_type_genuine="";
        public static String msg_product_type_evaluation="";
        public static String msg_product_information="";

        /// <summary>
        /// Being static, these fields hold one value for the whole process. Creating another
        /// clsLang instance does not reset them to "".
        /// </summary>
        public static String msg_licensekey_information="";
        public static String msg_licensekey_latest="";
        public static String msg_unlimited_license="";
        public static String msg_none="";
        public static String msg_email_verification_request="";
        public static String msg_email_verification_sent="";
        public static String msg_email_verification_fail="";
        public static String msg_email_verification_invalid="";
        public static String msg_email_verification_input="";
        public static String msg_email_verification_key="";
        public static String msg_copy_to_clipboard="";
        public static String msg_input_new_record="";

        /// <summary>
        /// A JSON syntax error is thrown by JObject.Parse before GetString runs. In that case every
        /// field keeps the text of the previously loaded language.
        /// </summary>
        public static String msg_activated="";
        public static String msg_deactivated="";
        public static String msg_register="";
        public static String msg_open_folder="";
        public static String msg_file_permission="";
        public static String msg_not_shown_today="";
        public static String msg_not_shown_again="";
        public static String msg_app_start_minimized="";

        public static String msg_versionup_title="";
        public static String msg_versionup_content="";

        public static String msg_db_error="";

        /// <summary>
        /// These fields hold only the text the language file supplies. GetString stores nothing
        /// else in them.
        /// </summary>
        public static String msg_password="";
        public static String msg_new_password="";
        public static String msg_confirmpassword="";

        public static String msg_password_forgot="";
        public static String msg_password_success_send="";

        public static String msg_password_not_register_email="";
        public static String msg_password_not_register_password="";
        public static String msg_password_not_register_serialno="";
        public static String msg_already_used_serialno = "";
        
        /// <summary>
        /// The static initializers run once per process. After a load sets one of these to null,
        /// only another load can replace it, and only with a value from a file.
        /// </summary>
        public static String msg_licensekey_forgot="";
        public static String msg_licensekey_success_send="";
        public static String msg_licensekey_not_exist="";
        public static String msg_movetotray = "";
        public static String msg_exit = "";
        public static String msg_tray_viewconsole = "";
        public static String msg_close = "";
        public static String msg_logoff = "";
        public static String msg_status_close = "";
        public static String msg_status_logoff = "";
        
        /// <summary>
        /// Blank lines and grouping among these declarations carry no meaning. Each field is
        /// independent of its neighbours.
        /// </summary>
        public static String msg_email = "";

        public static String msg_input_email_correctly = "";
        public static String msg_email_desc = "";
        public static String msg_email_register="";
        public static String msg_email_update="";
        public static String msg_switch_user = "";
        public static String msg_create = "";
        public static String msg_select = "";
        public static String msg_select_file="";
        public static String msg_select_folder="";

        /// <summary>
        /// Each field here needs a matching key in every language file to hold text after a load. A
        /// language file that lacks the key leaves the field null while other languages fill it.
        /// </summary>
        public static String msg_select_exefile="";
        public static String msg_select_is_not_exefile = "";
        public static String msg_select_trustedinstaller_file="";
        public static String msg_select_exefile_sample="";
        
        public static String msg_select_file_sample="";
        public static String msg_select_file_sample_2="";
        public static String msg_select_file_info="";
        public static String msg_select_file_sample_extension="";


        public static String msg_select_userdefined="";
        public static String msg_select_userdefined_confirm="";
        public static String msg_not_allowed_system_folder="";
        public static String msg_unspecified="";
        public static String msg_select_allfiles = "";
        public static String msg_select_allfiles_exe = "";
        public static String msg_select_input_pattern="";


        /// <summary>
        /// The msg_folder_ and msg_file_ fields are separate strings. Nothing in this class builds
        /// one from another.
        /// </summary>
        public static String msg_folder_location="";
        public static String msg_folder_set="";
        public static String msg_folder_inquiry="";
        public static String msg_file_inquiry="";
        public static String msg_folder_drive_inquiry="";
        public static String msg_file="";
        public static String msg_file_copy="";
        public static String msg_file_source="";
        public static String msg_file_backup="";
        public static String msg_file_is_not_exist="";

        public static String msg_file_is_not_allowed="";
        public static String msg_folder_drive_is_not_allowed="";
        public static String msg_file_is_not_cd_drive_allowed="";
        public static String msg_file_is_not_network_drive_allowed="";
        public static String msg_file_is_not_virtual_drive_allowed="";
        public static String msg_file_is_not_network_allowed="";
        public static String msg_file_is_not_select_system="";
        public static String msg_file_is_not_select_this_folder="";
        public static String msg_file_is_not_select_sub_folder="";
        public static String msg_same_folder="";
        public static String msg_process="";
        public static String msg_process_path="";

        public static String msg_progress="";


        /// <summary>
        /// The msg_explorer_ fields are filled by the explorer block of GetString, with one key per
        /// field.
        /// </summary>
        public static String msg_explorer_drive="";
        public static String msg_explorer_folder="";
        public static String msg_explorer_name="";
        public static String msg_explorer_type="";
        public static String msg_explorer_pattern="";
        public static String msg_explorer_totalsize="";
        public static String msg_explorer_freespace="";
        public static String msg_explorer_localdisk="";
        public static String msg_explorer_cddrive="";
        public static String msg_explorer_removabledisk="";
        public static String msg_explorer_networkdrive="";
        public static String msg_explorer_portabledevice="";
        public static String msg_explorer_iphone="";
        public static String msg_explorer_harddrives="";
        public static String msg_explorer_removablestorage="";
        public static String msg_explorer_networklocation="";
        public static String msg_explorer_size="";
        /// <summary>
        /// These four unit fields are separate strings. Nothing here derives one from another or
        /// checks that all four are present.
        /// </summary>
        public static String msg_explorer_kb="";
        public static String msg_explorer_mb="";
        public static String msg_explorer_gb="";
        public static String msg_explorer_tb="";

        public static String msg_explorer_extension="";
        public static String msg_explorer_create="";
        public static String msg_explorer_edit="";
        public static String msg_explorer_from_recyclebin="";
        public static String msg_explorer_move="";
        public static String msg_explorer_rename="";
        public static String msg_explorer_file_operation="";
        /// <summary>
        /// The msg_predefined_ folder fields hold display text only. Nothing in this class ties
        /// them to real folder locations.
        /// </summary>
        public static String msg_predefined_desktop="";
        public static String msg_predefined_mydocuments="";
        public static String msg_predefined_myvideo="";
        public static String msg_predefined_mypictures="";
        public static String msg_predefined_mymusic="";
        public static String msg_predefined_myfavourites="";
        public static String msg_predefined_download="";
        public static String msg_predefined_contacts="";
        public static String msg_predefined_savedgames="";
        public static String msg_predefined_recent="";

        public static String msg_predefined_common_folder="";
        public static String msg_predefined_harddrive="";
        public static String msg_predefined_document_files="";
        public static String msg_predefined_image_files="";
        public static String msg_predefined_video_files="";
        public static String msg_predefined_zip_files="";
        public static String msg_predefined_block_browser="";
        public static String msg_predefined_block_office="";
        public static String msg_predefined_block_ms_editors="";
        public static String msg_predefined_block_system_tools="";

        /// <summary>
        /// The msg_predefined_ext_ fields receive whatever text the file gives for their keys. No
        /// format is checked here.
        /// </summary>
        public static String msg_predefined_ext_ms_office="";
        public static String msg_predefined_ext_open_office="";
        public static String msg_predefined_ext_document = "";
        public static String msg_predefined_ext_pdf="";
        public static String msg_predefined_ext_image = "";
        public static String msg_predefined_ext_movie = "";
        public static String msg_predefined_ext_music = "";
        public static String msg_predefined_ext_web = "";
        public static String msg_predefined_ext_zip = "";
        public static String msg_predefined_ext_execution = "";
        public static String msg_predefined_ext_system = "";
        public static String msg_predefined_ext_temporary = "";


        public static String msg_predefined_allow_microsoft="";
        public static String msg_predefined_allow_windows="";
        public static String msg_cd_burn_restrict="";

        public static String msg_info_external_storage="";
        public static String msg_portable_storage_devices_type="";
        

        /// <summary>
        /// The msg_page_ fields are plain strings like the rest. Their names need not match any
        /// control name elsewhere for loading to work.
        /// </summary>
        public static String msg_page_foldercontrol="";
        public static String msg_page_processcontrol="";
        public static String msg_page_externdevice="";
        public static String msg_page_securedrive="";
        public static String msg_page_shredfile="";
        public static String msg_page_change_email_and_password="";
        public static String msg_page_option="";
        public static String msg_filepath="";
        public static String msg_lockmethod="";
        public static String msg_lockadmin="";
        public static String msg_lockadmin_detail="";
        public static String msg_policy_group="";

        public static String msg_denyaccess="";
        public static String msg_readonly="";
        public static String msg_denyexecute="";

        public static String msg_deny_read_write_execute="";

        public static String msg_restrict_method="";

        /// <summary>
        /// msg_minutes and msg_minutes_unit are declared side by side but are filled independently,
        /// so one can be null while the other holds text.
        /// </summary>
        public static String msg_year="";
        public static String msg_minutes="";
        public static String msg_seconds="";
        public static String msg_times="";
        public static String msg_minutes_unit="";
        public static String msg_times_unit="";

        /// <summary>
        /// The msg_com_ prefix is part of each field's name and its key. It does not group the
        /// fields in any way the code acts on.
        /// </summary>
        public static String msg_com_error_01="";
        public static String msg_com_missing_file="";
        public static String msg_com_inputpassword = "";
        public static String msg_com_compare_password="";
        public static String msg_com_wrong_password="";
        public static String msg_com_password_register="";
        public static String msg_com_password_fail_register="";
        public static String msg_com_password_cancel="";
        public static String msg_com_password_success="";

        public static String msg_com_password_change_success="";

        public static String msg_change_password_title="";
        public static String msg_change_cur_password="";
        public static String msg_change_chg_password="";
        public static String msg_change_input_chg_password="";
        public static String msg_password_update="";

        public static String msg_change_save_to_server="";
        public static String msg_change_same_password="";
        public static String msg_change_success_password_to_server = "";
        public static String msg_change_fail_password_to_server = "";
        public static String msg_change_success_email_to_server = "";
        public static String msg_change_fail_email_to_server = "";

        public static String msg_change_email_title = "";
        public static String msg_logon = "";

        /// <summary>
        /// The registration fields are reloaded together with all others. A language change
        /// replaces their text in the same GetString call.
        /// </summary>
        public static String msg_register_window="";
        public static String msg_register_licensekey="";

        public static String msg_serialno="";
        public static String msg_licensekey="";
        public static String msg_activationkey="";
        public static String msg_register_getserialno_link="";
        public static String msg_register_prev_serialno="";
        public static String msg_register_forgotserialno_link="";
        public static String msg_register_new_serialno_confirm="";
        public static String msg_register_new_serialno_success="";
        
        public static String msg_find_serialno = "";
        public static String msg_find_serialno_info = "";
        public static String msg_find_serialno_not_find = "";
        public static String msg_find_serialno_find="";

        public static String msg_expire_date="";
        public static String msg_expire_condition="";
        public static String msg_expire_condition_value="";

        public static String msg_reregister="";
        public static String msg_purchase="";
        public static String msg_purchase_later="";
        public static String msg_purchase_date="";
        public static String msg_purchase_period="";
        public static String msg_purchase_times="";
        public static String msg_register_date="";
        public static String msg_purchase_using="";
        public static String msg_purchase_using_usb="";

        /// <summary>
        /// Every msg_register_ field starts as "" and after a load holds its key's value or null.
        /// No default is substituted for an absent key.
        /// </summary>
        public static String msg_register_wrong_serialno="";
        public static String msg_register_licensekey_serialno="";
        public static String msg_register_wrong_licensekey="";
        public static String msg_register_already_used_licensekey="";
        public static String msg_register_already_same_used_licensekey="";
        public static String msg_register_success_licensekey="";
        public static String msg_register_duplicate="";
        public static String msg_register_expired="";
        public static String msg_register_input_serialno="";
        public static String msg_register_input_licensekey="";
        public static String msg_register_input_activatekey="";
        public static String msg_register_wrong_activatekey="";
        public static String msg_register_expired_sooner="";
        public static String msg_register_expired_usb_sooner="";
        public static String msg_register_expired_doc_sooner="";
        
        public static String msg_register_network_fail="";
        public static String msg_register_internal_error="";
        public static String msg_register_duplicate_send_activationkey="";
        public static String msg_register_cancel="";
        public static String msg_register_reject="";
        public static String msg_register_something_wrong="";

        public static String msg_already_register_data="";

        /// <summary>
        /// The msg_drop_ fields, like the others, keep their previous text when a load fails at
        /// parse time. An exception part way through GetString changes only the fields assigned
        /// before it.
        /// </summary>
        public static String msg_drop_folder_control="";
        public static String msg_drop_only_folder="";
        public static String msg_drop_only_file="";
        public static String msg_drop_process_control = "";
        public static String msg_drop_shred="";
        public static String msg_introduce="";
        public static String msg_visit_page="";
        public static String msg_initializing="";
        public static String msg_uninstall="";
        public static String msg_uninstall_password="";
        public static String msg_uninstall_datafile="";
        public static String msg_already_running="";
        public static String msg_disallowed_filename="";
        public static String msg_folder_too_long="";
        public static String msg_select_another_folder_file="";
        public static String msg_fail_some_shred="";
        public static String msg_fail_some_backup="";

        public static String msg_vdsdriveopen = "";

        public static String msg_vds_parent="";

        public static String msg_lastaccessdate="";
        public static String msg_maxsize="";
        public static String msg_usingsize="";

        public static String msg_additem="";
        public static String msg_deleteitem="";
        public static String msg_selectallitem="";
        public static String msg_setcontrol="";
        public static String msg_apply="";

        public static String msg_storagedevice="";
        public static String msg_otherdevice="";
        public static String msg_devicelist="";

        public static String msg_usb = "";
        public static String msg_cddvd = "";
        public static String msg_internet = "";
        public static String msg_printer = "";
        public static String msg_bluetooth = "";
        
        /// <summary>
        /// The short msg_vds_ fields are distinct from the longer msg_vds_create_ and
        /// msg_vds_import_ fields declared below. Each has its own key.
        /// </summary>
        public static String msg_vds_create = "";
        public static String msg_vds_open = "";
        public static String msg_vds_close = "";
        public static String msg_vds_delete = "";
        public static String msg_vds_rename = "";
        public static String msg_vds_export = "";
        public static String msg_vds_import = "";
        public static String msg_vds_import_full = "";

        public static String msg_vds_create_title="";
        public static String msg_vds_create_info="";
        public static String msg_vds_create_drive="";
        public static String msg_vds_create_size="";
        public static String msg_vds_create_errorsamefile="";
        public static String msg_vds_create_errorcompressed="";
        public static String msg_vds_create_errorallocatedrive="";
        public static String msg_vds_create_menu_name="";
        public static String msg_vds_create_menu_location="";
        public static String msg_vds_create_wait="";
        public static String msg_vds_create_success="";
        public static String msg_vds_create_inputname = "";
        public static String msg_vds_create_removeperiod = "";
        public static String msg_vds_create_duplicatename = "";

        /// <summary>
        /// msg_vds_open_title and msg_vds_open are separate fields. A file that supplies only one
        /// of them leaves the other null after a load.
        /// </summary>
        public static String msg_vds_open_title="";
        public static String msg_vds_open_how="";
        public static String msg_vds_open_mode="";

        public static String msg_vds_edit_mode="";
        public static String msg_vds_readonly_mode="";
        public static String msg_vds_info="";
        public static String msg_vds_open_password="";
        public static String msg_vds_open_setdrive="";
        public static String msg_vds_open_auto_drive="";
        public static String msg_vds_open_password_wrong="";


        public static String msg_vds_remane_title="";
        public static String msg_vds_rename_desc="";
        public static String msg_vds_rename_current_name="";
        public static String msg_vds_rename_replace_name="";
        public static String msg_vds_rename_input="";
        public static String msg_vds_rename_errorsame="";

        public static String msg_vds_export_title="";
        public static String msg_vds_export_desc="";
        public static String msg_vds_export_target_folder="";

        /// <summary>
        /// msg_backup_start is declared among the vds export fields. Its placement among the
        /// declarations has no effect on loading.
        /// </summary>
        public static String msg_backup_start="";

        public static String msg_vds_export_start="";
        public static String msg_vds_export_notexist_source="";
        public static String msg_vds_export_source="";
        public static String msg_vds_export_target="";
        public static String msg_vds_size_is_0="";
        public static String msg_vds_export_existed="";
        public static String msg_vds_exporting="";
        public static String msg_vds_importing = "";
        public static String msg_vds_export_success="";
        public static String msg_vds_export_fail="";
        public static String msg_vds_import_title="";
        public static String msg_vds_import_desc="";
        public static String msg_vds_import_name="";
        public static String msg_vds_import_password="";

        public static String msg_vds_import_file_exist="";
        public static String msg_vds_import_menu_confirm="";

        public static String msg_vds_import_menu_new_name="";
        public static String msg_vds_import_menu_new_location="";

        public static String msg_vds_dialog_filter="";
        public static String msg_vds_import_file="";
        public static String msg_vds_select_file="";
        public static String msg_vds_not_secure_drive="";
        public static String msg_vds_import_success="";
        public static String msg_vds_import_fail="";
        public static String msg_vds_import_fail_copy="";
        public static String msg_vds_import_fail_not_vds="";

        public static String msg_vds_opened_close="";

        public static String msg_vds_check_vds_uninstall="";
        public static String msg_vds_confirm_uninstall="";
        public static String msg_vds_run_abnormal="";
        public static String msg_vds_fail_open="";
        public static String msg_vds_already_closed="";
        public static String msg_vds_try_close_vds="";
        public static String msg_vds_close_error="";
        public static String msg_vds_already_opened="";
        public static String msg_vds_first_close="";
        public static String msg_vds_will_delete="";
        public static String msg_vds_fail_encrypt="";
        public static String msg_vds_duplicate_open="";
        public static String msg_vds_open_info = "";
        public static String msg_vds_create_parent = "";
        public static String msg_vds_parent_size = "";
        

        /// <summary>
        /// msg_shred_ and msg_short_shred_ fields are separate pairs. Each needs its own key in
        /// every language file.
        /// </summary>
        public static String msg_shred_file="";
        public static String msg_shred_recycle="";
        public static String msg_shred_freespace="";
        public static String msg_shred_stop_to_vds="";
        public static String msg_shred_stop_by_vds = "";

        public static String msg_short_shred_file="";
        public static String msg_short_shred_recycle="";
        public static String msg_short_shred_freespace="";

        public static String msg_shred_get_files="";
        public static String msg_shred_title="";
        public static String msg_shred_start="";
        public static String msg_shred_remaining_time="";
        public static String msg_shred_remaining_time_calculating="";
        public static String msg_shred_select_drive="";
        public static String msg_shred_file_not_exist="";
        public static String msg_shred_cancel="";
        public static String msg_shred_cancel_question="";
        public static String msg_shred_cancel_confirm="";
        public static String msg_shred_error_during_delete="";
        public static String msg_shred_error_freespace="";
        public static String msg_shred_reject_format="";
        public static String msg_shred_specify_file="";
        public static String msg_shred_fail_to_delete="";
        public static String msg_shred_empty_recyclebin="";
        public static String msg_shred_drive_formatting="";
        public static String msg_shred_drive_cleaning="";
        
        /// <summary>
        /// The _01 and _02 fields are separate strings, not elements of a collection. Code that
        /// wants both must read both fields.
        /// </summary>
        public static String msg_restart_msg_01="";
        public static String msg_restart_msg_02="";
        public static String msg_idle_msg="";
        public static String msg_idle_and_logout_msg="";
        public static String msg_idle_info="";
        public static String msg_folder_start_minimized="";
        public static String msg_folder_idletime_logoff="";
        public static String msg_idletime="";

        public static String msg_hide_msg_01="";
        public static String msg_hide_msg_02="";
        
        public static String msg_set_hotkey="";
        public static String msg_ctrl="";
        public static String msg_alt="";
        public static String msg_shift="";
        public static String msg_hotkey_fail_register="";

        public static String msg_disable_control_panel="";
        public static String msg_disable_mount_folder="";
        public static String msg_disable_disk_manager="";
        public static String msg_disable_new_drive="";

        public static String msg_misc_option="";

        public static String msg_page_policy_current="";
        public static String msg_page_policy_edit="";
        public static String msg_page_view_log="";

        /// <summary>
        /// These fields hold text for the ransom and item pages. Their values change only through
        /// GetString or direct assignment from other code.
        /// </summary>
        public static String msg_ransom_page_main="";
        public static String msg_ransom_secure_folder="";
        public static String msg_item_predefined="";
        public static String msg_item_predefined_from_server="";
        public static String msg_item_userdefined="";
        public static String msg_item_custom_allow="";
        public static String msg_item_custom_disallow="";
        public static String msg_item_block_ransom = "";
        public static String msg_item_block_webcam = "";
        public static String msg_view_block_log_only = "";
        
        public static String msg_ransom_opt_alarm="";
        public static String msg_ransom_deny_alarm="";
        public static String msg_ransom_kill_process="";
        public static String msg_application="";
        public static String msg_company="";
        public static String msg_allow_application="";
        public static String msg_disallow_application="";
        public static String msg_ransom_drag_1_file="";
        public static String msg_ransom_select_executable="";
        public static String msg_ransom_which_title = "";
        public static String msg_ransom_which_select="";
        public static String msg_ransom_select_application="";
        public static String msg_ransom_select_company="";
        
        /// <summary>
        /// The _disallow fields mirror the four fields above them but are filled from their own
        /// keys. One set being present says nothing about the other.
        /// </summary>
        public static String msg_ransom_which_title_disallow = "";
        public static String msg_ransom_which_select_disallow = "";
        public static String msg_ransom_select_application_disallow = "";
        public static String msg_ransom_select_company_disallow = "";

        /// <summary>
        /// msg_alert_title and the other alert fields are independent strings. An absent key leaves
        /// only its own field null.
        /// </summary>
        public static String msg_alert_title="";

        public static String msg_alert_program_detail="";
        public static String msg_alert_ransom_notify_message="";
        public static String msg_alert_webcam_notify_message = "";
        public static String msg_webcam_allow_web_browser = "";
        public static String msg_webcam_allow_windows_os = "";
        public static String msg_webcam_rerun_again = "";
        
        public static String msg_alert_apply_to="";
        public static String msg_alert_about_application="";
        public static String msg_alert_about_company="";
        public static String msg_alert_take_action="";
        public static String msg_alert_always="";
        public static String msg_alert_until_reboot="";
        public static String msg_alert_allow="";
        public static String msg_alert_block="";
        public static String msg_ransom_need_folder="";

        /// <summary>
        /// The numeric suffixes make these four separate fields. A fifth comment would need a new
        /// field, a new GetString line and a new key.
        /// </summary>
        public static String msg_ransom_comment_01="";
        public static String msg_ransom_comment_02="";
        public static String msg_ransom_comment_03="";
        public static String msg_ransom_comment_04="";

        /// <summary>
        /// The msg_backup_page_ fields are filled in the same GetString call as all others, so they
        /// always come from the same file as the rest after a successful load.
        /// </summary>
        public static String msg_backup_page_main="";
        public static String msg_backup_page_initial="";
        public static String msg_backup_page_open_folder="";
        public static String msg_backup_page_to_home="";
        public static String msg_backup_source_folder="";
        public static String msg_backup_choose_extension="";
        public static String msg_backup_extension="";
        public static String msg_backup_exclude_process="";
        public static String msg_backup_target_folder="";
        public static String msg_backup_option="";
        public static String msg_predefined_extension="";
        public static String msg_userdefined_extension="";
        public static String msg_backup_popup="";
        public static String msg_backup_exclude_window="";
        public static String msg_backup_max_size="";
        public static String msg_backup_enable="";
        
        /// <summary>
        /// msg_backup_comment_02_disallow sits between _02 and _03 in declaration order only.
        /// Nothing treats these fields as a numbered sequence.
        /// </summary>
        public static String msg_backup_comment_00="";
        public static String msg_backup_comment_01="";
        public static String msg_backup_comment_02="";
        public static String msg_backup_comment_02_disallow="";
        public static String msg_backup_comment_03="";
        public static String msg_backup_comment_04="";
        public static String msg_backup_comment_05="";

        
        public static String msg_backup_allowed="";
        public static String msg_backup_disallowed="";
        public static String msg_backup_input_source_folder="";
        public static String msg_backup_select_source_folder="";
        public static String msg_backup_input_targer_folder="";
        public static String msg_backup_need_not_include="";
        public static String msg_backup_whether="";
        public static String msg_backup_info="";
        public static String msg_backup_delete_file="";
        public static String msg_backup_ransom="";
        public static String msg_backup_input_extension="";
        public static String msg_backup_not_defined_backup_folder="";
        public static String msg_backup_not_exist_backup_folder="";
        public static String msg_folder_create_error="";
        public static String msg_backup_need_extension="";
        public static String msg_backup_get_files="";
        public static String msg_backup_initial_strat="";
        public static String msg_backup_recent_time="";
        public static String msg_backup_not_yet="";
        public static String msg_backup_success="";
        public static String msg_backup_file_not_exist="";
        public static String msg_backup_cancel="";
        public static String msg_backup_error_during_copy="";
        public static String msg_backup_count_status="";
        public static String msg_backup_folder_allow="";
        public static String msg_backup_folder_notify = "";


        /// <summary>
        /// The msg_log_ fields here are distinct from the msg_log_doc_ fields declared further
        /// down. The two families do not share keys.
        /// </summary>
        public static String msg_log_duration="";
        public static String msg_log_search="";
        public static String msg_log_export="";
        public static String msg_log_export_excel="";
        public static String msg_log_export_text="";
        public static String msg_log_delete="";
        public static String msg_log_delete_confirm="";
        public static String msg_log_delete_select="";
        public static String msg_log_delete_fail="";
        public static String msg_log_view_range="";
        public static String msg_log_check_duration="";
        public static String msg_log_delete_info="";
        public static String msg_log_hide_part="";
        public static String msg_log_success_export="";


        public static String msg_changed_to_save="";
        public static String msg_changed_to_apply="";
        public static String msg_backup_not_enough_space="";
        public static String msg_backup_not_enough_space_continue="";

        public static String msg_backup_size_compare ="";

        public static String msg_block_webcam_only="";
        public static String msg_block_microphone_only="";

        public static String msg_webcam_opt_alarm="";
        public static String msg_webcam_deny_alarm="";
        public static String msg_webcam_comment_00="";
        public static String msg_webcam_comment_01="";
        public static String msg_webcam_comment_02="";
        public static String msg_webcam_comment_03="";
        public static String msg_webcam_allow_browser="";

        /// <summary>
        /// The msg_usb_ fields are the largest group of declarations. Every one of them starts as
        /// "" and is assigned only by its own GetString line.
        /// </summary>
        public static String msg_usb_page_create="";
        public static String msg_usb_page_release="";
        public static String msg_usb_to_secure="";
        public static String msg_usb_to_generic="";
        public static String msg_usb_status="";
        public static String msg_usb_normalusb_size="";
        public static String msg_usb_secureusb_size="";
        public static String msg_usb_secureusb_letter="";
        public static String msg_usb_refresh="";
        public static String msg_usb_release="";
        public static String msg_usb_to_genuine="";
        public static String msg_usb_status_description="";
        public static String msg_usb_created_by_genuine="";
        public static String msg_usb_created_by_evaluation="";
        public static String msg_usb_discard="";
        public static String msg_usb_purchase_genuine="";
        public static String msg_usb_left_name="";
        public static String msg_usb_left_password="";
        public static String msg_usb_left_permission_1="";
        public static String msg_usb_left_permission_2="";
        public static String msg_usb_secure_usb_name="";
        public static String msg_usb_input_secure_usb_name="";
        public static String msg_usb_admin_password="";
        public static String msg_usb_guest_password="";
        public static String msg_usb_input_admin_password="";
        public static String msg_usb_input_guest_password="";
        public static String msg_usb_set_discard = "";
        public static String msg_usb_set_discard_confirm="";
        public static String msg_usb_temp_disable="";
        public static String msg_usb_temp_disable_short="";
        public static String msg_usb_require_internet="";
        public static String msg_usb_available_count="";
        /// <summary>
        /// msg_doc_available_count is declared inside the usb group. Its doc prefix, not its
        /// position, determines the key it is loaded from.
        /// </summary>
        public static String msg_doc_available_count = "";

        public static String msg_usb_discard_after_expire="";
        public static String msg_usb_set_idletime="";
        public static String msg_usb_set_wrong_password="";
        public static String msg_usb_create_ready_confirm="";
        public static String msg_usb_cancel_create="";
        public static String msg_usb_creating="";
        public static String msg_usb_check_internet="";
        public static String msg_doc_check_internet="";
        public static String msg_usb_please_purchase="";
        public static String msg_doc_please_purchase="";
        public static String msg_usb_select_drive_to_secure="";
        public static String msg_usb_select_another_drive_to_secure="";
        /// <summary>
        /// This field is never assigned in GetString, so it keeps its initial "" whatever the
        /// language file contains.
        /// </summary>
        public static String msg_usb_check_drive="";
        public static String msg_usb_secure_continue="";
        public static String msg_usb_check_count="";
        public static String msg_go_proceed="";
        public static String msg_usb_release_continue="";
        public static String msg_usb_change_to_genuine="";
        public static String msg_usb_error_verification="";
        public static String msg_usb_already_genuine="";
        public static String msg_usb_damaged="";
        public static String msg_usb_fail_to_genuine="";
        public static String msg_usb_success_to_genuine="";
        public static String msg_usb_exceed_trial_use="";
        public static String msg_usb_select_to_release="";
        public static String msg_usb_created="";
        public static String msg_usb_created_evaluation_desc="";
        public static String msg_usb_fail_to_create="";
        public static String msg_usb_success_released="";
        public static String msg_usb_already_using="";
        public static String msg_usb_insert_retry="";
        public static String msg_usb_reinstall="";
        public static String msg_usb_can_copy = "";
        
        /// <summary>
        /// These fields are declared together, but msg_input_expire_date and msg_expire_count carry
        /// no msg_log_ prefix, so their keys lack it too.
        /// </summary>
        public static String msg_input_expire_date="";
        public static String msg_log_unique_no="";
        public static String msg_log_need_internet="";
        public static String msg_log_is_expire="";
        public static String msg_expire_count="";
        public static String msg_log_remain_count="";
        public static String msg_log_view_count="";
        public static String msg_log_create_date="";
        public static String msg_log_release_date="";
        public static String msg_log_waiting_discard="";
        public static String msg_log_finish_discard="";


        public static String msg_log_history="";
        public static String msg_log_history_by_document="";
        public static String msg_log_history_by_recipient="";
        public static String msg_log_open_document="";
        public static String msg_log_close_document="";
        public static String msg_log_change_policy="";
        public static String msg_log_trans_date="";
        public static String msg_log_status_code="";
        public static String msg_log_sub_code="";
        public static String msg_log_computer_name="";
        public static String msg_log_user_name="";
        public static String msg_log_view_detail="";
        public static String msg_log_document_policy="";
        public static String msg_log_recipient_policy="";
        public static String msg_log_specify_change="";
        public static String msg_log_status_execute="";
        public static String msg_log_status_logon_admin="";
        public static String msg_log_status_logon_guest="";
        public static String msg_log_status_logon_fail="";
        public static String msg_log_status_expired="";
        public static String msg_log_status_fail_initialize="";
        public static String msg_log_fail_to_get_data="";
        public static String msg_log_fail_to_update="";
        public static String msg_log_success_to_update="";

        /// <summary>
        /// The msg_log_doc_ fields are filled from keys with the doc_ part included. A file entry
        /// without it fills a different field or none.
        /// </summary>
        public static String msg_log_doc_get_password = "";
        public static String msg_log_doc_forced_disposal = "";
        public static String msg_log_doc_view_count = "";
        public static String msg_log_doc_print_count = "";
        public static String msg_log_doc_reason_blocking = "";
        public static String msg_log_doc_print= "";
        public static String msg_log_doc_wrong_password = "";
        public static String msg_log_doc_exceed_wrong_password = "";
        public static String msg_log_doc_success = "";
        public static String msg_log_doc_denial = "";

        public static String msg_log_doc_list_document_sent = "";
        public static String msg_log_doc_list_recipient = "";
        public static String msg_log_doc_view_history = "";
        public static String msg_doc_page_create = "";
        public static String msg_doc_file_size_zero = "";
        public static String msg_doc_get_file_size_error = "";
        public static String msg_start_print_spooler = "";
        public static String msg_doc_is_create_document = "";

        //Restrictive Document Viewer
        public static String msg_doc_release_password = "";
        /// <summary>
        /// The document viewer fields are plain static strings like all others. Reloading replaces
        /// them together with the rest.
        /// </summary>
        public static String msg_doc_workaround_title_01 = "";
        public static String msg_doc_workaround_title_02 = "";
        public static String msg_doc_workaround_01 = "";
        public static String msg_doc_workaround_02 = "";
        public static String msg_doc_file_location = "";
        public static String msg_doc_viewer_info = "";
        public static String msg_doc_viewer_download_site = "";
        public static String msg_doc_viewer_windows = "";
        public static String msg_doc_viewer_mac = "";
        public static String msg_doc_viewer_android = "";
        public static String msg_doc_viewer_iphone = "";
        public static String msg_doc_viewer_google_store = "";
        public static String msg_doc_viewer_apple_store = "";
        public static String msg_doc_viewer_icon = "";
        public static String msg_doc_left_title = "";
        public static String msg_doc_title = "";
        public static String msg_doc_enter_title = "";
        public static String msg_doc_content = "";
        public static String msg_doc_left_permission_1 = "";
        public static String msg_doc_left_permission_2 = "";
        public static String msg_doc_left_watermark = "";
        public static String msg_doc_left_recipient = "";
        public static String msg_doc_left_document = "";
        public static String msg_doc_require_internet = "";
        public static String msg_doc_maximum_print_count = "";
        public static String msg_doc_set_wrong_password = "";
        public static String msg_doc_invalid_password_count = "";
        public static String msg_doc_max_allow_invalid_password_count = "";
        public static String msg_doc_reset_password_count = "";

        public static String msg_log_email = "";
        public static String msg_log_acquisition = "";
        public static String msg_doc_receive_log = "";
        public static String msg_usb_receive_log = "";
        public static String msg_doc_input_email = "";
        public static String msg_doc_deny_print = "";
        public static String msg_doc_deny_clip = "";
        public static String msg_doc_close_after_idle_time = "";
        public static String msg_doc_close_after_open = "";
        public static String msg_doc_close_apply_window = "";

        /// <summary>
        /// The paper size fields keep uppercase letters in A3, A4 and B4. The case in the key must
        /// match for these to load.
        /// </summary>
        public static String msg_doc_paper_size = "";
        public static String msg_doc_paper_size_original = "";
        public static String msg_doc_paper_size_A3 = "";
        public static String msg_doc_paper_size_A4 = "";
        public static String msg_doc_paper_size_B4 = "";
        public static String msg_doc_paper_direction = "";
        public static String msg_doc_paper_direction_portrate = "";
        public static String msg_doc_paper_direction_landscape = "";
        public static String msg_doc_excel_sheet = "";

        public static String msg_doc_is_use_watermark = "";
        public static String msg_doc_wm_text = "";
        public static String msg_doc_wm_input_text = "";
        public static String msg_doc_wm_preview = "";
        public static String msg_doc_wm_confidential = "";
        public static String msg_doc_wm_position = "";
        public static String msg_doc_wm_fontname = "";
        public static String msg_doc_wm_fontsize = "";
        public static String msg_doc_wm_bold = "";
        public static String msg_doc_wm_italic = "";
        public static String msg_doc_wm_color = "";
        public static String msg_doc_wm_transparent = "";
        /// <summary>
        /// These nine position fields cover every combination of left, center and right with top,
        /// middle and bottom. Each is loaded from its own key.
        /// </summary>
        public static String msg_doc_wm_left_top = "";
        public static String msg_doc_wm_center_top = "";
        public static String msg_doc_wm_right_top = "";
        public static String msg_doc_wm_left_middle = "";
        public static String msg_doc_wm_center_middle = "";
        public static String msg_doc_wm_right_middle = "";
        public static String msg_doc_wm_left_bottom = "";
        public static String msg_doc_wm_center_bottom = "";
        public static String msg_doc_wm_right_bottom = "";
        public static String msg_doc_wm_diagonal = "";

        public static String msg_doc_recipient = "";
        public static String msg_doc_recipient_max = "";
        public static String msg_doc_recipient_info = "";
        public static String msg_doc_input_recipient = "";
        public static String msg_doc_input_recipient_password = "";
        public static String msg_doc_alias = "";
        public static String msg_doc_recipientlist = "";
        public static String msg_doc_restrict_recipient = "";
        public static String msg_doc_datesent = "";

        public static String msg_doc_create_ready_confirm="";
        public static String msg_doc_file_filter= "";
        public static String msg_doc_input_file="";
        public static String msg_doc_available_extension="";
        public static String msg_doc_cancel_create="";
        public static String msg_doc_creating="";
        public static String msg_doc_created="";
        
        public static String msg_doc_fail_to_pdf="";
        public static String msg_doc_fail_ms_office="";
        public static String msg_doc_fail_ms_office_2007="";
        public static String msg_doc_fail_password="";
        public static String msg_doc_fail_damaged="";
        public static String msg_doc_fail_using_pdf="";
        public static String msg_doc_fail_open_office="";
        public static String msg_doc_fail_to_vpdf="";
        public static String msg_doc_fail_unknown_error="";
        public static String msg_doc_pdf_reinstall="";
        public static String msg_doc_drag_1_file="";
        public static String msg_doc_convert_success="";
        public static String msg_doc_convert_password="";

        /// <summary>
        /// These are declared before the policy fields, while GetString assigns the policy fields
        /// first. The two orders need not match.
        /// </summary>
        public static String msg_watermark_text = "";
        public static String msg_watermark_image = "";
        public static String msg_watermark_qrcode = "";
        public static String msg_watermark_policy = "";
        public static String msg_watermark_edit_policy = "";
        public static String msg_watermark_applying_policy = "";
        public static String msg_watermark_inject_success = "";
        public static String msg_watermark_inject_fail = "";
        public static String msg_watermark_uninject_success = "";
        public static String msg_watermark_uninject_fail = "";
     
        /// <summary>
        /// The msg_watermark_ process fields are separate from the msg_doc_wm_ fields above.
        /// Loading one family never fills the other.
        /// </summary>
        public static String msg_watermark_howto_process = "";
        public static String msg_watermark_specify_process = "";
        public static String msg_watermark_howto_process_desc = "";
        public static String msg_watermark_include_process = "";
        public static String msg_watermark_exclude_process = "";
        public static String msg_watermark_preview = "";
        public static String msg_watermark_preview_desc = "";
        public static String msg_watermark_howto_apply = "";
        public static String msg_watermark_apply = "";

        public static String msg_watermark_text_no="";
        public static String msg_watermark_image_no="";
        public static String msg_watermark_angle="";
        public static String msg_watermark_ratio="";
        public static String msg_watermark_align="";
        public static String msg_watermark_left="";
        public static String msg_watermark_middle="";
        public static String msg_watermark_right="";
        public static String msg_watermark_top="";

        public static String msg_watermark_meta_text="";
        public static String msg_watermark_select_meta_text="";
        public static String msg_watermark_meta_desc="";

        public static String msg_watermark_qrcontent="";

        public static String msg_watermark_always="";
        public static String msg_watermark_ask="";
        public static String msg_watermark_ignore="";

        public static String msg_watermark_reverse_diagonal="";

        public static String msg_watermark_fit_to_width="";
        public static String msg_watermark_fit_to_tile="";
        public static String msg_watermark_fit_to_paper="";
        public static String msg_watermark_user_defined="";

        public static String msg_watermark_select_image_file="";
        public static String msg_watermark_image_file="";

        public static String msg_watermark_ask_content="";
        public static String msg_watermark_ask_caption="";

        public static String msg_watermark_cancel_setting="";

        public static String msg_watermark_guide_line="";

        /// <summary>
        /// The placeholder-name fields hold display text only. Nothing in this class uses them to
        /// substitute values into a watermark.
        /// </summary>
        public static String msg_watermark_screen_watermark = "";
        public static String msg_watermark_shortdate = "";
        public static String msg_watermark_longdate = "";
        public static String msg_watermark_shorttime = "";
        public static String msg_watermark_longtime = "";
        public static String msg_watermark_printername = "";
        public static String msg_watermark_documentname = "";
        public static String msg_watermark_computername = "";
        public static String msg_watermark_username = "";
        public static String msg_watermark_ipaddress = "";

        /// <summary>
        /// msg_os_type and the msg_loc_ fields are separate strings. Each keeps "" until a load
        /// assigns it and null if its key is absent.
        /// </summary>
        public static String msg_os_type = "";
        public static String msg_loc_country = "";
        public static String msg_loc_region = "";
        public static String msg_loc_city = "";
        public static String msg_loc_zip = "";
        public static String msg_loc_latitude = "";
        public static String msg_loc_longitude = "";

        public static String msg_cloud_drive = "";
        public static String msg_local_pc = "";
        public static String msg_installed = "";
        /// <summary>
        /// The compiler does not flag a field that no GetString line assigns, because each field
        /// has an initializer. The field list and the lookups must be kept in step by hand.
        /// </summary>
        public static String msg_not_installed = "";
    }
}
