using System;
using System.Data.SQLite;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace JaldeRel
{
    public static class Program
    {
        /// <summary>
        /// Set-up, then the licence check and the logon exactly as clsRegister writes them; the
        /// program leaves when either says no.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (InitializeProgram() == false)
            {
                return;
            }

            clsRegister.clsRegister refRegister = new clsRegister.clsRegister();
            if (refRegister.CheckRegisterProduct() == false)
            {
                return;
            }

            if (refRegister.CheckPassword() == false)
            {
                return;
            }

            Application.Run(new frmBlockRansomMain());
        }

        /// <summary>
        /// Everything the start does before the licence check: globals, data folders, the shared
        /// database connection (created from the shipped schema on first run) and the language.
        /// </summary>
        public static bool InitializeProgram()
        {
            clsLog.main refLog = new clsLog.main();

            // The registry routines read these flags, and GetProductVersion already reads the registry.
            clsGlobal.clsGlobal.g_IsAdmin = new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            clsGlobal.clsGlobal.g_Is64OS = Environment.Is64BitOperatingSystem;
            clsGlobal.clsGlobal.g_Is64App = Environment.Is64BitProcess;

            // GetProductClass creates the company, product, Update and Log folders.
            clsGlobal.clsGlobal refGlobal = new clsGlobal.clsGlobal();
            refGlobal.GetProductClass();
            try
            {
                refGlobal.GetSpecialFolder();
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Exception on GetSpecialFolder. Error={0}", ex.Message), clsLog.main.LogType.Error);
            }
            refGlobal.GetProductVersion();
            refGlobal.GetVersionInfo();

            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            if (refSQLite.SQL_Connect(true) == false)
            {
                return false;
            }

            if (CreateDatabase() == false)
            {
                return false;
            }

            clsLang.clsLang refLang = new clsLang.clsLang();
            refLang.GetLanguage();

            return true;
        }

        /// <summary>
        /// Runs the shipped schema (embedded resource ransom_schema.sql) when the open database
        /// holds no tables.
        /// </summary>
        private static bool CreateDatabase()
        {
            clsLog.main refLog = new clsLog.main();
            try
            {
                SQLiteCommand command = new SQLiteCommand("select count(*) from sqlite_master where type = 'table'", clsSQLite.clsSQLite.sql_conn);
                if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                {
                    return true;
                }

                string szSchema;
                using (Stream stream = typeof(Program).Assembly.GetManifestResourceStream("ransom_schema.sql"))
                using (StreamReader reader = new StreamReader(stream))
                {
                    szSchema = reader.ReadToEnd();
                }

                using (SQLiteTransaction transaction = clsSQLite.clsSQLite.sql_conn.BeginTransaction())
                {
                    command = new SQLiteCommand(szSchema, clsSQLite.clsSQLite.sql_conn, transaction);
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
                refLog.WriteLogFile("Created the settings database from the schema", clsLog.main.LogType.Information);
                return true;
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile(string.Format("Exception on CreateDatabase. Error={0}", ex.Message), clsLog.main.LogType.Error);
                clsCommon.main refCommon = new clsCommon.main();
                refCommon.ShowMyMessageBox(null, clsLang.clsLang.msg_db_error + "\n" + ex.Message, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return false;
            }
        }
    }
}
