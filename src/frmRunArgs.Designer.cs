namespace CWS
{
    partial class frmRunArgs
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelThread = new System.Windows.Forms.Panel();
            this.nudParserTime = new System.Windows.Forms.NumericUpDown();
            this.nudParserFail = new System.Windows.Forms.NumericUpDown();
            this.lblDisWeb = new System.Windows.Forms.Label();
            this.panelDoc1 = new System.Windows.Forms.Panel();
            this.rtbDoc1 = new System.Windows.Forms.RichTextBox();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.lblParserFail = new System.Windows.Forms.Label();
            this.lblMinu1 = new System.Windows.Forms.Label();
            this.lblParserTime = new System.Windows.Forms.Label();
            this.nudParserThread = new System.Windows.Forms.NumericUpDown();
            this.lblParserThread = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelFile = new System.Windows.Forms.Panel();
            this.nudFileTime = new System.Windows.Forms.NumericUpDown();
            this.btnPrv2 = new System.Windows.Forms.Button();
            this.lblDisFile = new System.Windows.Forms.Label();
            this.panelDoc2 = new System.Windows.Forms.Panel();
            this.rtbDoc2 = new System.Windows.Forms.RichTextBox();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.nudFileFail = new System.Windows.Forms.NumericUpDown();
            this.lblFileFail = new System.Windows.Forms.Label();
            this.lblMinu2 = new System.Windows.Forms.Label();
            this.lblFileTime = new System.Windows.Forms.Label();
            this.nudFileThread = new System.Windows.Forms.NumericUpDown();
            this.lblFileThread = new System.Windows.Forms.Label();
            this.panelOth = new System.Windows.Forms.Panel();
            this.grbFileSize = new System.Windows.Forms.GroupBox();
            this.lblM = new System.Windows.Forms.Label();
            this.nudFileSize = new System.Windows.Forms.NumericUpDown();
            this.cbFileSize = new System.Windows.Forms.CheckBox();
            this.grbPath = new System.Windows.Forms.GroupBox();
            this.nudPath = new System.Windows.Forms.NumericUpDown();
            this.cbPath = new System.Windows.Forms.CheckBox();
            this.grbFileCount = new System.Windows.Forms.GroupBox();
            this.nudFileCount = new System.Windows.Forms.NumericUpDown();
            this.cbFileCount = new System.Windows.Forms.CheckBox();
            this.btnPrv3 = new System.Windows.Forms.Button();
            this.lblOth = new System.Windows.Forms.Label();
            this.panelDoc3 = new System.Windows.Forms.Panel();
            this.rtbDoc3 = new System.Windows.Forms.RichTextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelThread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudParserTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudParserFail)).BeginInit();
            this.panelDoc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudParserThread)).BeginInit();
            this.panelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileTime)).BeginInit();
            this.panelDoc2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileFail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileThread)).BeginInit();
            this.panelOth.SuspendLayout();
            this.grbFileSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileSize)).BeginInit();
            this.grbPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPath)).BeginInit();
            this.grbFileCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileCount)).BeginInit();
            this.panelDoc3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelThread
            // 
            this.panelThread.Controls.Add(this.nudParserTime);
            this.panelThread.Controls.Add(this.nudParserFail);
            this.panelThread.Controls.Add(this.lblDisWeb);
            this.panelThread.Controls.Add(this.panelDoc1);
            this.panelThread.Controls.Add(this.btnNext1);
            this.panelThread.Controls.Add(this.lblParserFail);
            this.panelThread.Controls.Add(this.lblMinu1);
            this.panelThread.Controls.Add(this.lblParserTime);
            this.panelThread.Controls.Add(this.nudParserThread);
            this.panelThread.Controls.Add(this.lblParserThread);
            this.panelThread.Location = new System.Drawing.Point(0, 4);
            this.panelThread.Name = "panelThread";
            this.panelThread.Size = new System.Drawing.Size(558, 38);
            this.panelThread.TabIndex = 7;
            // 
            // nudParserTime
            // 
            this.nudParserTime.Location = new System.Drawing.Point(193, 136);
            this.nudParserTime.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudParserTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudParserTime.Name = "nudParserTime";
            this.nudParserTime.Size = new System.Drawing.Size(35, 21);
            this.nudParserTime.TabIndex = 3;
            this.nudParserTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudParserFail
            // 
            this.nudParserFail.Location = new System.Drawing.Point(193, 177);
            this.nudParserFail.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudParserFail.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudParserFail.Name = "nudParserFail";
            this.nudParserFail.Size = new System.Drawing.Size(35, 21);
            this.nudParserFail.TabIndex = 6;
            this.nudParserFail.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblDisWeb
            // 
            this.lblDisWeb.AutoSize = true;
            this.lblDisWeb.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDisWeb.Location = new System.Drawing.Point(24, 29);
            this.lblDisWeb.Name = "lblDisWeb";
            this.lblDisWeb.Size = new System.Drawing.Size(210, 19);
            this.lblDisWeb.TabIndex = 9;
            this.lblDisWeb.Text = "web文件下载及分析设置";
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
            this.rtbDoc1.Text = "　　下载线程数：n个线程同时下载web文件并进行分析。线程越多总体速度越快同时将占用更多的CPU和网络资源。\n　　解析时限：超过该时限则认为本次下载失败，等待下一次进行重新下载。\n　　失败重试次数：超过该次数仍未下载成功的URL将被丢弃。";
            // 
            // btnNext1
            // 
            this.btnNext1.Location = new System.Drawing.Point(308, 214);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(75, 23);
            this.btnNext1.TabIndex = 7;
            this.btnNext1.Text = "下一步";
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            // 
            // lblParserFail
            // 
            this.lblParserFail.AutoSize = true;
            this.lblParserFail.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblParserFail.Location = new System.Drawing.Point(59, 177);
            this.lblParserFail.Name = "lblParserFail";
            this.lblParserFail.Size = new System.Drawing.Size(136, 16);
            this.lblParserFail.TabIndex = 5;
            this.lblParserFail.Text = "下载失败重试次数";
            // 
            // lblMinu1
            // 
            this.lblMinu1.AutoSize = true;
            this.lblMinu1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMinu1.Location = new System.Drawing.Point(226, 136);
            this.lblMinu1.Name = "lblMinu1";
            this.lblMinu1.Size = new System.Drawing.Size(40, 16);
            this.lblMinu1.TabIndex = 4;
            this.lblMinu1.Text = "分钟";
            // 
            // lblParserTime
            // 
            this.lblParserTime.AutoSize = true;
            this.lblParserTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblParserTime.Location = new System.Drawing.Point(59, 136);
            this.lblParserTime.Name = "lblParserTime";
            this.lblParserTime.Size = new System.Drawing.Size(128, 16);
            this.lblParserTime.TabIndex = 2;
            this.lblParserTime.Text = "web文件解析时限";
            // 
            // nudParserThread
            // 
            this.nudParserThread.Location = new System.Drawing.Point(193, 95);
            this.nudParserThread.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudParserThread.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudParserThread.Name = "nudParserThread";
            this.nudParserThread.Size = new System.Drawing.Size(35, 21);
            this.nudParserThread.TabIndex = 1;
            this.nudParserThread.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblParserThread
            // 
            this.lblParserThread.AutoSize = true;
            this.lblParserThread.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblParserThread.Location = new System.Drawing.Point(59, 95);
            this.lblParserThread.Name = "lblParserThread";
            this.lblParserThread.Size = new System.Drawing.Size(128, 16);
            this.lblParserThread.TabIndex = 0;
            this.lblParserThread.Text = "web下载线程上限";
            // 
            // mainPanel
            // 
            this.mainPanel.Location = new System.Drawing.Point(594, 4);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(25, 25);
            this.mainPanel.TabIndex = 8;
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.nudFileTime);
            this.panelFile.Controls.Add(this.btnPrv2);
            this.panelFile.Controls.Add(this.lblDisFile);
            this.panelFile.Controls.Add(this.panelDoc2);
            this.panelFile.Controls.Add(this.btnNext2);
            this.panelFile.Controls.Add(this.nudFileFail);
            this.panelFile.Controls.Add(this.lblFileFail);
            this.panelFile.Controls.Add(this.lblMinu2);
            this.panelFile.Controls.Add(this.lblFileTime);
            this.panelFile.Controls.Add(this.nudFileThread);
            this.panelFile.Controls.Add(this.lblFileThread);
            this.panelFile.Location = new System.Drawing.Point(1, 48);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(557, 67);
            this.panelFile.TabIndex = 9;
            // 
            // nudFileTime
            // 
            this.nudFileTime.Location = new System.Drawing.Point(217, 129);
            this.nudFileTime.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudFileTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFileTime.Name = "nudFileTime";
            this.nudFileTime.Size = new System.Drawing.Size(35, 21);
            this.nudFileTime.TabIndex = 3;
            this.nudFileTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnPrv2
            // 
            this.btnPrv2.Location = new System.Drawing.Point(218, 214);
            this.btnPrv2.Name = "btnPrv2";
            this.btnPrv2.Size = new System.Drawing.Size(75, 23);
            this.btnPrv2.TabIndex = 10;
            this.btnPrv2.Text = "上一步";
            this.btnPrv2.UseVisualStyleBackColor = true;
            this.btnPrv2.Click += new System.EventHandler(this.btnPrv2_Click);
            // 
            // lblDisFile
            // 
            this.lblDisFile.AutoSize = true;
            this.lblDisFile.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDisFile.Location = new System.Drawing.Point(24, 29);
            this.lblDisFile.Name = "lblDisFile";
            this.lblDisFile.Size = new System.Drawing.Size(161, 19);
            this.lblDisFile.TabIndex = 9;
            this.lblDisFile.Text = "文件内容更新设置";
            // 
            // panelDoc2
            // 
            this.panelDoc2.Controls.Add(this.rtbDoc2);
            this.panelDoc2.Location = new System.Drawing.Point(440, 0);
            this.panelDoc2.Name = "panelDoc2";
            this.panelDoc2.Size = new System.Drawing.Size(117, 277);
            this.panelDoc2.TabIndex = 13;
            // 
            // rtbDoc2
            // 
            this.rtbDoc2.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDoc2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDoc2.Location = new System.Drawing.Point(3, 3);
            this.rtbDoc2.Name = "rtbDoc2";
            this.rtbDoc2.Size = new System.Drawing.Size(111, 271);
            this.rtbDoc2.TabIndex = 13;
            this.rtbDoc2.Text = "　　文件更新线程数：n个线程同时更新下载得到的文件。主要将html中的绝对路径修正为本地存储的相对路径。\n　　文件更新时限：超过时限仍没有更新结束的视为更新失败。\n　　更新失败次数：超过失败次数而还未更新成功的将不再尝试更新。该项一般不用设置。";
            // 
            // btnNext2
            // 
            this.btnNext2.Location = new System.Drawing.Point(311, 214);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(75, 23);
            this.btnNext2.TabIndex = 11;
            this.btnNext2.Text = "下一步";
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
            // 
            // nudFileFail
            // 
            this.nudFileFail.Location = new System.Drawing.Point(217, 176);
            this.nudFileFail.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudFileFail.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFileFail.Name = "nudFileFail";
            this.nudFileFail.Size = new System.Drawing.Size(34, 21);
            this.nudFileFail.TabIndex = 6;
            this.nudFileFail.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblFileFail
            // 
            this.lblFileFail.AutoSize = true;
            this.lblFileFail.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileFail.Location = new System.Drawing.Point(59, 181);
            this.lblFileFail.Name = "lblFileFail";
            this.lblFileFail.Size = new System.Drawing.Size(136, 16);
            this.lblFileFail.TabIndex = 5;
            this.lblFileFail.Text = "文件更新失败次数";
            // 
            // lblMinu2
            // 
            this.lblMinu2.AutoSize = true;
            this.lblMinu2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMinu2.Location = new System.Drawing.Point(248, 134);
            this.lblMinu2.Name = "lblMinu2";
            this.lblMinu2.Size = new System.Drawing.Size(40, 16);
            this.lblMinu2.TabIndex = 4;
            this.lblMinu2.Text = "分钟";
            // 
            // lblFileTime
            // 
            this.lblFileTime.AutoSize = true;
            this.lblFileTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileTime.Location = new System.Drawing.Point(59, 134);
            this.lblFileTime.Name = "lblFileTime";
            this.lblFileTime.Size = new System.Drawing.Size(104, 16);
            this.lblFileTime.TabIndex = 2;
            this.lblFileTime.Text = "文件更新时限";
            // 
            // nudFileThread
            // 
            this.nudFileThread.Location = new System.Drawing.Point(217, 87);
            this.nudFileThread.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudFileThread.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFileThread.Name = "nudFileThread";
            this.nudFileThread.Size = new System.Drawing.Size(34, 21);
            this.nudFileThread.TabIndex = 1;
            this.nudFileThread.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblFileThread
            // 
            this.lblFileThread.AutoSize = true;
            this.lblFileThread.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileThread.Location = new System.Drawing.Point(59, 87);
            this.lblFileThread.Name = "lblFileThread";
            this.lblFileThread.Size = new System.Drawing.Size(152, 16);
            this.lblFileThread.TabIndex = 0;
            this.lblFileThread.Text = "并发文件更新线程数";
            // 
            // panelOth
            // 
            this.panelOth.Controls.Add(this.grbFileSize);
            this.panelOth.Controls.Add(this.grbPath);
            this.panelOth.Controls.Add(this.grbFileCount);
            this.panelOth.Controls.Add(this.btnPrv3);
            this.panelOth.Controls.Add(this.lblOth);
            this.panelOth.Controls.Add(this.panelDoc3);
            this.panelOth.Controls.Add(this.btnSave);
            this.panelOth.Location = new System.Drawing.Point(1, 121);
            this.panelOth.Name = "panelOth";
            this.panelOth.Size = new System.Drawing.Size(557, 275);
            this.panelOth.TabIndex = 10;
            // 
            // grbFileSize
            // 
            this.grbFileSize.Controls.Add(this.lblM);
            this.grbFileSize.Controls.Add(this.nudFileSize);
            this.grbFileSize.Controls.Add(this.cbFileSize);
            this.grbFileSize.Location = new System.Drawing.Point(24, 159);
            this.grbFileSize.Name = "grbFileSize";
            this.grbFileSize.Size = new System.Drawing.Size(187, 78);
            this.grbFileSize.TabIndex = 13;
            this.grbFileSize.TabStop = false;
            this.grbFileSize.Text = "文件大小";
            // 
            // lblM
            // 
            this.lblM.AutoSize = true;
            this.lblM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblM.Location = new System.Drawing.Point(158, 46);
            this.lblM.Name = "lblM";
            this.lblM.Size = new System.Drawing.Size(16, 16);
            this.lblM.TabIndex = 2;
            this.lblM.Text = "M";
            // 
            // nudFileSize
            // 
            this.nudFileSize.Location = new System.Drawing.Point(16, 44);
            this.nudFileSize.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudFileSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFileSize.Name = "nudFileSize";
            this.nudFileSize.Size = new System.Drawing.Size(137, 21);
            this.nudFileSize.TabIndex = 13;
            this.nudFileSize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // cbFileSize
            // 
            this.cbFileSize.AutoSize = true;
            this.cbFileSize.Location = new System.Drawing.Point(16, 19);
            this.cbFileSize.Name = "cbFileSize";
            this.cbFileSize.Size = new System.Drawing.Size(120, 16);
            this.cbFileSize.TabIndex = 12;
            this.cbFileSize.Text = "设置文件大小上下";
            this.cbFileSize.UseVisualStyleBackColor = true;
            this.cbFileSize.Click += new System.EventHandler(this.cbFileSize_Click);
            // 
            // grbPath
            // 
            this.grbPath.Controls.Add(this.nudPath);
            this.grbPath.Controls.Add(this.cbPath);
            this.grbPath.Location = new System.Drawing.Point(218, 67);
            this.grbPath.Name = "grbPath";
            this.grbPath.Size = new System.Drawing.Size(173, 78);
            this.grbPath.TabIndex = 12;
            this.grbPath.TabStop = false;
            this.grbPath.Text = "目录深度";
            // 
            // nudPath
            // 
            this.nudPath.Location = new System.Drawing.Point(16, 44);
            this.nudPath.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudPath.Name = "nudPath";
            this.nudPath.Size = new System.Drawing.Size(151, 21);
            this.nudPath.TabIndex = 11;
            this.nudPath.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cbPath
            // 
            this.cbPath.AutoSize = true;
            this.cbPath.Location = new System.Drawing.Point(16, 19);
            this.cbPath.Name = "cbPath";
            this.cbPath.Size = new System.Drawing.Size(96, 16);
            this.cbPath.TabIndex = 10;
            this.cbPath.Text = "设置下载深度";
            this.cbPath.UseVisualStyleBackColor = true;
            this.cbPath.Click += new System.EventHandler(this.cbPath_Click);
            // 
            // grbFileCount
            // 
            this.grbFileCount.Controls.Add(this.nudFileCount);
            this.grbFileCount.Controls.Add(this.cbFileCount);
            this.grbFileCount.Location = new System.Drawing.Point(24, 67);
            this.grbFileCount.Name = "grbFileCount";
            this.grbFileCount.Size = new System.Drawing.Size(187, 78);
            this.grbFileCount.TabIndex = 11;
            this.grbFileCount.TabStop = false;
            this.grbFileCount.Text = "文件数量";
            // 
            // nudFileCount
            // 
            this.nudFileCount.Location = new System.Drawing.Point(16, 45);
            this.nudFileCount.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudFileCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFileCount.Name = "nudFileCount";
            this.nudFileCount.Size = new System.Drawing.Size(137, 21);
            this.nudFileCount.TabIndex = 9;
            this.nudFileCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // cbFileCount
            // 
            this.cbFileCount.AutoSize = true;
            this.cbFileCount.Location = new System.Drawing.Point(16, 20);
            this.cbFileCount.Name = "cbFileCount";
            this.cbFileCount.Size = new System.Drawing.Size(144, 16);
            this.cbFileCount.TabIndex = 8;
            this.cbFileCount.Text = "设置最大下载文件数量";
            this.cbFileCount.UseVisualStyleBackColor = true;
            this.cbFileCount.Click += new System.EventHandler(this.cbFileCount_Click);
            // 
            // btnPrv3
            // 
            this.btnPrv3.Location = new System.Drawing.Point(218, 214);
            this.btnPrv3.Name = "btnPrv3";
            this.btnPrv3.Size = new System.Drawing.Size(75, 23);
            this.btnPrv3.TabIndex = 14;
            this.btnPrv3.Text = "上一步";
            this.btnPrv3.UseVisualStyleBackColor = true;
            this.btnPrv3.Click += new System.EventHandler(this.btnPrv3_Click);
            // 
            // lblOth
            // 
            this.lblOth.AutoSize = true;
            this.lblOth.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOth.Location = new System.Drawing.Point(24, 29);
            this.lblOth.Name = "lblOth";
            this.lblOth.Size = new System.Drawing.Size(85, 19);
            this.lblOth.TabIndex = 9;
            this.lblOth.Text = "其它设置";
            // 
            // panelDoc3
            // 
            this.panelDoc3.Controls.Add(this.rtbDoc3);
            this.panelDoc3.Location = new System.Drawing.Point(440, 0);
            this.panelDoc3.Name = "panelDoc3";
            this.panelDoc3.Size = new System.Drawing.Size(117, 277);
            this.panelDoc3.TabIndex = 17;
            // 
            // rtbDoc3
            // 
            this.rtbDoc3.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDoc3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDoc3.Location = new System.Drawing.Point(3, 3);
            this.rtbDoc3.Name = "rtbDoc3";
            this.rtbDoc3.Size = new System.Drawing.Size(111, 271);
            this.rtbDoc3.TabIndex = 17;
            this.rtbDoc3.Text = "　　文件数量：下载到该数量的文件后将停止下载。\n　　下载深度：超过指定深度的URL将自动丢弃。\n　　文件大小：超过指定大小的文件将被自动丢弃。\n\n　　如果不设置以上各值默认将下载所有文件。";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(311, 214);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "保存设置";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmRunArgs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 466);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.panelThread);
            this.Controls.Add(this.panelOth);
            this.Controls.Add(this.mainPanel);
            this.Name = "frmRunArgs";
            this.Text = "frmRunArgs";
            this.panelThread.ResumeLayout(false);
            this.panelThread.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudParserTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudParserFail)).EndInit();
            this.panelDoc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudParserThread)).EndInit();
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileTime)).EndInit();
            this.panelDoc2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudFileFail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileThread)).EndInit();
            this.panelOth.ResumeLayout(false);
            this.panelOth.PerformLayout();
            this.grbFileSize.ResumeLayout(false);
            this.grbFileSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileSize)).EndInit();
            this.grbPath.ResumeLayout(false);
            this.grbPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPath)).EndInit();
            this.grbFileCount.ResumeLayout(false);
            this.grbFileCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFileCount)).EndInit();
            this.panelDoc3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel parentPanel;
        private System.Drawing.Point panelPoint;
        private System.Drawing.Size panelSize;
        private System.Windows.Forms.Panel panelThread;
        private System.Windows.Forms.Label lblParserThread;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label lblParserTime;
        private System.Windows.Forms.NumericUpDown nudParserThread;
        private System.Windows.Forms.NumericUpDown nudParserTime;
        private System.Windows.Forms.NumericUpDown nudParserFail;
        private System.Windows.Forms.Label lblParserFail;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.Panel panelDoc1;
        private System.Windows.Forms.RichTextBox rtbDoc1;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.Panel panelDoc2;
        private System.Windows.Forms.RichTextBox rtbDoc2;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.NumericUpDown nudFileFail;
        private System.Windows.Forms.Label lblFileFail;
        private System.Windows.Forms.Label lblMinu2;
        private System.Windows.Forms.NumericUpDown nudFileTime;
        private System.Windows.Forms.Label lblFileTime;
        private System.Windows.Forms.NumericUpDown nudFileThread;
        private System.Windows.Forms.Label lblFileThread;
        private System.Windows.Forms.Label lblDisWeb;
        private System.Windows.Forms.Label lblDisFile;
        private System.Windows.Forms.Button btnPrv2;
        private System.Windows.Forms.Panel panelOth;
        private System.Windows.Forms.GroupBox grbPath;
        private System.Windows.Forms.GroupBox grbFileCount;
        private System.Windows.Forms.Button btnPrv3;
        private System.Windows.Forms.Label lblOth;
        private System.Windows.Forms.Panel panelDoc3;
        private System.Windows.Forms.RichTextBox rtbDoc3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.NumericUpDown nudFileCount;
        private System.Windows.Forms.CheckBox cbFileCount;
        private System.Windows.Forms.GroupBox grbFileSize;
        private System.Windows.Forms.NumericUpDown nudFileSize;
        private System.Windows.Forms.CheckBox cbFileSize;
        private System.Windows.Forms.NumericUpDown nudPath;
        private System.Windows.Forms.CheckBox cbPath;
        private System.Windows.Forms.Label lblM;
        private System.Windows.Forms.Label lblMinu1;
    }
}
