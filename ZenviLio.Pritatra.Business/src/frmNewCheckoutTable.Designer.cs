namespace ZenviLio.Pritatra.Business
{
    partial class frmNewCheckoutTable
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
            this.cbbTreeView = new JRControls.MyComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnStyle = new System.Windows.Forms.Button();
            this.btnFloor = new System.Windows.Forms.Button();
            this.cbbFloor = new System.Windows.Forms.ComboBox();
            this.btnBuildPart = new System.Windows.Forms.Button();
            this.cbbBuildPart = new System.Windows.Forms.ComboBox();
            this.btnMember = new System.Windows.Forms.Button();
            this.cbbConstruction = new System.Windows.Forms.ComboBox();
            this.btnBuildParts = new System.Windows.Forms.Button();
            this.cbbListPart = new System.Windows.Forms.ComboBox();
            this.txtPartNames = new System.Windows.Forms.TextBox();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.txtPartNames);
            this.panelCenter.Controls.Add(this.cbbListPart);
            this.panelCenter.Controls.Add(this.btnBuildParts);
            this.panelCenter.Controls.Add(this.btnMember);
            this.panelCenter.Controls.Add(this.cbbConstruction);
            this.panelCenter.Controls.Add(this.btnBuildPart);
            this.panelCenter.Controls.Add(this.cbbBuildPart);
            this.panelCenter.Controls.Add(this.btnFloor);
            this.panelCenter.Controls.Add(this.cbbFloor);
            this.panelCenter.Controls.Add(this.btnStyle);
            this.panelCenter.Controls.Add(this.label3);
            this.panelCenter.Controls.Add(this.cbbStyle);
            this.panelCenter.Controls.Add(this.label2);
            this.panelCenter.Controls.Add(this.label1);
            this.panelCenter.Controls.Add(this.cbbTreeView);
            this.panelCenter.Size = new System.Drawing.Size(563, 331);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbTreeView, 0);
            this.panelCenter.Controls.SetChildIndex(this.label1, 0);
            this.panelCenter.Controls.SetChildIndex(this.label2, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbStyle, 0);
            this.panelCenter.Controls.SetChildIndex(this.label3, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnStyle, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbFloor, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnFloor, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbBuildPart, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnBuildPart, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbConstruction, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnMember, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnBuildParts, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbbListPart, 0);
            this.panelCenter.Controls.SetChildIndex(this.txtPartNames, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(462, 298);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(364, 298);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cbbTreeView
            // 
            this.cbbTreeView.CheckedListBox = null;
            this.cbbTreeView.CtlType = (JRControls.MyComboBox.TypeC)99;
            this.cbbTreeView.DropDownHeight = 1;
            this.cbbTreeView.ForeColor = System.Drawing.Color.Black;
            this.cbbTreeView.FormattingEnabled = true;
            this.cbbTreeView.IntegralHeight = false;
            this.cbbTreeView.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbbTreeView.Location = new System.Drawing.Point(5, 22);
            this.cbbTreeView.Name = "cbbTreeView";
            this.cbbTreeView.Size = new System.Drawing.Size(555, 20);
            this.cbbTreeView.TabIndex = 19;
            this.cbbTreeView.TreeView = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "选择分部分项";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "部位名称";
            // 
            // cbbStyle
            // 
            this.cbbStyle.FormattingEnabled = true;
            this.cbbStyle.Location = new System.Drawing.Point(286, 61);
            this.cbbStyle.Name = "cbbStyle";
            this.cbbStyle.Size = new System.Drawing.Size(210, 20);
            this.cbbStyle.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(284, 247);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "部位列表";
            // 
            // btnStyle
            // 
            this.btnStyle.BackColor = System.Drawing.Color.SteelBlue;
            this.btnStyle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStyle.ForeColor = System.Drawing.Color.White;
            this.btnStyle.Location = new System.Drawing.Point(504, 60);
            this.btnStyle.Name = "btnStyle";
            this.btnStyle.Size = new System.Drawing.Size(55, 23);
            this.btnStyle.TabIndex = 25;
            this.btnStyle.Text = "样式";
            this.btnStyle.UseVisualStyleBackColor = false;
            this.btnStyle.Click += new System.EventHandler(this.btnStyle_Click);
            // 
            // btnFloor
            // 
            this.btnFloor.BackColor = System.Drawing.Color.SteelBlue;
            this.btnFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFloor.ForeColor = System.Drawing.Color.White;
            this.btnFloor.Location = new System.Drawing.Point(504, 89);
            this.btnFloor.Name = "btnFloor";
            this.btnFloor.Size = new System.Drawing.Size(55, 23);
            this.btnFloor.TabIndex = 27;
            this.btnFloor.Text = "楼层";
            this.btnFloor.UseVisualStyleBackColor = false;
            this.btnFloor.Click += new System.EventHandler(this.btnFloor_Click);
            // 
            // cbbFloor
            // 
            this.cbbFloor.FormattingEnabled = true;
            this.cbbFloor.Location = new System.Drawing.Point(286, 90);
            this.cbbFloor.Name = "cbbFloor";
            this.cbbFloor.Size = new System.Drawing.Size(210, 20);
            this.cbbFloor.TabIndex = 26;
            // 
            // btnBuildPart
            // 
            this.btnBuildPart.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBuildPart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuildPart.ForeColor = System.Drawing.Color.White;
            this.btnBuildPart.Location = new System.Drawing.Point(504, 117);
            this.btnBuildPart.Name = "btnBuildPart";
            this.btnBuildPart.Size = new System.Drawing.Size(55, 23);
            this.btnBuildPart.TabIndex = 29;
            this.btnBuildPart.Text = "施工段";
            this.btnBuildPart.UseVisualStyleBackColor = false;
            this.btnBuildPart.Click += new System.EventHandler(this.btnBuildPart_Click);
            // 
            // cbbBuildPart
            // 
            this.cbbBuildPart.FormattingEnabled = true;
            this.cbbBuildPart.Location = new System.Drawing.Point(286, 118);
            this.cbbBuildPart.Name = "cbbBuildPart";
            this.cbbBuildPart.Size = new System.Drawing.Size(210, 20);
            this.cbbBuildPart.TabIndex = 28;
            // 
            // btnMember
            // 
            this.btnMember.BackColor = System.Drawing.Color.SteelBlue;
            this.btnMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMember.ForeColor = System.Drawing.Color.White;
            this.btnMember.Location = new System.Drawing.Point(504, 145);
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(55, 23);
            this.btnMember.TabIndex = 31;
            this.btnMember.Text = "构件";
            this.btnMember.UseVisualStyleBackColor = false;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // cbbConstruction
            // 
            this.cbbConstruction.FormattingEnabled = true;
            this.cbbConstruction.Location = new System.Drawing.Point(286, 146);
            this.cbbConstruction.Name = "cbbConstruction";
            this.cbbConstruction.Size = new System.Drawing.Size(210, 20);
            this.cbbConstruction.TabIndex = 30;
            // 
            // btnBuildParts
            // 
            this.btnBuildParts.BackColor = System.Drawing.SystemColors.Control;
            this.btnBuildParts.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBuildParts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuildParts.ForeColor = System.Drawing.Color.Black;
            this.btnBuildParts.Location = new System.Drawing.Point(286, 188);
            this.btnBuildParts.Name = "btnBuildParts";
            this.btnBuildParts.Size = new System.Drawing.Size(210, 41);
            this.btnBuildParts.TabIndex = 33;
            this.btnBuildParts.Text = "<< 生成部位";
            this.btnBuildParts.UseVisualStyleBackColor = false;
            this.btnBuildParts.Click += new System.EventHandler(this.btnBuildParts_Click);
            // 
            // cbbListPart
            // 
            this.cbbListPart.FormattingEnabled = true;
            this.cbbListPart.Location = new System.Drawing.Point(286, 266);
            this.cbbListPart.Name = "cbbListPart";
            this.cbbListPart.Size = new System.Drawing.Size(272, 20);
            this.cbbListPart.TabIndex = 34;
            // 
            // txtPartNames
            // 
            this.txtPartNames.Location = new System.Drawing.Point(7, 61);
            this.txtPartNames.Multiline = true;
            this.txtPartNames.Name = "txtPartNames";
            this.txtPartNames.Size = new System.Drawing.Size(275, 264);
            this.txtPartNames.TabIndex = 36;
            this.txtPartNames.TextChanged += new System.EventHandler(this.txtPartNames_TextChanged);
            // 
            // frmNewCheckoutTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 359);
            this.Name = "frmNewCheckoutTable";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmNewCheckoutTable";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewCheckoutTable_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNewCheckoutTable_FormClosed);
            this.Load += new System.EventHandler(this.frmNewCheckoutTable_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private JRControls.MyComboBox cbbTreeView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbbStyle;
        private System.Windows.Forms.ComboBox cbbListPart;
        private System.Windows.Forms.Button btnBuildParts;
        private System.Windows.Forms.Button btnMember;
        private System.Windows.Forms.ComboBox cbbConstruction;
        private System.Windows.Forms.Button btnBuildPart;
        private System.Windows.Forms.ComboBox cbbBuildPart;
        private System.Windows.Forms.Button btnFloor;
        private System.Windows.Forms.ComboBox cbbFloor;
        private System.Windows.Forms.Button btnStyle;
        private System.Windows.Forms.TextBox txtPartNames;
    }
}
