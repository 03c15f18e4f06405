/*
 * Binds spreadsheet template cells to data sources and checks and manages the template's page
 * layout. ManualBindButton styles the ribbon buttons, gives them lookup codes in Tag and wires
 * three of the click handlers. Each binding handler then writes a "kind,code" string into the
 * active cell's Tag and colours that cell. ShowPrint copies a template's print settings into the
 * page controls and sets m_Paper_Width and m_Paper_Height in millimetres. CheckSpreadGridHeight
 * and CheckSpreadGridWidth measure against those sizes, so they give page-accurate marks only
 * after ShowPrint has run for the current template. Print and preview share one PrintForm held in
 * m_PrintForm.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxElviTia;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using ZenviLio.Pritatra.Common;
using ElviTia;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 模板管理
    /// </summary>
    public partial class frmTempletManage : BForm
    {
        /// <summary>
        /// Walks every ribbon tab and picks its branch by the tab caption's prefix. Each
        /// RibbonButton it finds loses its images, is fixed to large size and gets its own caption
        /// as tooltip. Only the engineering, system and common-information groups look a code up by
        /// caption, store it in Tag and attach a click handler. The other panels either get fixed
        /// Tag strings or styling alone. Items that are not RibbonButton are skipped.
        /// </summary>
        private void ManualBindButton()
        {
            foreach (RibbonTab tab in ribbon1.Tabs)
            {
                //初始化工程信息

                if (tab.Text.StartsWith("工程信息"))
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        foreach (RibbonItem item in panel.Items)
                        {
                            RibbonButton button = item as RibbonButton;
                            if (button != null)
                            {
                                #region button-common
                                button.Image = null;
                                button.SmallImage = null;
                                button.MaxSizeMode = RibbonElementSizeMode.Large;
                                button.MinSizeMode = RibbonElementSizeMode.Large;
                                button.ToolTip = button.Text;
                                // Find returns null when no entry's ClassName2 equals the caption.
                                // The Tag is then left as it was, and the click handler formats
                                // whatever value Tag still holds.
                                var item1 = EngineerItemList.Find(ei => ei.ClassName2 == button.Text);
                                if (item1 != null)
                                {
                                    button.Tag = item1.ClassCode;
                                }
                                #endregion
                                // Removing the handler before adding it keeps exactly one
                                // subscription when this method runs more than once. Removing a
                                // handler that was never attached does nothing.
                                button.Click -= EngneerInfoButtonClick;
                                button.Click += EngneerInfoButtonClick;
                            }
                        }
                    }
                }
                //初始化系统信息
                else if (tab.Text.StartsWith("系统信息"))
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        foreach (RibbonItem item in panel.Items)
                        {
                            RibbonButton button = item as RibbonButton;
                            if (button != null)
                            {
                                #region button-common
                                button.Image = null;
                                button.SmallImage = null;
                                button.MaxSizeMode = RibbonElementSizeMode.Large;
                                button.MinSizeMode = RibbonElementSizeMode.Large;
                                button.ToolTip = button.Text;
                                // Matching is by exact, case-sensitive text. A button whose
                                // caption has no entry in listSystemInfo keeps its previous Tag.
                                var item1 = listSystemInfo.Find(si => si.NodeText == button.Text);
                                if (item1 != null)
                                {
                                    button.Tag = item1.NodeCode;
                                }
                                #endregion
                                button.Click -= SystemInfoButtonClick;
                                button.Click += SystemInfoButtonClick;
                            }
                        }
                    }
                }
                //初始化通用信息及其它
                else if (tab.Text.StartsWith("通用信息及其它"))
                {

                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        // Panels inside this tab are matched by exact caption, unlike tabs, which
                        // only need a matching prefix.
                        if (panel.Text == "通用信息")
                        {
                            foreach (RibbonItem item in panel.Items)
                            {
                                RibbonButton button = item as RibbonButton;
                                if (button != null)
                                {
                                    #region button-common
                                    button.Image = null;
                                    button.SmallImage = null;
                                    button.MaxSizeMode = RibbonElementSizeMode.Large;
                                    button.MinSizeMode = RibbonElementSizeMode.Large;
                                    button.ToolTip = button.Text;
                                    // The lookup uses listCommonInfo, not listSystemInfo, even
                                    // though both lists are searched by NodeText and yield
                                    // NodeCode.
                                    var item1 = listCommonInfo.Find(si => si.NodeText == button.Text);
                                    if (item1 != null)
                                    {
                                        button.Tag = item1.NodeCode;
                                    }
                                    #endregion
                                    button.Click -= CommonInfoButtonClick;
                                    button.Click += CommonInfoButtonClick;
                                }
                            }
                        }
                        else if (panel.Text == "其它")
                        {
                            foreach (RibbonItem item in panel.Items)
                            {
                                RibbonButton button = item as RibbonButton;
                                if (button != null)
                                {
                                    // Buttons in this panel get fixed Tag strings by caption
                                    // instead of a lookup. A caption outside the five listed keeps
                                    // its old Tag. No click handler is attached in this branch.
                                    if (button.Text == "时间")
                                    {
                                        button.Tag = "DateTime";
                                    }
                                    else if (button.Text == "房建编号1")
                                    {
                                        button.Tag = "Number-GD-1";
                                    }
                                    else if (button.Text == "房建编号2")
                                    {
                                        button.Tag = "Number-GD-2";
                                    }
                                    else if (button.Text == "房建编号3")
                                    {
                                        button.Tag = "Number-GD-3";
                                    }
                                    else if (button.Text == "安全编号1")
                                    {
                                        button.Tag = "Number-GDAQ";
                                    }
                                    #region button-common
                                    button.Image = null;
                                    button.SmallImage = null;
                                    button.MaxSizeMode = RibbonElementSizeMode.Large;
                                    button.MinSizeMode = RibbonElementSizeMode.Large;
                                    button.ToolTip = button.Text;
                                    #endregion
                                }
                            }
                        }
                        else if (panel.Text == "自定义")
                        {
                            foreach (RibbonItem item in panel.Items)
                            {
                                RibbonButton button = item as RibbonButton;
                                if (button != null)
                                {
                                    // Only the one listed caption receives a Tag here. Every other
                                    // button in this panel is styled only.
                                    if (button.Text == "安全检查评分项目分值单元格")
                                    {
                                        button.Tag = "GDAQ2030301_ItemScoreCell";
                                    }
                                    #region button-common
                                    button.Image = null;
                                    button.SmallImage = null;
                                    button.MaxSizeMode = RibbonElementSizeMode.Large;
                                    button.MinSizeMode = RibbonElementSizeMode.Large;
                                    button.ToolTip = button.Text;
                                    #endregion
                                }
                            }
                        }
                    }
                }
                //初始化土建汇总
                else if (tab.Text.StartsWith("土建施工汇总"))
                {

                    // Buttons in this and the two following tabs only receive the common styling,
                    // with no Tag and no handler.
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        foreach (RibbonItem item in panel.Items)
                        {
                            RibbonButton button = item as RibbonButton;
                            if (button != null)
                            {
                                #region button-common
                                button.Image = null;
                                button.SmallImage = null;
                                button.MaxSizeMode = RibbonElementSizeMode.Large;
                                button.MinSizeMode = RibbonElementSizeMode.Large;
                                button.ToolTip = button.Text;
                                #endregion
                            }
                        }
                    }
                }
                //初始化安全检查
                else if (tab.Text.StartsWith("建筑安全"))
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        foreach (RibbonItem item in panel.Items)
                        {
                            RibbonButton button = item as RibbonButton;
                            if (button != null)
                            {
                                #region button-common
                                button.Image = null;
                                button.SmallImage = null;
                                button.MaxSizeMode = RibbonElementSizeMode.Large;
                                button.MinSizeMode = RibbonElementSizeMode.Large;
                                button.ToolTip = button.Text;
                                #endregion
                            }
                        }
                    }
                }
                //初始化建筑沉降
                else if (tab.Text.StartsWith("建筑物沉降观测"))
                {
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        foreach (RibbonItem item in panel.Items)
                        {
                            RibbonButton button = item as RibbonButton;
                            if (button != null)
                            {
                                #region button-common
                                button.Image = null;
                                button.SmallImage = null;
                                button.MaxSizeMode = RibbonElementSizeMode.Large;
                                button.MinSizeMode = RibbonElementSizeMode.Large;
                                button.ToolTip = button.Text;
                                #endregion
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes "5," plus the button's Tag into the active cell's Tag and paints the cell with
        /// Function.ColorBindInfo to show it is bound. A button tagged "X1" yields "5,X1". Any
        /// earlier binding on that cell is overwritten. Nothing happens when there is no active
        /// cell. The sender must be a RibbonButton with a non-null Tag.
        /// </summary>
        private void CommonInfoButtonClick(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("5,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        /// <summary>
        /// Same binding as CommonInfoButtonClick but with prefix "1". An engineering code "C02" in
        /// the button's Tag yields the cell Tag "1,C02".
        /// </summary>
        private void EngneerInfoButtonClick(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("1,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        /// <summary>
        /// Same binding with prefix "4", used for buttons that ManualBindButton tagged from
        /// listSystemInfo.
        /// </summary>
        private void SystemInfoButtonClick(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("4,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        /// <summary>
        /// 绑定日期时间
        /// </summary>
        private void rButtonDatetime_Click(object sender, EventArgs e)
        {
            // Writes prefix "6" and the button's Tag. With the Tag "DateTime" that
            // ManualBindButton gives the "时间" button, the cell Tag becomes "6,DateTime".
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("6,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        /// <summary>
        /// 绑定安全编号1
        /// </summary>
        private void rButtonAQNO1_Click(object sender, EventArgs e)
        {
            // Writes prefix "2". With the Tag "Number-GDAQ" that ManualBindButton gives the
            // "安全编号1" button, the cell Tag becomes "2,Number-GDAQ".
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("2,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        /// <summary>
        /// This handler and the next two are identical and all write prefix "3". The resulting cell
        /// Tag differs only by the sender's Tag, for example "3,Number-GD-1" against
        /// "3,Number-GD-2".
        /// </summary>
        private void rButtonGDJZNO1_Click(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("3,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        private void rButtonGDJZNO2_Click(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("3,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }

        private void rButtonGDJZNO3_Click(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("3,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }
       

       
        /// <summary>
        /// Writes prefix "100". With the Tag from the "自定义" panel, the cell Tag becomes
        /// "100,GDAQ2030301_ItemScoreCell".
        /// </summary>
        private void rButtonGDAQ2030301_ItemScoreCell_Click(object sender, EventArgs e)
        {
            var button = sender as RibbonButton;
            if (fpSpreadTemplet.ActiveSheet.ActiveCell == null)
                return;

            fpSpreadTemplet.ActiveSheet.ActiveCell.Tag = string.Format("100,{0}", button.Tag.ToString());
            fpSpreadTemplet.ActiveSheet.ActiveCell.BackColor = Function.ColorBindInfo;
        }
        /// <summary>
        /// Applies a NumberCellType with a leading zero and no fixed decimal places to the first
        /// selected range only; any further selections are ignored. A range of -1 in Row or Column
        /// stands for whole columns or whole rows. A range with both set to -1 covers the whole
        /// sheet, and that case changes nothing.
        /// </summary>
        private void rButtonZeroNoDisplay_Click(object sender, EventArgs e)
        {
            NumberCellType type = new NumberCellType();
            type.LeadingZero = LeadingZero.Yes;
            type.FixedPoint = false;
            CellRange[] scr = fpSpreadTemplet.ActiveSheet.GetSelections();
            if (scr == null || scr.Length == 0)
            {
                return;
            }
            CellRange visualRange = scr[0];
            if (visualRange.Row == -1 && visualRange.Column == -1)
            {
            }
            else if (visualRange.Row == -1)
            {
                // The last index is start plus count minus one: Column 3 with ColumnCount 2 sets
                // columns 3 and 4.
                fpSpreadTemplet.ActiveSheet.Columns[visualRange.Column, visualRange.Column + visualRange.ColumnCount - 1].CellType = type;
            }
            else if (visualRange.Column == -1)
            {
                fpSpreadTemplet.ActiveSheet.Rows[visualRange.Row, visualRange.Row + visualRange.RowCount - 1].CellType = type;
            }
            else
            {
                // For a block with Row 2, Column 1, RowCount 3 and ColumnCount 2, the range spans
                // cells (2,1) through (4,2).
                int iEndRow = visualRange.Row + visualRange.RowCount - 1;
                int iEnlCol = visualRange.Column + visualRange.ColumnCount - 1;
                Cell cell = fpSpreadTemplet.ActiveSheet.Cells[visualRange.Row, visualRange.Column, iEndRow, iEnlCol];
                cell.CellType = type;
            }
        }

        private void fpSpreadTemplet_CellClick(object sender, CellClickEventArgs e)
        {

        }

        #region 打印设置
        /// <summary>
        /// 打印
        /// </summary>
        private void rbPrint_Click(object sender, EventArgs e)
        {
            // One PrintForm is reused across clicks and is rebuilt only when none exists or the
            // previous one has been disposed. The template and settings are then pushed into it on
            // every click, because a reused form still holds the last template.
            m_Templet = tvTemplet.SelectedNode.Tag as TempletTable;
            if (m_PrintForm == null || m_PrintForm.IsDisposed)
            {
                m_PrintForm = new PrintForm(fpSpreadTemplet, m_Templet,m_UserRight);
            }

            m_PrintForm.RefreshTempletTable(m_Templet);
            m_PrintForm.PrintFormLoad(SystemSet);
            m_PrintForm.Show(this.ParentForm);
            m_PrintForm.BringToFront();
            // The position comes from the two forms' sizes. A 1000-pixel-wide form and a
            // 400-pixel-wide print form give x = 1000/2 - 400/2 = 300, and y follows the same way
            // from the heights.
            m_PrintForm.Location = new System.Drawing.Point(this.Width / 2 - m_PrintForm.Width / 2, this.Height / 2 - m_PrintForm.Height / 2);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void rbPreview_Click(object sender, EventArgs e)
        {
            // Returns when the selected node's Tag is not a TempletTable. Otherwise it prepares
            // the shared PrintForm the same way as rbPrint_Click and calls PrintSheet with the
            // second argument true, without showing the form.
            m_Templet = tvTemplet.SelectedNode.Tag as TempletTable;
            if (m_Templet == null)
                return;

            if (m_PrintForm == null || m_PrintForm.IsDisposed)
            {
                m_PrintForm = new PrintForm(fpSpreadTemplet, m_Templet, m_UserRight);
            }

            m_PrintForm.RefreshTempletTable(m_Templet);
            m_PrintForm.PrintFormLoad(SystemSet);
            m_PrintForm.PrintSheet(fpSpreadTemplet, true);
        }
        #endregion
        
        /// <summary>
        /// Copies the template's orientation, paper type and margins into the ribbon controls. It
        /// also sets m_Paper_Width and m_Paper_Height in millimetres, swapped for landscape, so A4
        /// landscape gives 297 by 210. For a paper type other than A3 or A4, both sizes and the
        /// combo box keep their previous values, and the tooltip still names A4.
        /// </summary>
        private void ShowPrint(TempletTable templet)
        {
            if (templet.SheetPrintInfo.PrintOrientation == PrintOrientation.Portrait)
            {
                rbPortrait.Checked = true;
            }
            else if (templet.SheetPrintInfo.PrintOrientation == PrintOrientation.Landscape)
            {
                rbLandscape.Checked = true;
            }

            string paperstr = "A4";
            if (templet.SheetPrintInfo.PaperType == PaperSizeType.A3)
            {
                if (templet.SheetPrintInfo.PrintOrientation == PrintOrientation.Portrait)
                {
                    m_Paper_Width = 297;
                    m_Paper_Height = 420;
                }
                else
                {
                    m_Paper_Width = 420;
                    m_Paper_Height = 297;
                }
                paperstr = "A3";
                cbbPaperSize.SelectedIndex = cbbPaperSize.FindString("A3");
            }
            else if (templet.SheetPrintInfo.PaperType == PaperSizeType.A4)
            {
                if (templet.SheetPrintInfo.PrintOrientation == PrintOrientation.Portrait)
                {
                    m_Paper_Width = 210;
                    m_Paper_Height = 297;
                }
                else
                {
                    m_Paper_Width = 297;
                    m_Paper_Height = 210;
                }
                paperstr = "A4";
                cbbPaperSize.SelectedIndex = cbbPaperSize.FindString("A4");
            }
            // For A4 portrait the tooltip reads "应用A4纸的尺寸(纵向,宽: 210mm,高: 297mm)". Any orientation
            // other than Portrait is labelled "横向".
            rButtonApplyPaper.ToolTip = string.Format("应用{0}纸的尺寸({1},宽: {2}mm,高: {3}mm)", paperstr, templet.SheetPrintInfo.PrintOrientation == PrintOrientation.Portrait ? "纵向" : "横向", m_Paper_Width, m_Paper_Height);
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored margin lies
            // outside the control's Minimum and Maximum.
            numLeft.Value = templet.SheetPrintInfo.PrintLeft;
            numRight.Value = templet.SheetPrintInfo.PrintRight;
            numTop.Value = templet.SheetPrintInfo.PrintTop;
            numBottom.Value = templet.SheetPrintInfo.PrintBottom;
        }
        
        #region 导入
        /// <summary>
        /// 导入Excel
        /// </summary>
        private void rButtonInput_Click(object sender, EventArgs e)
        {
            // Lets the user pick one spreadsheet file. FilterIndex counts from 1, so 2 preselects
            // the xlsx filter. Cancelling leaves the sheet untouched.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = SystemSet.SaveAsETCDefaultPath;
            openFileDialog.Filter = "Excel 97-2003 工作簿(*.xls)|*.xls;|Excel 2007 工作簿(*.xlsx)|*.xlsx;|XML 电子表格(*.xml)|*.xml;";
            openFileDialog.Multiselect = false;
            openFileDialog.FilterIndex = 2;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The loader is chosen by the filter the user left selected, not by the file's
                // extension. Filter 3 loads through Open, and filters 1 and 2 load through
                // OpenExcel.
                if (openFileDialog.FilterIndex == 3)//xml 用打开功能导入
                {

                    fpSpreadTemplet.Open(openFileDialog.FileName);
                }
                else
                {
                    fpSpreadTemplet.OpenExcel(openFileDialog.FileName, ExcelOpenFlags.NoFlagsSet);
                }
                // Runs after both loaders so that either import path goes through the same
                // Function.ClearGridLineAndSetRowColumnCount step.
                Function.ClearGridLineAndSetRowColumnCount(fpSpreadTemplet);
            }

        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        private void rButtonExport_Click(object sender, EventArgs e)
        {
            // Passes the default save folder and the selected template node's caption to
            // Function.Export.
            Function.Export(fpSpreadTemplet, SystemSet.SaveAsETCDefaultPath, tvTemplet.SelectedNode.Text);
        }

        /// <summary>
        /// Reads the page controls back into the selected template's SheetPrintInfo and stores it
        /// with Update(). The fields are written before Update is called, so the in-memory object
        /// holds the edited values whether or not Update succeeds. Only success reassigns the
        /// node's Tag; failure shows an error box.
        /// </summary>
        private void btnSavePrintInfo_Click(object sender, EventArgs e)
        {
            m_Templet = tvTemplet.SelectedNode.Tag as TempletTable;
            // Enum.Parse requires the combo item's text to match a PaperSizeType member name
            // exactly, for example "A4". Any other text throws ArgumentException.
            m_Templet.SheetPrintInfo.PaperType = (PaperSizeType)Enum.Parse(typeof(PaperSizeType), cbbPaperSize.SelectedItem.ToString());
            m_Templet.SheetPrintInfo.PrintOrientation = rbLandscape.Checked ? PrintOrientation.Landscape : PrintOrientation.Portrait;
            // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to the
            // even value: 10.5 becomes 10 and 11.5 becomes 12.
            m_Templet.SheetPrintInfo.PrintLeft = Convert.ToInt32(numLeft.Value);
            m_Templet.SheetPrintInfo.PrintRight = Convert.ToInt32(numRight.Value);
            m_Templet.SheetPrintInfo.PrintTop = Convert.ToInt32(numTop.Value);
            m_Templet.SheetPrintInfo.PrintBottom = Convert.ToInt32(numBottom.Value);
            if (m_Templet.SheetPrintInfo.Update())
            {
                tvTemplet.SelectedNode.Tag = m_Templet;
            }
            else
            {
                MessageBox.Show(this, "属性保存失败，请稍后重试?", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Marks the first row that no longer fits on one printed page. The first pass undoes
        /// earlier marks. The second pass adds row heights until the total exceeds the printable
        /// height and paints that row and its header red. Any exception is written to the console
        /// and ends the check.
        /// </summary>
        private void CheckSpreadGridHeight()
        {
            try
            {
                foreach (FarPoint.Win.Spread.Row item in fpSpreadTemplet.ActiveSheet.Rows)
                {
                    // A row counts as previously marked if it is red or still carries the
                    // "isstartred" Tag. Its header then takes the colour of the header above it,
                    // or white for row 0.
                    if (item.BackColor == Color.Red || (item.Tag != null && item.Tag.ToString() == "isstartred"))
                    {
                        item.BackColor = Color.White;
                        if (item.Index == 0)
                        {
                            fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(item.Index, 0).BackColor = Color.White;
                        }
                        else
                        {
                            fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(item.Index, 0).BackColor = fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(item.Index - 1, 0).BackColor;
                        }
                    }
                }

                // Printable height is the paper height less the top and bottom margins, in
                // millimetres; A4 portrait with 20 mm top and 20 mm bottom passes 297 - 20 - 20 =
                // 257 to Function.MillimetersToPixels100, and row heights are compared against
                // that result. In landscape ShowPrint has already swapped the paper sizes, so the
                // same extent applies.
                float paperheight = Function.MillimetersToPixels100(m_Paper_Height - m_Templet.SheetPrintInfo.PrintTop - m_Templet.SheetPrintInfo.PrintBottom, false);
                // Example: printable height 1000 and rows 30 high. After indexes 0–32 the total is
                // 990, and index 33 brings it to 1020 > 1000, so row 33 is marked. Rows 0–32 have
                // any red cleared on the way.
                float totalheight = 0;
                for (int i = 0; i < fpSpreadTemplet.ActiveSheet.RowCount; i++)
                {
                    totalheight += fpSpreadTemplet.ActiveSheet.Rows[i].Height;
                    if (totalheight > paperheight)
                    {
                        fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(i, 0).BackColor = Color.Red;
                        fpSpreadTemplet.ActiveSheet.Rows[i].BackColor = Color.Red;
                        fpSpreadTemplet.ActiveSheet.Rows[i].Tag = "isstartred";
                        // Rows after the marked one that are still red from an earlier check are
                        // turned white, so only one row stays marked. The method then returns
                        // without visiting any further rows.
                        if (i < fpSpreadTemplet.ActiveSheet.RowCount - 1)
                        {
                            for (int j = i + 1; j < fpSpreadTemplet.ActiveSheet.RowCount; j++)
                            {
                                if (fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(j, 0).BackColor == Color.Red)
                                {
                                    fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(j, 0).BackColor = Color.White;
                                }
                                if (fpSpreadTemplet.ActiveSheet.Rows[j].BackColor == Color.Red)
                                {
                                    fpSpreadTemplet.ActiveSheet.Rows[j].BackColor = Color.White;
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        if (fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(i, 0).BackColor == Color.Red)
                        {
                            fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(i, 0).BackColor = Color.White;
                        }
                        if (fpSpreadTemplet.ActiveSheet.Rows[i].BackColor == Color.Red)
                        {
                            fpSpreadTemplet.ActiveSheet.Rows[i].BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Console.Write(exception.Message + exception.StackTrace);
            }
        }

        /// <summary>
        /// Works like CheckSpreadGridHeight across columns. Column widths are added against the
        /// paper width less the left and right margins, and true is passed to the conversion. A4
        /// portrait with 15 mm margins on each side gives 210 - 15 - 15 = 180 mm. The first column
        /// past that width, with its header, is painted red and tagged "isstartred".
        /// </summary>
        private void CheckSpreadGridWidth()
        {
            try
            {
                foreach (FarPoint.Win.Spread.Column item in fpSpreadTemplet.ActiveSheet.Columns)
                {
                    // Clears earlier column marks first. A marked column's header takes the colour
                    // of the header to its left, or white for column 0.
                    if (item.BackColor == Color.Red || (item.Tag != null && item.Tag.ToString() == "isstartred"))
                    {
                        item.BackColor = Color.White;
                        if (item.Index == 0)
                        {
                            fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, item.Index).BackColor = Color.White;
                        }
                        else
                        {
                            fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, item.Index).BackColor = fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, item.Index - 1).BackColor;
                        }
                    }
                }
                float paperheight = Function.MillimetersToPixels100(m_Paper_Width - m_Templet.SheetPrintInfo.PrintLeft - m_Templet.SheetPrintInfo.PrintRight, true);

                float totalheight = 0;
                for (int i = 0; i < fpSpreadTemplet.ActiveSheet.ColumnCount; i++)
                {
                    totalheight += fpSpreadTemplet.ActiveSheet.Columns[i].Width;
                    if (totalheight > paperheight)
                    {
                        fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, i).BackColor = Color.Red;
                        fpSpreadTemplet.ActiveSheet.Columns[i].BackColor = Color.Red;
                        fpSpreadTemplet.ActiveSheet.Columns[i].Tag = "isstartred";
                        // Later columns still red from an earlier check are reset to white, so
                        // only the first overflowing column stays marked.
                        if (i < fpSpreadTemplet.ActiveSheet.ColumnCount - 1)
                        {
                            for (int j = i + 1; j < fpSpreadTemplet.ActiveSheet.ColumnCount; j++)
                            {
                                if (fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, j).BackColor == Color.Red)
                                {
                                    fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, j).BackColor = Color.White;
                                }
                                if (fpSpreadTemplet.ActiveSheet.Columns[j].BackColor == Color.Red)
                                {
                                    fpSpreadTemplet.ActiveSheet.Columns[j].BackColor = Color.White;
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        if (fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, i).BackColor == Color.Red)
                        {
                            fpSpreadTemplet.ActiveSheet.ColumnHeader.Cells.Get(0, i).BackColor = Color.White;
                        }
                        if (fpSpreadTemplet.ActiveSheet.Columns[i].BackColor == Color.Red)
                        {
                            fpSpreadTemplet.ActiveSheet.Columns[i].BackColor = Color.White;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Console.Write(exception.Message + exception.StackTrace);
            }
        }
        #endregion
        /// <summary>
        /// 重置行颜色
        /// </summary>
        private void rButtonResetRowColor_Click(object sender, EventArgs e)
        {
            // Resets only the row header cells to white. Row backgrounds and any "isstartred" Tags
            // set by CheckSpreadGridHeight are left as they are.
            for (int i = 0; i < fpSpreadTemplet.ActiveSheet.RowCount; i++)
            {
                fpSpreadTemplet.ActiveSheet.RowHeader.Cells.Get(i, 0).BackColor = Color.White;
            }
        }
    }
}
