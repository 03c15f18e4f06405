/*
 * Loads one PrintInfo into the tabbed print-settings controls, writes the user's choices back into
 * that same object, and prints or previews spreadsheet sheets with it. The object comes from a
 * TempletTable or is passed in directly. PrintFormLoad has to run before the form is used, because
 * it fills the paper-size list that ApplyCurrentSetPrint reads. PrintSheet, PrintBatchSheet and
 * PrintSheetA3 all assign m_PrintInfo to the sheets they print. When the form was built from a
 * template, closing it writes the current settings back to that template. A non-preview print
 * locks the print button until timerPrint fires.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.ExcelIO;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using FarPoint.Win.Spread.Model;
using System.Drawing.Design;
using System.Drawing.Printing;

 

namespace ZenviLio.Pritatra.Business
{
    public partial class PrintForm : BForm
    {
        /// <summary>
        /// Public, and the sheet source that both buttons pass to PrintSheet.
        /// </summary>
        public FpSpread m_FpSpread;
        /// <summary>
        /// The single settings object shared by every method. PrintSheetA3 replaces it, so later
        /// saves and prints use the replacement.
        /// </summary>
        private PrintInfo m_PrintInfo = null;
        /// <summary>
        /// Null when the PrintInfo constructor is used and RefreshTempletTable has not been called;
        /// PrintForm_FormClosing then saves nothing.
        /// </summary>
        private TempletTable m_Templet = null;
        /// <summary>
        /// Only ChildUser is tested, in PrintSheet, to disable the print button of the preview
        /// window.
        /// </summary>
        private UserRightType m_UserRight = UserRightType.Default;
        /// <summary>
        /// A default PrintDocument whose PrinterSettings supply the paper-size names in
        /// LoadPaperType and the matching PaperSize objects in ApplyCurrentSetPrint.
        /// </summary>
        PrintDocument document = new PrintDocument();

        /// <summary>
        /// Takes its settings from the template, so they are saved back to it when the form closes.
        /// </summary>
        public PrintForm(FpSpread spread, TempletTable Templet, UserRightType UserRight)
        {
            InitializeComponent();
            this.ShowBoxControl = false;
            this.ShowBoxMax = false;
            this.ShowBoxMin = false;
            m_Templet = Templet;
            m_FpSpread = spread;
            m_PrintInfo = Templet.SheetPrintInfo.GetPrintInfo();
            m_UserRight = UserRight;
            cbbPrinter.Visible = false;
            labelPrinter.Visible = false;
        }

        /// <summary>
        /// Uses the given PrintInfo as-is and keeps no template, so closing the form does not
        /// persist changes.
        /// </summary>
        public PrintForm(FpSpread spread, PrintInfo printInfo, UserRightType UserRight)
        {
            InitializeComponent();
            this.ShowBoxControl = false;
            this.ShowBoxMax = false;
            this.ShowBoxMin = false;
            m_FpSpread = spread;
            m_PrintInfo = printInfo;
            m_UserRight = UserRight;
            cbbPrinter.Visible = false;
            labelPrinter.Visible = false;
        }

        /// <summary>
        /// Replaces the template and the settings but does not refresh the controls; call
        /// PrintFormLoad again to show the new values.
        /// </summary>
        public void RefreshTempletTable(TempletTable Templet)
        {
            m_Templet = Templet;
            m_PrintInfo = Templet.SheetPrintInfo.GetPrintInfo();
        }

        /// <summary>
        /// The printer combo is hidden in both constructors, so this handler only matters if it is
        /// shown again.
        /// </summary>
        private void cbbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPaperType();
        }

        /// <summary>
        /// Rebuilds the paper list from the current printer, falls back to a lone A4 entry, and
        /// makes sure an A3 entry exists.
        /// </summary>
        private void LoadPaperType()
        {
            cbbPaperSize.Items.Clear();

            // Without an installed printer there are no paper sizes; Mono throws instead of listing none.
            if (document.PrinterSettings.IsValid)
            {
                foreach (PaperSize ps in document.PrinterSettings.PaperSizes)
                {
                    cbbPaperSize.Items.Add(ps.PaperName);
                }
            }
            // No paper names means nothing could be read, so the user sees a hint and "A4" is
            // added to give the later FindString calls something to select.
            if (cbbPaperSize.Items.Count == 0)
            {
                MessageBox.Show(this, "请在 控制面板/管理工具/服务 中开启服务 Print Spooler,以便系统查找打印机相关信息.", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                cbbPaperSize.Items.Add("A4");
            }
            // A3 goes just before A4 when A4 is listed. For example, Letter, A4, B5 becomes
            // Letter, A3, A4, B5; without A4 it goes first.
            if (!cbbPaperSize.Items.Contains("A3"))
            {
                int index = cbbPaperSize.Items.IndexOf("A4");
                if (index >= 0)
                {
                    cbbPaperSize.Items.Insert(index, "A3");
                }
                else
                {
                    cbbPaperSize.Items.Insert(0, "A3");
                }
            }
        }

        /// <summary>
        /// Copies every field of m_PrintInfo into its control. It must be called before PrintSheet,
        /// because ApplyCurrentSetPrint reads the paper selection this method sets.
        /// </summary>
        public void PrintFormLoad(LocalSystemSet systemSet)
        {
            LoadPaperType();

            // FindString returns -1 when no entry starts with the name, and a SelectedIndex of -1
            // leaves no paper selected.
            if (m_PrintInfo.PaperSize != null)
            {
                cbbPaperSize.SelectedIndex = cbbPaperSize.FindString(m_PrintInfo.PaperSize.PaperName);
            }
            else
            {
                cbbPaperSize.SelectedIndex = cbbPaperSize.FindString("A4");
            }
            // Any orientation other than Landscape shows as portrait.
            if (m_PrintInfo.Orientation == PrintOrientation.Landscape)
            {
                rbLandscape.Checked = true;
            }
            else
            {
                rbPortrait.Checked = true;
            }
            // Only the group for the active scaling mode is loaded; the other numeric boxes keep
            // their designer defaults (100 percent, or 1 by 1 pages).
            if (m_PrintInfo.UseSmartPrint)
            {
                rbZoom2.Checked = true;
                numPagesTall.Value = m_PrintInfo.SmartPrintPagesTall;
                numPagesWide.Value = m_PrintInfo.SmartPrintPagesWide;
            }
            else
            {
                rbZoom1.Checked = true;
                // A stored factor of 1.5 shows as 150. The designer limits numZoomFactor to
                // 10–400, so only factors from 0.1 to 4 fit.
                numZoomFactor.Value = Convert.ToDecimal(m_PrintInfo.ZoomFactor) * 100;
            }
            // Margins are stored in hundredths of an inch and shown as whole millimetres;
            // ApplyCurrentSetPrint converts them back, so each round trip rounds twice.
            txtLeft.Text = Convert.ToInt32(Function.InchP100ToMillimeters(m_PrintInfo.Margin.Left)).ToString();
            txtTop.Text = Convert.ToInt32(Function.InchP100ToMillimeters(m_PrintInfo.Margin.Top)).ToString();
            txtRight.Text = Convert.ToInt32(Function.InchP100ToMillimeters(m_PrintInfo.Margin.Right)).ToString();
            txtBottom.Text = Convert.ToInt32(Function.InchP100ToMillimeters(m_PrintInfo.Margin.Bottom)).ToString();
            // Header and footer are shown unconverted, which matches ApplyCurrentSetPrint reading
            // them back unconverted.
            txtHead.Text = m_PrintInfo.Margin.Header.ToString();
            txtFoot.Text = m_PrintInfo.Margin.Footer.ToString();
            // Both means both boxes are checked, and ApplyCurrentSetPrint rebuilds the same four
            // cases from the two boxes.
            cbHorizontalCenter.Checked = (m_PrintInfo.Centering == Centering.Horizontal || m_PrintInfo.Centering == Centering.Both);
            cbVerticalCenter.Checked = (m_PrintInfo.Centering == Centering.Vertical || m_PrintInfo.Centering == Centering.Both);
            if (m_PrintInfo.PageOrder == PrintPageOrder.DownThenOver)
            {
                rbDownThenOver.Checked = true;
            }
            else
            {
                rbOverThenDown.Checked = true;
            }
            // A PrintType outside these four cases leaves every range button unchecked.
            switch (m_PrintInfo.PrintType)
            {
                case PrintType.All:
                    rbRangeAll.Checked = true;
                    break;
                case PrintType.CellRange:
                    rbRangeSelectCell.Checked = true;
                    break;
                case PrintType.CurrentPage:
                    rbRangeCurrentPage.Checked = true;
                    break;
                case PrintType.PageRange:
                    rbRangeFromTo.Checked = true;
                    break;
            }
            // -1 marks "no range stored", which shows as 0 to 0; rbRangeFromTo_CheckedChanged uses
            // the same marker.
            if (m_PrintInfo.PageStart != -1)
            {
                numPageFrom.Value = m_PrintInfo.PageStart;
                numPageTo.Value = m_PrintInfo.PageEnd;
            }
            else
            {
                numPageFrom.Value = 0;
                numPageTo.Value = 0;
            }
            cbShowColumnHeaders.Checked = m_PrintInfo.ShowColumnHeaders;
            cbShowRowHeaders.Checked = m_PrintInfo.ShowRowHeaders;
            cbShowGrid.Checked = m_PrintInfo.ShowGrid;
            cbShowBorder.Checked = m_PrintInfo.ShowBorder;
            cbShowShadows.Checked = m_PrintInfo.ShowShadows;
            cbShowColor.Checked = m_PrintInfo.ShowColor;
            cbUseMax.Checked = m_PrintInfo.UseMax;
            cbBestFitCols.Checked = m_PrintInfo.BestFitCols;
            // The combo index is the enum's integer value, and ApplyCurrentSetPrint casts the
            // index back the same way.
            cbbNotes.SelectedIndex = (int)m_PrintInfo.PrintNotes;
        }

        /// <summary>
        /// Set only by a real print and cleared only by timerPrint_Tick, so further print clicks
        /// are ignored until the timer fires.
        /// </summary>
        private bool IsPrinting = false;

        /// <summary>
        /// Applies the form's settings, then prints or previews the copy in fpForm.SpreadGrid
        /// according to the chosen range. Any exception is logged and not shown to the user.
        /// </summary>
        public void PrintSheet(FpSpread SpreadSource, bool IsPreview)
        {
            try
            {                
                // The finally block still runs on this early return and, for a real print, re-arms
                // the timer.
                if (IsPrinting)
                {
                    return;
                }
                if (!IsPreview)
                {
                    IsPrinting = true;                  
                }
                // Everything below prints from fpForm.SpreadGrid, not from SpreadSource; the two
                // are passed together to Function.ClearSheetBackColor first.
                fpSpreadForm fpForm = new fpSpreadForm();
                Function.ClearSheetBackColor(SpreadSource, fpForm.SpreadGrid);
                if (!IsPreview)
                {
                    btnOK.Text = "正在打印…";
                }
                // A rejected page range ends the call here; the finally block still restarts the
                // timer, which restores the button text.
                if (!ApplyCurrentSetPrint(IsPreview))
                {
                    return;
                }
                // The range choice made in ApplyCurrentSetPrint selects the branch; Preview was
                // set to IsPreview there.
                if (m_PrintInfo.PrintType == PrintType.All)
                {
                    if (m_PrintInfo.Preview)
                    {
                        // The preview shows only the active sheet, whereas the non-preview branch
                        // below prints every sheet.
                        fpForm.SpreadGrid.ActiveSheet.PrintInfo = m_PrintInfo;                        
                        PrintPreviewDialog dialog = new PrintPreviewDialog();
                        Form f = dialog as Form;
                        f.WindowState = FormWindowState.Maximized;
                        f.TopLevel = true;
                        f.TopMost = true;
                        // The preview toolbar and its print button are found by control name; if
                        // the toolbar is not found, printing from the preview stays possible.
                        if (m_UserRight == UserRightType.ChildUser)
                        {
                            ToolStrip tool = dialog.Controls["toolStrip1"] as ToolStrip;
                            if (tool != null)
                            {
                                tool.Items["printToolStripButton"].Enabled = false;
                            }
                        }
                        // The dialog must be attached before PrintSheet so the sheet opens in this
                        // customised window.
                        fpForm.SpreadGrid.SetPrintPreview(dialog);
                        fpForm.SpreadGrid.PrintSheet(fpForm.SpreadGrid.ActiveSheet);
                    }
                    else
                    {                        
                        // Every sheet receives the same PrintInfo instance, so all of them print
                        // with identical settings.
                        foreach (SheetView sheet in fpForm.SpreadGrid.Sheets)
                        {
                            sheet.PrintInfo = m_PrintInfo;
                            fpForm.SpreadGrid.PrintSheet(sheet);
                        }
                    }
                }
                else if (m_PrintInfo.PrintType == PrintType.CellRange)
                {

                }
                else if (m_PrintInfo.PrintType == PrintType.CurrentPage)
                {
                    // The active sheet is printed whether or not Preview is set; the Preview flag
                    // inside PrintInfo is what differs.
                    fpForm.SpreadGrid.ActiveSheet.PrintInfo = m_PrintInfo;
                    fpForm.SpreadGrid.PrintSheet(fpForm.SpreadGrid.ActiveSheet);
                }
                else if (m_PrintInfo.PrintType == PrintType.PageRange)
                {
                    if (m_PrintInfo.Preview)
                    {
                        fpForm.SpreadGrid.ActiveSheet.PrintInfo = m_PrintInfo;
                        fpForm.SpreadGrid.PrintSheet(fpForm.SpreadGrid.ActiveSheet);
                    }
                    else
                    {
                        // PageStart and PageEnd serve as sheet indexes here. For example, 2 to 5
                        // with 4 sheets prints sheets 2 and 3; a start of 0 prints nothing,
                        // because the loop also needs iPrint > 0.
                        for (int iPrint = m_PrintInfo.PageStart; iPrint <= m_PrintInfo.PageEnd && iPrint > 0 && iPrint < fpForm.SpreadGrid.Sheets.Count; iPrint++)
                        {
                            fpForm.SpreadGrid.Sheets[iPrint].PrintInfo = m_PrintInfo;
                            fpForm.SpreadGrid.PrintSheet(fpForm.SpreadGrid.Sheets[iPrint]);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; the user gets no message.
                Log.GetInstance().Error(ex);
            }
            finally
            {
                // Interval is in milliseconds, so the button stays locked for about two seconds.
                if (!IsPreview)
                {
                    timerPrint.Interval = 2000;
                    timerPrint.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Prints directly from SpreadSource, with sheet 0 as the master and sheets 1 onward as
        /// attendants, each PrintCount times.
        /// </summary>
        public void PrintBatchSheet(FpSpread SpreadSource, bool IsPreview, bool IsMaster, bool IsAttendant, int PrintCount)
        {
            try
            {
                // Printing goes ahead whatever ApplyCurrentSetPrint returns.
                ApplyCurrentSetPrint(IsPreview);
                if (IsMaster)
                {
                    Function.ClearBackColor(SpreadSource.Sheets[0], true);

                    SpreadSource.Sheets[0].PrintInfo = m_PrintInfo;
                    // All copies of sheet 0 print one after another before any attendant sheet.
                    for (int ic = 0; ic < PrintCount; ic++)
                    {
                        SpreadSource.PrintSheet(0, false);
                    }
                }
                if (IsAttendant)
                {
                    // Copies are collated: with PrintCount 2 and three sheets, the order is 1, 2,
                    // 1, 2. The background is cleared again on every pass.
                    for (int ic = 0; ic < PrintCount; ic++)
                    {
                        for (int i = 1; i < SpreadSource.Sheets.Count; i++)
                        {
                            Function.ClearBackColor(SpreadSource.Sheets[i], true);

                            SpreadSource.Sheets[i].PrintInfo = m_PrintInfo;
                            SpreadSource.PrintSheet(i, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Disables itself first, so it fires once per print and then unlocks the form.
        /// </summary>
        private void timerPrint_Tick(object sender, EventArgs e)
        {
            timerPrint.Enabled = false;
            IsPrinting = false;
            btnOK.Enabled = true;
            btnOK.Text = "打印";
        }

        /// <summary>
        /// The A3 entry builds a new PaperSize; any other name is looked up among the printer's
        /// paper sizes, and m_PrintInfo.PaperSize stays as it was when no match is found.
        /// Returns false when the page range is rejected.
        /// </summary>
        private bool ApplyCurrentSetPrint(bool IsPreview)
        {
            // With nothing selected, no printer paper can match by name, so the current PaperSize
            // is kept.
            string Item = cbbPaperSize.SelectedItem == null ? "" : cbbPaperSize.SelectedItem.ToString();
            if (Item == "A3")
            {
                m_PrintInfo.PaperSize = new PaperSize();
                m_PrintInfo.PaperSize.RawKind = 170;
                m_PrintInfo.PaperSize.PaperName = "A3";
                // The height gets 420 mm and the width 297 mm, both turned into hundredths of an
                // inch by Function.MillimetersToInchP100 and rounded to whole numbers.
                m_PrintInfo.PaperSize.Height = Convert.ToInt32(Function.MillimetersToInchP100(420));
                m_PrintInfo.PaperSize.Width = Convert.ToInt32(Function.MillimetersToInchP100(297));
            }
            else if (document.PrinterSettings.IsValid)
            {
                // The first size with an exactly equal name wins; the check is case-sensitive,
                // unlike FindString in PrintFormLoad.
                foreach (PaperSize ps in document.PrinterSettings.PaperSizes)
                {
                    if (ps.PaperName == Item)
                    {
                        m_PrintInfo.PaperSize = ps;
                        break;
                    }
                }
            }

            // If neither orientation button is checked, the previous orientation stays.
            if (rbLandscape.Checked)
            {
                m_PrintInfo.Orientation = PrintOrientation.Landscape;
            }
            else if (rbPortrait.Checked)
            {
                m_PrintInfo.Orientation = PrintOrientation.Portrait;
            }
            // Choosing the selected-cell range leaves PrintType as it was.
            if (rbRangeAll.Checked)
            {
                m_PrintInfo.PrintType = PrintType.All;
            }
            else if (rbRangeSelectCell.Checked)
            {
            }
            else if (rbRangeCurrentPage.Checked)
            {
                m_PrintInfo.PrintType = PrintType.CurrentPage;
            }
            else if (rbRangeFromTo.Checked)
            {
                m_PrintInfo.PrintType = PrintType.PageRange;
                int start = 0, end = 0;
                // An early return below leaves every later setting (margins, zoom, centering, page
                // order, Preview) at its previous value, and PrintSheet then stops without printing.
                if (!int.TryParse(numPageFrom.Value.ToString(), out start) || start < 1)
                {
                    MessageBox.Show(this, "页面范围错误", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    numPageFrom.Focus();
                    return false;
                }
                if (!int.TryParse(numPageTo.Value.ToString(), out end) || end < 1)
                {
                    MessageBox.Show(this, "页面范围错误", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    numPageTo.Focus();
                    return false;
                }
                m_PrintInfo.PageStart = Convert.ToInt32(numPageFrom.Value);
                m_PrintInfo.PageEnd = Convert.ToInt32(numPageTo.Value);
            }

            m_PrintInfo.ShowColumnHeaders = cbShowColumnHeaders.Checked;
            m_PrintInfo.ShowRowHeaders = cbShowRowHeaders.Checked;
            m_PrintInfo.ShowGrid = cbShowGrid.Checked;
            m_PrintInfo.ShowBorder = cbShowBorder.Checked;
            m_PrintInfo.ShowShadows = cbShowShadows.Checked;
            m_PrintInfo.ShowColor = cbShowColor.Checked;
            m_PrintInfo.UseMax = cbUseMax.Checked;
            m_PrintInfo.BestFitCols = cbBestFitCols.Checked;
            // The notes combo index maps straight to the enum, the reverse of the load in
            // PrintFormLoad.
            m_PrintInfo.PrintNotes = (PrintNotes)cbbNotes.SelectedIndex;
            // A new PrintMargin is built on every call; any side whose box is empty keeps the new
            // object's default value.
            PrintMargin margin = new PrintMargin();
            // An empty box is reset to "0" for display, and the margin side keeps its default.
            // Non-numeric text makes int.Parse throw, which PrintSheet catches and logs.
            if (txtLeft.Text == "")
            {
                txtLeft.Text = "0";
            }
            else
            {
                margin.Left = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtLeft.Text)));
            }
            if (txtRight.Text == "")
            {
                txtRight.Text = "0";
            }
            else
            {
                margin.Right = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtRight.Text)));
            }
            if (txtTop.Text == "")
            {
                txtTop.Text = "0";
            }
            else
            {
                margin.Top = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtTop.Text)));
            }
            if (txtBottom.Text == "")
            {
                txtBottom.Text = "0";
            }
            else
            {
                margin.Bottom = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtBottom.Text)));
            }
            if (txtHead.Text == "")
            {
                txtHead.Text = "0";
            }
            else
            {
                // Header and footer are taken as typed, with no millimetre conversion, mirroring
                // how PrintFormLoad shows them.
                margin.Header = Convert.ToInt32(txtHead.Text);
            }
            if (txtFoot.Text == "")
            {
                txtFoot.Text = "0";
            }
            else
            {
                margin.Footer = Convert.ToInt32(txtFoot.Text);
            }
            m_PrintInfo.Margin = margin;
            // The four centering cases come from two independent boxes, with Both checked first so
            // it is not mistaken for a single axis.
            if (cbVerticalCenter.Checked && cbHorizontalCenter.Checked)
            {
                m_PrintInfo.Centering = Centering.Both;
            }
            else if (cbHorizontalCenter.Checked)
            {
                m_PrintInfo.Centering = Centering.Horizontal;
            }
            else if (cbVerticalCenter.Checked)
            {
                m_PrintInfo.Centering = Centering.Vertical;
            }
            else
            {
                m_PrintInfo.Centering = Centering.None;
            }
            if (rbZoom1.Checked)
            {
                m_PrintInfo.UseSmartPrint = false;
                // Decimal division keeps fractions: 125 gives 1.25 before the conversion to float.
                m_PrintInfo.ZoomFactor = Convert.ToSingle(numZoomFactor.Value / 100);
            }
            else
            {
                m_PrintInfo.SmartPrintPagesTall = Convert.ToInt32(numPagesTall.Value);
                m_PrintInfo.SmartPrintPagesWide = Convert.ToInt32(numPagesWide.Value);
                m_PrintInfo.UseSmartPrint = true;
            }
            // With neither order button checked, the stored order is kept.
            if (rbDownThenOver.Checked)
            {
                m_PrintInfo.PageOrder = PrintPageOrder.DownThenOver;
            }
            else if (rbOverThenDown.Checked)
            {
                m_PrintInfo.PageOrder = PrintPageOrder.OverThenDown;
            }
            // PrintSheet branches on this flag after the call, so it must match the button that
            // was pressed.
            m_PrintInfo.Preview = IsPreview;
            m_PrintInfo.PrintShapes = true;            
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            Form f = dialog as Form;
            f.WindowState = FormWindowState.Maximized;
            return true;
        }

        /// <summary>
        /// The left button prints for real, which engages the IsPrinting lock and the timer.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            PrintSheet(m_FpSpread, false);
        }

        /// <summary>
        /// The right button runs the same path as a preview, which never locks the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            PrintSheet(m_FpSpread, true);
        }

        /// <summary>
        /// 打印单张A3纸
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="IsPreview"></param>
        public void PrintSheetA3(SheetView sheet, bool IsPreview)
        {
            // This replaces the shared settings object, so choices already loaded into the form
            // are not carried into this print.
            m_PrintInfo = new PrintInfo();
            PrintDocument dc = new PrintDocument();
            // The custom size is set only on this local document; below, the printer's own list is
            // searched for the same name.
            dc.DefaultPageSettings.PaperSize = new PaperSize("自定义纸张", 1169, 1654) { RawKind = 0 };
            // If the printer lists no size with this name, PaperSize keeps the default of the new
            // PrintInfo.
            foreach (PaperSize item in dc.PrinterSettings.PaperSizes)
            {
                if ("自定义纸张" == item.PaperName)//注意这里的Name名称要在记事本或Word中建立同样名字 或者填报也是同样名字 或者直接强制Name
                {
                    m_PrintInfo.PaperSize = item;//直接赋值给PaperSize   可能是预设值
                    break;
                }
            }

            // Scaling, centering and range settings keep the defaults of the new PrintInfo.
            m_PrintInfo.Orientation = PrintOrientation.Landscape;
            m_PrintInfo.PageOrder = PrintPageOrder.OverThenDown;
            m_PrintInfo.Preview = IsPreview; //false打印，true打印预览
            m_PrintInfo.ShowColumnHeaders = false;
            m_PrintInfo.ShowRowHeaders = false;
            // Margins are read from the text boxes exactly as in ApplyCurrentSetPrint, including
            // resetting empty boxes to "0".
            PrintMargin margin = new PrintMargin();
            if (txtLeft.Text == "")
            {
                txtLeft.Text = "0";
            }
            else
            {
                margin.Left = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtLeft.Text)));
            }
            if (txtRight.Text == "")
            {
                txtRight.Text = "0";
            }
            else
            {
                margin.Right = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtRight.Text)));
            }
            if (txtTop.Text == "")
            {
                txtTop.Text = "0";
            }
            else
            {
                margin.Top = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtTop.Text)));
            }
            if (txtBottom.Text == "")
            {
                txtBottom.Text = "0";
            }
            else
            {
                margin.Bottom = Convert.ToInt32(Function.MillimetersToInchP100(int.Parse(txtBottom.Text)));
            }
            if (txtHead.Text == "")
            {
                txtHead.Text = "0";
            }
            else
            {
                margin.Header = Convert.ToInt32(txtHead.Text);
            }
            if (txtFoot.Text == "")
            {
                txtFoot.Text = "0";
            }
            else
            {
                margin.Footer = Convert.ToInt32(txtFoot.Text);
            }
            m_PrintInfo.Margin = margin;
            // The sheet keeps this PrintInfo after the call.
            sheet.PrintInfo = m_PrintInfo;
            PrintPreviewDialog dialog = new PrintPreviewDialog();
            Form f = dialog as Form;
            f.WindowState = FormWindowState.Maximized;
            // The preview dialog is attached to the sheet's own spread, not to m_FpSpread.
            sheet.FpSpread.SetPrintPreview(dialog);
            sheet.FpSpread.PrintSheet(sheet);

        }

        private void rbRangeSelectCell_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void PrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved only for a form built from a template or given one through
            // RefreshTempletTable.
            if (m_Templet == null)
            {
                return;
            }
            // The settings are applied as a preview before saving; a rejected page range shows its
            // error box during closing, and what was applied so far is still saved.
            try
            {
                //打印信息            
                ApplyCurrentSetPrint(true);
                //保存打印信息
                m_Templet.UpdateSheetPrintInfo(m_PrintInfo);
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// Fires on both check and uncheck, so Checked is tested; a stored range of -1 leaves the
        /// boxes as they are.
        /// </summary>
        private void rbRangeFromTo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRangeFromTo.Checked && m_PrintInfo.PageStart != -1)
            {
                numPageFrom.Value = m_PrintInfo.PageStart;
                numPageTo.Value = m_PrintInfo.PageEnd;
            }
        }

    }
}
