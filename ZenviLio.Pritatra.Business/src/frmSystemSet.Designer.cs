namespace ZenviLio.Pritatra.Business
{
    partial class frmSystemSet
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
            this.label5 = new System.Windows.Forms.Label();
            this.txtEngineerPW = new System.Windows.Forms.TextBox();
            this.cbAutoReportCheckTable = new System.Windows.Forms.CheckBox();
            this.cbAutoNumber = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtSaveAsETCDefaultPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txtEngineerOpenDefaultPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numEngineAutoSave = new CountUpDown();
            this.cbShowTMButton = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numLatelyZLCount = new CountUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numEngineFileBackupCount = new CountUpDown();
            this.cbbDefaultPrinter = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabSet = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainerCommonUse = new System.Windows.Forms.SplitContainer();
            this.tvCommonUse = new System.Windows.Forms.TreeView();
            this.contextMenuCommonUse = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCUAddNode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCUAddSubNode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditCommon = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCUDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.txtCommonUse = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCommonCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainerSystem = new System.Windows.Forms.SplitContainer();
            this.tvSystem = new System.Windows.Forms.TreeView();
            this.contextMenuSystem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddNode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddSubNode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeleteNode = new System.Windows.Forms.ToolStripMenuItem();
            this.txtSystem = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSystemCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelCenter.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEngineAutoSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatelyZLCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEngineFileBackupCount)).BeginInit();
            this.tabSet.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCommonUse)).BeginInit();
            this.splitContainerCommonUse.Panel1.SuspendLayout();
            this.splitContainerCommonUse.Panel2.SuspendLayout();
            this.splitContainerCommonUse.SuspendLayout();
            this.contextMenuCommonUse.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSystem)).BeginInit();
            this.splitContainerSystem.Panel1.SuspendLayout();
            this.splitContainerSystem.Panel2.SuspendLayout();
            this.splitContainerSystem.SuspendLayout();
            this.contextMenuSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.tabSet);
            this.panelCenter.Size = new System.Drawing.Size(753, 514);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.tabSet, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(655, 486);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(569, 486);
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(14, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "工程密码";
            // 
            // txtEngineerPW
            // 
            this.txtEngineerPW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineerPW.ForeColor = System.Drawing.Color.Black;
            this.txtEngineerPW.Location = new System.Drawing.Point(14, 142);
            this.txtEngineerPW.Name = "txtEngineerPW";
            this.txtEngineerPW.PasswordChar = '*';
            this.txtEngineerPW.Size = new System.Drawing.Size(720, 21);
            this.txtEngineerPW.TabIndex = 22;
            // 
            // cbAutoReportCheckTable
            // 
            this.cbAutoReportCheckTable.AutoSize = true;
            this.cbAutoReportCheckTable.ForeColor = System.Drawing.Color.Black;
            this.cbAutoReportCheckTable.Location = new System.Drawing.Point(14, 197);
            this.cbAutoReportCheckTable.Name = "cbAutoReportCheckTable";
            this.cbAutoReportCheckTable.Size = new System.Drawing.Size(180, 16);
            this.cbAutoReportCheckTable.TabIndex = 21;
            this.cbAutoReportCheckTable.Text = "新建检验批表格时带出报验表";
            this.cbAutoReportCheckTable.UseVisualStyleBackColor = true;
            // 
            // cbAutoNumber
            // 
            this.cbAutoNumber.AutoSize = true;
            this.cbAutoNumber.ForeColor = System.Drawing.Color.Black;
            this.cbAutoNumber.Location = new System.Drawing.Point(14, 224);
            this.cbAutoNumber.Name = "cbAutoNumber";
            this.cbAutoNumber.Size = new System.Drawing.Size(96, 16);
            this.cbAutoNumber.TabIndex = 20;
            this.cbAutoNumber.Text = "编号自动带出";
            this.cbAutoNumber.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(653, 87);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button1.TabIndex = 5;
            this.button1.Tag = "";
            this.button1.Text = "浏览...";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.btnDefaultPath_Click);
            // 
            // txtSaveAsETCDefaultPath
            // 
            this.txtSaveAsETCDefaultPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaveAsETCDefaultPath.BackColor = System.Drawing.Color.White;
            this.txtSaveAsETCDefaultPath.Location = new System.Drawing.Point(14, 87);
            this.txtSaveAsETCDefaultPath.Name = "txtSaveAsETCDefaultPath";
            this.txtSaveAsETCDefaultPath.ReadOnly = true;
            this.txtSaveAsETCDefaultPath.Size = new System.Drawing.Size(634, 21);
            this.txtSaveAsETCDefaultPath.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(14, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(293, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "截图、另存、插入图片、导入表格、导出表格默认路经";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(653, 32);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.TabIndex = 2;
            this.button2.Tag = "";
            this.button2.Text = "浏览...";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.btnDefaultOpenSaveLocation_Click);
            // 
            // txtEngineerOpenDefaultPath
            // 
            this.txtEngineerOpenDefaultPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEngineerOpenDefaultPath.BackColor = System.Drawing.Color.White;
            this.txtEngineerOpenDefaultPath.Location = new System.Drawing.Point(14, 32);
            this.txtEngineerOpenDefaultPath.Name = "txtEngineerOpenDefaultPath";
            this.txtEngineerOpenDefaultPath.ReadOnly = true;
            this.txtEngineerOpenDefaultPath.Size = new System.Drawing.Size(634, 21);
            this.txtEngineerOpenDefaultPath.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(14, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "工程默认打开位置";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.numEngineAutoSave);
            this.tabPage1.Controls.Add(this.cbShowTMButton);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.numLatelyZLCount);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.numEngineFileBackupCount);
            this.tabPage1.Controls.Add(this.cbbDefaultPrinter);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtEngineerPW);
            this.tabPage1.Controls.Add(this.cbAutoReportCheckTable);
            this.tabPage1.Controls.Add(this.cbAutoNumber);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.txtSaveAsETCDefaultPath);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.txtEngineerOpenDefaultPath);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(739, 454);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(211, 323);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 46;
            this.label13.Text = "分钟";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 323);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(137, 12);
            this.label14.TabIndex = 45;
            this.label14.Text = "工程自动保存时间间隔：";
            // 
            // numEngineAutoSave
            // 
            this.numEngineAutoSave.Location = new System.Drawing.Point(156, 319);
            this.numEngineAutoSave.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numEngineAutoSave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEngineAutoSave.Name = "numEngineAutoSave";
            this.numEngineAutoSave.Size = new System.Drawing.Size(49, 21);
            this.numEngineAutoSave.TabIndex = 44;
            this.numEngineAutoSave.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cbShowTMButton
            // 
            this.cbShowTMButton.AutoSize = true;
            this.cbShowTMButton.ForeColor = System.Drawing.Color.Black;
            this.cbShowTMButton.Location = new System.Drawing.Point(14, 249);
            this.cbShowTMButton.Name = "cbShowTMButton";
            this.cbShowTMButton.Size = new System.Drawing.Size(120, 16);
            this.cbShowTMButton.TabIndex = 43;
            this.cbShowTMButton.Text = "显示模板管理按钮";
            this.cbShowTMButton.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(211, 300);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 42;
            this.label11.Text = "个";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 300);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(137, 12);
            this.label12.TabIndex = 41;
            this.label12.Text = "记录最近使用资料数量：";
            // 
            // numLatelyZLCount
            // 
            this.numLatelyZLCount.Location = new System.Drawing.Point(156, 296);
            this.numLatelyZLCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numLatelyZLCount.Name = "numLatelyZLCount";
            this.numLatelyZLCount.Size = new System.Drawing.Size(49, 21);
            this.numLatelyZLCount.TabIndex = 40;
            this.numLatelyZLCount.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(211, 277);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 39;
            this.label9.Text = "个";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 277);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(137, 12);
            this.label8.TabIndex = 38;
            this.label8.Text = "工程文件备份保持数量：";
            // 
            // numEngineFileBackupCount
            // 
            this.numEngineFileBackupCount.Location = new System.Drawing.Point(156, 273);
            this.numEngineFileBackupCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numEngineFileBackupCount.Name = "numEngineFileBackupCount";
            this.numEngineFileBackupCount.Size = new System.Drawing.Size(49, 21);
            this.numEngineFileBackupCount.TabIndex = 37;
            this.numEngineFileBackupCount.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // cbbDefaultPrinter
            // 
            this.cbbDefaultPrinter.FormattingEnabled = true;
            this.cbbDefaultPrinter.Location = new System.Drawing.Point(85, 169);
            this.cbbDefaultPrinter.Name = "cbbDefaultPrinter";
            this.cbbDefaultPrinter.Size = new System.Drawing.Size(261, 20);
            this.cbbDefaultPrinter.TabIndex = 35;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 174);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 36;
            this.label10.Text = "默认打印机";
            // 
            // tabSet
            // 
            this.tabSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSet.Controls.Add(this.tabPage1);
            this.tabSet.Controls.Add(this.tabPage2);
            this.tabSet.Controls.Add(this.tabPage3);
            this.tabSet.Location = new System.Drawing.Point(3, 4);
            this.tabSet.Name = "tabSet";
            this.tabSet.SelectedIndex = 0;
            this.tabSet.Size = new System.Drawing.Size(747, 480);
            this.tabSet.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainerCommonUse);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(266, 41);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "通用";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainerCommonUse
            // 
            this.splitContainerCommonUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCommonUse.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCommonUse.Name = "splitContainerCommonUse";
            // 
            // splitContainerCommonUse.Panel1
            // 
            this.splitContainerCommonUse.Panel1.Controls.Add(this.tvCommonUse);
            // 
            // splitContainerCommonUse.Panel2
            // 
            this.splitContainerCommonUse.Panel2.Controls.Add(this.txtCommonUse);
            this.splitContainerCommonUse.Panel2.Controls.Add(this.label3);
            this.splitContainerCommonUse.Panel2.Controls.Add(this.txtCommonCode);
            this.splitContainerCommonUse.Panel2.Controls.Add(this.label4);
            this.splitContainerCommonUse.Size = new System.Drawing.Size(266, 41);
            this.splitContainerCommonUse.SplitterDistance = 110;
            this.splitContainerCommonUse.TabIndex = 2;
            // 
            // tvCommonUse
            // 
            this.tvCommonUse.ContextMenuStrip = this.contextMenuCommonUse;
            this.tvCommonUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvCommonUse.FullRowSelect = true;
            this.tvCommonUse.HideSelection = false;
            this.tvCommonUse.Location = new System.Drawing.Point(0, 0);
            this.tvCommonUse.Name = "tvCommonUse";
            this.tvCommonUse.Size = new System.Drawing.Size(110, 41);
            this.tvCommonUse.TabIndex = 0;
            this.tvCommonUse.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCommonUse_AfterSelect);
            this.tvCommonUse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvCommonUse_MouseDown);
            // 
            // contextMenuCommonUse
            // 
            this.contextMenuCommonUse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCUAddNode,
            this.tsmiCUAddSubNode,
            this.toolStripSeparator2,
            this.tsmiEditCommon,
            this.toolStripMenuItem1,
            this.tsmiCUDeleteNode});
            this.contextMenuCommonUse.Name = "contextMenuStrip1";
            this.contextMenuCommonUse.Size = new System.Drawing.Size(137, 104);
            this.contextMenuCommonUse.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCommonUse_Opening);
            // 
            // tsmiCUAddNode
            // 
            this.tsmiCUAddNode.Name = "tsmiCUAddNode";
            this.tsmiCUAddNode.Size = new System.Drawing.Size(136, 22);
            this.tsmiCUAddNode.Text = "添加节点";
            this.tsmiCUAddNode.Click += new System.EventHandler(this.tsmiCUAddNode_Click);
            // 
            // tsmiCUAddSubNode
            // 
            this.tsmiCUAddSubNode.Name = "tsmiCUAddSubNode";
            this.tsmiCUAddSubNode.Size = new System.Drawing.Size(136, 22);
            this.tsmiCUAddSubNode.Text = "添加子节点";
            this.tsmiCUAddSubNode.Click += new System.EventHandler(this.tsmiCUAddSubNode_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiEditCommon
            // 
            this.tsmiEditCommon.Name = "tsmiEditCommon";
            this.tsmiEditCommon.Size = new System.Drawing.Size(136, 22);
            this.tsmiEditCommon.Text = "编辑结点";
            this.tsmiEditCommon.Click += new System.EventHandler(this.tsmiEditCommon_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiCUDeleteNode
            // 
            this.tsmiCUDeleteNode.Name = "tsmiCUDeleteNode";
            this.tsmiCUDeleteNode.Size = new System.Drawing.Size(136, 22);
            this.tsmiCUDeleteNode.Text = "删除节点";
            this.tsmiCUDeleteNode.Click += new System.EventHandler(this.tsmiCUDeleteNode_Click);
            // 
            // txtCommonUse
            // 
            this.txtCommonUse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCommonUse.Location = new System.Drawing.Point(0, 65);
            this.txtCommonUse.Multiline = true;
            this.txtCommonUse.Name = "txtCommonUse";
            this.txtCommonUse.Size = new System.Drawing.Size(152, 0);
            this.txtCommonUse.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 22);
            this.label3.TabIndex = 6;
            this.label3.Text = "内容";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCommonCode
            // 
            this.txtCommonCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtCommonCode.Location = new System.Drawing.Point(0, 22);
            this.txtCommonCode.Name = "txtCommonCode";
            this.txtCommonCode.Size = new System.Drawing.Size(152, 21);
            this.txtCommonCode.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 22);
            this.label4.TabIndex = 5;
            this.label4.Text = "代号";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitContainerSystem);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(266, 41);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "系统";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // splitContainerSystem
            // 
            this.splitContainerSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSystem.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSystem.Name = "splitContainerSystem";
            // 
            // splitContainerSystem.Panel1
            // 
            this.splitContainerSystem.Panel1.Controls.Add(this.tvSystem);
            // 
            // splitContainerSystem.Panel2
            // 
            this.splitContainerSystem.Panel2.Controls.Add(this.txtSystem);
            this.splitContainerSystem.Panel2.Controls.Add(this.label2);
            this.splitContainerSystem.Panel2.Controls.Add(this.txtSystemCode);
            this.splitContainerSystem.Panel2.Controls.Add(this.label1);
            this.splitContainerSystem.Size = new System.Drawing.Size(266, 41);
            this.splitContainerSystem.SplitterDistance = 111;
            this.splitContainerSystem.TabIndex = 3;
            // 
            // tvSystem
            // 
            this.tvSystem.ContextMenuStrip = this.contextMenuSystem;
            this.tvSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSystem.Location = new System.Drawing.Point(0, 0);
            this.tvSystem.Name = "tvSystem";
            this.tvSystem.Size = new System.Drawing.Size(111, 41);
            this.tvSystem.TabIndex = 0;
            this.tvSystem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSystem_AfterSelect);
            this.tvSystem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvSystem_MouseDown);
            // 
            // contextMenuSystem
            // 
            this.contextMenuSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddNode,
            this.tsmiAddSubNode,
            this.toolStripSeparator3,
            this.tsmiEditSystem,
            this.toolStripSeparator1,
            this.tsmiDeleteNode});
            this.contextMenuSystem.Name = "contextMenuStrip1";
            this.contextMenuSystem.Size = new System.Drawing.Size(137, 104);
            this.contextMenuSystem.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSystem_Opening);
            // 
            // tsmiAddNode
            // 
            this.tsmiAddNode.Name = "tsmiAddNode";
            this.tsmiAddNode.Size = new System.Drawing.Size(136, 22);
            this.tsmiAddNode.Text = "添加节点";
            this.tsmiAddNode.Click += new System.EventHandler(this.tsmiAddNode_Click);
            // 
            // tsmiAddSubNode
            // 
            this.tsmiAddSubNode.Name = "tsmiAddSubNode";
            this.tsmiAddSubNode.Size = new System.Drawing.Size(136, 22);
            this.tsmiAddSubNode.Text = "添加子节点";
            this.tsmiAddSubNode.Click += new System.EventHandler(this.tsmiAddSubNode_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiEditSystem
            // 
            this.tsmiEditSystem.Name = "tsmiEditSystem";
            this.tsmiEditSystem.Size = new System.Drawing.Size(136, 22);
            this.tsmiEditSystem.Text = "编辑节点";
            this.tsmiEditSystem.Click += new System.EventHandler(this.tsmiEditSystem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // tsmiDeleteNode
            // 
            this.tsmiDeleteNode.Name = "tsmiDeleteNode";
            this.tsmiDeleteNode.Size = new System.Drawing.Size(136, 22);
            this.tsmiDeleteNode.Text = "删除节点";
            this.tsmiDeleteNode.Click += new System.EventHandler(this.tsmiDeleteNode_Click);
            // 
            // txtSystem
            // 
            this.txtSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSystem.Location = new System.Drawing.Point(0, 65);
            this.txtSystem.Multiline = true;
            this.txtSystem.Name = "txtSystem";
            this.txtSystem.Size = new System.Drawing.Size(151, 0);
            this.txtSystem.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "内容";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSystemCode
            // 
            this.txtSystemCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSystemCode.Location = new System.Drawing.Point(0, 22);
            this.txtSystemCode.Name = "txtSystemCode";
            this.txtSystemCode.Size = new System.Drawing.Size(151, 21);
            this.txtSystemCode.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "代号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSystemSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 542);
            this.FormText = "设置";
            this.Name = "frmSystemSet";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmSystemSet";
            this.Load += new System.EventHandler(this.frmSystemSet_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEngineAutoSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLatelyZLCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEngineFileBackupCount)).EndInit();
            this.tabSet.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainerCommonUse.Panel1.ResumeLayout(false);
            this.splitContainerCommonUse.Panel2.ResumeLayout(false);
            this.splitContainerCommonUse.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCommonUse)).EndInit();
            this.splitContainerCommonUse.ResumeLayout(false);
            this.contextMenuCommonUse.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.splitContainerSystem.Panel1.ResumeLayout(false);
            this.splitContainerSystem.Panel2.ResumeLayout(false);
            this.splitContainerSystem.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSystem)).EndInit();
            this.splitContainerSystem.ResumeLayout(false);
            this.contextMenuSystem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSet;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEngineerPW;
        private System.Windows.Forms.CheckBox cbAutoReportCheckTable;
        private System.Windows.Forms.CheckBox cbAutoNumber;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtSaveAsETCDefaultPath;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txtEngineerOpenDefaultPath;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.SplitContainer splitContainerCommonUse;
        private System.Windows.Forms.TreeView tvCommonUse;
        private System.Windows.Forms.TextBox txtCommonUse;
        private System.Windows.Forms.SplitContainer splitContainerSystem;
        private System.Windows.Forms.TreeView tvSystem;
        private System.Windows.Forms.TextBox txtSystem;
        private System.Windows.Forms.ComboBox cbbDefaultPrinter;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ContextMenuStrip contextMenuCommonUse;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUAddNode;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUAddSubNode;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiCUDeleteNode;
        private System.Windows.Forms.ContextMenuStrip contextMenuSystem;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddNode;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddSubNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteNode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditCommon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditSystem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSystemCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCommonCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numEngineFileBackupCount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numLatelyZLCount;
        private System.Windows.Forms.CheckBox cbShowTMButton;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numEngineAutoSave;
    }
}
