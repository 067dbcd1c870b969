using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using Xunit;

namespace BlkRan.Tests
{
    public class MainFormTests
    {
        /// <summary>The start as Program.Main runs it after a successful logon (which makes this copy the master).</summary>
        private static JaldeRel.frmBlockRansomMain OpenMainForm()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\dalmeTix\Block RansomWare"))
            {
                key.SetValue("Language", "en");
            }
            Assert.True(JaldeRel.Program.InitializeProgram());
            clsGlobal.clsGlobal.g_IsMaster = true;

            JaldeRel.frmBlockRansomMain frm = new JaldeRel.frmBlockRansomMain();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>Closes the form the way the uninstaller does, without the logon, and waits for it.</summary>
        private static void CloseMainForm(JaldeRel.frmBlockRansomMain frm)
        {
            frm.MyRansomCloseMessage(JaldeRel.MyRansomCloseType.Timer);
            Stopwatch sw = Stopwatch.StartNew();
            while (!frm.IsDisposed && frm.Visible && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static T Find<T>(Control parent, string szName) where T : Control
        {
            return (T)parent.Controls.Find(szName, true).Single();
        }

        private static void AssertOnlyStep(JaldeRel.frmBlockRansomMain frm, int dwStep)
        {
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(i == dwStep, Find<Panel>(frm, "pan0" + i).Visible);
            }
        }

        [Fact]
        public void RansomEditWizard_WalksItsFiveStepsAndCancelsBackToThePolicyView()
        {
            JaldeRel.frmBlockRansomMain frm = OpenMainForm();
            try
            {
                RadPageView mainPage = Find<RadPageView>(frm, "mainPage");
                mainPage.SelectedPage = Find<RadPageViewPage>(frm, "mainPage_RansomMain");
                Assert.True(Find<Panel>(frm, "panRansomMain").Visible);

                RadPageView ransomPage = Find<RadPageView>(frm, "ransomPage");
                ransomPage.SelectedPage = Find<RadPageViewPage>(frm, "ransomPage_EditPolicy");
                Assert.True(Find<Panel>(frm, "panRansomEdit").Visible);
                RadButton cmdPrev = Find<RadButton>(frm, "cmdPrev");
                RadButton cmdNext = Find<RadButton>(frm, "cmdNext");
                AssertOnlyStep(frm, 0);
                Assert.False(cmdPrev.Enabled);

                for (int i = 1; i < 5; i++)
                {
                    cmdNext.PerformClick();
                    AssertOnlyStep(frm, i);
                    Assert.True(cmdPrev.Enabled);
                }
                // The last step applies instead of going on.
                Assert.Equal(clsLang.clsLang.msg_apply, cmdNext.Text);

                cmdPrev.PerformClick();
                AssertOnlyStep(frm, 3);
                Assert.Equal(clsLang.clsLang.msg_next, cmdNext.Text);

                // Nothing was changed, so Cancel leaves without asking.
                Find<RadButton>(frm, "cmdCancel").PerformClick();
                Assert.False(Find<Panel>(frm, "panRansomEdit").Visible);
                Assert.True(Find<Panel>(frm, "panRansomMain").Visible);
            }
            finally
            {
                CloseMainForm(frm);
            }
            Assert.False(frm.Visible);
        }

        private static void ShowRansomLog(JaldeRel.frmBlockRansomMain frm)
        {
            Find<RadPageView>(frm, "mainPage").SelectedPage = Find<RadPageViewPage>(frm, "mainPage_RansomMain");
            Find<RadPageView>(frm, "ransomPage").SelectedPage = Find<RadPageViewPage>(frm, "ransomPage_ViewLog");
            Application.DoEvents();
            Assert.True(Find<RadGridView>(frm, "gridViewLog").Visible);
        }

        [Fact]
        public void HidingTheLogNotice_IsKeptForTheNextStart()
        {
            JaldeRel.frmBlockRansomMain frm = OpenMainForm();
            string szOptionIni = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
            try
            {
                clsCommon.main.WritePrivateProfileString("Option", "HideLogInfo_Ransom", "0", szOptionIni);
                ShowRansomLog(frm);
                Assert.True(Find<Panel>(frm, "panReportMain_ransom").Visible);
                Find<RadButton>(frm, "cmdCloseReport").PerformClick();
                Assert.False(Find<Panel>(frm, "panReportMain_ransom").Visible);
            }
            finally
            {
                CloseMainForm(frm);
            }

            frm = OpenMainForm();
            try
            {
                ShowRansomLog(frm);
                Assert.False(Find<Panel>(frm, "panReportMain_ransom").Visible);
            }
            finally
            {
                CloseMainForm(frm);
                clsCommon.main.WritePrivateProfileString("Option", "HideLogInfo_Ransom", "0", szOptionIni);
            }
        }
    }
}
