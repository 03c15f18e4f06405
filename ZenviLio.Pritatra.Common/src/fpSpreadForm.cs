/*
 * Hosts one FpSpread grid in a form and uses it as a workspace to copy sheets and to turn files or
 * byte arrays into a saved stream of the grid's first sheet. The byte-array methods write the
 * bytes to a file through Function.ByteArray2File, load that file into the grid, save sheet 0 into
 * a rewound MemoryStream and delete the file. OpenFile does the same for a given path, and first
 * renames that sheet so it does not clash with sheet names in another FpSpread. Every method works
 * on the same SpreadGrid instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using GrapeCity.Spreadsheet.Win;
using System.Drawing;
using System.IO;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.ComponentModel;


namespace ZenviLio.Pritatra.Common
{
    public class fpSpreadForm : Form
    {

        private FarPoint.Win.Spread.SheetView SpreadGrid_Sheet1;
        /// <summary>
        /// fpSpread
        /// </summary>
        /// 
        public FarPoint.Win.Spread.FpSpread SpreadGrid;
        private System.ComponentModel.IContainer components = null;

        public fpSpreadForm()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Returns the same instance as the public SpreadGrid field.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread SpreadControl
        {
            get
            {
                return this.SpreadGrid;
            }
        }

        #region 根据SPREAD设置新的SPREAD
        public void CopySheets(FarPoint.Win.Spread.FpSpread spread)
        {

            // Existing sheets are removed first, so afterwards the grid holds only clones of
            // spread's sheets, in the same order.
            this.SpreadGrid.Sheets.Clear();
            foreach (FarPoint.Win.Spread.SheetView sheet in spread.Sheets)
            {
                // Works on a clone, so the print and protection changes below leave the source
                // spread's sheets unchanged.
                FarPoint.Win.Spread.SheetView pSheet = sheet.Clone();
                Function.ClearBackColor(pSheet, false);
                // Turns on smart printing with a one-page-tall, one-page-wide limit; only the
                // paper size is carried over from the source sheet's print settings.
                pSheet.PrintInfo.UseSmartPrint = true;
                pSheet.PrintInfo.SmartPrintPagesTall = 1;
                pSheet.PrintInfo.SmartPrintPagesWide = 1;
                pSheet.PrintInfo.PaperSize = sheet.PrintInfo.PaperSize;

                // Margins in millimetres (left 20, top 15, right 10, bottom 15) are converted by
                // Function.MillimetersToInchP100 and rounded to int.
                pSheet.PrintInfo.Margin.Left = Convert.ToInt32(Function.MillimetersToInchP100(20));
                pSheet.PrintInfo.Margin.Top = Convert.ToInt32(Function.MillimetersToInchP100(15));
                pSheet.PrintInfo.Margin.Right = Convert.ToInt32(Function.MillimetersToInchP100(10));
                pSheet.PrintInfo.Margin.Bottom = Convert.ToInt32(Function.MillimetersToInchP100(15));

                // Copies are unprotected whatever the source sheet's protection is.
                pSheet.Protect = false;
                this.SpreadGrid.Sheets.Add(pSheet);
            }

        }
        #endregion 根据SPREAD设置新的SPREAD

        #region 转为单个SHEET的二进制
        public MemoryStream OpenBytesNew(byte[] bytes, TableObjectFileType fileType)
        {
            // The bytes go through a file on disk because the grid is loaded by file name.
            string strFileName = Function.ByteArray2File(bytes, fileType);
            this.SpreadGrid.Open(strFileName);
            MemoryStream pMemoryStream = new MemoryStream();
            // Only sheet 0 is saved, however many sheets the file loaded.
            this.SpreadGrid.Sheets[0].Save(pMemoryStream, false);
            // Rewound so callers read from the start of the stream.
            pMemoryStream.Position = 0;
            try
            {
                // A failed delete is ignored, and the stream is returned either way.
                File.Delete(strFileName);
            }
            catch
            {
            }
            return pMemoryStream;
        }
        #endregion 转为单个SHEET的二进制

        #region 转为二进制
        /// <summary>
        /// Same steps as OpenBytesNew: write the file, load it, save sheet 0, rewind the stream,
        /// delete the file.
        /// </summary>
        public MemoryStream OpenBytes(byte[] bytes, TableObjectFileType fileType)
        {
            string strFileName = Function.ByteArray2File(bytes, fileType);
            this.SpreadGrid.Open(strFileName);
            MemoryStream pMemoryStream = new MemoryStream();
            this.SpreadGrid.Sheets[0].Save(pMemoryStream, false);
            pMemoryStream.Position = 0;
            try
            {
                File.Delete(strFileName);
            }
            catch
            {
            }
            return pMemoryStream;
        }
        #endregion 转为二进制

        #region 打开数据流
        /// <summary>
        /// 打开数据流
        /// </summary>
        /// <param name="stream"></param>
        public void OpenStream(Stream stream)
        {
            SpreadGrid.Open(stream);
        }
        #endregion 打开数据流

        #region 打开EXCEL数据流
        /// <summary>
        /// 打开EXCEL流
        /// </summary>
        /// <param name="stream"></param>
        public void OpenExcel(Stream stream)
        {
            // Excel-format counterpart of OpenStream, using no open flags.
            SpreadGrid.OpenExcel(stream, FarPoint.Excel.ExcelOpenFlags.NoFlagsSet);
        }
        #endregion 打开EXCEL数据流

        #region 打开文件
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="fpSpread"></param>
        /// <param name="strfilename"></param>
        /// <returns></returns>
        public MemoryStream OpenFile(FarPoint.Win.Spread.FpSpread fpSpread, String strfilename, bool IsDeleteFile = true)
        {
            // Case-insensitive suffix test: a name ending in "xml" loads with Open, and any other
            // name is treated as an Excel file.
            if (strfilename.ToLower().EndsWith("xml"))
            {
                SpreadGrid.Open(strfilename);
            }
            else
            {
                SpreadGrid.OpenExcel(strfilename);
            }
            // The new name is checked against fpSpread's sheets, not SpreadGrid's. For example,
            // "Report.xls", when "Report" and "Report1" already exist, gives "Report2".
            String sheetname = Path.GetFileNameWithoutExtension(strfilename);
            String orgSheetName = sheetname;
            int i = 1;
            while (ExistSheetName(fpSpread, sheetname))
            {
                // The counter is appended to the original name each time, so candidates run
                // Report1, Report2, and never Report12.
                sheetname = String.Format("{0}{1}", orgSheetName, i);
                i++;
            }
            SpreadGrid.Sheets[0].SheetName = sheetname;
            MemoryStream stream = new MemoryStream();
            SpreadGrid.Sheets[0].Save(stream, false);
            stream.Position = 0;

            // Callers that pass false keep their file.
            if (IsDeleteFile)
            {
                try
                {
                    File.Delete(strfilename);
                }
                catch
                {
                }
            }
            return stream;
        }
        #endregion 打开文件

        #region 判断SHEET名称是否存在

        /// <summary>
        /// Exact, case-sensitive comparison that stops at the first match.
        /// </summary>
        private bool ExistSheetName(FarPoint.Win.Spread.FpSpread fpSpread, string sheetname)
        {
            bool _bool = false;
            foreach (FarPoint.Win.Spread.SheetView sheet in fpSpread.Sheets)
            {
                if (sheet.SheetName == sheetname)
                {
                    _bool = true;
                    break;
                }
            }

            return _bool;
        }
        #endregion 判断SHEET名称是否存在

        #region Dispose
        /// <summary>
        /// Disposes designer components only on explicit disposal, then the base form, which also
        /// disposes child controls such as SpreadGrid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region 初始化组件
        /// <summary>
        /// 初始化组件
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.SpreadGrid = new FarPoint.Win.Spread.FpSpread();
            this.SpreadGrid_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize) (this.SpreadGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.SpreadGrid_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // SpreadGrid
            // 
            this.SpreadGrid.AccessibleDescription = "";
            this.SpreadGrid.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (192)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this.SpreadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpreadGrid.Location = new System.Drawing.Point(0, 0);
            this.SpreadGrid.Name = "SpreadGrid";
            this.SpreadGrid.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.SpreadGrid_Sheet1});
            this.SpreadGrid.Size = new System.Drawing.Size(753, 390);
            this.SpreadGrid.TabIndex = 4;
            this.SpreadGrid.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            // 
            // SpreadGrid_Sheet1
            // 
            this.SpreadGrid_Sheet1.Reset();
            this.SpreadGrid_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.SpreadGrid_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerFooterDefaultEnhanced";
            this.SpreadGrid_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.SpreadGrid_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.SpreadGrid_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpreadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 390);
            this.Controls.Add(this.SpreadGrid);
            this.Name = "fpSpreadForm";
            this.Text = "fpSpreadForm";
            ((System.ComponentModel.ISupportInitialize) (this.SpreadGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.SpreadGrid_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
