/*
 * Turns the sheet's active cell into a diagonal header cell, with its labels taken from the given
 * array. The array length picks the layout: two, three or four labels map to the matching
 * DiagonalSubCellType. Any other length, including a null, empty or single-entry array, leaves the
 * cell untouched. Each branch builds a DiagonalCellType, copies the sheet's horizontal grid line
 * colour and width into it, installs it on the active cell and then feeds in the labels through
 * SetText. The order of those SetText calls fixes which region each label is drawn in.
 */
using FarPoint.Win.Spread;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace ZenviLio.FpSpreadExt {
    public static class Diagonal {
        public static void SetDiagonal(FpSpread spread, string[] TextArray) {
            if (TextArray != null && TextArray.Length != 1) {
                DiagonalCellType d;
                switch (TextArray.Length) {
                    // With two labels, index 0 goes to the upper-right triangle and is Far-aligned
                    // so it hugs the right edge; index 1 goes to the lower-left triangle.
                    case 2:
                        d = new DiagonalCellType(DiagonalSubCellType.e2Region);
                        d.LineColor = spread.ActiveSheet.HorizontalGridLine.Color;
                        d.LineWidth = spread.ActiveSheet.HorizontalGridLine.Width;
                        // The cell type is installed before its labels are added. This works
                        // because nothing paints until later, and painting needs exactly the
                        // layout's label count by then.
                        spread.ActiveSheet.ActiveCell.CellType = d;
                        d.SetText(TextArray[0], StringAlignment.Far, StringFormatFlags.NoClip);
                        d.SetText(TextArray[1], StringAlignment.Near, StringFormatFlags.NoClip);
                        break;
                    case 3:
                        d = new DiagonalCellType(DiagonalSubCellType.e3Region);
                        d.LineColor = spread.ActiveSheet.HorizontalGridLine.Color;
                        d.LineWidth = spread.ActiveSheet.HorizontalGridLine.Width;
                        spread.ActiveSheet.ActiveCell.CellType = d;
                        // With three or four labels the array's contents are written in order.
                        d.SetText(TextArray[0], StringAlignment.Near, StringFormatFlags.NoClip);
                        d.SetText(TextArray[1], StringAlignment.Center, StringFormatFlags.NoClip);
                        d.SetText(TextArray[2], StringAlignment.Near, StringFormatFlags.NoClip);
                        spread.ActiveSheet.ActiveCell.CellPadding = new CellPadding(5);
                        break;
                    case 4:
                        d = new DiagonalCellType(DiagonalSubCellType.e4Region);
                        d.LineColor = spread.ActiveSheet.HorizontalGridLine.Color;
                        d.LineWidth = spread.ActiveSheet.HorizontalGridLine.Width;
                        spread.ActiveSheet.ActiveCell.CellType = d;
                        d.SetText(TextArray[0], StringAlignment.Center, StringFormatFlags.NoClip);
                        d.SetText(TextArray[1], StringAlignment.Center, StringFormatFlags.NoClip);
                        d.SetText(TextArray[2], StringAlignment.Center, StringFormatFlags.NoClip);
                        d.SetText(TextArray[3], StringAlignment.Center, StringFormatFlags.NoWrap);
                        spread.ActiveSheet.ActiveCell.CellPadding.Top = 5;
                        break;
                    // Lengths 0 and 5 or more reach here and change nothing.
                    default:
                        break;
                }
            }
        }
    }
}
