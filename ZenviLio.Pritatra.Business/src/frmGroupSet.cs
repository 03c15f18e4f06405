/*
 * Settings dialog with a save-location text box, a browse button and a check box. The browse
 * button goes through SetPath, which writes the folder picked in a folder browser into the text
 * box. OK reports DialogResult.OK and Cancel closes the form.
 */
using ZenviLio.Pritatra.Common;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ZenviLio.Pritatra.Business
{
	public class frmGroupSet : BForm
	{
		private Panel panel1;
		private TextBox txtSavepath;
		private Label label1;
		private Button btnSelectPath;
		private CheckBox cbDirectory;
		private IContainer components = null;
		public frmGroupSet()
		{
			this.InitializeComponent();
			base.ShowButtons(false, false, false, true);
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// For a form shown modally, setting DialogResult closes it and hands OK back to the
			// ShowDialog caller.
			base.DialogResult = DialogResult.OK;
		}
		private void btnSelectPath_Click(object sender, EventArgs e)
		{
			this.SetPath(this.txtSavepath);
		}
		/// <summary>
		/// Opens a folder browser rooted at the desktop and owned by this form, then copies the
		/// chosen path into the given text box. If the user cancels, the text box keeps its old
		/// text.
		/// </summary>
		public void SetPath(TextBox textbox)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.RootFolder = Environment.SpecialFolder.DesktopDirectory;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				textbox.Text = folderBrowserDialog.SelectedPath;
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.txtSavepath = new TextBox();
			this.btnSelectPath = new Button();
			this.cbDirectory = new CheckBox();
			this.panelCenter.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panelCenter.BackColor = Color.White;
			this.panelCenter.Controls.Add(this.panel1);
			this.panelCenter.Size = new Size(438, 200);
			this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
			this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
			this.panelCenter.Controls.SetChildIndex(this.panel1, 0);
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.Location = new Point(350, 171);
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.btnOK.Location = new Point(264, 171);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.panel1.Controls.Add(this.cbDirectory);
			this.panel1.Controls.Add(this.btnSelectPath);
			this.panel1.Controls.Add(this.txtSavepath);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(438, 165);
			this.panel1.TabIndex = 19;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(5, 29);
			this.label1.Name = "label1";
			this.label1.Size = new Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "保存位置";
			this.txtSavepath.Location = new Point(64, 25);
			this.txtSavepath.Name = "txtSavepath";
			this.txtSavepath.Size = new Size(280, 21);
			this.txtSavepath.TabIndex = 1;
			this.btnSelectPath.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnSelectPath.BackColor = SystemColors.Control;
			this.btnSelectPath.FlatAppearance.BorderSize = 0;
			this.btnSelectPath.FlatStyle = FlatStyle.Flat;
			this.btnSelectPath.ForeColor = Color.Black;
			this.btnSelectPath.Location = new Point(350, 24);
			this.btnSelectPath.Name = "btnSelectPath";
			this.btnSelectPath.Size = new Size(80, 23);
			this.btnSelectPath.TabIndex = 3;
			this.btnSelectPath.Tag = "";
			this.btnSelectPath.Text = "浏览...";
			this.btnSelectPath.UseVisualStyleBackColor = false;
			this.btnSelectPath.Click += new EventHandler(this.btnSelectPath_Click);
			this.cbDirectory.AutoSize = true;
			this.cbDirectory.Location = new Point(64, 64);
			this.cbDirectory.Name = "cbDirectory";
			this.cbDirectory.Size = new Size(72, 16);
			this.cbDirectory.TabIndex = 4;
			this.cbDirectory.Text = "生成目录";
			this.cbDirectory.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(444, 228);
			base.FormText = "组卷设置";
			base.Name = "frmGroupSet";
			base.ShowBoxClose = true;
			base.ShowBoxControl = true;
			base.ShowBoxMax = true;
			base.ShowBoxMin = true;
			base.ShowButtonCancel = true;
			base.ShowButtonOK = true;
			this.Text = "组卷设置";
			base.Controls.SetChildIndex(this.panelCenter, 0);
			this.panelCenter.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
