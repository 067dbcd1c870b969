/*
 * Exercises program start-up and the logon dialog against the shared data folder under
 * CommonApplicationData. The first test moves any existing ransom.db3 aside. It then checks that
 * start-up creates the Log folder, the database with every listed table, an option row, status
 * code 0 and English texts, and that a second start keeps stored data. Afterwards it deletes the
 * test database, puts back the saved copy and starts once more. The second test stores a known
 * password, drives the logon form with a wrong and then a right password, and restores the old
 * password. Both use the static connection clsSQLite.sql_conn after InitializeProgram.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BlkRan.Tests
{
    public class StartTests
    {
        private static T FindControl<T>(Form form, string szName) where T : Control
        {
            // Controls are searched recursively. Single throws unless exactly one control has the
            // name, so a renamed or duplicated control fails the test.
            return (T)form.Controls.Find(szName, true).Single();
        }

        [Fact]
        public void InitializeProgram_CreatesDatabaseOnFreshFolderAndLoadsLanguage()
        {
            // English is forced so that the texts checked later match.
            MainForm.SetLanguageEnglish();
            string szDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "dalmeTix", "Block RansomWare");
            string szDB = Path.Combine(szDataFolder, "ransom.db3");
            // The backup sits beside the database and exists only while this test runs.
            string szSaved = szDB + ".starttests";
            // A connection left open by an earlier start is closed so the file can be copied and
            // deleted.
            if (clsSQLite.clsSQLite.sql_conn != null)
            {
                clsSQLite.clsSQLite.sql_conn.Close();
            }
            bool bHadDB = File.Exists(szDB);
            if (bHadDB)
            {
                // The existing database is copied first and then deleted, so start-up sees a fresh
                // folder.
                File.Copy(szDB, szSaved, true);
                File.Delete(szDB);
            }
            try
            {
                // With no database present, start-up must build one.
                Assert.True(JaldeRel.Program.InitializeProgram());

                Assert.True(Directory.Exists(Path.Combine(szDataFolder, "Log")));
                Assert.True(File.Exists(szDB));
                string[] arrTables = { "tb_option", "tb_ransom_option", "tb_backup_option", "tb_securefolder", "tb_predefined_ransom_process",
                    "tb_ransom_user_process", "tb_backupsourcefolder", "tb_backupprocess", "tb_predefined_backup_process", "tb_backup_predefined_ext",
                    "tb_backup_userdefined_ext", "tb_ransom", "tb_backup", "tb_environ", "tb_foldercontrol", "tb_predefined_folder",
                    "tb_processcontrol", "tb_predefined_process", "tb_devicecontrol" };
                // Each table must appear exactly once in sqlite_master. Its name is the assertion
                // message, so a failure names the table that is missing.
                foreach (string szTable in arrTables)
                {
                    SQLiteCommand command = new SQLiteCommand("select count(*) from sqlite_master where type = 'table' and name = @name", clsSQLite.clsSQLite.sql_conn);
                    command.Parameters.AddWithValue("@name", szTable);
                    Assert.True(Convert.ToInt32(command.ExecuteScalar()) == 1, szTable);
                }

                // The option row is read with (int) casts, as the main form does.
                SQLiteCommand cmdOption = new SQLiteCommand("select autorun, idletime, hotkey from tb_option", clsSQLite.clsSQLite.sql_conn);
                using (SQLiteDataReader reader = cmdOption.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    // The (int) cast unboxes, so the assert passes only if hotkey comes back as a
                    // 32-bit integer; a boxed long would throw InvalidCastException.
                    Assert.Equal(18, (int)reader["hotkey"]);
                }
                int dwStatus = -1;
                // GetStatusCode reports success through its return value and the code through the
                // ref argument. Starting at -1 shows whether the value was written.
                Assert.True(new clsSQLite.clsSQLite().GetStatusCode(ref dwStatus));
                Assert.Equal(0, dwStatus);

                Assert.Equal("en", clsLang.clsLang.g_LanguageCode);
                Assert.Equal("Enter the password to log on.", clsLang.clsLang.msg_logon);
                // The placeholder marks this text as a format string.
                Assert.Contains("{0}", clsLang.clsLang.msg_com_error_01);

                // A second start keeps the existing database.
                new clsSQLite.clsSQLite().SetRegisterPassword("kept", false);
                // The connection is closed so the second start opens the file that now holds
                // "kept".
                clsSQLite.clsSQLite.sql_conn.Close();
                Assert.True(JaldeRel.Program.InitializeProgram());
                string szPassword = "";
                new clsSQLite.clsSQLite().GetPassword(ref szPassword);
                // The password is still there, so the second start did not recreate the database.
                Assert.Equal("kept", szPassword);
            }
            finally
            {
                // Closing the connection releases the file so the test database can be deleted
                // before the saved one is copied back.
                clsSQLite.clsSQLite.sql_conn.Close();
                File.Delete(szDB);
                if (bHadDB)
                {
                    File.Copy(szSaved, szDB, true);
                    File.Delete(szSaved);
                }
                // Starting again leaves the restored or newly built database open for later tests.
                JaldeRel.Program.InitializeProgram();
            }
        }

        [Fact]
        public void Logon_RefusesWrongPasswordAndAcceptsStoredOne()
        {
            MainForm.SetLanguageEnglish();
            Assert.True(JaldeRel.Program.InitializeProgram());
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            string szOldPassword = "";
            // The current password is kept so that finally can put it back.
            refSQLite.GetPassword(ref szOldPassword);
            refSQLite.SetRegisterPassword("Secret1", false);
            try
            {
                string szPassword = "";
                refSQLite.GetPassword(ref szPassword);
                // The global is filled from the stored value before the form is created.
                clsGlobal.clsGlobal.g_Password = szPassword;

                JaldeRel.frmLogon frm = new JaldeRel.frmLogon(clsLang.clsLang.msg_logon);
                frm.Show();
                Button cmdOK = FindControl<Button>(frm, "cmdOK");
                TextBox txtPassword = FindControl<TextBox>(frm, "txtPassword");

                // The refusal opens a message box; close it when it appears.
                bool bRefusalShown = false;
                // A WinForms timer ticks on this thread's message loop, which the modal message
                // box keeps pumping. That lets it close the box while PerformClick is still
                // blocked.
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (sender, e) =>
                {
                    foreach (Form openForm in MainForm.OpenForms().ToList())
                    {
                        // Any modal form other than the logon form is taken to be the refusal box.
                        if (openForm != frm && openForm.Modal)
                        {
                            bRefusalShown = true;
                            openForm.Close();
                        }
                    }
                };
                timer.Start();

                txtPassword.Text = "wrong";
                // This returns only after the timer has closed the refusal box.
                cmdOK.PerformClick();
                Assert.True(bRefusalShown);
                // A wrong password leaves the form showing with no OK result.
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.True(frm.Visible);

                txtPassword.Text = "Secret1";
                cmdOK.PerformClick();
                // The timer is stopped because a right password opens no box.
                timer.Stop();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.False(frm.Visible);
            }
            finally
            {
                // The previous password is restored even when an assert fails.
                refSQLite.SetRegisterPassword(szOldPassword, false);
            }
        }
    }
}
