namespace CWS
{
    partial class frmLoadProj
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
            this.panelFile = new System.Windows.Forms.Panel();
            this.panelDoc1 = new System.Windows.Forms.Panel();
            this.rtbDoc1 = new System.Windows.Forms.RichTextBox();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.btnProjFile = new System.Windows.Forms.Button();
            this.txtProjFile = new System.Windows.Forms.TextBox();
            this.lblProjFile = new System.Windows.Forms.Label();
            this.panelInfoList = new System.Windows.Forms.Panel();
            this.rtbInfoList = new System.Windows.Forms.RichTextBox();
            this.btnPrv2 = new System.Windows.Forms.Button();
            this.panelDoc2 = new System.Windows.Forms.Panel();
            this.rtbDoc2 = new System.Windows.Forms.RichTextBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.ofdProjFile = new System.Windows.Forms.OpenFileDialog();
            this.panelFile.SuspendLayout();
            this.panelDoc1.SuspendLayout();
            this.panelInfoList.SuspendLayout();
            this.panelDoc2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Location = new System.Drawing.Point(576, 4);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(25, 25);
            this.mainPanel.TabIndex = 0;
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.panelDoc1);
            this.panelFile.Controls.Add(this.btnNext1);
            this.panelFile.Controls.Add(this.btnProjFile);
            this.panelFile.Controls.Add(this.txtProjFile);
            this.panelFile.Controls.Add(this.lblProjFile);
            this.panelFile.Location = new System.Drawing.Point(1, 1);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(557, 277);
            this.panelFile.TabIndex = 9;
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
            this.rtbDoc1.Text = "　　选择上次保存的项目文件可以使用上次的参数设置继续完成下载。";
            // 
            // btnNext1
            // 
            this.btnNext1.Location = new System.Drawing.Point(311, 214);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(75, 23);
            this.btnNext1.TabIndex = 4;
            this.btnNext1.Text = "下一步";
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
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
            this.lblProjFile.Text = "选择项目文件";
            // 
            // panelInfoList
            // 
            this.panelInfoList.Controls.Add(this.rtbInfoList);
            this.panelInfoList.Controls.Add(this.btnPrv2);
            this.panelInfoList.Controls.Add(this.panelDoc2);
            this.panelInfoList.Controls.Add(this.btnContinue);
            this.panelInfoList.Location = new System.Drawing.Point(1, 284);
            this.panelInfoList.Name = "panelInfoList";
            this.panelInfoList.Size = new System.Drawing.Size(557, 277);
            this.panelInfoList.TabIndex = 10;
            // 
            // rtbInfoList
            // 
            this.rtbInfoList.BackColor = System.Drawing.SystemColors.Control;
            this.rtbInfoList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInfoList.Location = new System.Drawing.Point(3, 3);
            this.rtbInfoList.Name = "rtbInfoList";
            this.rtbInfoList.Size = new System.Drawing.Size(434, 205);
            this.rtbInfoList.TabIndex = 10;
            this.rtbInfoList.Text = "";
            // 
            // btnPrv2
            // 
            this.btnPrv2.Location = new System.Drawing.Point(218, 214);
            this.btnPrv2.Name = "btnPrv2";
            this.btnPrv2.Size = new System.Drawing.Size(75, 23);
            this.btnPrv2.TabIndex = 9;
            this.btnPrv2.Text = "上一步";
            this.btnPrv2.UseVisualStyleBackColor = true;
            this.btnPrv2.Click += new System.EventHandler(this.btnPrv2_Click);
            // 
            // panelDoc2
            // 
            this.panelDoc2.Controls.Add(this.rtbDoc2);
            this.panelDoc2.Location = new System.Drawing.Point(440, 0);
            this.panelDoc2.Name = "panelDoc2";
            this.panelDoc2.Size = new System.Drawing.Size(117, 277);
            this.panelDoc2.TabIndex = 8;
            // 
            // rtbDoc2
            // 
            this.rtbDoc2.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDoc2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDoc2.Location = new System.Drawing.Point(3, 3);
            this.rtbDoc2.Name = "rtbDoc2";
            this.rtbDoc2.Size = new System.Drawing.Size(111, 271);
            this.rtbDoc2.TabIndex = 0;
            this.rtbDoc2.Text = "　　请检查参数是否合适。如果“本地保存路径”已经改变或想变更其它参数，你可以使用顶部菜单进行修改，然后再回到此处继续下载。";
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(311, 214);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(75, 23);
            this.btnContinue.TabIndex = 4;
            this.btnContinue.Text = "继续下载";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // ofdProjFile
            // 
            this.ofdProjFile.Filter = "整站下载(*.cws2007)|*.cws2007";
            this.ofdProjFile.Title = "加载进度及参数设置，继续下载";
            // 
            // frmLoadProj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 573);
            this.Controls.Add(this.panelInfoList);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.mainPanel);
            this.Name = "frmLoadProj";
            this.Text = "frmLoadProj";
            this.Load += new System.EventHandler(this.frmLoadProj_Load);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.panelDoc1.ResumeLayout(false);
            this.panelInfoList.ResumeLayout(false);
            this.panelDoc2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.Panel panelDoc1;
        private System.Windows.Forms.RichTextBox rtbDoc1;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.Button btnProjFile;
        private System.Windows.Forms.TextBox txtProjFile;
        private System.Windows.Forms.Label lblProjFile;
        private System.Windows.Forms.Panel panelInfoList;
        private System.Windows.Forms.Panel panelDoc2;
        private System.Windows.Forms.RichTextBox rtbDoc2;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnPrv2;
        private System.Windows.Forms.OpenFileDialog ofdProjFile;
        private System.Windows.Forms.RichTextBox rtbInfoList;
    }
}
