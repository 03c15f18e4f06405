/*
 * Checks how FpSpread splits a sheet into printed pages by sending the print to a controller that
 * draws each page into a bitmap instead of a printer. Sheet builds a used range on A4 paper, and
 * Print attaches a fresh PageRecorder and returns its bitmaps. Each test changes PrintInfo on one
 * sheet and compares page counts or a pixel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using Xunit;

namespace ZenviLio.Pritatra.Tests
{
    // 表格打印的分页规则：经 FpSpread.PrintSheet，用记录页面的打印控制器代替打印机
    public class PrintTests
    {
        // 每页记成一张 1/100 英寸一像素的位图
        private class PageRecorder : PrintController
        {
            /// <summary>
            /// Pages stay in this list after printing; only each page's Graphics is disposed.
            /// </summary>
            public readonly List<Bitmap> Pages = new List<Bitmap>();

            public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
            {
            }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // PageBounds is in hundredths of an inch, so at 100 dpi a portrait A4 page becomes
                // 827×1169 pixels.
                Bitmap page = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
                page.SetResolution(100, 100);
                Pages.Add(page);
                return Graphics.FromImage(page);
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                e.Graphics.Dispose();
            }

            public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
            {
            }
        }

        // A4 纵向、四边 0.5 英寸；rows×cols 的已用区域，行高 40 像素
        private static SheetView Sheet(int rows, int cols)
        {
            FpSpread spread = new FpSpread();
            SheetView sheet = new SheetView();
            spread.Sheets.Add(sheet);
            sheet.Rows.Default.Height = 40;
            for (int r = 0; r < rows; r++)
            {
                // One value in the last column of each row sets the used range to rows×cols; with
                // 0 rows nothing is written.
                sheet.SetValue(r, cols - 1, r);
            }
            sheet.PrintInfo.PaperSize = new PaperSize("A4", 827, 1169);
            sheet.PrintInfo.Margin = new PrintMargin { Left = 50, Top = 50, Right = 50, Bottom = 50 };
            return sheet;
        }

        private static List<Bitmap> Print(SheetView sheet)
        {
            PageRecorder rec = new PageRecorder();
            // A new recorder on each call keeps the page counts of successive prints apart.
            sheet.FpSpread.PrintController = rec;
            sheet.FpSpread.PrintSheet(sheet);
            return rec.Pages;
        }

        [Fact]
        public void RowsBreakIntoPagesByPaperAndOrientation()
        {
            // 可印高度 10.69 英寸，40 像素 = 0.4167 英寸：每页 25 行，60 行 3 页；横向每页 17 行，4 页
            SheetView sheet = Sheet(60, 1);
            Assert.Equal(3, Print(sheet).Count);
            // The same sheet is printed again, and only the orientation has changed.
            sheet.PrintInfo.Orientation = PrintOrientation.Landscape;
            Assert.Equal(4, Print(sheet).Count);
        }

        [Fact]
        public void SmartPrintShrinksLargeRangeToOnePage()
        {
            SheetView sheet = Sheet(200, 30);
            Assert.True(Print(sheet).Count > 6);
            sheet.PrintInfo.UseSmartPrint = true;
            Assert.Single(Print(sheet));
        }

        // 只有图表的表（如沉降曲线图）：打印区域铺到图表的下边，第 1500 像素起的图表印在第二页
        [Fact]
        public void ChartsAreInsideThePrintedRange()
        {
            // No rows are written, so only the chart sets the printed range.
            SheetView sheet = Sheet(0, 1);
            // The chart spans 1500 to 1700 pixels, about 15.6 to 17.7 inches at 96 pixels per
            // inch. That is past the 10.69 printable inches of page one and falls within page two.
            sheet.Charts.Add(new FarPoint.Win.Spread.Chart.SpreadChart { Location = new Point(0, 1500), Size = new Size(300, 200) });
            Assert.Equal(2, Print(sheet).Count);
        }

        [Fact]
        public void PrintTypeChoosesRangeAndPages()
        {
            SheetView sheet = Sheet(60, 1);
            sheet.Cells[30, 0, 39, 0].BackColor = Color.Red;
            sheet.AddSelection(30, 0, 10, 1);
            sheet.PrintInfo.PrintType = PrintType.CellRange;
            List<Bitmap> pages = Print(sheet);
            // 只印选区：一页，左上角（边距内）就是第 30 行的红色
            Assert.Single(pages);
            // Point 70,70 lies 0.2 inch inside the 0.5 inch top and left margins, inside the first
            // printed row.
            Assert.Equal(Color.Red.ToArgb(), pages[0].GetPixel(70, 70).ToArgb());
            // The selection stays set; PageStart 2 and PageEnd 3 take two of the three pages that
            // 60 rows need.
            sheet.PrintInfo.PrintType = PrintType.PageRange;
            sheet.PrintInfo.PageStart = 2;
            sheet.PrintInfo.PageEnd = 3;
            Assert.Equal(2, Print(sheet).Count);
            sheet.PrintInfo.PrintType = PrintType.CurrentPage;
            Assert.Single(Print(sheet));
        }
    }
}
