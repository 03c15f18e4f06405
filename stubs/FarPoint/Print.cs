// 替代品：FarPoint Spread 的打印与打印预览（PrintSheet、SetPrintPreview）。
// 按 PrintInfo 把打印区域按整行整列分页，经 PrintDocument 打印或在预览对话框中显示；单元格由 SheetRenderer 绘制，与屏幕相同。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        private PrintPreviewDialog m_PrintPreview;

        // 测试用：不为 null 时由 PrintSheet 直接驱动这个控制器逐页记录，不送打印机也不预览
        // （Mono 的 PrintDocument.Print 在没有安装打印机时连预览控制器也拒绝）
        public PrintController PrintController { get; set; }

        public void PrintSheet(SheetView sheet)
        {
            Print(sheet, false);
        }

        // showPrintDialog 为 true 时先显示打印对话框，取消则不打印
        public void PrintSheet(int sheet, bool showPrintDialog)
        {
            Print(Sheets[sheet], showPrintDialog);
        }

        // PrintInfo.Preview 为 true 时在这个对话框中预览
        public void SetPrintPreview(PrintPreviewDialog dialog)
        {
            m_PrintPreview = dialog;
        }

        private void Print(SheetView sheet, bool showDialog)
        {
            PrintInfo info = sheet.PrintInfo ?? new PrintInfo();
            PrintMargin m = info.Margin ?? new PrintMargin();
            using (PrintDocument doc = new PrintDocument())
            {
                doc.DocumentName = sheet.SheetName;
                PageSettings ps = doc.DefaultPageSettings;
                PaperSize paper = info.PaperSize ?? ps.PaperSize;
                // Mono 的 PrintDocument 出页不看 Landscape（预览页仍是纵向，打印的续页被转向）：横向时不设它，改给宽高对调的纸张
                ps.PaperSize = paper = info.Orientation == PrintOrientation.Landscape ? new PaperSize(paper.PaperName, paper.Height, paper.Width) : paper;
                ps.Margins = new Margins(m.Left, m.Right, m.Top, m.Bottom);
                PrintJob job = new PrintJob(sheet, info, doc, paper);
                if (PrintController != null)
                {
                    job.Run(PrintController);
                }
                else if (info.Preview)
                {
                    PrintPreviewDialog dialog = m_PrintPreview ?? (m_PrintPreview = new PrintPreviewDialog());
                    dialog.Document = doc;
                    dialog.ShowDialog();
                }
                else if (!showDialog || ShowPrintDialog(doc))
                {
                    doc.Print();
                }
            }
        }

        private static bool ShowPrintDialog(PrintDocument doc)
        {
            using (PrintDialog dlg = new PrintDialog { Document = doc, UseEXDialog = true })
            {
                return dlg.ShowDialog() == DialogResult.OK;
            }
        }
    }

    // 一次打印：开始时按当时的纸张排版，之后每次 PrintPage 画下一页
    internal class PrintJob
    {
        private readonly SheetView m_Sheet;
        private readonly PrintInfo m_Info;
        private readonly PrintDocument m_Doc;
        private readonly PaperSize m_Paper;
        private PrintLayout m_Layout;
        private int m_Next;

        // paper 为排版用的纸张：Mono 在没有安装打印机时读 PageSettings.PaperSize 即抛出异常
        internal PrintJob(SheetView sheet, PrintInfo info, PrintDocument doc, PaperSize paper)
        {
            m_Sheet = sheet;
            m_Info = info;
            m_Doc = doc;
            m_Paper = paper;
            doc.BeginPrint += (s, e) => Begin();
            doc.PrintPage += (s, e) => Page(e, doc.PrintController.IsPreview);
        }

        private void Begin()
        {
            m_Layout = new PrintLayout(m_Sheet, m_Info, new Size(m_Paper.Width, m_Paper.Height));
            m_Next = 0;
        }

        private void Page(PrintPageEventArgs e, bool preview)
        {
            // 预览页本身就是每英寸 100 像素的位图；打印机用 300 dpi，图形原点在不可打印边处
            PointF hard = preview ? PointF.Empty : new PointF(e.PageSettings.HardMarginX, e.PageSettings.HardMarginY);
            m_Layout.Draw(e.Graphics, m_Next++, hard, preview ? 100 : 300);
            e.HasMorePages = m_Next < m_Layout.Pages.Count;
        }

        // 与 PrintDocument.Print 相同的调用顺序，只是页面尺寸取自排版而不向打印机查询
        internal void Run(PrintController pc)
        {
            PrintEventArgs pe = new PrintEventArgs();
            Begin();
            pc.OnStartPrint(m_Doc, pe);
            PrintPageEventArgs e;
            do
            {
                Rectangle bounds = new Rectangle(Point.Empty, m_Layout.PageSize), margins = m_Layout.Area;
                e = new PrintPageEventArgs(null, margins, bounds, m_Doc.DefaultPageSettings);
                e = new PrintPageEventArgs(pc.OnStartPage(m_Doc, e), margins, bounds, m_Doc.DefaultPageSettings);
                Page(e, true);
                pc.OnEndPage(m_Doc, e);
            }
            while (e.HasMorePages && !e.Cancel);
            pc.OnEndPrint(m_Doc, pe);
        }
    }

    // 分页：长度单位为 1/100 英寸，一个像素按 1/96 英寸计
    internal class PrintLayout
    {
        private const float PxToInch100 = 100f / 96f;
        private readonly SheetView m_Sheet;
        private readonly PrintInfo m_Info;
        private readonly float m_HeaderWidth, m_HeaderHeight;

        internal PrintLayout(SheetView sheet, PrintInfo info, Size pageSize)
        {
            m_Sheet = sheet;
            m_Info = info;
            PrintMargin m = info.Margin ?? new PrintMargin();
            PageSize = pageSize;
            Area = new Rectangle(m.Left, m.Top, Math.Max(1, pageSize.Width - m.Left - m.Right), Math.Max(1, pageSize.Height - m.Top - m.Bottom));
            Block = PrintBlock(sheet, info);
            m_HeaderWidth = info.ShowRowHeaders ? sheet.RowHeader.m_Model.AxisSize(false, 0) : 0;
            m_HeaderHeight = info.ShowColumnHeaders ? sheet.ColumnHeader.m_Model.AxisSize(true, 0) : 0;
            Zoom = info.ZoomFactor > 0 ? info.ZoomFactor : 1;
            if (info.UseSmartPrint)
            {
                // 缩小到 N×M 页内（每页都带表头），不放大
                int wide = Math.Max(1, info.SmartPrintPagesWide), tall = Math.Max(1, info.SmartPrintPagesTall);
                float w = (Length(false, Block.Column, Block.ColumnCount) + wide * m_HeaderWidth) * PxToInch100;
                float h = (Length(true, Block.Row, Block.RowCount) + tall * m_HeaderHeight) * PxToInch100;
                Zoom = Math.Min(Zoom, Math.Min(wide * Area.Width / w, tall * Area.Height / h));
            }
            List<int[]> cols = Breaks(false, Block.Column, Block.ColumnCount, Area.Width - m_HeaderWidth * Zoom * PxToInch100);
            List<int[]> rows = Breaks(true, Block.Row, Block.RowCount, Area.Height - m_HeaderHeight * Zoom * PxToInch100);
            bool overFirst = info.PageOrder == PrintPageOrder.OverThenDown;
            foreach (int[] outer in overFirst ? rows : cols)
            {
                foreach (int[] inner in overFirst ? cols : rows)
                {
                    int[] r = overFirst ? outer : inner, c = overFirst ? inner : outer;
                    Pages.Add(new CellRange(r[0], c[0], r[1], c[1]));
                }
            }
            if (info.PrintType == PrintType.CurrentPage)
            {
                CellRange cur = Pages.Find(p => p.Contains(sheet.ActiveRowIndex, sheet.ActiveColumnIndex)) ?? Pages[0];
                Pages.RemoveAll(p => p != cur);
            }
            else if (info.PrintType == PrintType.PageRange)
            {
                // 页码从 1 起，PageEnd 小于 PageStart（含未设置的 -1）时印到最后一页；超出页数的部分收到最后一页，
                // 因为 PrintForm 按页码逐张打印整表（每表通常只有一页），超出时仍要印出该表
                int from = Math.Min(Math.Max(1, info.PageStart), Pages.Count);
                int to = info.PageEnd < from ? Pages.Count : Math.Min(info.PageEnd, Pages.Count);
                Pages = Pages.GetRange(from - 1, to - from + 1);
            }
        }

        internal Size PageSize { get; }
        internal Rectangle Area { get; }
        internal CellRange Block { get; }
        internal float Zoom { get; }
        internal List<CellRange> Pages { get; private set; } = new List<CellRange>();

        // 打印区域：CellRange 时为选区（无选区取活动单元格，整行/整列选区取到已用范围），否则为已用范围（连同表上的图表），至少 1×1
        private static CellRange PrintBlock(SheetView s, PrintInfo info)
        {
            NonEmptyItemFlag f = NonEmptyItemFlag.Data | NonEmptyItemFlag.Style | NonEmptyItemFlag.Span;
            int rows = Math.Max(1, s.GetLastNonEmptyRow(f) + 1), cols = Math.Max(1, s.GetLastNonEmptyColumn(f) + 1);
            foreach (FarPoint.Win.Spread.Chart.SpreadChart ch in s.Charts)
            {
                rows = Math.Max(rows, Cover(s, true, ch.Location.Y + ch.Size.Height));
                cols = Math.Max(cols, Cover(s, false, ch.Location.X + ch.Size.Width));
            }
            if (info.PrintType != PrintType.CellRange)
            {
                return new CellRange(0, 0, rows, cols);
            }
            CellRange sel = s.SelectionCount > 0 ? s.GetSelection(0) : new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1);
            return new CellRange(Math.Max(0, sel.Row), Math.Max(0, sel.Column), sel.Row < 0 ? rows : Math.Max(1, sel.RowCount), sel.Column < 0 ? cols : Math.Max(1, sel.ColumnCount));
        }

        // 从第 0 行/列起铺到 pos 像素所需的行数/列数
        private static int Cover(SheetView s, bool row, int pos)
        {
            int count = row ? s.RowCount : s.ColumnCount, last = s.IndexAt(row, pos - 1, 0, count);
            return last < 0 ? count : last + 1;
        }

        private float Length(bool row, int start, int count)
        {
            float d = 0;
            for (int i = start; i < start + count; i++)
            {
                d += m_Sheet.AxisSize(row, i);
            }
            return d;
        }

        // 按整行/整列切成每页放得下的段 {起始, 个数}；一行比一页还长时独占一页
        private List<int[]> Breaks(bool row, int start, int count, float avail)
        {
            var list = new List<int[]>();
            int first = start;
            float used = 0;
            for (int i = start; i < start + count; i++)
            {
                float size = m_Sheet.AxisSize(row, i) * Zoom * PxToInch100;
                if (i > first && size > 0 && used + size > avail + 0.5f)
                {
                    list.Add(new[] { first, i - first });
                    first = i;
                    used = 0;
                }
                used += size;
            }
            list.Add(new[] { first, start + count - first });
            return list;
        }

        // 画第 index 页：先按 dpi 画进整页位图再贴到页面上（Mono 的打印图形在裁剪区内画字会错位、丢字）。
        // 位图声明为 96 dpi，世界单位是屏幕像素，磅字号与行高列宽的比例与屏幕一致
        internal void Draw(Graphics g, int index, PointF hardMargin, int dpi)
        {
            CellRange p = Pages[index];
            SizeF all = new SizeF(m_HeaderWidth + Length(false, p.Column, p.ColumnCount), m_HeaderHeight + Length(true, p.Row, p.RowCount));
            float x = Area.Left, y = Area.Top;
            if (m_Info.Centering == Centering.Horizontal || m_Info.Centering == Centering.Both)
            {
                x += (Area.Width - all.Width * Zoom * PxToInch100) / 2;
            }
            if (m_Info.Centering == Centering.Vertical || m_Info.Centering == Centering.Both)
            {
                y += (Area.Height - all.Height * Zoom * PxToInch100) / 2;
            }
            using (Bitmap page = new Bitmap(Math.Max(1, PageSize.Width * dpi / 100), Math.Max(1, PageSize.Height * dpi / 100)))
            {
                page.SetResolution(96, 96);
                using (Graphics pg = Graphics.FromImage(page))
                {
                    pg.Clear(Color.White);
                    pg.ScaleTransform(dpi / 96f, dpi / 96f);
                    pg.TranslateTransform(x / PxToInch100, y / PxToInch100);
                    pg.ScaleTransform(Zoom, Zoom);
                    PointF origin = new PointF(m_HeaderWidth, m_HeaderHeight);
                    if (m_HeaderWidth > 0 || m_HeaderHeight > 0)
                    {
                        SheetRenderer.PaintHeaders(pg, m_Sheet, p.Row, p.Column, p.RowCount, p.ColumnCount, origin, 1, m_HeaderWidth > 0, m_HeaderHeight > 0);
                    }
                    SheetRenderer.PaintCells(pg, m_Sheet, p.Row, p.Column, p.RowCount, p.ColumnCount, origin, 1, m_Info.ShowGrid, true);
                    if (m_Info.ShowBorder)
                    {
                        using (Pen pen = new Pen(Color.Black, 1 / Zoom))
                        {
                            pg.DrawRectangle(pen, 0, 0, all.Width, all.Height);
                        }
                    }
                }
                g.DrawImage(page, new RectangleF(-hardMargin.X, -hardMargin.Y, PageSize.Width, PageSize.Height));
            }
        }
    }
}
