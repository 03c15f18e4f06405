namespace ZenviLio.Pritatra.Business
{
    partial class frmStyleManagePart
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
            this.panelStyle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrefix1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPostfix1 = new System.Windows.Forms.TextBox();
            this.cbbStyle1 = new System.Windows.Forms.ComboBox();
            this.cbbStyle2 = new System.Windows.Forms.ComboBox();
            this.txtPostfix2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPrefix2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbbStyle3 = new System.Windows.Forms.ComboBox();
            this.txtPostfix3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPrefix3 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbbStyle5 = new System.Windows.Forms.ComboBox();
            this.txtPostfix5 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPrefix5 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbbStyle4 = new System.Windows.Forms.ComboBox();
            this.txtPostfix4 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPrefix4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnModifyStyle = new System.Windows.Forms.Button();
            this.btnAddStyle = new System.Windows.Forms.Button();
            this.btnClearStyle = new System.Windows.Forms.Button();
            this.btnDeleteStyle = new System.Windows.Forms.Button();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.btnClearStyle);
            this.panelCenter.Controls.Add(this.btnDeleteStyle);
            this.panelCenter.Controls.Add(this.btnModifyStyle);
            this.panelCenter.Controls.Add(this.btnAddStyle);
            this.panelCenter.Controls.Add(this.cbbStyle5);
            this.panelCenter.Controls.Add(this.txtPostfix5);
            this.panelCenter.Controls.Add(this.label7);
            this.panelCenter.Controls.Add(this.txtPrefix5);
            this.panelCenter.Controls.Add(this.label8);
            this.panelCenter.Controls.Add(this.cbbStyle4);
            this.panelCenter.Controls.Add(this.txtPostfix4);
            this.panelCenter.Controls.Add(this.label9);
            this.panelCenter.Controls.Add(this.txtPrefix4);
            this.panelCenter.Controls.Add(this.label10);
            this.panelCenter.Controls.Add(this.cbbStyle3);
            this.panelCenter.Controls.Add(this.txtPostfix3);
            this.panelCenter.Controls.Add(this.label5);
            this.panelCenter.Controls.Add(this.txtPrefix3);
            this.panelCenter.Controls.Add(this.label6);
            this.panelCenter.Controls.Add(this.cbbStyle2);
            this.panelCenter.Controls.Add(this.txtPostfix2);
            this.panelCenter.Controls.Add(this.label3);
            this.panelCenter.Controls.Add(this.txtPrefix2);
            this.panelCenter.Controls.Add(this.label4);
            this.panelCenter.Controls.Add(this.cbbStyle1);
            this.panelCenter.Controls.Add(this.txtPostfix1);
            this.panelCenter.Controls.Add(this.label2);
            this.panelCenter.Controls.Add(this.txtPrefix1);
            this.panelCenter.Controls.Add(this.label1);
            this.panelCenter.Controls.Add(this.panelStyle);
            this.panelCenter.Size = new System.Drawing.Size(563, 384);
            this.panelCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.panelCenter_Paint);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.panelStyle, 0);
            this.panelCenter.Controls.SetChildIndex(this.label1, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPrefix1, 0);
            this.panelCenter.Controls.SetChildIndex(this.label2, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPostfix1, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbStyle1, 0);
            this.panelCenter.Controls.SetChildIndex(this.label4, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPrefix2, 0);
            this.panelCenter.Controls.SetChildIndex(this.label3, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPostfix2, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbStyle2, 0);
            this.panelCenter.Controls.SetChildIndex(this.label6, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPrefix3, 0);
            this.panelCenter.Controls.SetChildIndex(this.label5, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPostfix3, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbStyle3, 0);
            this.panelCenter.Controls.SetChildIndex(this.label10, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPrefix4, 0);
            this.panelCenter.Controls.SetChildIndex(this.label9, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPostfix4, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbStyle4, 0);
            this.panelCenter.Controls.SetChildIndex(this.label8, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPrefix5, 0);
            this.panelCenter.Controls.SetChildIndex(this.label7, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPostfix5, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbStyle5, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnAddStyle, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnModifyStyle, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnDeleteStyle, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnClearStyle, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(473, 351);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(379, 351);
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelStyle
            // 
            this.panelStyle.BackColor = System.Drawing.Color.White;
            this.panelStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStyle.Location = new System.Drawing.Point(4, 7);
            this.panelStyle.Name = "panelStyle";
            this.panelStyle.Size = new System.Drawing.Size(275, 338);
            this.panelStyle.TabIndex = 19;
            this.panelStyle.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStyle_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(285, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "前缀";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtPrefix1
            // 
            this.txtPrefix1.Location = new System.Drawing.Point(315, 8);
            this.txtPrefix1.Name = "txtPrefix1";
            this.txtPrefix1.Size = new System.Drawing.Size(41, 21);
            this.txtPrefix1.TabIndex = 21;
            this.txtPrefix1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(480, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "后缀";
            // 
            // txtPostfix1
            // 
            this.txtPostfix1.Location = new System.Drawing.Point(511, 8);
            this.txtPostfix1.Name = "txtPostfix1";
            this.txtPostfix1.Size = new System.Drawing.Size(48, 21);
            this.txtPostfix1.TabIndex = 23;
            this.txtPostfix1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbbStyle1
            // 
            this.cbbStyle1.FormattingEnabled = true;
            this.cbbStyle1.Items.AddRange(new object[] {
            "无",
            "楼层",
            "施工段",
            "构件",
            "分部分项"});
            this.cbbStyle1.Location = new System.Drawing.Point(362, 8);
            this.cbbStyle1.Name = "cbbStyle1";
            this.cbbStyle1.Size = new System.Drawing.Size(118, 20);
            this.cbbStyle1.TabIndex = 24;
            // 
            // cbbStyle2
            // 
            this.cbbStyle2.AccessibleDescription = "";
            this.cbbStyle2.FormattingEnabled = true;
            this.cbbStyle2.Items.AddRange(new object[] {
            "无",
            "楼层",
            "施工段",
            "构件",
            "分部分项"});
            this.cbbStyle2.Location = new System.Drawing.Point(362, 45);
            this.cbbStyle2.Name = "cbbStyle2";
            this.cbbStyle2.Size = new System.Drawing.Size(118, 20);
            this.cbbStyle2.TabIndex = 29;
            // 
            // txtPostfix2
            // 
            this.txtPostfix2.Location = new System.Drawing.Point(511, 45);
            this.txtPostfix2.Name = "txtPostfix2";
            this.txtPostfix2.Size = new System.Drawing.Size(48, 21);
            this.txtPostfix2.TabIndex = 28;
            this.txtPostfix2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(480, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 27;
            this.label3.Text = "后缀";
            // 
            // txtPrefix2
            // 
            this.txtPrefix2.Location = new System.Drawing.Point(315, 45);
            this.txtPrefix2.Name = "txtPrefix2";
            this.txtPrefix2.Size = new System.Drawing.Size(41, 21);
            this.txtPrefix2.TabIndex = 26;
            this.txtPrefix2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(285, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "前缀";
            // 
            // cbbStyle3
            // 
            this.cbbStyle3.FormattingEnabled = true;
            this.cbbStyle3.Items.AddRange(new object[] {
            "无",
            "楼层",
            "施工段",
            "构件",
            "分部分项"});
            this.cbbStyle3.Location = new System.Drawing.Point(362, 82);
            this.cbbStyle3.Name = "cbbStyle3";
            this.cbbStyle3.Size = new System.Drawing.Size(118, 20);
            this.cbbStyle3.TabIndex = 34;
            // 
            // txtPostfix3
            // 
            this.txtPostfix3.Location = new System.Drawing.Point(511, 82);
            this.txtPostfix3.Name = "txtPostfix3";
            this.txtPostfix3.Size = new System.Drawing.Size(48, 21);
            this.txtPostfix3.TabIndex = 33;
            this.txtPostfix3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(480, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "后缀";
            // 
            // txtPrefix3
            // 
            this.txtPrefix3.Location = new System.Drawing.Point(315, 82);
            this.txtPrefix3.Name = "txtPrefix3";
            this.txtPrefix3.Size = new System.Drawing.Size(41, 21);
            this.txtPrefix3.TabIndex = 31;
            this.txtPrefix3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(285, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "前缀";
            // 
            // cbbStyle5
            // 
            this.cbbStyle5.FormattingEnabled = true;
            this.cbbStyle5.Items.AddRange(new object[] {
            "无",
            "楼层",
            "施工段",
            "构件",
            "分部分项"});
            this.cbbStyle5.Location = new System.Drawing.Point(362, 156);
            this.cbbStyle5.Name = "cbbStyle5";
            this.cbbStyle5.Size = new System.Drawing.Size(118, 20);
            this.cbbStyle5.TabIndex = 44;
            // 
            // txtPostfix5
            // 
            this.txtPostfix5.Location = new System.Drawing.Point(511, 156);
            this.txtPostfix5.Name = "txtPostfix5";
            this.txtPostfix5.Size = new System.Drawing.Size(48, 21);
            this.txtPostfix5.TabIndex = 43;
            this.txtPostfix5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(480, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 42;
            this.label7.Text = "后缀";
            // 
            // txtPrefix5
            // 
            this.txtPrefix5.Location = new System.Drawing.Point(315, 156);
            this.txtPrefix5.Name = "txtPrefix5";
            this.txtPrefix5.Size = new System.Drawing.Size(41, 21);
            this.txtPrefix5.TabIndex = 41;
            this.txtPrefix5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(285, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 40;
            this.label8.Text = "前缀";
            // 
            // cbbStyle4
            // 
            this.cbbStyle4.FormattingEnabled = true;
            this.cbbStyle4.Items.AddRange(new object[] {
            "无",
            "楼层",
            "施工段",
            "构件",
            "分部分项"});
            this.cbbStyle4.Location = new System.Drawing.Point(362, 119);
            this.cbbStyle4.Name = "cbbStyle4";
            this.cbbStyle4.Size = new System.Drawing.Size(118, 20);
            this.cbbStyle4.TabIndex = 39;
            // 
            // txtPostfix4
            // 
            this.txtPostfix4.Location = new System.Drawing.Point(511, 119);
            this.txtPostfix4.Name = "txtPostfix4";
            this.txtPostfix4.Size = new System.Drawing.Size(48, 21);
            this.txtPostfix4.TabIndex = 38;
            this.txtPostfix4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(480, 123);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 37;
            this.label9.Text = "后缀";
            // 
            // txtPrefix4
            // 
            this.txtPrefix4.Location = new System.Drawing.Point(315, 119);
            this.txtPrefix4.Name = "txtPrefix4";
            this.txtPrefix4.Size = new System.Drawing.Size(41, 21);
            this.txtPrefix4.TabIndex = 36;
            this.txtPrefix4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(285, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 35;
            this.label10.Text = "前缀";
            // 
            // btnModifyStyle
            // 
            this.btnModifyStyle.BackColor = System.Drawing.Color.SteelBlue;
            this.btnModifyStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModifyStyle.ForeColor = System.Drawing.Color.White;
            this.btnModifyStyle.Location = new System.Drawing.Point(451, 195);
            this.btnModifyStyle.Name = "btnModifyStyle";
            this.btnModifyStyle.Size = new System.Drawing.Size(108, 23);
            this.btnModifyStyle.TabIndex = 46;
            this.btnModifyStyle.TabStop = false;
            this.btnModifyStyle.Text = "修改样式";
            this.btnModifyStyle.UseVisualStyleBackColor = false;
            this.btnModifyStyle.Click += new System.EventHandler(this.btnModifyStyle_Click);
            // 
            // btnAddStyle
            // 
            this.btnAddStyle.BackColor = System.Drawing.Color.SteelBlue;
            this.btnAddStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddStyle.ForeColor = System.Drawing.Color.White;
            this.btnAddStyle.Location = new System.Drawing.Point(315, 195);
            this.btnAddStyle.Name = "btnAddStyle";
            this.btnAddStyle.Size = new System.Drawing.Size(104, 23);
            this.btnAddStyle.TabIndex = 45;
            this.btnAddStyle.Text = "添加样式";
            this.btnAddStyle.UseVisualStyleBackColor = false;
            this.btnAddStyle.Click += new System.EventHandler(this.btnAddStyle_Click);
            // 
            // btnClearStyle
            // 
            this.btnClearStyle.BackColor = System.Drawing.Color.SteelBlue;
            this.btnClearStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearStyle.ForeColor = System.Drawing.Color.White;
            this.btnClearStyle.Location = new System.Drawing.Point(66, 351);
            this.btnClearStyle.Name = "btnClearStyle";
            this.btnClearStyle.Size = new System.Drawing.Size(55, 23);
            this.btnClearStyle.TabIndex = 48;
            this.btnClearStyle.Text = "清空";
            this.btnClearStyle.UseVisualStyleBackColor = false;
            this.btnClearStyle.Click += new System.EventHandler(this.btnClearStyle_Click);
            // 
            // btnDeleteStyle
            // 
            this.btnDeleteStyle.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDeleteStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteStyle.ForeColor = System.Drawing.Color.White;
            this.btnDeleteStyle.Location = new System.Drawing.Point(5, 351);
            this.btnDeleteStyle.Name = "btnDeleteStyle";
            this.btnDeleteStyle.Size = new System.Drawing.Size(55, 23);
            this.btnDeleteStyle.TabIndex = 47;
            this.btnDeleteStyle.Text = "删除";
            this.btnDeleteStyle.UseVisualStyleBackColor = false;
            this.btnDeleteStyle.Click += new System.EventHandler(this.btnDeleteStyle_Click);
            // 
            // frmStyleManagePart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 412);
            this.FormText = "分部样式管理";
            this.Name = "frmStyleManagePart";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmStyleManagePart";
            this.Load += new System.EventHandler(this.frmStyleManagePart_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ComboBox cbbStyle1;
        private System.Windows.Forms.TextBox txtPostfix1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPrefix1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelStyle;
        private System.Windows.Forms.ComboBox cbbStyle3;
        private System.Windows.Forms.TextBox txtPostfix3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPrefix3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbbStyle2;
        private System.Windows.Forms.TextBox txtPostfix2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPrefix2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbbStyle5;
        private System.Windows.Forms.TextBox txtPostfix5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPrefix5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbbStyle4;
        private System.Windows.Forms.TextBox txtPostfix4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPrefix4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnClearStyle;
        private System.Windows.Forms.Button btnDeleteStyle;
        private System.Windows.Forms.Button btnModifyStyle;
        private System.Windows.Forms.Button btnAddStyle;
    }
}
