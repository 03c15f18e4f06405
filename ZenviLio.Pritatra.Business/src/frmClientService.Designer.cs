namespace ZenviLio.Pritatra.Business
{
    partial class frmClientService
    {
        private System.Windows.Forms.WebBrowser webBrowser1;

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
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.webBrowser1);
            this.panelCenter.Size = new System.Drawing.Size(651, 460);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.webBrowser1, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(651, 460);
            this.webBrowser1.TabIndex = 19;
            // 
            // frmClientService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 488);
            this.Name = "frmClientService";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmClientService";
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
