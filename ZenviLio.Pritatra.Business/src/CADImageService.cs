/*
 * Two dialog forms that edit one cell of a FarPoint spreadsheet. frmDrawImage finds the CAD
 * drawing stored for the active cell by library, table, sheet index and cell tag, and opens it in
 * an embedded drawing control. On save it writes the drawing back to the database and puts a
 * rendered picture into the cell. frmSelectDateTime lets the user pick a date on a calendar and
 * writes it into the caller's cell as formatted text, or clears the cell back to a placeholder.
 */
using System;
using ZenviLio.Pritatra.Data;
using System.Windows.Forms;
using System.IO;
using ZenviLio.Pritatra.Common;


namespace ZenviLio.Pritatra.Business
{
    public class frmDrawImage : BForm
    {
        private string m_TableNO;
        private int m_SheetIndex;
        private IDataBase m_IDBDatafile;
        private TableCADImage m_cadimage;
        private string m_LibraryID;
        /// <summary>
        /// Starts empty, so a cell without a Tag is looked up with an empty tag.
        /// </summary>
        private string m_CellTAG = string.Empty;
        /// <summary>
        /// The cell that was active when the form was built; sizing and the final Tag and image
        /// writes all use this cell, even if the sheet's active cell changes later.
        /// </summary>
        private FarPoint.Win.Spread.Cell m_Cell;
        private FarPoint.Win.Spread.FpSpread m_Spread;
        private AxElviTia.AxTorteTiaX m_cadControl;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.CheckBox cbImageApplyCellSize;
        private System.Windows.Forms.CheckBox cbFormApplyCellSize;

        /// <summary>
        /// Register runs before InitializeComponent so the drawing control is initialized before
        /// any instance of it is created. The form's maximum size is capped to the primary screen's
        /// working area.
        /// </summary>
        public frmDrawImage(FarPoint.Win.Spread.FpSpread spread,IDataBase Datafile,string LibraryID,string TableNO,FarPoint.Win.Spread.SheetView Sheet)
        {
            Register();
            InitializeComponent();
            this.CanResize = true;
            this.ShowBoxMin = false;
            this.ShowBoxControl = false;
            this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
         
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            
            this.m_IDBDatafile = Datafile;
            this.m_Spread = spread;
            this.m_TableNO = TableNO;
            this.m_LibraryID = LibraryID;
            this.m_Cell = Sheet.ActiveCell;
            this.m_SheetIndex = Sheet.FpSpread.ActiveSheetIndex;
            // A null Tag leaves m_CellTAG empty instead of throwing.
            if (m_Cell.Tag != null)
            {
                m_CellTAG = this.m_Cell.Tag.ToString();
            }

           
        }

        /// <summary>
        /// The drawing control is created here, not in InitializeComponent. A null result from
        /// GetImageBytes sets m_cadimage to null, which btnOK_Click reads as "no stored record" and
        /// so inserts a new one instead of updating.
        /// </summary>
        private void frmDrawImage_Load(object sender, EventArgs e)
        {
            InitializeOCX();

            m_cadimage = new TableCADImage(m_IDBDatafile);
            object value = m_cadimage.GetImageBytes(m_LibraryID, m_TableNO, m_SheetIndex, m_CellTAG);

            if (value == null)
            {
                m_cadimage = null;
            }
            else
            {
                // The control opens drawings only from a path, so the stored bytes are first
                // written to a temporary file; if that file is missing, nothing is opened and the
                // window is not resized.
                string strTemp = Function.GetTempFileName(TableObjectFileType.TEMP_CAD, "");
                Function.ByteArray2File(value as byte[], strTemp);
                if (!File.Exists(strTemp)) return;

                m_cadControl.OpenDwgFile(strTemp);
                // Setting false first makes the change to true raise CheckedChanged whatever the
                // box's state was, so the window always resizes to the cell after a drawing loads.
                cbFormApplyCellSize.Checked = false;
                cbFormApplyCellSize.Checked = true;
            }
        }

