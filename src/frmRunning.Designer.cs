namespace CWS
{
    partial class frmRunning
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.btnViewFiles = new System.Windows.Forms.Button();
            this.prgBarFile = new System.Windows.Forms.ProgressBar();
            this.lblFileInfo = new System.Windows.Forms.Label();
            this.lblURLInfo = new System.Windows.Forms.Label();
            this.prgBarUrl = new System.Windows.Forms.ProgressBar();
            this.btnViewWeb = new System.Windows.Forms.Button();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.btnViewWeb);
            this.mainPanel.Controls.Add(this.btnViewFiles);
            this.mainPanel.Controls.Add(this.prgBarFile);
            this.mainPanel.Controls.Add(this.lblFileInfo);
            this.mainPanel.Controls.Add(this.lblURLInfo);
            this.mainPanel.Controls.Add(this.prgBarUrl);
            this.mainPanel.Location = new System.Drawing.Point(12, 37);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(557, 277);
            this.mainPanel.TabIndex = 8;
            // 
            // btnViewFiles
            // 
            this.btnViewFiles.Location = new System.Drawing.Point(436, 24);
            this.btnViewFiles.Name = "btnViewFiles";
            this.btnViewFiles.Size = new System.Drawing.Size(110, 23);
            this.btnViewFiles.TabIndex = 11;
            this.btnViewFiles.Text = "查看已下载的文件";
            this.btnViewFiles.UseVisualStyleBackColor = true;
            this.btnViewFiles.Click += new System.EventHandler(this.btnViewFiles_Click);
            // 
            // prgBarFile
            // 
            this.prgBarFile.Location = new System.Drawing.Point(19, 139);
            this.prgBarFile.Name = "prgBarFile";
            this.prgBarFile.Size = new System.Drawing.Size(527, 20);
            this.prgBarFile.TabIndex = 3;
            // 
            // lblFileInfo
            // 
            this.lblFileInfo.AutoSize = true;
            this.lblFileInfo.Location = new System.Drawing.Point(19, 123);
            this.lblFileInfo.Name = "lblFileInfo";
            this.lblFileInfo.Size = new System.Drawing.Size(101, 12);
            this.lblFileInfo.TabIndex = 2;
            this.lblFileInfo.Text = "文件更新进度指示";
            // 
            // lblURLInfo
            // 
            this.lblURLInfo.AutoSize = true;
            this.lblURLInfo.Location = new System.Drawing.Point(17, 61);
            this.lblURLInfo.Name = "lblURLInfo";
            this.lblURLInfo.Size = new System.Drawing.Size(77, 12);
            this.lblURLInfo.TabIndex = 1;
            this.lblURLInfo.Text = "下载进度指示";
            // 
            // prgBarUrl
            // 
            this.prgBarUrl.Location = new System.Drawing.Point(19, 76);
            this.prgBarUrl.Name = "prgBarUrl";
            this.prgBarUrl.Size = new System.Drawing.Size(527, 20);
            this.prgBarUrl.Step = 0;
            this.prgBarUrl.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgBarUrl.TabIndex = 0;
            // 
            // btnViewWeb
            // 
            this.btnViewWeb.Location = new System.Drawing.Point(294, 24);
            this.btnViewWeb.Name = "btnViewWeb";
            this.btnViewWeb.Size = new System.Drawing.Size(124, 23);
            this.btnViewWeb.TabIndex = 10;
            this.btnViewWeb.Text = "检查是否能打开网页";
            this.btnViewWeb.UseVisualStyleBackColor = true;
            this.btnViewWeb.Click += new System.EventHandler(this.btnViewWeb_Click);
            // 
            // frmRunning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 326);
            this.Controls.Add(this.mainPanel);
            this.Name = "frmRunning";
            this.Text = "frmRunning";
            this.Load += new System.EventHandler(this.frmRunning_Load);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        public System.Windows.Forms.ProgressBar prgBarUrl;
        public System.Windows.Forms.Label lblURLInfo;
        public System.Windows.Forms.ProgressBar prgBarFile;
        public System.Windows.Forms.Label lblFileInfo;
        private System.Windows.Forms.Button btnViewFiles;
        private System.Windows.Forms.Button btnViewWeb;
    }
}
