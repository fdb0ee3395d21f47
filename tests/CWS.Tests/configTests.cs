/*
 * Drives the real forms through their controls and checks the static cwsConfig settings they
 * write, and also checks cwsConfig's URL, limit and project-file rules directly. All tests share
 * that static state, so most start with testSupport.freshRun, and some restore the values they
 * change (dbName, cwsFinishUrlCount) before leaving.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CWS.Tests
{
    /// <summary>
    /// 主窗体、向导、项目文件，以及它们依靠的 cwsConfig 规则。
    /// </summary>
    public class configTests
    {
        [Fact]
        public void mainWindowOpensWizardAndMenuShowsEachPane()
        {
            frmDownLoad downLoadForm = new frmDownLoad();
            frmMain mainForm = new frmMain(ref downLoadForm);
            mainForm.Show();
            try
            {
                Assert.NotEmpty(mainForm.Controls.Find("txtURL", true));
                ToolStripItemCollection menu = mainForm.MainMenuStrip.Items;
                // Menu items 1, 2 and 3 open the load-progress, run-parameters and help panes, and
                // each pane is recognised by a control that only it contains.
                menu[1].PerformClick();
                Assert.NotEmpty(mainForm.Controls.Find("txtProjFile", true));
                menu[2].PerformClick();
                Assert.NotEmpty(mainForm.Controls.Find("nudParserThread", true));
                menu[3].PerformClick();
                Assert.NotEmpty(mainForm.Controls.Find("rtbHelp", true));
                // The wizard's txtURL is gone, showing that each menu switch replaces the host
                // panel's contents rather than stacking panes.
                Assert.Empty(mainForm.Controls.Find("txtURL", true));
            }
            finally
            {
                mainForm.Dispose();
            }
        }

        [Fact]
        public void wizardTakesUrlWithDomainBoundsThenAsksForFolder()
        {
            testSupport.freshRun("http://host/site/");
            frmDownLoad downLoadForm = new frmDownLoad();
            frmMain mainForm = new frmMain(ref downLoadForm);
            mainForm.Show();
            try
            {
                testSupport.find(mainForm, "txtURL").Text = "http://www.example.com/a/b/index.htm";
                ((RadioButton)testSupport.find(mainForm, "rbnK1")).Checked = true;
                ((Button)testSupport.find(mainForm, "btnNext1")).PerformClick();
                Assert.Equal("http://www.example.com/a/b/index.htm", cwsConfig.startURL);
                // With rbnK1 checked the bound is the whole host, so the path /a/b/index.htm is
                // dropped and only scheme and host remain, while startURL keeps the full address.
                Assert.Equal("http://www.example.com", cwsConfig.rootURL);
                Assert.NotEmpty(mainForm.Controls.Find("txtPath", true));
            }
            finally
            {
                mainForm.Dispose();
            }
        }

        [Fact]
        public void runParametersPaneStoresEachStep()
        {
            frmDownLoad downLoadForm = new frmDownLoad();
            frmMain mainForm = new frmMain(ref downLoadForm);
            mainForm.Show();
            try
            {
                mainForm.MainMenuStrip.Items[2].PerformClick();
                ((NumericUpDown)testSupport.find(mainForm, "nudParserThread")).Value = 5;
                ((NumericUpDown)testSupport.find(mainForm, "nudParserTime")).Value = 2;
                ((Button)testSupport.find(mainForm, "btnNext1")).PerformClick();
                ((NumericUpDown)testSupport.find(mainForm, "nudFileThread")).Value = 4;
                ((Button)testSupport.find(mainForm, "btnNext2")).PerformClick();
                Assert.Equal(5, cwsConfig.threadNum);
                // nudParserTime is read as minutes, so a value of 2 becomes a wait of 2 minutes.
                Assert.Equal(new System.TimeSpan(0, 2, 0), cwsConfig.waitTime);
                Assert.Equal(4, cwsConfig.fileupdateThreadNum);
                Assert.NotEmpty(mainForm.Controls.Find("cbFileCount", true));
            }
            finally
            {
                mainForm.Dispose();
            }
        }

        [Fact]
        public void projectSavedThenLoadedInLoadPaneShowsSummary()
        {
            testSupport.freshRun("http://host/site/index.htm");
            string proj = Path.Combine(cwsConfig.rootNav, "p.cws2007");
            Assert.True(cwsConfig.setProjFile(proj));
            // The values 7, 2 and run.mdb are saved, then overwritten with 20, -1 and an empty
            // root, so the checks after loading can pass only if the values came back from the
            // file.
            cwsConfig.threadNum = 7;
            cwsConfig.pathDeap = 2;
            // dbName is static and shared with other tests, so the original is kept here and
            // restored in the finally block.
            string db = cwsConfig.dbName;
            cwsConfig.dbName = "run.mdb";
            Assert.True(cwsConfig.saveProjXML());
            cwsConfig.threadNum = 20;
            cwsConfig.pathDeap = -1;
            cwsConfig.rootURL = "";

            frmDownLoad downLoadForm = new frmDownLoad();
            frmMain mainForm = new frmMain(ref downLoadForm);
            mainForm.Show();
            try
            {
                mainForm.MainMenuStrip.Items[1].PerformClick();
                testSupport.find(mainForm, "txtProjFile").Text = proj;
                ((Button)testSupport.find(mainForm, "btnNext1")).PerformClick();
                Assert.Contains("run.mdb", testSupport.find(mainForm, "rtbInfoList").Text);
            }
            finally
            {
                mainForm.Dispose();
                cwsConfig.dbName = db;
            }
            Assert.Equal(7, cwsConfig.threadNum);
            Assert.Equal(2, cwsConfig.pathDeap);
            Assert.Equal("http://host/site", cwsConfig.rootURL);
        }

        [Fact]
        public void projectFileFaults()
        {
            testSupport.freshRun("http://host/site/index.htm");
            string proj = Path.Combine(cwsConfig.rootNav, "p.cws2007");
            // 扩展名区分大小写，被拒绝的名称不改变已设的项目文件
            Assert.True(cwsConfig.setProjFile(proj));
            Assert.False(cwsConfig.setProjFile(proj + ".xml"));
            Assert.False(cwsConfig.setProjFile(Path.Combine(cwsConfig.rootNav, "p.CWS2007")));
            Assert.Equal(proj, cwsConfig.strProjFile);

            // 写入失败时报告失败
            Assert.True(cwsConfig.setProjFile(Path.Combine(cwsConfig.rootNav, "none", "p.cws2007")));
            // setProjFile accepted a path in a folder that does not exist, so the failure shows up
            // only here, when saveProjXML returns false.
            Assert.False(cwsConfig.saveProjXML());

            // 缺少元素的文件加载失败，设置保持不变
            File.WriteAllText(proj, "<CopyWebStation><Configuration><rootNav>x</rootNav></Configuration></CopyWebStation>");
            string nav = cwsConfig.rootNav;
            // The load fails without applying part of the file: rootNav keeps its value even
            // though the file contains a rootNav element.
            Assert.False(cwsConfig.loadProjXML(proj));
            Assert.Equal(nav, cwsConfig.rootNav);
            Assert.False(cwsConfig.loadProjXML(proj + ".missing"));
        }

        [Fact]
        public void boundsAndLocalPathsFollowRootUrl()
        {
            cwsConfig.downKind = webDownK.urlPahtDown;
            Assert.True(cwsConfig.setRootUrl("http://host/site/a/index.htm"));
            // In urlPahtDown mode the root is the folder of the given page, and domainName keeps
            // only scheme and host. A bare host with a slash gives the host without the slash.
            Assert.Equal("http://host/site/a", cwsConfig.rootURL);
            Assert.Equal("http://host", cwsConfig.domainName);
            Assert.True(cwsConfig.setRootUrl("http://host/"));
            Assert.Equal("http://host", cwsConfig.rootURL);

            cwsConfig.setRootUrl("http://host/site/index.htm");
            // Local paths are relative to the root and use backslashes with a trailing one:
            // site/a/b/x.htm gives a\b\, and a file directly in the root gives an empty string.
            Assert.Equal(@"a\b\", cwsConfig.getNavPath("http://host/site/a/b/x.htm"));
            Assert.Equal("", cwsConfig.getNavPath("http://host/site/x.htm"));
            // The host comparison ignores case, and a path outside /site fails even on the same
            // host.
            Assert.True(cwsConfig.IsValidURL("http://HOST/site/x.htm"));
            Assert.False(cwsConfig.IsValidURL("http://host/other/x.htm"));
        }

        [Fact]
        public void downloadLimits()
        {
            cwsConfig.setRootUrl("http://host/site/index.htm");
            cwsConfig.pathDeap = 1;
            Assert.True(cwsConfig.pathDeap_OK("http://host/site/x.htm"));
            Assert.False(cwsConfig.pathDeap_OK("http://host/site/a/x.htm"));
            Assert.True(cwsConfig.pathDeap_OK("http://other/a/b/c/x.htm"));
            cwsConfig.pathDeap = -1;
            Assert.True(cwsConfig.pathDeap_OK("http://host/site/a/b/c/x.htm"));

            cwsConfig.fileSize = 2;
            // fileSize is in megabytes and the limit is inclusive: 2 allows 2097152 bytes and
            // rejects 2097153, while -1 accepts any size.
            Assert.True(cwsConfig.fileSize_OK(2 * 1024 * 1024));
            Assert.False(cwsConfig.fileSize_OK(2 * 1024 * 1024 + 1));
            cwsConfig.fileSize = -1;
            Assert.True(cwsConfig.fileSize_OK(int.MaxValue));

            cwsConfig.fileCount = 10;
            cwsConfig.cwsFinishUrlCount = 9;
            // Downloading continues while the finished count is below fileCount: 9 of 10 continues
            // and 10 of 10 stops.
            Assert.True(cwsConfig.continueDown_fileCount());
            cwsConfig.cwsFinishUrlCount = 10;
            Assert.False(cwsConfig.continueDown_fileCount());
            cwsConfig.fileCount = -1;
            Assert.True(cwsConfig.continueDown_fileCount());
            // The count is reset here because it is static and read by other tests.
            cwsConfig.cwsFinishUrlCount = 0;
        }
    }
}
