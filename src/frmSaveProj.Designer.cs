namespace CWS
{
    partial class frmSaveProj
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
            this.panelDoc1 = new System.Windows.Forms.Panel();
            this.rtbDoc1 = new System.Windows.Forms.RichTextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbAutoSave = new System.Windows.Forms.CheckBox();
            this.btnProjFile = new System.Windows.Forms.Button();
            this.txtProjFile = new System.Windows.Forms.TextBox();
            this.lblProjFile = new System.Windows.Forms.Label();
            this.sfdProjFile = new System.Windows.Forms.SaveFileDialog();
            this.mainPanel.SuspendLayout();
            this.panelDoc1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panelDoc1);
            this.mainPanel.Controls.Add(this.btnSave);
            this.mainPanel.Controls.Add(this.cbAutoSave);
            this.mainPanel.Controls.Add(this.btnProjFile);
            this.mainPanel.Controls.Add(this.txtProjFile);
            this.mainPanel.Controls.Add(this.lblProjFile);
            this.mainPanel.Location = new System.Drawing.Point(12, 12);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(557, 277);
            this.mainPanel.TabIndex = 0;
            // 
            // panelDoc1
            // 
            this.panelDoc1.Controls.Add(this.rtbDoc1);
            this.panelDoc1.Location = new System.Drawing.Point(440, 0);
            this.panelDoc1.Name = "panelDoc1";
            this.panelDoc1.Size = new System.Drawing.Size(117, 277);
            this.panelDoc1.TabIndex = 8;
            // 
            // rtbDoc1
            // 
            this.rtbDoc1.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDoc1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDoc1.Location = new System.Drawing.Point(3, 3);
            this.rtbDoc1.Name = "rtbDoc1";
            this.rtbDoc1.Size = new System.Drawing.Size(111, 271);
            this.rtbDoc1.TabIndex = 0;
            this.rtbDoc1.Text = "　　保存的项目文件可以在主窗体顶部的菜单“载入进度”中加载，使用本次的参数设置继续完成下载。\n　　打开自动保存后，更改运行参数时将自动保存项目文件。";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(311, 214);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbAutoSave
            // 
            this.cbAutoSave.AutoSize = true;
            this.cbAutoSave.Location = new System.Drawing.Point(62, 137);
            this.cbAutoSave.Name = "cbAutoSave";
            this.cbAutoSave.Size = new System.Drawing.Size(168, 16);
            this.cbAutoSave.TabIndex = 3;
            this.cbAutoSave.Text = "更改运行参数时自动保存";
            this.cbAutoSave.UseVisualStyleBackColor = true;
            // 
            // btnProjFile
            // 
            this.btnProjFile.Location = new System.Drawing.Point(311, 93);
            this.btnProjFile.Name = "btnProjFile";
            this.btnProjFile.Size = new System.Drawing.Size(75, 23);
            this.btnProjFile.TabIndex = 2;
            this.btnProjFile.Text = "浏览";
            this.btnProjFile.UseVisualStyleBackColor = true;
            this.btnProjFile.Click += new System.EventHandler(this.btnProjFile_Click);
            // 
            // txtProjFile
            // 
            this.txtProjFile.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProjFile.Location = new System.Drawing.Point(62, 91);
            this.txtProjFile.Name = "txtProjFile";
            this.txtProjFile.Size = new System.Drawing.Size(245, 26);
            this.txtProjFile.TabIndex = 1;
            // 
            // lblProjFile
            // 
            this.lblProjFile.AutoSize = true;
            this.lblProjFile.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjFile.Location = new System.Drawing.Point(24, 29);
            this.lblProjFile.Name = "lblProjFile";
            this.lblProjFile.Size = new System.Drawing.Size(123, 19);
            this.lblProjFile.TabIndex = 0;
            this.lblProjFile.Text = "设置项目文件";
            // 
            // sfdProjFile
            // 
            this.sfdProjFile.Filter = "整站下载(*.cws2007)|*.cws2007";
            this.sfdProjFile.Title = "保存进度及参数设置";
            // 
            // frmSaveProj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 301);
            this.Controls.Add(this.mainPanel);
            this.Name = "frmSaveProj";
            this.Text = "frmSaveProj";
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.panelDoc1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelDoc1;
        private System.Windows.Forms.RichTextBox rtbDoc1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox cbAutoSave;
        private System.Windows.Forms.Button btnProjFile;
        private System.Windows.Forms.TextBox txtProjFile;
        private System.Windows.Forms.Label lblProjFile;
        private System.Windows.Forms.SaveFileDialog sfdProjFile;
    }
}
