/*
 * Wraps one of the diagonal sub-types as a FarPoint text cell type. Painting and line styling are
 * forwarded to the sub-type, and editing round-trips the labels through a multiline TextBox.
 * StartEditing writes the labels one per line. StopEditing splits the edited text back into labels
 * and hands them to SetTextsCore, which applies them only when their count still fits the layout.
 */
using System;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace ZenviLio.FpSpreadExt
{
    public class DiagonalCellType : TextCellType
    {
        /// <summary>
        /// Chosen once by the constructor from the enum, and every other member forwards to it; it
        /// is null only for an enum value outside the three layouts.
        /// </summary>
        private SubDiagonalCellTypeBase m_cellType = null;

        public DiagonalCellType(DiagonalSubCellType subType){
            m_cellType = SubDiagonalCellTypeBase.CreateSubType(subType);
        }

        /// <summary>
        /// There is one editor per cell-type instance, and every GetEditorControl call returns it.
        /// </summary>
        private TextBox m_editor = new TextBox();
        public void SetText(string text, StringAlignment sstringAlignment = StringAlignment.Near, StringFormatFlags ssStringFormatFlags = StringFormatFlags.NoClip)
        {
            m_cellType.SetText(text, sstringAlignment, ssStringFormatFlags);
        }

        public override void PaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            // The cell's value is not used for drawing; only the stored labels are painted.
            m_cellType.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
        }
        
        public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
            base.StartEditing(e, selectAll, autoClipboard);
            m_editor.Multiline = true;
            m_editor.Clear();
            var array = m_cellType.GetTextsCore();
            for (int i = 0; i < array.Length; i++) {
                m_editor.AppendText(array[i]);
                 if(i != array.Length -1)
                    m_editor.AppendText(Environment.NewLine);
            }
            m_editor.Text.Trim();
        }
        public override bool StopEditing()
        {
            var result = base.StopEditing();
            // Blank lines are dropped, so "A", an empty line and "B" yield two labels, not three,
            // and SetTextsCore then rejects them for a three-region layout.
            var array = m_editor.Text.Split(new string[]{Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
            m_cellType.SetTextsCore(array);
            return result;
        }

        public override Control GetEditorControl(Control parent, FarPoint.Win.Spread.Appearance appearance, float zoomFactor)
        {
            return m_editor;
        }

        #region 2013-3-8
        /// <summary>
        /// 斜线颜色
        /// </summary>
        public System.Drawing.Color LineColor
        {
            get { return m_cellType.LineColor; }
            set { m_cellType.LineColor = value; }
        }
        /// <summary>
        /// 线宽
        /// </summary>
        public float LineWidth
        {
            get { return m_cellType.LineWidth; }
            set { m_cellType.LineWidth = value; }
        }
        #endregion
    }
}
