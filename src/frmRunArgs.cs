/*
 * A three-step settings wizard that edits the shared cwsConfig values. The public reloadPane
 * overload must run first: it records a host panel, position and size, and shows one step panel
 * inside that host. Each step fills its numeric boxes from cwsConfig. Each "next" button writes
 * its step's values back to cwsConfig before moving on, while "previous" buttons move back without
 * saving. On the last step, a limit of -1 means unlimited and 0 means switched on but not yet
 * given a number. The save button writes the ticked limits and may persist the project file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CWS
{
    public partial class frmRunArgs : Form
    {
        public frmRunArgs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the step chosen by mainPanel inside the host. Clear empties the host first, so only
        /// one step panel is ever shown there, and the matching branch refreshes that step's
        /// controls from cwsConfig.
        /// </summary>
        private void reloadPane()
        {
            this.parentPanel.Controls.Clear();
            
            if (mainPanel == panelThread)
            {
                nudParserThread.Value = cwsConfig.threadNum;
                // Minutes is only the minute component of the TimeSpan. The value must lie in the
                // box's 1–3 range, or the NumericUpDown Value setter throws
                // ArgumentOutOfRangeException.
                nudParserTime.Value = cwsConfig.waitTime.Minutes;
                nudParserFail.Value = cwsConfig.failureLimit;
            }
            else if (mainPanel == panelFile)
            {
                nudFileThread.Value = cwsConfig.fileupdateThreadNum;
                nudFileTime.Value = cwsConfig.updateTime.Minutes;
                nudFileFail.Value = cwsConfig.updateFailureLimit;
            }
            else if (mainPanel == panelOth)
            {
                // -1 means unlimited, so the box is unticked and its number disabled.
                if (cwsConfig.fileCount==-1)
                {
                     cbFileCount.Checked = false;
                     nudFileCount.Enabled = false;
                }
                else
                {
                    cbFileCount.Checked = true;
                    nudFileCount.Enabled = true;
                    // 0 means the limit was just ticked but has no number yet. The box then keeps
                    // whatever it shows, such as the default 100, because 0 is below its minimum
                    // of 1.
                    if (cwsConfig.fileCount != 0)
                    {
                        nudFileCount.Value = cwsConfig.fileCount;
                    }
                }
                if (cwsConfig.pathDeap == -1)
                {
                     cbPath.Checked = false;
                     nudPath.Enabled = false;
                }
                else
                {
                    cbPath.Checked = true;
                    nudPath.Enabled = true;
                    if (cwsConfig.pathDeap != 0)
                    {
                        nudPath.Value = cwsConfig.pathDeap;
                    }
                }
                if (cwsConfig.fileSize == -1)
                {
                    cbFileSize.Checked = false;
                    nudFileSize.Enabled = false;
                }
                else
                {
                    cbFileSize.Checked = true;
                    nudFileSize.Enabled = true;
                    if (cwsConfig.fileSize != 0)
                    {
                        nudFileSize.Value = cwsConfig.fileSize;
                    }
                }
            }
            else
            {
                // Any other mainPanel value lands here and falls back to the first step. That
                // includes the small placeholder panel set up in InitializeComponent, so the very
                // first call always shows step one.
                mainPanel = panelThread;
                nudParserThread.Value = cwsConfig.threadNum;
                nudParserTime.Value = cwsConfig.waitTime.Minutes;
                nudParserFail.Value = cwsConfig.failureLimit;
            }
            mainPanel.Location = panelPoint;
            mainPanel.Size = panelSize;
            // Setting Parent adds the panel to the host that was just cleared.
            mainPanel.Parent = this.parentPanel;
        }

        /// <summary>
        /// Stores where the steps are hosted and their bounds; the private overload reuses them on
        /// every later switch.
        /// </summary>
        public void reloadPane(ref Panel parentPanel, Point panelPoint, Size panelSize)
        {
            this.parentPanel = parentPanel;
            this.panelPoint = panelPoint;
            this.panelSize = panelSize;
            reloadPane();
        }

        private void btnNext1_Click(object sender, EventArgs e)
        {
            // Step-one values reach cwsConfig only through this forward move.
            cwsConfig.threadNum = System.Convert.ToInt32(this.nudParserThread.Value);
            cwsConfig.waitTime = new TimeSpan(0, System.Convert.ToInt32(this.nudParserTime.Value), 0);
            cwsConfig.failureLimit = System.Convert.ToInt32(this.nudParserFail.Value);
            this.mainPanel = panelFile;
            this.reloadPane();
        }

        private void btnPrv2_Click(object sender, EventArgs e)
        {
            this.mainPanel = panelThread;
            this.reloadPane();
        }

        private void btnNext2_Click(object sender, EventArgs e)
        {
            cwsConfig.fileupdateThreadNum = System.Convert.ToInt32(this.nudFileThread.Value);
            cwsConfig.updateTime = new TimeSpan(0, System.Convert.ToInt32(this.nudFileTime.Value), 0);
            cwsConfig.updateFailureLimit = System.Convert.ToInt32(this.nudFileFail.Value);
            this.mainPanel = panelOth;
            this.reloadPane();
        }

        private void btnPrv3_Click(object sender, EventArgs e)
        {
            this.mainPanel = panelFile ;
            this.reloadPane();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An unticked limit is not written here, because its click handler has already stored
            // -1.
            if (this.cbFileCount.Checked)
            {
                cwsConfig.fileCount = Convert.ToInt32(this.nudFileCount.Value);
            }
            if (this.cbPath.Checked)
            {
                cwsConfig.pathDeap = Convert.ToInt32(this.nudPath.Value);
            }
            if (this.cbFileSize.Checked)
            {
                cwsConfig.fileSize = Convert.ToInt32(this.nudFileSize.Value);
            }
            // The project XML is written only when autosave is on and a project path is set; the
            // success message appears either way.
            if (cwsConfig.autoSaveProj)
            {
                if (!cwsConfig.strProjFile.Equals(""))
                {
                    cwsConfig.saveProjXML();
                }
            }
            MessageBox.Show("保存成功");
        }

        private void cbFileCount_Click(object sender, EventArgs e)
        {
            // Click is raised after Checked toggles, so Checked already holds the new state. 0
            // stands until Save copies the box value.
            if (cbFileCount.Checked)
            {
                nudFileCount.Enabled=true;
                cwsConfig.fileCount = 0;
            }
            else
            {
                nudFileCount.Enabled=false;
                cwsConfig.fileCount = -1;
            }
        }

        private void cbPath_Click(object sender, EventArgs e)
        {
            if (cbPath.Checked)
            {
                nudPath.Enabled = true;
                cwsConfig.pathDeap = 0;
            }
            else
            {
                nudPath.Enabled = false;
                cwsConfig.pathDeap = -1;
            }
        }

        private void cbFileSize_Click(object sender, EventArgs e)
        {
            if (cbFileSize.Checked)
            {
                nudFileSize.Enabled = true;
                cwsConfig.fileSize = 0;
            }
            else
            {
                nudFileSize.Enabled = false;
                cwsConfig.fileSize = -1;
            }
        }
    }
}
