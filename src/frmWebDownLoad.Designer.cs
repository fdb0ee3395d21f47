namespace CWS
{
    partial class frmWebDownLoad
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

        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelURL = new System.Windows.Forms.Panel();
            this.panelDoc1 = new System.Windows.Forms.Panel();
            this.rtbDoc1 = new System.Windows.Forms.RichTextBox();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.grbDown = new System.Windows.Forms.GroupBox();
            this.rbnK1 = new System.Windows.Forms.RadioButton();
            this.rbnK2 = new System.Windows.Forms.RadioButton();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.panelPath = new System.Windows.Forms.Panel();
            this.panelDoc2 = new System.Windows.Forms.Panel();
            this.rtbDoc2 = new System.Windows.Forms.RichTextBox();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnPrv2 = new System.Windows.Forms.Button();
            this.btnViewPath = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.panelInfoList = new System.Windows.Forms.Panel();
            this.rtbInfoList = new System.Windows.Forms.RichTextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnPrv3 = new System.Windows.Forms.Button();
            this.panelDoc3 = new System.Windows.Forms.Panel();
            this.rtbDoc3 = new System.Windows.Forms.RichTextBox();
            this.panelURL.SuspendLayout();
            this.panelDoc1.SuspendLayout();
            this.grbDown.SuspendLayout();
            this.panelPath.SuspendLayout();
            this.panelDoc2.SuspendLayout();
            this.panelInfoList.SuspendLayout();
            this.panelDoc3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Location = new System.Drawing.Point(568, 3);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(24, 25);
            this.mainPanel.TabIndex = 0;
            // 
            // panelURL
            // 
            this.panelURL.Controls.Add(this.panelDoc1);
            this.panelURL.Controls.Add(this.btnNext1);
            this.panelURL.Controls.Add(this.grbDown);
            this.panelURL.Controls.Add(this.txtURL);
            this.panelURL.Controls.Add(this.lblURL);
            this.panelURL.Location = new System.Drawing.Point(2, 0);
            this.panelURL.Name = "panelURL";
            this.panelURL.Size = new System.Drawing.Size(560, 107);
            this.panelURL.TabIndex = 7;
            // 
            // panelDoc1
            // 
            this.panelDoc1.Controls.Add(this.rtbDoc1);
            this.panelDoc1.Location = new System.Drawing.Point(440, 0);
            this.panelDoc1.Name = "panelDoc1";
            this.panelDoc1.Size = new System.Drawing.Size(117, 277);
            this.panelDoc1.TabIndex = 7;
            // 
            // rtbDoc1
            // 
            this.rtbDoc1.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDoc1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDoc1.Location = new System.Drawing.Point(3, 3);
            this.rtbDoc1.Name = "rtbDoc1";
            this.rtbDoc1.Size = new System.Drawing.Size(114, 271);
            this.rtbDoc1.TabIndex = 0;
            this.rtbDoc1.Text = "\u3000\u3000起始URL：第一个下载的页面，该页面中包含的URL将被下载和分析，直到没有新的URL。\n\u3000\u3000下载该域名下的文件：下载所有与起始URL有相同域名的文件。\n\u3000\u3000下载该URL路径下的文件：除域名相同外，还必须是起始URL同一目录或子目录中的文件。";
            // 
            // btnNext1
            // 
            this.btnNext1.Location = new System.Drawing.Point(311, 214);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(75, 23);
            this.btnNext1.TabIndex = 6;
            this.btnNext1.Text = "下一步";
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            // 
            // grbDown
            // 
            this.grbDown.Controls.Add(this.rbnK1);
            this.grbDown.Controls.Add(this.rbnK2);
            this.grbDown.Location = new System.Drawing.Point(62, 129);
            this.grbDown.Name = "grbDown";
            this.grbDown.Size = new System.Drawing.Size(324, 43);
            this.grbDown.TabIndex = 5;
            this.grbDown.TabStop = false;
            this.grbDown.Text = "下载方式";
            // 
            // rbnK1
            // 
            this.rbnK1.AutoSize = true;
            this.rbnK1.Location = new System.Drawing.Point(18, 20);
            this.rbnK1.Name = "rbnK1";
            this.rbnK1.Size = new System.Drawing.Size(131, 16);
            this.rbnK1.TabIndex = 3;
            this.rbnK1.TabStop = true;
            this.rbnK1.Text = "下载该域名下的文件";
            this.rbnK1.UseVisualStyleBackColor = true;
            this.rbnK1.CheckedChanged += new System.EventHandler(this.rbnK1_CheckedChanged);
            // 
            // rbnK2
            // 
            this.rbnK2.AutoSize = true;
            this.rbnK2.Location = new System.Drawing.Point(156, 20);
            this.rbnK2.Name = "rbnK2";
            this.rbnK2.Size = new System.Drawing.Size(149, 16);
            this.rbnK2.TabIndex = 4;
            this.rbnK2.TabStop = true;
            this.rbnK2.Text = "下载该URL路径下的文件";
            this.rbnK2.UseVisualStyleBackColor = true;
            this.rbnK2.CheckedChanged += new System.EventHandler(this.rbnK2_CheckedChanged);
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtURL.Location = new System.Drawing.Point(62, 70);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(324, 26);
            this.txtURL.TabIndex = 1;
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblURL.Location = new System.Drawing.Point(24, 29);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(115, 19);
            this.lblURL.TabIndex = 0;
            this.lblURL.Text = "设置起始URL";
            // 
            // panelPath
            // 
            this.panelPath.Controls.Add(this.panelDoc2);
            this.panelPath.Controls.Add(this.btnNext2);
            this.panelPath.Controls.Add(this.btnPrv2);
            this.panelPath.Controls.Add(this.btnViewPath);
            this.panelPath.Controls.Add(this.txtPath);
            this.panelPath.Controls.Add(this.lblPath);
            this.panelPath.Location = new System.Drawing.Point(5, 129);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(557, 91);
            this.panelPath.TabIndex = 8;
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
            this.rtbDoc2.Size = new System.Drawing.Size(114, 271);
            this.rtbDoc2.TabIndex = 0;
            this.rtbDoc2.Text = "\u3000\u3000所有下载得到的文件将以原web站点上的目录结构保存到“本地保存路径”中。\n\u3000\u3000在完成所有的下载及文件更新前请不要改变“本地保存路径”或编辑其中的文件。\n\u3000\u3000如果是使用“载入进度”继续进行下载的，请检查该路径。";
            // 
            // btnNext2
            // 
            this.btnNext2.Location = new System.Drawing.Point(311, 214);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(75, 23);
            this.btnNext2.TabIndex = 4;
            this.btnNext2.Text = "下一步";
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
            // 
            // btnPrv2
            // 
            this.btnPrv2.Location = new System.Drawing.Point(218, 214);
            this.btnPrv2.Name = "btnPrv2";
            this.btnPrv2.Size = new System.Drawing.Size(75, 23);
            this.btnPrv2.TabIndex = 3;
            this.btnPrv2.Text = "上一步";
            this.btnPrv2.UseVisualStyleBackColor = true;
            this.btnPrv2.Click += new System.EventHandler(this.btnPrv2_Click);
            // 
            // btnViewPath
            // 
            this.btnViewPath.Location = new System.Drawing.Point(311, 76);
            this.btnViewPath.Name = "btnViewPath";
            this.btnViewPath.Size = new System.Drawing.Size(75, 23);
            this.btnViewPath.TabIndex = 2;
            this.btnViewPath.Text = "浏览";
            this.btnViewPath.UseVisualStyleBackColor = true;
            this.btnViewPath.Click += new System.EventHandler(this.btnViewPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPath.Location = new System.Drawing.Point(62, 74);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(225, 26);
            this.txtPath.TabIndex = 1;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPath.Location = new System.Drawing.Point(24, 29);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(161, 19);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "设置本地保存路径";
            // 
            // panelInfoList
            // 
            this.panelInfoList.Controls.Add(this.rtbInfoList);
            this.panelInfoList.Controls.Add(this.btnStart);
            this.panelInfoList.Controls.Add(this.btnPrv3);
            this.panelInfoList.Controls.Add(this.panelDoc3);
            this.panelInfoList.Location = new System.Drawing.Point(5, 235);
            this.panelInfoList.Name = "panelInfoList";
            this.panelInfoList.Size = new System.Drawing.Size(551, 76);
            this.panelInfoList.TabIndex = 9;
            // 
            // rtbInfoList
            // 
            this.rtbInfoList.BackColor = System.Drawing.SystemColors.Control;
            this.rtbInfoList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbInfoList.Location = new System.Drawing.Point(3, 3);
            this.rtbInfoList.Name = "rtbInfoList";
            this.rtbInfoList.Size = new System.Drawing.Size(434, 193);
            this.rtbInfoList.TabIndex = 12;
            this.rtbInfoList.Text = "";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(311, 214);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 11;
            this.btnStart.Text = "开始下载";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnPrv3
            // 
            this.btnPrv3.Location = new System.Drawing.Point(218, 214);
            this.btnPrv3.Name = "btnPrv3";
            this.btnPrv3.Size = new System.Drawing.Size(75, 23);
            this.btnPrv3.TabIndex = 10;
            this.btnPrv3.Text = "上一步";
            this.btnPrv3.UseVisualStyleBackColor = true;
            this.btnPrv3.Click += new System.EventHandler(this.btnPrv3_Click);
            // 
            // panelDoc3
            // 
            this.panelDoc3.Controls.Add(this.rtbDoc3);
            this.panelDoc3.Location = new System.Drawing.Point(440, 0);
            this.panelDoc3.Name = "panelDoc3";
            this.panelDoc3.Size = new System.Drawing.Size(114, 277);
            this.panelDoc3.TabIndex = 13;
            // 
            // rtbDoc3
            // 
            this.rtbDoc3.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDoc3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDoc3.Location = new System.Drawing.Point(3, 3);
            this.rtbDoc3.Name = "rtbDoc3";
            this.rtbDoc3.Size = new System.Drawing.Size(114, 271);
            this.rtbDoc3.TabIndex = 13;
            this.rtbDoc3.Text = "\u3000\u3000请检查左侧展示的设置信息。\n\u3000\u3000你可以通过“上一步”或顶部的菜单来修改设置，然后再回到本页面“开始下载”。";
            // 
            // frmWebDownLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 334);
            this.Controls.Add(this.panelInfoList);
            this.Controls.Add(this.panelPath);
            this.Controls.Add(this.panelURL);
            this.Controls.Add(this.mainPanel);
            this.Name = "frmWebDownLoad";
            this.Text = "frmWebDownLoad";
            this.panelURL.ResumeLayout(false);
            this.panelURL.PerformLayout();
            this.panelDoc1.ResumeLayout(false);
            this.grbDown.ResumeLayout(false);
            this.grbDown.PerformLayout();
            this.panelPath.ResumeLayout(false);
            this.panelPath.PerformLayout();
            this.panelDoc2.ResumeLayout(false);
            this.panelInfoList.ResumeLayout(false);
            this.panelDoc3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelURL;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.GroupBox grbDown;
        private System.Windows.Forms.RadioButton rbnK1;
        private System.Windows.Forms.RadioButton rbnK2;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.Panel panelDoc1;
        private System.Windows.Forms.RichTextBox rtbDoc1;
        private System.Windows.Forms.Panel panelPath;
        private System.Windows.Forms.Button btnViewPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.Button btnPrv2;
        private System.Windows.Forms.Panel panelDoc2;
        private System.Windows.Forms.RichTextBox rtbDoc2;
        private System.Windows.Forms.Panel panelInfoList;
        private System.Windows.Forms.Panel panelDoc3;
        private System.Windows.Forms.RichTextBox rtbDoc3;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnPrv3;
        private System.Windows.Forms.RichTextBox rtbInfoList;
    }
}
