// 替代品：FarPoint Spread 表格控件的编辑与键盘：在活动单元格上放单元格类型给的编辑控件，
// 提交时经单元格类型写回（Text），触发 Change 与 EditModeOff；方向键、Tab、回车移动活动单元格。
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        private Control m_Editor;
        private BaseCellType m_EditType;
        private SheetView m_EditSheet;
        private int m_EditRow, m_EditColumn;
        private string m_EditStart;
        private bool m_Typed;

        partial void OnEditModeSet(bool on)
        {
            if (on)
            {
                StartEdit(null);
            }
            else
            {
                EndEdit(true);
            }
        }

        // 用户开始编辑（键入字符、双击、F2）
        private void BeginEdit(string typed)
        {
            if (!m_EditMode)
            {
                m_EditMode = true;
                StartEdit(typed);
            }
        }

        // 活动单元格不可编辑、或单元格类型没有编辑控件（复选框、图片）时不进入编辑状态
        private void StartEdit(string typed)
        {
            SheetView s = ActiveSheet;
            int r = s?.ActiveRowIndex ?? -1, c = s?.ActiveColumnIndex ?? -1;
            BaseCellType ct = s != null && s.IsCellEditable(r, c) ? s.EffectiveCellType(r, c) : null;
            Appearance a = ct == null ? null : new Appearance(s.GetStyleInfo(r, c));
            Control ed = ct?.GetEditorControl(this, a, 1f);
            if (ed == null)
            {
                m_EditMode = false;
                return;
            }
            EnsureVisible(r, c);
            m_EditSheet = s;
            m_EditRow = r;
            m_EditColumn = c;
            ed.Font = a.Font;
            ed.Text = s.GetText(r, c);
            TextBox tb = ed as TextBox;
            if (tb != null)
            {
                tb.TextAlign = a.HorizontalAlignment == CellHorizontalAlignment.Center ? HorizontalAlignment.Center
                    : a.HorizontalAlignment == CellHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
            m_Editor = ed;
            m_EditType = ct;
            Controls.Add(ed);
            ed.BringToFront();
            ct.StartEditing(EventArgs.Empty, false, false);
            // 单行编辑框高度由字体决定，按单元格的垂直对齐放
            Rectangle rect = EditorCellRect();
            ed.Bounds = rect;
            int top = a.VerticalAlignment == CellVerticalAlignment.Top ? 0 : a.VerticalAlignment == CellVerticalAlignment.Bottom ? 2 : 1;
            ed.Top = rect.Top + Math.Max(0, rect.Height - ed.Height) * top / 2;
            m_EditStart = ed.Text;
            m_Typed = typed != null;
            if (m_Typed)
            {
                ed.Text = typed;
                tb?.Select(typed.Length, 0);
            }
            ed.Focus();
        }

        // 编辑框所在的区域：活动单元格（或其合并区）去掉网格线
        private Rectangle EditorCellRect()
        {
            SheetView s = m_EditSheet;
            Rectangle r = SheetRenderer.RangeRect(s, s.GetSpan(m_EditRow, m_EditColumn) ?? new CellRange(m_EditRow, m_EditColumn, 1, 1), s.TopRow, s.LeftColumn, m_View.Location, 1f);
            return Rectangle.FromLTRB(r.Left + 1, r.Top + 1, r.Right - 2, r.Bottom - 2);
        }

        // 结束编辑：取消时先把编辑框恢复为开始时的文本；提交时文本有变化才写回单元格并触发 Change
        private void EndEdit(bool commit)
        {
            Control ed = m_Editor;
            if (ed == null)
            {
                return;
            }
            m_Editor = null;
            m_EditMode = false;
            if (!commit)
            {
                ed.Text = m_EditStart;
            }
            string text = ed.Text;
            bool focused = ed.ContainsFocus;
            // 单元格类型在编辑结束时收尾：提交时 StopEditing（ZenviLio.FpSpreadExt 的斜线类型在此把各行写回标签），取消时 CancelEditing
            if (commit)
            {
                m_EditType.StopEditing();
            }
            else
            {
                m_EditType.CancelEditing();
            }
            Controls.Remove(ed);
            if (focused)
            {
                Focus();
            }
            if (commit && text != m_EditStart)
            {
                UndoManager.PerformUndoAction(new EditUndoAction(m_EditSheet.Cells[m_EditRow, m_EditColumn], text));
                RaiseChange(new ChangeEventArgs(new SpreadView(this), m_EditRow, m_EditColumn));
            }
            RaiseEditModeOff();
            Invalidate();
        }

        // 代码改了编辑中单元格的值：编辑框改显示新值，并以它为编辑的起点（之后提交不会写回旧文本）
        internal void CellValueSet(SheetView s, int r, int c)
        {
            if (m_Editor != null && s == m_EditSheet && r == m_EditRow && c == m_EditColumn)
            {
                m_Editor.Text = m_EditStart = s.GetText(r, c);
            }
        }

        // 用户键入的编辑：执行/重做时写入新文本，撤销时恢复原来的值和公式
        private class EditUndoAction : UndoAction
        {
            private readonly Cell m_Cell;
            private readonly string m_Text;
            private object m_OldValue;
            private string m_OldFormula;

            public EditUndoAction(Cell cell, string text)
            {
                m_Cell = cell;
                m_Text = text;
            }

            public override bool PerformUndoAction(object sender)
            {
                SaveUndoState();
                m_Cell.Text = m_Text;
                return true;
            }

            protected override bool SaveUndoState()
            {
                m_OldValue = m_Cell.Value;
                m_OldFormula = m_Cell.Formula;
                return true;
            }

            public override bool Undo(object sender)
            {
                m_Cell.Value = m_OldValue;
                if (m_OldFormula.Length > 0)
                {
                    m_Cell.Formula = m_OldFormula;
                }
                return true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            EditMode = false;
            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !m_EditMode && !char.IsControl(e.KeyChar))
            {
                BeginEdit(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return HandleKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        // 控件或其编辑框上的按键：Esc 取消；回车、Tab、方向键提交并移动（F2/双击开始的编辑里左右键留给编辑框）
        internal bool HandleKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            bool shift = (keyData & Keys.Shift) != 0;
            // Any key held with Ctrl or Alt is passed on unhandled, so this stub gives none of the
            // clipboard shortcuts (such as Ctrl+C and Ctrl+V) that Spread's default input maps
            // bind.
            if (ActiveSheet == null || (keyData & (Keys.Control | Keys.Alt)) != 0)
            {
                return false;
            }
            bool arrow = k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right;
            if (m_EditMode)
            {
                bool multi = (m_Editor as TextBoxBase)?.Multiline == true;
                if (k == Keys.Escape)
                {
                    EndEdit(false);
                    return true;
                }
                if ((k == Keys.Enter && multi) || (arrow && (multi || (!m_Typed && (k == Keys.Left || k == Keys.Right)))) || (k != Keys.Enter && k != Keys.Tab && !arrow))
                {
                    return false;
                }
                EditMode = false;
            }
            else if (k == Keys.F2)
            {
                BeginEdit(null);
                return true;
            }
            int dr = k == Keys.Up || (k == Keys.Enter && shift) ? -1 : k == Keys.Down || k == Keys.Enter ? 1 : 0;
            int dc = k == Keys.Left || (k == Keys.Tab && shift) ? -1 : k == Keys.Right || k == Keys.Tab ? 1 : 0;
            if (dr == 0 && dc == 0)
            {
                return false;
            }
            Move(dr, dc);
            return true;
        }

        // 按方向移动一格：从合并区的对应边出发，跳过隐藏行列，落到合并区时取其左上角
        private void Move(int dr, int dc)
        {
            SheetView s = ActiveSheet;
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            CellRange span = s.GetSpan(r, c) ?? new CellRange(r, c, 1, 1);
            r = dr == 0 ? r : Step(s, true, dr > 0 ? span.Row + span.RowCount - 1 : span.Row, dr, r);
            c = dc == 0 ? c : Step(s, false, dc > 0 ? span.Column + span.ColumnCount - 1 : span.Column, dc, c);
            SetActiveCell(r, c);
        }

        private static int Step(SheetView s, bool row, int from, int dir, int stay)
        {
            int count = row ? s.RowCount : s.ColumnCount;
            for (int i = from + dir; i >= 0 && i < count; i += dir)
            {
                if (s.AxisSize(row, i) > 0)
                {
                    return i;
                }
            }
            return stay;
        }
    }
}
