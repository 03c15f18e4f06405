/*
 * Builds a borderless dialog window that draws its own title strip and OK/Cancel area, then
 * supplies the moving and resizing that a system border would have given. InitializeComponent
 * creates a title panel with a text label, an icon and Webdings glyph labels for minimize,
 * maximize and close, plus a centre panel with two buttons. Pressing on the title label starts a
 * system move loop. WndProc answers hit tests so that edges and corners resize the form when
 * CanResize is set. The maximize glyph in labelMax is shared state that labelMax_Click,
 * labelText_DoubleClick and ApplyWindowsState each keep in step with WindowState.
 */
namespace ZenviLio.Pritatra.Business
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// panelCenter, btnOK and btnCancel are public, so callers can place content and handle the
    /// buttons directly. The title strip controls stay private and are reached only through the
    /// Show* properties, FormText and ShowButtons.
    /// </summary>
    public class BForm : Form
    {
        // Fields
        private Color m_CloseBaclColor;
        private Color m_MaxMinBackColor;
        /// <summary>
        /// Side length in pixels of the square corner zones used for diagonal resizing in
        /// WnNcHitTest.
        /// </summary>
        public const int VERTEX_DISTANCE = 10;
        /// <summary>
        /// Width in pixels of the edge bands used for resizing, equal to the form Padding.
        /// </summary>
        public const int BORDER_DISTANCE = 3;
        private IContainer components = null;
        private Label labelText;
        private Panel PanelTop;
        private Label labelClose;
        private Label labelMin;
        private Label labelMax;
        private PictureBox pbControlBox;
        public Panel panelCenter;
        public Button btnCancel;
        public Button btnOK;
        /// <summary>
        /// DateTime.MinValue means no press has been seen yet. The first press only records its
        /// time and still starts a drag.
        /// </summary>
        private DateTime m_LastClickTime = DateTime.MinValue;
        
        /// <summary>
        /// 274 is 0x112 and 61456 is 0xF010, the Win32 WM_SYSCOMMAND message and SC_MOVE command
        /// values that DraggingForm_MouseDown sends to this window.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;

        /// <summary>
        /// SendMessage to this form's own window runs the message synchronously, so
        /// DraggingForm_MouseDown does not return until the system move loop ends with the mouse
        /// release.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        // Methods
        public BForm()
        {
            // Every Show* property and FormText reads or writes a child control created here, so
            // none of them can be used before this call.
            this.InitializeComponent();
        }
        /// <summary>
        /// Call this after changing WindowState from outside so the max/restore glyph matches the
        /// state.
        /// </summary>
        public void ApplyWindowsState()
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                // In the Webdings font "1" draws the maximize glyph and "2" the restore glyph; the
                // label must be kept in step whenever WindowState changes in code.
                this.labelMax.Text = "2";
            }
            else
            {
                this.labelMax.Text = "1";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Read by WnNcHitTest to enable the resize zones, and by DraggingForm_MouseDown to decide
        /// whether a quick second press skips the move. DefaultValue(false) matches the
        /// initializer.
        /// </summary>
        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool CanResize { get; set; } = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Base Form disposal also disposes the child controls in Controls, which include the
            // panels, labels and buttons built in InitializeComponent.
            base.Dispose(disposing);
        }

        private void DraggingForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_LastClickTime == DateTime.MinValue)
            {
                this.m_LastClickTime = DateTime.Now;
            }
            else
            {
                // A second press within 300 ms while CanResize is true counts as a double click:
                // the move is skipped so the DoubleClick handler on labelText can toggle maximize
                // instead of a drag swallowing the click.
                if ((DateTime.Now.Subtract(this.m_LastClickTime).TotalMilliseconds <= 300.0) && this.CanResize)
                {
                    // The time is updated even when the move is skipped, so each press is compared
                    // with the one just before it. With presses at 0, 250 and 400 ms, the second
                    // and third both skip the move.
                    this.m_LastClickTime = DateTime.Now;
                    return;
                }
                // Outside the 300 ms window, or whenever CanResize is false, the time is refreshed
                // and the move starts. With CanResize false, every press drags.
                this.m_LastClickTime = DateTime.Now;
            }
            ReleaseCapture();
            // SC_MOVE + 2 (0xF012) makes the system run a modal move loop as if the caption were
            // dragged. ReleaseCapture must come first, or the label keeps mouse capture and the
            // move does not start.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + 2, 0);
        }


        public static int HIWORD(int value)
        {
            return (value >> 0x10);
        }

        public void HiddleButtons()
        {
            this.ShowButtons(false, false, false, false);
        }

        /// <summary>
        /// Layout is suspended on both panels and on the form while children are created, and is
        /// resumed at the end. WinForms docks children from the last one added back to the first.
        /// PanelTop therefore takes the top 22 pixels before panelCenter fills the rest, giving
        /// (3,3) 280×22 and (3,25) 280×101 in a 286×129 client with Padding 3. Inside PanelTop,
        /// pbControlBox takes the left edge, labelClose the far right, labelMax and labelMin sit to
        /// its left, and labelText fills what remains. Changing the Add order rearranges the strip.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(BForm));
            this.panelCenter = new Panel();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.labelText = new Label();
            this.PanelTop = new Panel();
            this.labelMin = new Label();
            this.labelMax = new Label();
            this.labelClose = new Label();
            this.pbControlBox = new PictureBox();
            this.panelCenter.SuspendLayout();
            this.PanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbControlBox).BeginInit();
            base.SuspendLayout();
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = Color.FromArgb(0xba, 0xea, 0xfd);
            enhancedColumnHeaderRenderer1.Name = "enhancedColumnHeaderRenderer1";
            enhancedColumnHeaderRenderer1.NormalGridLineColor = Color.FromArgb(230, 230, 230);
            enhancedColumnHeaderRenderer1.PictureZoomEffect = false;
            enhancedColumnHeaderRenderer1.SelectedActiveBackgroundColor = Color.FromArgb(0xba, 0xea, 0xfd);
            enhancedColumnHeaderRenderer1.SelectedBackgroundColor = Color.FromArgb(0xdf, 240, 0xf8);
            enhancedColumnHeaderRenderer1.SelectedGridLineColor = Color.FromArgb(230, 230, 230);
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0.0;
            enhancedColumnHeaderRenderer1.ZoomFactor = 1f;
            enhancedRowHeaderRenderer1.ActiveBackgroundColor = Color.FromArgb(0xba, 0xea, 0xfd);
            enhancedRowHeaderRenderer1.Name = "enhancedRowHeaderRenderer1";
            enhancedRowHeaderRenderer1.NormalGridLineColor = Color.FromArgb(230, 230, 230);
            enhancedRowHeaderRenderer1.PictureZoomEffect = false;
            enhancedRowHeaderRenderer1.SelectedActiveBackgroundColor = Color.FromArgb(0xba, 0xea, 0xfd);
            enhancedRowHeaderRenderer1.SelectedBackgroundColor = Color.FromArgb(0xdf, 240, 0xf8);
            enhancedRowHeaderRenderer1.SelectedGridLineColor = Color.FromArgb(230, 230, 230);
            enhancedRowHeaderRenderer1.TextRotationAngle = 0.0;
            enhancedRowHeaderRenderer1.ZoomFactor = 1f;
            this.panelCenter.BackColor = SystemColors.Control;
            this.panelCenter.Controls.Add(this.btnCancel);
            this.panelCenter.Controls.Add(this.btnOK);
            this.panelCenter.Dock = DockStyle.Fill;
            this.panelCenter.ForeColor = Color.Black;
            this.panelCenter.Location = new Point(3, 0x19);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new Size(280, 0x65);
            this.panelCenter.TabIndex = 0x19;
            this.btnCancel.BackColor = Color.SteelBlue;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(0xc4, 0x49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x17);
            this.btnCancel.TabIndex = 0x12;
            this.btnCancel.Tag = "";
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnOK.BackColor = Color.SteelBlue;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(110, 0x49);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 0x17);
            this.btnOK.TabIndex = 0x11;
            this.btnOK.Tag = "";
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.labelText.BackColor = Color.SteelBlue;
            this.labelText.Dock = DockStyle.Fill;
            this.labelText.ForeColor = Color.White;
            this.labelText.Location = new Point(0x16, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(0xc0, 0x16);
            this.labelText.TabIndex = 0x10;
            this.labelText.Text = "FormText";
            this.labelText.TextAlign = ContentAlignment.MiddleLeft;
            this.labelText.DoubleClick += new EventHandler(this.labelText_DoubleClick);
            this.labelText.MouseDown += new MouseEventHandler(this.DraggingForm_MouseDown);
            this.PanelTop.Controls.Add(this.labelText);
            this.PanelTop.Controls.Add(this.labelMin);
            this.PanelTop.Controls.Add(this.labelMax);
            this.PanelTop.Controls.Add(this.labelClose);
            this.PanelTop.Controls.Add(this.pbControlBox);
            this.PanelTop.Dock = DockStyle.Top;
            this.PanelTop.Location = new Point(3, 3);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new Size(280, 0x16);
            this.PanelTop.TabIndex = 0x1a;
            this.labelMin.Dock = DockStyle.Right;
            this.labelMin.Font = new Font("Webdings", 12f);
            this.labelMin.ForeColor = Color.White;
            this.labelMin.Location = new Point(0xd6, 0);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new Size(0x16, 0x16);
            this.labelMin.TabIndex = 0x13;
            this.labelMin.Text = "0";
            this.labelMin.TextAlign = ContentAlignment.TopCenter;
            this.labelMin.Visible = false;
            this.labelMin.Click += new EventHandler(this.labelMin_Click);
            this.labelMin.MouseEnter += new EventHandler(this.labelMin_MouseEnter);
            this.labelMin.MouseLeave += new EventHandler(this.labelMin_MouseLeave);
            this.labelMax.Dock = DockStyle.Right;
            this.labelMax.Font = new Font("Webdings", 12f);
            this.labelMax.ForeColor = Color.White;
            this.labelMax.Location = new Point(0xec, 0);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new Size(0x16, 0x16);
            this.labelMax.TabIndex = 0x12;
            this.labelMax.Text = "1";
            this.labelMax.TextAlign = ContentAlignment.TopCenter;
            this.labelMax.Visible = false;
            this.labelMax.Click += new EventHandler(this.labelMax_Click);
            this.labelMax.MouseEnter += new EventHandler(this.labelMax_MouseEnter);
            this.labelMax.MouseLeave += new EventHandler(this.labelMax_MouseLeave);
            this.labelClose.Dock = DockStyle.Right;
            this.labelClose.Font = new Font("Webdings", 12f);
            this.labelClose.ForeColor = Color.White;
            this.labelClose.Location = new Point(0x102, 0);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new Size(0x16, 0x16);
            this.labelClose.TabIndex = 0x11;
            this.labelClose.Text = "r";
            this.labelClose.TextAlign = ContentAlignment.TopCenter;
            this.labelClose.Click += new EventHandler(this.labelClose_Click);
            this.labelClose.MouseEnter += new EventHandler(this.labelClose_MouseEnter);
            this.labelClose.MouseLeave += new EventHandler(this.labelClose_MouseLeave);
            this.pbControlBox.Dock = DockStyle.Left;
            this.pbControlBox.Image = (Image) manager.GetObject("pbControlBox.Image");
            this.pbControlBox.Location = new Point(0, 0);
            this.pbControlBox.Name = "pbControlBox";
            this.pbControlBox.Size = new Size(0x16, 0x16);
            this.pbControlBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbControlBox.TabIndex = 20;
            this.pbControlBox.TabStop = false;
            this.pbControlBox.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            base.ClientSize = new Size(0x11e, 0x81);
            base.Controls.Add(enhancedColumnHeaderRenderer1);
            base.Controls.Add(enhancedRowHeaderRenderer1);
            base.Controls.Add(this.panelCenter);
            base.Controls.Add(this.PanelTop);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "BForm";
            base.Padding = new Padding(3);
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form2";
            this.panelCenter.ResumeLayout(false);
            this.PanelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pbControlBox).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Masks to the low 16 bits, giving 0 to 65535. For a packed 0xFFEC0064, it returns 0x64 =
        /// 100 and HIWORD returns -20. An X of -5 would come out as 65531 here, which is why
        /// WnNcHitTest casts the result to short.
        /// </summary>
        public static int LOWORD(int value)
        {
            return (value & 0xffff);
        }

        private void labelClose_Click(object sender, EventArgs e)
        {
            // DialogResult is set after Close; when shown modally, setting it again still leaves
            // Cancel as the result the caller sees.
            base.Close();
            base.DialogResult = DialogResult.Cancel;
        }

        private void labelClose_MouseEnter(object sender, EventArgs e)
        {
            // The previous back colour is saved on enter and restored on leave, so hover
            // highlighting keeps whatever colour the label had before.
            this.m_CloseBaclColor = this.labelClose.BackColor;
            this.labelClose.BackColor = Color.Red;
        }

        private void labelClose_MouseLeave(object sender, EventArgs e)
        {
            this.labelClose.BackColor = this.m_CloseBaclColor;
        }

        private void labelMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.labelMax.Text = "1";
            }
            else
            {
                this.labelMax.Text = "2";
                // Screen.FromControl returns the display holding the largest part of the form, so
                // a form straddling two monitors is maximized on the one that holds most of it.
                Screen screen = Screen.FromControl(this);
                // On a secondary monitor the form is first moved to that screen's top-left in
                // Normal state, so the maximize happens on the monitor the form is currently on.
                if (!screen.Primary)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    base.Location = new Point(screen.Bounds.Left, screen.Bounds.Top);
                    this.WindowState = FormWindowState.Normal;
                }
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void labelMax_MouseEnter(object sender, EventArgs e)
        {
            // labelMax and labelMin share this one saved colour; that works only because the mouse
            // can hover over one label at a time.
            this.m_MaxMinBackColor = this.labelMax.BackColor;
            // ForeColor is not saved. Leave always sets it back to White, which is the colour
            // InitializeComponent gives these labels.
            this.labelMax.ForeColor = Color.Black;
            this.labelMax.BackColor = SystemColors.Info;
        }

        private void labelMax_MouseLeave(object sender, EventArgs e)
        {
            this.labelMax.ForeColor = Color.White;
            this.labelMax.BackColor = this.m_MaxMinBackColor;
        }

        private void labelMin_Click(object sender, EventArgs e)
        {
            // The labelMax glyph is left unchanged, so after the form is restored from the taskbar
            // it still reflects the state the form had before minimizing.
            this.WindowState = FormWindowState.Minimized;
        }

        private void labelMin_MouseEnter(object sender, EventArgs e)
        {
            this.m_MaxMinBackColor = this.labelMin.BackColor;
            this.labelMin.ForeColor = Color.Black;
            this.labelMin.BackColor = SystemColors.Info;
        }

        private void labelMin_MouseLeave(object sender, EventArgs e)
        {
            this.labelMin.ForeColor = Color.White;
            this.labelMin.BackColor = this.m_MaxMinBackColor;
        }

        /// <summary>
        /// Unlike labelMax_Click, this path does not move the form to a secondary screen's corner
        /// first. It sets the glyph after changing WindowState rather than before.
        /// </summary>
        private void labelText_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.labelMax.Text = "1";
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.labelMax.Text = "2";
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool ShowBoxClose
        {
            // Control.Visible reports false while any parent is hidden. Before the form is shown,
            // this getter and the other Show* getters can return false even after being set to
            // true.
            get
            {
                return this.labelClose.Visible;
            }
            set
            {
                this.labelClose.Visible = value;
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool ShowBoxControl
        {
            get
            {
                return this.pbControlBox.Visible;
            }
            set
            {
                this.pbControlBox.Visible = value;
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool ShowBoxMax
        {
            get
            {
                return this.labelMax.Visible;
            }
            set
            {
                this.labelMax.Visible = value;
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool ShowBoxMin
        {
            get
            {
                return this.labelMin.Visible;
            }
            set
            {
                this.labelMin.Visible = value;
            }
        }


        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public string FormText
        {
            get
            {
                return this.labelText.Text;
            }
            // Sets only the label drawn in the title strip. The form's own Text, which
            // InitializeComponent sets to "Form2", is not shown anywhere on this borderless form.
            set
            {
                this.labelText.Text = value;
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool ShowButtonOK
        {
            get
            {
                return this.btnOK.Visible;
            }
            set
            {
                this.btnOK.Visible = value;
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(true), System.ComponentModel.Description(""), System.ComponentModel.Category("自定义属性")]
        public bool ShowButtonCancel
        {
            get
            {
                return this.btnCancel.Visible;
            }
            set
            {
                this.btnCancel.Visible = value;
            }
        }
        /// <summary>
        /// Sets the icon, maximize, minimize and close boxes in one call; HiddleButtons passes
        /// false for all four.
        /// </summary>
        public void ShowButtons(bool control, bool max, bool min, bool close)
        {
            // Hidden docked labels give up their space. ShowButtons(false, false, false, true)
            // leaves only the close glyph at the far right and widens labelText to fill the rest.
            this.ShowBoxControl = control;
            this.ShowBoxMax = max;
            this.ShowBoxMin = min;
            this.ShowBoxClose = close;
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // 0x84 is WM_NCHITTEST. It is answered without calling base.WndProc, so the result set
            // in WnNcHitTest is the only answer the system gets.
            if (msg == 0x84)
            {
                this.WnNcHitTest(ref m);
            }
            else
            {
                // All other messages, including mouse and paint messages, get normal Form
                // handling.
                base.WndProc(ref m);
            }
        }

        public void WnNcHitTest(ref Message m)
        {
            // Screen coordinates arrive packed in lParam: X in the low 16 bits, Y in the high 16
            // bits. HIWORD shifts arithmetically, so a negative Y on a monitor left of or above
            // the primary keeps its sign; LOWORD does not sign-extend, so X is cast to short to
            // keep its sign.
            int lParam = unchecked((int)m.LParam.ToInt64());
            Point point = new Point(unchecked((short)LOWORD(lParam)), HIWORD(lParam));
            // With FormBorderStyle None, the client area equals the whole window, so client
            // coordinates can be compared directly with Width and Height below.
            point = base.PointToClient(point);
            // Resize zones apply only when not maximized and CanResize is set; otherwise the whole
            // window reports HTCLIENT (1), so the system never starts a border drag or resize.
            if (this.WindowState != FormWindowState.Maximized)
            {
                if (this.CanResize)
                {
                    // Corners are tested before edges so a point in a 10-pixel corner square
                    // resizes diagonally. For a 286-pixel-wide form, X > 276 with Y < 10 is the
                    // top-right corner (14).
                    if ((point.X < 10) && (point.Y < 10))
                    {
                        // The returned values are the standard Win32 hit-test codes: 13 top-left,
                        // 14 top-right, 16 bottom-left, 17 bottom-right, 12 top, 15 bottom, 10
                        // left, 11 right, and 1 client.
                        m.Result = (IntPtr)13;
                        return;
                    }
                    if ((point.X > (base.Width - 10)) && (point.Y < 10))
                    {
                        m.Result = (IntPtr)14;
                        return;
                    }
                    if ((point.X < 10) && (point.Y > (base.Height - 10)))
                    {
                        m.Result = (IntPtr)0x10;
                        return;
                    }
                    if ((point.X > (base.Width - 10)) && (point.Y > (base.Height - 10)))
                    {
                        m.Result = (IntPtr)0x11;
                        return;
                    }
                    // Edges use a 3-pixel band matching the form's Padding of 3, which leaves that
                    // strip free of child controls so the form itself receives the hit test.
                    if (point.Y < 3)
                    {
                        // The band tests are strict. On a form 129 pixels high, Y = 127 is bottom
                        // (15), but Y = 126 is not greater than 126 and falls through to client.
                        m.Result = (IntPtr)12;
                        return;
                    }
                    if (point.Y > (base.Height - 3))
                    {
                        m.Result = (IntPtr)15;
                        return;
                    }
                    if (point.X < 3)
                    {
                        m.Result = (IntPtr)10;
                        return;
                    }
                    // On a 286-pixel-wide form, X = 284 returns right (11) when Y lies between the
                    // corner squares.
                    if (point.X > (base.Width - 3))
                    {
                        m.Result = (IntPtr)11;
                        return;
                    }
                }
            }
            // Everything else is client area; dragging by the title is handled by
            // DraggingForm_MouseDown, not by returning HTCAPTION here.
            m.Result = (IntPtr)1;
        }
    }
}
