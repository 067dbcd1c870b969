using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace BlkRan.Tests
{
    /// <summary>Opens and closes the main form as the program does, for the tests that drive it.</summary>
    internal static class MainForm
    {
        /// <summary>
        /// Language already chosen, so the start shows no language dialog. clsLang reads the
        /// language files beside Application.StartupPath, which under the test runner is the test
        /// host's folder, so the shipped files are copied there.
        /// </summary>
        internal static void SetLanguageEnglish()
        {
            string szTarget = Path.Combine(Application.StartupPath, "Language");
            Directory.CreateDirectory(szTarget);
            foreach (string szFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language")))
            {
                File.Copy(szFile, Path.Combine(szTarget, Path.GetFileName(szFile)), true);
            }

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\dalmeTix\Block RansomWare"))
            {
                key.SetValue("Language", "en");
            }
        }

        /// <summary>Program.InitializeProgram with the language already chosen, so that no language dialog waits for an answer.</summary>
        internal static void Initialize()
        {
            SetLanguageEnglish();
            Assert.True(JaldeRel.Program.InitializeProgram());
        }

        /// <summary>The start as Program.Main runs it after a successful logon (which makes this copy the master).</summary>
        internal static JaldeRel.frmBlockRansomMain Open()
        {
            Initialize();
            clsGlobal.clsGlobal.g_IsMaster = true;

            JaldeRel.frmBlockRansomMain frm = new JaldeRel.frmBlockRansomMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>Closes the form the way the uninstaller does, without the logon, and waits for it.</summary>
        internal static void Close(JaldeRel.frmBlockRansomMain frm)
        {
            frm.MyRansomCloseMessage(JaldeRel.MyRansomCloseType.Timer);
            Stopwatch sw = Stopwatch.StartNew();
            while (!frm.IsDisposed && frm.Visible && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        internal static T Find<T>(Control parent, string szName) where T : Control
        {
            return (T)parent.Controls.Find(szName, true).Single();
        }

        /// <summary>The open forms now, as a list that a handler may change the forms under.</summary>
        internal static Form[] OpenForms()
        {
            return Application.OpenForms.Cast<Form>().ToArray();
        }
    }
}
