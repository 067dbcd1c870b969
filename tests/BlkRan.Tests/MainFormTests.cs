/*
 * Drives the main form through MainForm.Open and MainForm.Close to check the policy-edit wizard's
 * five steps and buttons, and that hiding the ransom log notice survives a restart. Each test
 * closes the form in finally so a failed assertion does not leave it open. The second test opens
 * the form twice, because the hidden state is only observable after it is written to Option.ini
 * and read again at the next start.
 */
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
        /// <summary>
        /// The wizard's steps are panels pan00 to pan04, and exactly the one at dwStep must be
        /// visible, e.g. dwStep 2 expects False, False, True, False, False.
        /// </summary>
        private static void AssertOnlyStep(JaldeRel.frmBlockRansomMain frm, int dwStep)
        {
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(i == dwStep, MainForm.Find<Panel>(frm, "pan0" + i).Visible);
            }
        }

        [Fact]
        public void RansomEditWizard_WalksItsFiveStepsAndCancelsBackToThePolicyView()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            try
            {
                RadPageView mainPage = MainForm.Find<RadPageView>(frm, "mainPage");
                mainPage.SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_RansomMain");
                Assert.True(MainForm.Find<Panel>(frm, "panRansomMain").Visible);

                RadPageView ransomPage = MainForm.Find<RadPageView>(frm, "ransomPage");
                ransomPage.SelectedPage = MainForm.Find<RadPageViewPage>(frm, "ransomPage_EditPolicy");
                Assert.True(MainForm.Find<Panel>(frm, "panRansomEdit").Visible);
                RadButton cmdPrev = MainForm.Find<RadButton>(frm, "cmdPrev");
                RadButton cmdNext = MainForm.Find<RadButton>(frm, "cmdNext");
                AssertOnlyStep(frm, 0);
                // Prev is disabled only on the first step.
                Assert.False(cmdPrev.Enabled);

                // Four Next clicks move through steps 1 to 4, with Prev enabled on each.
                for (int i = 1; i < 5; i++)
                {
                    cmdNext.PerformClick();
                    AssertOnlyStep(frm, i);
                    Assert.True(cmdPrev.Enabled);
                }
                // The last step applies instead of going on.
                Assert.Equal(clsLang.clsLang.msg_apply, cmdNext.Text);

                // Going back from the last step must restore Next's caption.
                cmdPrev.PerformClick();
                AssertOnlyStep(frm, 3);
                Assert.Equal(clsLang.clsLang.msg_next, cmdNext.Text);

                // Nothing was changed, so Cancel leaves without asking.
                MainForm.Find<RadButton>(frm, "cmdCancel").PerformClick();
                Assert.False(MainForm.Find<Panel>(frm, "panRansomEdit").Visible);
                Assert.True(MainForm.Find<Panel>(frm, "panRansomMain").Visible);
            }
            finally
            {
                MainForm.Close(frm);
            }
            // Close waits up to ten seconds for the form to hide, so this checks it actually
            // closed.
            Assert.False(frm.Visible);
        }

        private static void ShowRansomLog(JaldeRel.frmBlockRansomMain frm)
        {
            MainForm.Find<RadPageView>(frm, "mainPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "mainPage_RansomMain");
            MainForm.Find<RadPageView>(frm, "ransomPage").SelectedPage = MainForm.Find<RadPageViewPage>(frm, "ransomPage_ViewLog");
            // Lets the page change lay out the grid before its visibility is checked.
            Application.DoEvents();
            Assert.True(MainForm.Find<RadGridView>(frm, "gridViewLog").Visible);
        }

        [Fact]
        public void HidingTheLogNotice_IsKeptForTheNextStart()
        {
            JaldeRel.frmBlockRansomMain frm = MainForm.Open();
            string szOptionIni = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini";
            try
            {
                // Resets the option so the notice shows regardless of earlier runs.
                clsCommon.main.WritePrivateProfileString("Option", "HideLogInfo_Ransom", "0", szOptionIni);
                ShowRansomLog(frm);
                Assert.True(MainForm.Find<Panel>(frm, "panReportMain_ransom").Visible);
                // Closing the notice must also store the hidden state, which the second start
                // checks.
                MainForm.Find<RadButton>(frm, "cmdCloseReport").PerformClick();
                Assert.False(MainForm.Find<Panel>(frm, "panReportMain_ransom").Visible);
            }
            finally
            {
                MainForm.Close(frm);
            }

            // A fresh start re-reads Option.ini, so a notice still hidden here proves the setting
            // was kept.
            frm = MainForm.Open();
            try
            {
                ShowRansomLog(frm);
                Assert.False(MainForm.Find<Panel>(frm, "panReportMain_ransom").Visible);
            }
            finally
            {
                MainForm.Close(frm);
                // Restores the option so later runs start with the notice shown again.
                clsCommon.main.WritePrivateProfileString("Option", "HideLogInfo_Ransom", "0", szOptionIni);
            }
        }
    }
}