        /// <summary>
        /// Cancel keeps the form open, No closes without saving, and Yes runs the same save path as
        /// the save button, then disposes the drawing control.
        /// </summary>
        private void frmDrawImage_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "要保存绘图吗?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                btnOK_Click(null, null);
                m_cadControl.Dispose();
            }
        }

        private void cbImageApplyCellSize_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Adds up the widths of every column and the heights of every row that the cell spans.
        /// Example: a cell at column 2 with ColumnSpan 3 sums columns 2, 3 and 4; at 80 each that
        /// gives 240, so the form becomes 249 wide. The form is then centred on the primary
        /// screen's full bounds.
        /// </summary>
        private void cbFormApplyCellSize_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFormApplyCellSize.Checked)
            {
                float iWidth = 0f;
                for (int pos = m_Cell.Column.Index; pos <= m_Cell.Column.Index + m_Cell.ColumnSpan - 1; pos++)
                {
                    iWidth += m_Spread.ActiveSheet.Columns[pos].Width;
                }

                float iHeight = 0f;
                for (int pos = m_Cell.Row.Index; pos <= m_Cell.Row.Index + m_Cell.RowSpan - 1; pos++)
                {
                    iHeight += m_Spread.ActiveSheet.Rows[pos].Height;
                }

                this.Width = 9 + Convert.ToInt32(iWidth);
                this.Height = 60 + Convert.ToInt32(iHeight);
                    
                this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
                this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
            }
        }

        /// <summary>
        /// Saves the drawing to a temporary DWG file and stops if no file was written. It then
        /// renders a bitmap either at the cell's summed size or at the control's current size. Next
        /// it inserts or updates the database record, and only on success converts the bitmap to
        /// WMF and puts it into the cell.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            string FileCAD = Function.GetTempFileName(TableObjectFileType.TEMP_CAD, "");
            m_cadControl.SaveDwgFile(FileCAD);
            if (!File.Exists(FileCAD)) return;

            string FileBMP = Function.GetTempFileName(TableObjectFileType.TEMP_BMP, "");
            if (cbImageApplyCellSize.Checked)
            {
                float iWidth = 0f;
                for (int pos = m_Cell.Column.Index; pos <= m_Cell.Column.Index + m_Cell.ColumnSpan - 1; pos++)
                {
                    iWidth += m_Spread.ActiveSheet.Columns[pos].Width;
                }

                float iHeight = 0f;
                for (int pos = m_Cell.Row.Index; pos <= m_Cell.Row.Index + m_Cell.RowSpan - 1; pos++)
                {
                    iHeight += m_Spread.ActiveSheet.Rows[pos].Height;
                }

                m_cadControl.SaveBmpFile(FileBMP, Convert.ToInt32(iWidth), Convert.ToInt32(iHeight));
            }
            else 
            {
                m_cadControl.SaveBmpFile(FileBMP, m_cadControl.Width, m_cadControl.Height);
            }
                       
            bool bStatus = false;
            // No record was loaded, so a new one is filled in and saved.
            if (m_cadimage == null)
            {
                m_cadimage = new TableCADImage(m_IDBDatafile);
                m_cadimage.LibraryID = this.m_LibraryID;
                m_cadimage.TableNO = this.m_TableNO;
                m_cadimage.SheetIndex = m_SheetIndex;
                // The tag is built from ImageID after the record's keys are set. It is copied to
                // the cell only if Save succeeds, so that a later open of this form finds the
                // record through the same tag.
                m_cadimage.CellTAG =   string.Format("7,{0}", m_cadimage.ImageID);

                m_cadimage.CADImage = Function.File2ByteArray(FileCAD);
                bStatus = m_cadimage.Save();

                if (bStatus)
                {
                    m_Cell.Tag = m_cadimage.CellTAG;
                }
            }
            else
            {
                m_cadimage.CADImage = Function.File2ByteArray(FileCAD);
                bStatus = m_cadimage.UpdateCADImage();
            }

            // When saving fails, the cell image is left unchanged and the temporary files stay on
            // disk.
            if (bStatus)
            {
                System.Drawing.Image img = System.Drawing.Image.FromFile(FileBMP);
                string strTemp = Function.GetTempFileName(TableObjectFileType.TEMP_CAD_WMF, "");
                img.Save(strTemp, System.Drawing.Imaging.ImageFormat.Wmf);
                Function.InsertImage(m_Cell, System.Drawing.Image.FromFile(strTemp), false);

                // Image.FromFile keeps its file locked until the image is disposed, so the bitmap
                // is disposed before its file is deleted. Each delete swallows its own failure so
                // the remaining deletes still run.
                img.Dispose();
                try
                {
                    File.Delete(FileBMP);
                }
                catch { }
                
                try
                {
                    File.Delete(strTemp);
                }
                catch { }

                try
                {
                    File.Delete(FileCAD);
                }
                catch { }
            
            }
        }

        /// <summary>
        /// Initializes the drawing component with fixed arguments. Any exception is written to the
        /// console and swallowed, so the form is still built if this fails.
        /// </summary>
        private void Register()
        {
            try
            {
                ElviTia.TorteTiaApplication TorteTiaApplicationINFO = new ElviTia.TorteTiaApplicationClass();
                TorteTiaApplicationINFO.InitTorteTiaOcx("配制文件名", "示例用户", "示例软件公司", "000-00000000", "TORTETIA_LICENSE_KEY_PLACEHOLDER");
            }
            catch (System.IO.FileNotFoundException e)
            {
                Console.Write(e.Message);
            }
            catch (System.Exception except)
            {
                Console.Write(except.Message);
            }            
        }

        /// <summary>
        /// Builds the drawing control between BeginInit and EndInit and docks it to fill
        /// panelControl, so it resizes with the form.
        /// </summary>
        private void InitializeOCX()
        {
            this.m_cadControl = new AxElviTia.AxTorteTiaX();
            ((System.ComponentModel.ISupportInitialize)(this.m_cadControl)).BeginInit();
            this.panelControl.Controls.Add(this.m_cadControl);
            this.m_cadControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cadControl.Enabled = true;
            this.m_cadControl.Location = new System.Drawing.Point(0, 0);
            this.m_cadControl.ViewColor = System.Drawing.Color.White;
            this.m_cadControl.Size = new System.Drawing.Size(797, 433);
            this.m_cadControl.TabIndex = 0;
            ((System.ComponentModel.ISupportInitialize)(this.m_cadControl)).EndInit();         
        }

        #region 代码生成的组件1

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes only the designer container; child controls go through the base Dispose.
        /// </summary>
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
            this.panelControl = new System.Windows.Forms.Panel();
            this.cbImageApplyCellSize = new System.Windows.Forms.CheckBox();
            this.cbFormApplyCellSize = new System.Windows.Forms.CheckBox();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.cbFormApplyCellSize);
            this.panelCenter.Controls.Add(this.cbImageApplyCellSize);
            this.panelCenter.Controls.Add(this.panelControl);
            this.panelCenter.Size = new System.Drawing.Size(800, 465);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.panelControl, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbImageApplyCellSize, 0);
            this.panelCenter.Controls.SetChildIndex(this.cbFormApplyCellSize, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(715, 437);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(629, 437);
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelControl
            // 
            this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl.Location = new System.Drawing.Point(0, 0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(797, 433);
            this.panelControl.TabIndex = 19;
            // 
            // cbImageApplyCellSize
            // 
            this.cbImageApplyCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbImageApplyCellSize.AutoSize = true;
            this.cbImageApplyCellSize.Checked = true;
            this.cbImageApplyCellSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbImageApplyCellSize.Location = new System.Drawing.Point(4, 443);
            this.cbImageApplyCellSize.Name = "cbImageApplyCellSize";
            this.cbImageApplyCellSize.Size = new System.Drawing.Size(132, 16);
            this.cbImageApplyCellSize.TabIndex = 20;
            this.cbImageApplyCellSize.Text = "图片适应单元格大小";
            this.cbImageApplyCellSize.UseVisualStyleBackColor = true;
            this.cbImageApplyCellSize.CheckedChanged += new System.EventHandler(this.cbImageApplyCellSize_CheckedChanged);
            // 
            // cbFormApplyCellSize
            // 
            this.cbFormApplyCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbFormApplyCellSize.AutoSize = true;
            this.cbFormApplyCellSize.Location = new System.Drawing.Point(162, 443);
            this.cbFormApplyCellSize.Name = "cbFormApplyCellSize";
            this.cbFormApplyCellSize.Size = new System.Drawing.Size(132, 16);
            this.cbFormApplyCellSize.TabIndex = 21;
            this.cbFormApplyCellSize.Text = "窗口适应单元格大小";
            this.cbFormApplyCellSize.UseVisualStyleBackColor = true;
            this.cbFormApplyCellSize.CheckedChanged += new System.EventHandler(this.cbFormApplyCellSize_CheckedChanged);
            // 
            // frmDrawImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 493);
            this.FormText = "绘图";
            this.Name = "frmDrawImage";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.ShowIcon = false;
            this.Text = "frmDrawImage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDrawImage_FormClosing);
            this.Load += new System.EventHandler(this.frmDrawImage_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.panelCenter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// The caller must set Cell before the buttons are used, and may set SelectedDateTime to
    /// preselect a date.
    /// </summary>
    public class frmSelectDateTime : BForm
    {
        private System.Windows.Forms.MonthCalendar monthCalendarSelected;

        /// <summary>
        /// Empty means no date has been chosen yet; btnOK_Click then uses today's date.
        /// </summary>
        public string SelectedDateTime
        {
            get;
            set;
        }=string.Empty;

        public frmSelectDateTime()
        {
            InitializeComponent();
            this.ShowBoxMax = false;
            this.ShowBoxMin = false;
            this.ShowBoxControl = false;
        }

        public FarPoint.Win.Spread.Cell Cell
        {
            get;
            set;
        }
      
        /// <summary>
        /// Today is always marked on the calendar. A preset string that parses as a date becomes
        /// the selected date; otherwise the calendar keeps its default selection.
        /// </summary>
        private void frmSelectDateTime_Load(object sender, EventArgs e)
        {
            this.monthCalendarSelected.TodayDate = DateTime.Today;
            DateTime dtTemp;
            bool bStatus=DateTime.TryParse(this.SelectedDateTime, out dtTemp);
            if (this.SelectedDateTime != null && bStatus)
            {
                this.monthCalendarSelected.SetDate(dtTemp);
            }

           
        }

        /// <summary>
        /// Resets the cell to the blank date placeholder and the shared bind-info colour instead of
        /// writing a date.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Cell.Text = "年 月 日";
            this.Cell.BackColor = Function.ColorBindInfo;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            // If the user never picked a date, today's date is written in the same four-digit
            // year, two-digit month and day format.
            if (this.SelectedDateTime == string.Empty)
            {
                this.SelectedDateTime=System.DateTime.Now.ToString("yyyy年MM月dd日");
            }

            this.Cell.Text = this.SelectedDateTime;
            this.Cell.BackColor = System.Drawing.Color.White;
            this.Close();
        }

        /// <summary>
        /// Only this handler stores a pick, so a date preselected in Load does not change
        /// SelectedDateTime until the user chooses a date.
        /// </summary>
        private void monthCalendarSelected_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.SelectedDateTime = e.Start.ToString("yyyy年MM月dd日");
            
        }

        private void monthCalendarSelected_DateChanged(object sender, DateRangeEventArgs e)
        {
            
        }

        #region 代码生成的组件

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
            this.monthCalendarSelected = new System.Windows.Forms.MonthCalendar();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.White;
            this.panelCenter.Controls.Add(this.monthCalendarSelected);
            this.panelCenter.Size = new System.Drawing.Size(231, 214);
            this.panelCenter.Controls.SetChildIndex(this.btnOK, 0);
            this.panelCenter.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelCenter.Controls.SetChildIndex(this.monthCalendarSelected, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.Location = new System.Drawing.Point(23, 187);
            this.btnCancel.Text = "清除日期";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Location = new System.Drawing.Point(127, 187);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // monthCalendarSelected
            // 
            this.monthCalendarSelected.Location = new System.Drawing.Point(6, 3);
            this.monthCalendarSelected.Name = "monthCalendarSelected";
            this.monthCalendarSelected.TabIndex = 21;
            this.monthCalendarSelected.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarSelected_DateChanged);
            this.monthCalendarSelected.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarSelected_DateSelected);
            // 
            // frmSelectDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 242);
            this.FormText = "选择日期";
            this.Name = "frmSelectDateTime";
            this.ShowBoxClose = true;
            this.ShowBoxControl = true;
            this.ShowBoxMax = true;
            this.ShowBoxMin = true;
            this.ShowButtonCancel = true;
            this.ShowButtonOK = true;
            this.Text = "frmSelectDateTime";
            this.Load += new System.EventHandler(this.frmSelectDateTime_Load);
            this.Controls.SetChildIndex(this.panelCenter, 0);
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
