namespace CWS
{
    partial class frmMain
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
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.新建下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.载入进度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.运行参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.msMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建下载ToolStripMenuItem,
            this.载入进度ToolStripMenuItem,
            this.运行参数ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(565, 24);
            this.msMain.TabIndex = 0;
            // 
            // 新建下载ToolStripMenuItem
            // 
            this.新建下载ToolStripMenuItem.Name = "新建下载ToolStripMenuItem";
            this.新建下载ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.新建下载ToolStripMenuItem.Text = "新建下载";
            this.新建下载ToolStripMenuItem.Click += new System.EventHandler(this.新建下载ToolStripMenuItem_Click);
            // 
            // 载入进度ToolStripMenuItem
            // 
            this.载入进度ToolStripMenuItem.Name = "载入进度ToolStripMenuItem";
            this.载入进度ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.载入进度ToolStripMenuItem.Text = "载入进度";
            this.载入进度ToolStripMenuItem.Click += new System.EventHandler(this.载入进度ToolStripMenuItem_Click);
            // 
            // 运行参数ToolStripMenuItem
            // 
            this.运行参数ToolStripMenuItem.Name = "运行参数ToolStripMenuItem";
            this.运行参数ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.运行参数ToolStripMenuItem.Text = "运行参数";
            this.运行参数ToolStripMenuItem.Click += new System.EventHandler(this.运行参数ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.帮助ToolStripMenuItem.Text = "帮助";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Location = new System.Drawing.Point(2, 27);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(557, 277);
            this.mainPanel.TabIndex = 1;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 309);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "web下载";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem 新建下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 载入进度ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 运行参数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.Panel mainPanel;
    }
}
