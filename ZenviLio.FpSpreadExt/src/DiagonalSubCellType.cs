/*
 * Holds the labels and line styling shared by the 2-, 3- and 4-region diagonal layouts and runs
 * the common paint sequence. CreateSubType maps the enum to a concrete layout, and SetText appends
 * labels in the order the layout assigns to regions. PaintCell checks the label count with the
 * subclass's ValidateData, fills the background and then hands a pen to the subclass's
 * InnerPaintCell. The label texts can also be read and replaced as a plain string array for
 * in-cell editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;

namespace ZenviLio.FpSpreadExt
{
    public enum DiagonalSubCellType { e2Region, e3Region, e4Region };
    public abstract class SubDiagonalCellTypeBase
    {
        /// <summary>
        /// Label order is region order, and each subclass indexes this list directly while
        /// painting.
        /// </summary>
        protected List<TextWrap> m_TextList = new List<TextWrap>();
        public SubDiagonalCellTypeBase()
        {
            // Empty means no colour has been chosen yet; PaintCell then takes the appearance's
            // foreground colour.
            LineColor = System.Drawing.Color.Empty;
            LineWidth = 1f;
        }

        public abstract void InnerPaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected,
            bool isLocked, float zoomFactor, Pen LinePen);

        public static SubDiagonalCellTypeBase CreateSubType(DiagonalSubCellType subType)
        {
            switch (subType)
            { 
                case DiagonalSubCellType.e2Region:
                    return new SubDiagonalCellType_2Region();
                case DiagonalSubCellType.e3Region:
                    return new SubDiagonalCellType_3Region();
                case DiagonalSubCellType.e4Region:
                    return new SubDiagonalCellType_4Region();
                default:
                    // A value outside the three members has no layout, and callers get null.
                    return null;
            }
        }

        public void PaintCell(Graphics g, Rectangle r, FarPoint.Win.Spread.Appearance appearance, object value, bool isSelected,
           bool isLocked, float zoomFactor)
        {
            // Throws unless SetText has been called exactly as many times as the layout has
            // regions, so an extra or missing label fails at paint time.
            ValidateData(m_TextList.Count);
            using (Brush brush = new SolidBrush(appearance.BackColor))
            {
                g.FillRectangle(brush, r);
            }
           
            if (LineColor == System.Drawing.Color.Empty)
            {
                // The chosen colour is stored back into LineColor, so later paints keep it even if
                // the appearance's foreground changes.
                LineColor = appearance.ForeColor;
            }
            using (Pen LinePen = new Pen(LineColor, LineWidth))
            {
                InnerPaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor, LinePen);
            }
        }

        protected abstract void ValidateData(int count);
        
        public virtual void SetText(string text, 
        StringAlignment sstringAlignment = StringAlignment.Near, 
        StringFormatFlags ssStringFormatFlags = StringFormatFlags.NoClip)
        {
            TextWrap wr = new TextWrap()
            {
                Text = text,
                StringAlignment = sstringAlignment,
                StringFormatFlags = ssStringFormatFlags
            };
            // Appends with no limit, and nothing here removes a label.
            m_TextList.Add(wr);
            
        }

        #region 2013-3-8
        /// <summary>
        /// 斜线颜色
        /// </summary>
        public Color LineColor
        {
            get;
            set;
        }
        /// <summary>
        /// 线宽
        /// </summary>
        public float LineWidth
        {
            get;
            set;
        }

        public string[] GetTextsCore()
        {
            var array = new List<string>() ;
            foreach (var t in m_TextList) {
                array.Add(t.Text);
            }
            return array.ToArray();
        }
        /// <summary>
        /// Replaces label texts in place, keeping each existing label's alignment and flags, and
        /// appends missing labels with default settings. A count that
        /// does not match the layout is silently ignored.
        /// </summary>
        public void SetTextsCore(string[] texts) {
            try {
                // A null array also lands in the catch, because Length is read inside the try.
                ValidateData(texts.Length);
            } catch (Exception) {
                return;
            }

            // Example for a three-region layout already holding three labels: ["X","Y","Z"]
            // replaces each text in turn and keeps the alignments. The else branch runs only when
            // fewer labels exist than the array holds.
            for(int i=0;i<texts.Length;i++){
                if (i < m_TextList.Count)
                    m_TextList[i].Text = texts[i];
                else
                    SetText(texts[i]);
            }
        }

        #endregion

        public abstract DiagonalSubCellType DiagonalSubCellType
        {
            get;
        }
    }
}
