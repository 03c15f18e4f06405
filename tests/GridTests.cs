/*
 * Drives the FarPoint spreadsheet control the way a user would, by feeding mouse and key events
 * through the TestSpread subclass, then checks the active cell, selections, cell values and raised
 * events. TestSpread turns row and column indices into pixel points using the default header and
 * cell sizes. It also records every CellClick and exposes the in-place TextBox editor. Each test
 * starts from NewSpread, so no state carries over between tests. Together the tests cover span
 * anchors, locking under protection, read-only mode, committing and cancelling edits, checkbox
 * toggling, key navigation, header selection and resizing, -1 ranges, undo and redo, and
 * repainting.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Xunit;

namespace ZenviLio.Pritatra.Tests
{
    // 表格控件屏幕部分的规则：用鼠标、键盘事件像用户那样操作（默认行头宽 40、列头高 20、行高 20、列宽 60）
    public class GridTests
    {
        /// <summary>
        /// Subclass used to reach the control's protected OnMouse, OnKeyPress and OnCellClick
        /// methods, so tests can raise events directly without a window message loop.
        /// </summary>
        private class TestSpread : FpSpread
        {
            /// <summary>
            /// Every CellClick the control raises, in order; tests read index 0 for the first click
            /// of a test.
            /// </summary>
            public readonly List<CellClickEventArgs> Clicks = new List<CellClickEventArgs>();

            public TestSpread()
            {
                // A size of 800 by 600 is large enough to hold every header and cell pixel point
                // the tests compute.
                Size = new Size(800, 600);
            }

            public SheetView Sheet { get { return ActiveSheet; } }

            /// <summary>
            /// Records the arguments before the base handling runs, so the list reflects each click
            /// as it was reported.
            /// </summary>
            protected override void OnCellClick(CellClickEventArgs e)
            {
                Clicks.Add(e);
                base.OnCellClick(e);
            }

            /// <summary>
            /// Every event uses the left button. Down takes a click count so that a double-click
            /// can be sent; Move always reports zero clicks and Up reports one.
            /// </summary>
            public void Down(int x, int y, int clicks = 1) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0)); }
            public void Move(int x, int y) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0)); }
            public void Up(int x, int y) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }

            /// <summary>
            /// A press and release at the same point. Passing clicks = 2 sends a double-click,
            /// which the tests use to open the editor.
            /// </summary>
            public void MouseAt(int x, int y, int clicks = 1)
            {
                Down(x, y, clicks);
                Up(x, y);
            }

            /// <summary>
            /// Aims at the centre of a cell using the 40-pixel row header, 60-pixel columns,
            /// 20-pixel column header and 20-pixel rows. For example, row 2, column 1 gives x = 40
            /// + 60 + 30 = 130 and y = 20 + 40 + 10 = 70.
            /// </summary>
            public void Click(int row, int column) { MouseAt(40 + column * 60 + 30, 20 + row * 20 + 10); }
            public void Type(char c) { OnKeyPress(new KeyPressEventArgs(c)); }
            /// <summary>
            /// The TextBox the control adds as a child while editing, or null when there is none;
            /// SingleOrDefault throws if there are two.
            /// </summary>
            public TextBox Editor { get { return Controls.OfType<TextBox>().SingleOrDefault(); } }
        }

        private static TestSpread NewSpread()
        {
            TestSpread sp = new TestSpread();
            // Reset returns the control to its default settings before a test uses it.
            sp.Reset();
            return sp;
        }

        [Fact]
        public void ClickOnSpannedCellSelectsItsAnchor()
        {
            TestSpread sp = NewSpread();
            // A 2 by 2 span anchored at (1,1) covers rows 1–2 and columns 1–2. Clicking its
            // lower-right cell (2,2) must make the anchor active, report the anchor in the click
            // event, and select the whole span.
            sp.Sheet.AddSpanCell(1, 1, 2, 2);
            sp.Click(2, 2);
            Assert.Equal(1, sp.Sheet.ActiveRowIndex);
            Assert.Equal(1, sp.Sheet.ActiveColumnIndex);
            Assert.Equal(new[] { 1, 1 }, new[] { sp.Clicks[0].Row, sp.Clicks[0].Column });
            var sel = sp.Sheet.GetSelections().Single();
            Assert.Equal(new[] { 1, 1, 2, 2 }, new[] { sel.Row, sel.Column, sel.RowCount, sel.ColumnCount });
        }

        [Fact]
        public void LockedCellOnProtectedSheetRefusesToEdit()
        {
            TestSpread sp = NewSpread();
            // The test relies on the default sheet being protected: the locked cell refuses edit
            // mode until Protect is turned off at the end.
            sp.Sheet.Cells[1, 1].Locked = true;
            sp.Sheet.Cells[1, 1].Value = "原值";
            sp.Click(1, 1);
            // Turning EditMode on from code is refused just like typing, and no editor control is
            // created.
            sp.EditMode = true;
            Assert.False(sp.EditMode);
            sp.Type('x');
            Assert.False(sp.EditMode);
            Assert.Null(sp.Editor);
            Assert.Equal("原值", sp.Sheet.Cells[1, 1].Text);
            sp.Sheet.Protect = false;
            sp.EditMode = true;
            Assert.True(sp.EditMode);
        }

        [Fact]
        public void ReadOnlySheetRefusesToEdit()
        {
            TestSpread sp = NewSpread();
            sp.Sheet.OperationMode = OperationMode.ReadOnly;
            sp.Click(0, 0);
            // The point (70,30) is the centre of cell (0,0), so this is a double-click on the
            // active cell; a ReadOnly sheet must still not enter edit mode.
            sp.MouseAt(70, 30, 2);
            Assert.False(sp.EditMode);
        }

        [Fact]
        public void CommitStoresTextAndRaisesChangeThenMovesDown()
        {
            TestSpread sp = NewSpread();
            var changes = new List<ChangeEventArgs>();
            int offs = 0;
            sp.Change += (s, e) => changes.Add(e);
            sp.EditModeOff += (s, e) => offs++;
            // A number cell with one decimal place. The typed text "42" is stored as the double
            // 42.0 and shown as "42.0".
            sp.Sheet.Cells[2, 1].CellType = new NumberCellType { DecimalPlaces = 1 };
            sp.Click(2, 1);
            // Typing a character on a cell that is not being edited opens the editor with that
            // character in it; the next steps append "2" to make "42".
            sp.Type('4');
            Assert.True(sp.EditMode);
            sp.Editor.Text += "2";
            // Enter commits the edit. It leaves edit mode, raises Change once for (2,1) and
            // EditModeOff once, and moves the active cell down from row 2 to row 3.
            sp.HandleKey(Keys.Enter);
            Assert.False(sp.EditMode);
            Assert.Equal(new[] { 2, 1 }, new[] { changes.Single().Row, changes.Single().Column });
            Assert.Equal(42.0, sp.Sheet.Cells[2, 1].Value);
            Assert.Equal("42.0", sp.Sheet.Cells[2, 1].Text);
            Assert.Equal(1, offs);
            Assert.Equal(3, sp.Sheet.ActiveRowIndex);
        }

        [Fact]
        public void EscapeCancelsAndUnchangedTextIsNotWritten()
        {
            TestSpread sp = NewSpread();
            int changes = 0;
            sp.Change += (s, e) => changes++;
            sp.Sheet.Cells[0, 0].Value = "甲";
            sp.Click(0, 0);
            sp.Type('乙');
            // Escape throws away the typed "乙" and keeps the earlier value.
            sp.HandleKey(Keys.Escape);
            Assert.Equal("甲", sp.Sheet.Cells[0, 0].Text);
            // The editor is reopened and the value is changed from code before StopCellEditing.
            // The stop keeps the value set from code, and neither this nor the cancelled edit
            // raises Change.
            sp.EditMode = true;
            sp.Sheet.Cells[0, 0].Value = "丙";
            sp.StopCellEditing();
            Assert.Equal("丙", sp.Sheet.Cells[0, 0].Text);
            Assert.Equal(0, changes);
        }

        [Fact]
        public void CheckBoxClickTogglesAndRaisesButtonClicked()
        {
            TestSpread sp = NewSpread();
            var buttons = new List<EditorNotifyEventArgs>();
            sp.ButtonClicked += (s, e) => buttons.Add(e);
            // The checkbox type is set on all of column 1. Each single click on (3,1) flips the
            // value and raises ButtonClicked for that cell.
            sp.Sheet.Columns[1].CellType = new CheckBoxCellType();
            sp.Sheet.Cells[3, 1].Value = false;
            sp.Click(3, 1);
            Assert.Equal(true, sp.Sheet.Cells[3, 1].Value);
            Assert.Equal(new[] { 3, 1 }, new[] { buttons.Single().Row, buttons.Single().Column });
            sp.Click(3, 1);
            Assert.Equal(false, sp.Sheet.Cells[3, 1].Value);
            // Once the cell is locked on the protected default sheet, a click neither flips the
            // value nor raises ButtonClicked, so the count stays at two.
            sp.Sheet.Cells[3, 1].Locked = true;
            sp.Click(3, 1);
            Assert.Equal(false, sp.Sheet.Cells[3, 1].Value);
            Assert.Equal(2, buttons.Count);
        }

        [Fact]
        public void ArrowsStepIntoSpanAnchorsAndOverSpans()
        {
            TestSpread sp = NewSpread();
            // Span (1,1)–(2,2) plus a hidden column 4. Right from (1,0) enters the span at its
            // anchor, column 1. A second Right skips past the span's columns to column 3, and Tab
            // skips the hidden column 4 to reach column 5.
            sp.Sheet.AddSpanCell(1, 1, 2, 2);
            sp.Sheet.Columns[4].Visible = false;
            sp.Click(1, 0);
            sp.HandleKey(Keys.Right);
            Assert.Equal(new[] { 1, 1 }, new[] { sp.Sheet.ActiveRowIndex, sp.Sheet.ActiveColumnIndex });
            sp.HandleKey(Keys.Right);
            Assert.Equal(3, sp.Sheet.ActiveColumnIndex);
            sp.HandleKey(Keys.Tab);
            Assert.Equal(5, sp.Sheet.ActiveColumnIndex);
            // Cell (3,2) lies just below the span, so Up lands on the span's anchor (1,1), not on
            // (2,2).
            sp.Click(3, 2);
            sp.HandleKey(Keys.Up);
            Assert.Equal(new[] { 1, 1 }, new[] { sp.Sheet.ActiveRowIndex, sp.Sheet.ActiveColumnIndex });
        }

        [Fact]
        public void HeaderClickSelectsWholeColumnAndReportsHeader()
        {
            TestSpread sp = NewSpread();
            // y = 10 falls inside the 20-pixel column header, and x is the centre of column 2. The
            // whole column is selected, which shows as -1 for the row and the row count.
            sp.MouseAt(40 + 2 * 60 + 30, 10);
            var sel = sp.Sheet.GetSelections().Single();
            Assert.Equal(new[] { -1, 2, -1, 1 }, new[] { sel.Row, sel.Column, sel.RowCount, sel.ColumnCount });
            Assert.True(sp.Clicks[0].ColumnHeader);
            Assert.Equal(2, sp.Clicks[0].Column);
        }

        [Fact]
        public void DraggingColumnHeaderEdgeResizesUnlessNotResizable()
        {
            TestSpread sp = NewSpread();
            var widths = new List<int>();
            sp.ColumnWidthChanged += (s, e) => widths.Add(e.ColumnIndex);
            // x = 100 is the right edge of column 0 (40 + 60). Dragging it 30 pixels to the right
            // widens the column from 60 to 90 and raises ColumnWidthChanged once, for column 0.
            sp.Down(100, 10);
            sp.Move(130, 10);
            sp.Up(130, 10);
            Assert.Equal(90, sp.Sheet.Columns[0].Width);
            Assert.Equal(new[] { 0 }, widths);
            // With the default column no longer resizable, the same 30-pixel drag from the new
            // edge at 130 leaves the width at 90.
            sp.Sheet.Columns.Default.Resizable = false;
            sp.Down(130, 10);
            sp.Move(160, 10);
            sp.Up(160, 10);
            Assert.Equal(90, sp.Sheet.Columns[0].Width);
        }

        [Fact]
        public void DraggingRowHeadersSelectsWholeRowsWithColumnMinusOne()
        {
            TestSpread sp = NewSpread();
            // x = 20 falls inside the 40-pixel row header. Dragging from row 3 (y = 90) up to row
            // 1 (y = 50) selects rows 1 to 3 whole, so the column and column count are -1.
            sp.Down(20, 20 + 3 * 20 + 10);
            sp.Move(20, 20 + 1 * 20 + 10);
            sp.Up(20, 20 + 1 * 20 + 10);
            var sel = sp.Sheet.GetSelections().Single();
            Assert.Equal(new[] { 1, -1, 3, -1 }, new[] { sel.Row, sel.Column, sel.RowCount, sel.ColumnCount });
        }

        [Fact]
        public void MinusOneRangesCoverAllRowsOrColumns()
        {
            TestSpread sp = NewSpread();
            SheetView s = sp.Sheet;
            s.Cells[0, 1].Value = "a";
            s.Cells[499, 1].Value = "b";
            s.Cells[5, 2].Value = "c";
            // A row and row count of -1 mean every row, so clearing column 1 reaches row 499 but
            // leaves column 2 untouched.
            s.ClearRange(-1, 1, -1, 1, true);
            Assert.Equal(new object[] { null, null, "c" }, new[] { s.Cells[0, 1].Value, s.Cells[499, 1].Value, s.Cells[5, 2].Value });
            // Row 3 with column -1 and count -1 fills every column, out to column 25; the span
            // below covers 26 columns for the same kind of range.
            s.Cells[3, -1, 3, -1].Value = "行";
            Assert.Equal("行", s.Cells[3, 25].Value);
            // An outline border around the whole of row 2 puts a right border on its last column.
            s.SetOutlineBorder(new CellRange(2, -1, 1, -1), new ComplexBorder(new ComplexBorderSide(Color.Black)));
            Assert.NotNull(s.Cells[2, 25].Border.Right);
            s.AddSpanCell(4, -1, 2, -1);
            Assert.Equal(26, s.Cells[4, 0].ColumnSpan);
        }

        [Fact]
        public void TypedEditIsUndoneAndRedone()
        {
            TestSpread sp = NewSpread();
            sp.Sheet.Cells[1, 1].Value = "旧";
            sp.Click(1, 1);
            sp.Type('新');
            sp.HandleKey(Keys.Enter);
            // A typed edit committed with Enter is a single undo step: Undo brings back the old
            // value and Redo reapplies the typed one.
            sp.UndoManager.Undo();
            Assert.Equal("旧", sp.Sheet.Cells[1, 1].Value);
            sp.UndoManager.Redo();
            Assert.Equal("新", sp.Sheet.Cells[1, 1].Value);
        }

        [Fact]
        public void ValueSetByCodeShowsInOpenEditorAndSurvivesCommit()
        {
            TestSpread sp = NewSpread();
            sp.Click(1, 1);
            // A double-click at the centre of (1,1) opens the editor, and text is typed into it
            // without committing.
            sp.MouseAt(40 + 60 + 30, 20 + 20 + 10, 2);
            sp.Editor.Text = "键入";
            // Saves the edit state, forces edit mode, sets the value from code, then restores the
            // saved state. The open editor shows the new value, and Enter commits that value
            // instead of the typed text.
            bool b = sp.EditMode;
            sp.EditMode = true;
            sp.Sheet.ActiveCell.Value = "选取";
            sp.EditMode = b;
            Assert.Equal("选取", sp.Editor.Text);
            sp.HandleKey(Keys.Enter);
            Assert.Equal("选取", sp.Sheet.Cells[1, 1].Value);
        }

        [Fact]
        public void HeaderAndGridLineTogglesRepaint()
        {
            TestSpread sp = NewSpread();
            // CreateControl gives the control a window handle so that repaint requests take
            // effect. Each of the three display changes must raise Invalidated exactly once.
            sp.CreateControl();
            int n = 0;
            sp.Invalidated += (s, e) => n++;
            sp.Sheet.RowHeaderVisible = false;
            sp.Sheet.ColumnHeader.Visible = false;
            sp.Sheet.HorizontalGridLine = new GridLine(GridLineType.None);
            Assert.Equal(3, n);
        }
    }
}
