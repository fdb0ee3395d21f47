namespace CWS
{
    partial class frmDownLoad
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDownLoad));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.btnPauseContinue = new System.Windows.Forms.Button();
            this.btnRunArgs = new System.Windows.Forms.Button();
            this.btnLoadProj = new System.Windows.Forms.Button();
            this.btnRunLog = new System.Windows.Forms.Button();
            this.nfiSys = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsSys = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示主窗体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.暂停下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.继续下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.运行信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.退出程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSys.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Location = new System.Drawing.Point(2, 42);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(557, 277);
            this.mainPanel.TabIndex = 7;
            // 
            // btnPauseContinue
            // 
            this.btnPauseContinue.Location = new System.Drawing.Point(13, 13);
            this.btnPauseContinue.Name = "btnPauseContinue";
            this.btnPauseContinue.Size = new System.Drawing.Size(75, 23);
            this.btnPauseContinue.TabIndex = 8;
            this.btnPauseContinue.Text = "暂停";
            this.btnPauseContinue.UseVisualStyleBackColor = true;
            this.btnPauseContinue.Click += new System.EventHandler(this.btnPauseContinue_Click);
            // 
            // btnRunArgs
            // 
            this.btnRunArgs.Enabled = false;
            this.btnRunArgs.Location = new System.Drawing.Point(117, 13);
            this.btnRunArgs.Name = "btnRunArgs";
            this.btnRunArgs.Size = new System.Drawing.Size(86, 23);
            this.btnRunArgs.TabIndex = 9;
            this.btnRunArgs.Text = "更改运行参数";
            this.btnRunArgs.UseVisualStyleBackColor = true;
            this.btnRunArgs.Click += new System.EventHandler(this.btnRunArgs_Click);
            // 
            // btnLoadProj
            // 
            this.btnLoadProj.Location = new System.Drawing.Point(232, 13);
            this.btnLoadProj.Name = "btnLoadProj";
            this.btnLoadProj.Size = new System.Drawing.Size(86, 23);
            this.btnLoadProj.TabIndex = 10;
            this.btnLoadProj.Text = "保存项目信息";
            this.btnLoadProj.UseVisualStyleBackColor = true;
            this.btnLoadProj.Click += new System.EventHandler(this.btnLoadProj_Click);
            // 
            // btnRunLog
            // 
            this.btnRunLog.Location = new System.Drawing.Point(336, 13);
            this.btnRunLog.Name = "btnRunLog";
            this.btnRunLog.Size = new System.Drawing.Size(85, 23);
            this.btnRunLog.TabIndex = 11;
            this.btnRunLog.Text = "查看运行信息";
            this.btnRunLog.UseVisualStyleBackColor = true;
            this.btnRunLog.Click += new System.EventHandler(this.btnRunLog_Click);
            // 
            // nfiSys
            // 
            this.nfiSys.ContextMenuStrip = this.cmsSys;
            this.nfiSys.Icon = ((System.Drawing.Icon)(resources.GetObject("nfiSys.Icon")));
            this.nfiSys.Text = "整站下载2007";
            this.nfiSys.MouseMove += new System.Windows.Forms.MouseEventHandler(this.nfiSys_MouseMove);
            this.nfiSys.DoubleClick += new System.EventHandler(this.nfiSys_DoubleClick);
            // 
            // cmsSys
            // 
            this.cmsSys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示主窗体ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.暂停下载ToolStripMenuItem,
            this.继续下载ToolStripMenuItem,
            this.运行信息ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.退出程序ToolStripMenuItem});
            this.cmsSys.Name = "cmsSys";
            this.cmsSys.Size = new System.Drawing.Size(131, 126);
            // 
            // 显示主窗体ToolStripMenuItem
            // 
            this.显示主窗体ToolStripMenuItem.Name = "显示主窗体ToolStripMenuItem";
            this.显示主窗体ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.显示主窗体ToolStripMenuItem.Text = "显示主窗体";
            this.显示主窗体ToolStripMenuItem.Click += new System.EventHandler(this.显示主窗体ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 6);
            // 
            // 暂停下载ToolStripMenuItem
            // 
            this.暂停下载ToolStripMenuItem.Name = "暂停下载ToolStripMenuItem";
            this.暂停下载ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.暂停下载ToolStripMenuItem.Text = "暂停下载";
            this.暂停下载ToolStripMenuItem.Click += new System.EventHandler(this.暂停下载ToolStripMenuItem_Click);
            // 
            // 继续下载ToolStripMenuItem
            // 
            this.继续下载ToolStripMenuItem.Enabled = false;
            this.继续下载ToolStripMenuItem.Name = "继续下载ToolStripMenuItem";
            this.继续下载ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.继续下载ToolStripMenuItem.Text = "继续下载";
            this.继续下载ToolStripMenuItem.Click += new System.EventHandler(this.继续下载ToolStripMenuItem_Click);
            // 
            // 运行信息ToolStripMenuItem
            // 
            this.运行信息ToolStripMenuItem.Name = "运行信息ToolStripMenuItem";
            this.运行信息ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.运行信息ToolStripMenuItem.Text = "运行信息";
            this.运行信息ToolStripMenuItem.Click += new System.EventHandler(this.运行信息ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 6);
            // 
            // 退出程序ToolStripMenuItem
            // 
            this.退出程序ToolStripMenuItem.Name = "退出程序ToolStripMenuItem";
            this.退出程序ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.退出程序ToolStripMenuItem.Text = "退出程序";
            this.退出程序ToolStripMenuItem.Click += new System.EventHandler(this.退出程序ToolStripMenuItem_Click);
            // 
            // frmDownLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 324);
            this.Controls.Add(this.btnRunLog);
            this.Controls.Add(this.btnLoadProj);
            this.Controls.Add(this.btnRunArgs);
            this.Controls.Add(this.btnPauseContinue);
            this.Controls.Add(this.mainPanel);
            this.Name = "frmDownLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "web下载";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDownLoad_FormClosed);
            this.SizeChanged += new System.EventHandler(this.frmDownLoad_SizeChanged);
            this.Load += new System.EventHandler(this.frmDownLoad_Load);
            this.cmsSys.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button btnPauseContinue;
        private System.Windows.Forms.Button btnRunArgs;
        private System.Windows.Forms.Button btnLoadProj;
        private System.Windows.Forms.Button btnRunLog;
        private System.Windows.Forms.NotifyIcon nfiSys;
        private System.Windows.Forms.ContextMenuStrip cmsSys;
        private System.Windows.Forms.ToolStripMenuItem 显示主窗体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 暂停下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 继续下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 运行信息ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 退出程序ToolStripMenuItem;
    }
}
