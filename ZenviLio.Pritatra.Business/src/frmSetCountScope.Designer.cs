namespace ZenviLio.Pritatra.Business
{
    partial class frmSetCountScope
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tvCope = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.rbGradeStat = new System.Windows.Forms.RadioButton();
            this.rbGradePartStat = new System.Windows.Forms.RadioButton();
            this.rbStandardConserve = new System.Windows.Forms.RadioButton();
            this.rbSameConserve = new System.Windows.Forms.RadioButton();
            this.gbConserve = new System.Windows.Forms.GroupBox();
            this.gbStat = new System.Windows.Forms.GroupBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.gbConserve.SuspendLayout();
            this.gbStat.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.labelMessage);
            this.panelCenter.Controls.Add(this.gbConserve);
            this.panelCenter.Controls.Add(this.gbStat);
            this.panelCenter.Controls.Add(this.label1);
            this.panelCenter.Controls.Add(this.tvCope);
            this.panelCenter.Controls.Add(this.fpSpread1);
            this.panelCenter.Size = new System.Drawing.Size(421, 486);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.fpSpread1, 0);
            this.panelCenter.Controls.SetChildIndex(this.tvCope, 0);
            this.panelCenter.Controls.SetChildIndex(this.label1, 0);
            this.panelCenter.Controls.SetChildIndex(this.gbStat, 0);
            this.panelCenter.Controls.SetChildIndex(this.gbConserve, 0);
            this.panelCenter.Controls.SetChildIndex(this.labelMessage, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(319, 457);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(233, 457);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "";
            this.fpSpread1.Location = new System.Drawing.Point(454, 6);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(547, 444);
            this.fpSpread1.TabIndex = 20;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // 
            // tvCope
            // 
            this.tvCope.CheckBoxes = true;
            this.tvCope.Location = new System.Drawing.Point(5, 63);
            this.tvCope.Name = "tvCope";
            this.tvCope.Size = new System.Drawing.Size(413, 388);
            this.tvCope.TabIndex = 21;
            this.tvCope.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvCope_AfterCheck);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 425);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 22;
            // 
            // rbGradeStat
            // 
            this.rbGradeStat.AutoSize = true;
            this.rbGradeStat.Checked = true;
            this.rbGradeStat.Location = new System.Drawing.Point(101, 10);
            this.rbGradeStat.Name = "rbGradeStat";
            this.rbGradeStat.Size = new System.Drawing.Size(107, 16);
            this.rbGradeStat.TabIndex = 23;
            this.rbGradeStat.TabStop = true;
            this.rbGradeStat.Text = "按照 等级 汇总";
            this.rbGradeStat.UseVisualStyleBackColor = true;
            // 
            // rbGradePartStat
            // 
            this.rbGradePartStat.AutoSize = true;
            this.rbGradePartStat.Location = new System.Drawing.Point(214, 10);
            this.rbGradePartStat.Name = "rbGradePartStat";
            this.rbGradePartStat.Size = new System.Drawing.Size(149, 16);
            this.rbGradePartStat.TabIndex = 24;
            this.rbGradePartStat.Text = "按照 部位 + 等级 汇总";
            this.rbGradePartStat.UseVisualStyleBackColor = true;
            // 
            // rbStandardConserve
            // 
            this.rbStandardConserve.AutoSize = true;
            this.rbStandardConserve.Checked = true;
            this.rbStandardConserve.Location = new System.Drawing.Point(101, 11);
            this.rbStandardConserve.Name = "rbStandardConserve";
            this.rbStandardConserve.Size = new System.Drawing.Size(71, 16);
            this.rbStandardConserve.TabIndex = 26;
            this.rbStandardConserve.TabStop = true;
            this.rbStandardConserve.Text = "标准养护";
            this.rbStandardConserve.UseVisualStyleBackColor = true;
            this.rbStandardConserve.CheckedChanged += new System.EventHandler(this.rbStandardConserve_CheckedChanged);
            // 
            // rbSameConserve
            // 
            this.rbSameConserve.AutoSize = true;
            this.rbSameConserve.Location = new System.Drawing.Point(214, 11);
            this.rbSameConserve.Name = "rbSameConserve";
            this.rbSameConserve.Size = new System.Drawing.Size(83, 16);
            this.rbSameConserve.TabIndex = 27;
            this.rbSameConserve.Text = "同条件养护";
            this.rbSameConserve.UseVisualStyleBackColor = true;
            this.rbSameConserve.CheckedChanged += new System.EventHandler(this.rbSameConserve_CheckedChanged);
            // 
            // gbConserve
            // 
            this.gbConserve.Controls.Add(this.rbStandardConserve);
            this.gbConserve.Controls.Add(this.rbSameConserve);
            this.gbConserve.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbConserve.Location = new System.Drawing.Point(0, 30);
            this.gbConserve.Name = "gbConserve";
            this.gbConserve.Size = new System.Drawing.Size(421, 30);
            this.gbConserve.TabIndex = 28;
            this.gbConserve.TabStop = false;
            this.gbConserve.Text = "养护方法";
            // 
            // gbStat
            // 
            this.gbStat.Controls.Add(this.rbGradeStat);
            this.gbStat.Controls.Add(this.rbGradePartStat);
            this.gbStat.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbStat.Location = new System.Drawing.Point(0, 0);
            this.gbStat.Name = "gbStat";
            this.gbStat.Size = new System.Drawing.Size(421, 30);
            this.gbStat.TabIndex = 29;
            this.gbStat.TabStop = false;
            this.gbStat.Text = "统计形式";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("宋体", 9F);
            this.labelMessage.Location = new System.Drawing.Point(3, 462);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(227, 12);
            this.labelMessage.TabIndex = 30;
            this.labelMessage.Text = "待统计的数据至少要有两条才能开始统计.";
            // 
            // frmSetCountScope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 514);
            this.FormText = "设置统计范围";
            this.Name = "frmSetCountScope";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "";
            this.Load += new System.EventHandler(this.frmSetCountScope_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.gbConserve.ResumeLayout(false);
            this.gbConserve.PerformLayout();
            this.gbStat.ResumeLayout(false);
            this.gbStat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.TreeView tvCope;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbSameConserve;
        private System.Windows.Forms.RadioButton rbStandardConserve;
        private System.Windows.Forms.RadioButton rbGradePartStat;
        private System.Windows.Forms.RadioButton rbGradeStat;
        private System.Windows.Forms.GroupBox gbStat;
        private System.Windows.Forms.GroupBox gbConserve;
        private System.Windows.Forms.Label labelMessage;
    }
}
