// 替代品：FarPoint Spread 的设计器对话框（单元格类型、边框、公式编辑器）与名称框、公式栏。
// 对话框是简单可用的窗体：作用于活动表的选区（没有选区时为活动单元格）。
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread.Design
{
    public class DesignerMain
    {
        public enum CellTypeEnum
        {
            GeneralCellType, TextCellType, NumberCellType, CheckBoxCellType, DateTimeCellType, ImageCellType,
            PluginCellType, PluginCellTypeSetting = PluginCellType
        }
    }

    // 对话框共用：确定/取消按钮、作用范围
    public class DesignDialog : Form
    {
        protected readonly FlowLayoutPanel m_Panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };

        protected DesignDialog(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(300, 170);
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(m_Panel);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected void AddRow(string label, Control c)
        {
            m_Panel.Controls.Add(new Label { Text = label, AutoSize = true });
            m_Panel.Controls.Add(c);
        }

        internal static List<CellRange> Targets(SheetView sheet)
        {
            List<CellRange> list = new List<CellRange>(sheet.GetSelections());
            if (list.Count == 0 && sheet.ActiveCell != null)
            {
                list.Add(new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1));
            }
            return list;
        }
    }

    // 对话框的数字框：更新文本后清除“正在设置文本”标志（Windows 设置文本时即清除），否则 Mono 不解析接着输入的数字
    internal class DialogUpDown : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }

    // 单元格类型对话框：选择类型，确定后设到选区
    public class CellTypeDlgV3 : DesignDialog
    {
        /// <summary>
        /// The dialog offers only these seven choices, and its one type setting is the decimal
        /// places for numbers. Spread's cell type dialog also covers other types, such as button,
        /// combo box and currency cells, each with its own settings.
        /// </summary>
        private static readonly string[] s_Names = { "常规", "文本", "数字", "复选框", "日期", "图片", "插件" };
        private readonly FpSpread m_Spread;
        private readonly ComboBox m_Type = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly NumericUpDown m_Decimals = new DialogUpDown { Maximum = 15, Value = 2 };
        public DesignerMain.CellTypeEnum celltype;

        public CellTypeDlgV3(FpSpread spread) : base("单元格类型")
        {
            m_Spread = spread;
            m_Type.Items.AddRange(s_Names);
            AddRow("类型：", m_Type);
            AddRow("小数位数（数字）：", m_Decimals);
            Load += (s, e) => m_Type.SelectedIndex = (int)celltype;
        }

        public ArrayList PluginCellTypeSettings { get; set; }
        public IPluginCellTypeSetting PluginCellTypeSetting { get; set; }

        // 按选区现有的单元格类型预选
        public void InitValues(ICellType cellType, object value)
        {
            Type[] types = { typeof(GeneralCellType), typeof(TextCellType), typeof(NumberCellType), typeof(CheckBoxCellType), typeof(DateTimeCellType), typeof(ImageCellType) };
            int i = cellType == null ? 0 : Array.FindIndex(types, t => t == cellType.GetType());
            if (i >= 0)
            {
                celltype = (DesignerMain.CellTypeEnum)i;
            }
            if (cellType is NumberCellType)
            {
                m_Decimals.Value = ((NumberCellType)cellType).DecimalPlaces;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            SheetView sheet = m_Spread.ActiveSheet;
            if (DialogResult != DialogResult.OK || sheet == null)
            {
                return;
            }
            ICellType ct;
            switch ((DesignerMain.CellTypeEnum)m_Type.SelectedIndex)
            {
                case DesignerMain.CellTypeEnum.TextCellType: ct = new TextCellType(); break;
                case DesignerMain.CellTypeEnum.NumberCellType: ct = new NumberCellType { DecimalPlaces = (int)m_Decimals.Value }; break;
                case DesignerMain.CellTypeEnum.CheckBoxCellType: ct = new CheckBoxCellType(); break;
                case DesignerMain.CellTypeEnum.DateTimeCellType: ct = new DateTimeCellType(); break;
                case DesignerMain.CellTypeEnum.ImageCellType: ct = new ImageCellType(); break;
                case DesignerMain.CellTypeEnum.PluginCellType: ct = PluginCellTypeSetting?.CellType; break;
                default: ct = new GeneralCellType(); break;
            }
            foreach (CellRange cr in Targets(sheet))
            {
                sheet.Cells[cr.Row, cr.Column, cr.Row + cr.RowCount - 1, cr.Column + cr.ColumnCount - 1].CellType = ct;
            }
        }
    }

    // 边框对话框：外框/内框/全部/无
    internal class BorderDialog : DesignDialog
    {
        private readonly FpSpread m_Spread;
        private readonly ComboBox m_Kind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly NumericUpDown m_Width = new DialogUpDown { Minimum = 1, Maximum = 5, Value = 1 };

        public BorderDialog(FpSpread spread) : base("边框")
        {
            m_Spread = spread;
            m_Kind.Items.AddRange(new object[] { "外框", "内框", "全部框线", "无框线" });
            m_Kind.SelectedIndex = 2;
            AddRow("框线：", m_Kind);
            AddRow("线宽：", m_Width);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            SheetView sheet = m_Spread.ActiveSheet;
            if (DialogResult != DialogResult.OK || sheet == null)
            {
                return;
            }
            // Every side is drawn as a solid black line at the chosen width, whereas Spread's
            // border editor also lets the user pick the line style and color.
            ComplexBorder border = new ComplexBorder(new ComplexBorderSide(Color.Black, (int)m_Width.Value, DashStyle.Solid));
            foreach (CellRange cr in Targets(sheet))
            {
                if (m_Kind.SelectedIndex == 3)
                {
                    sheet.Cells[cr.Row, cr.Column, cr.Row + cr.RowCount - 1, cr.Column + cr.ColumnCount - 1].Border = null;
                    continue;
                }
                if (m_Kind.SelectedIndex != 1)
                {
                    sheet.SetOutlineBorder(cr, border);
                }
                if (m_Kind.SelectedIndex != 0)
                {
                    sheet.SetInsideBorder(cr, border);
                }
            }
        }
    }

    public static class ExternalDialogs
    {
        public static DialogResult CellTypeEditor(FpSpread spread, DesignerMain.CellTypeEnum cellType)
        {
            using (CellTypeDlgV3 dlg = new CellTypeDlgV3(spread) { celltype = cellType })
            {
                return dlg.ShowDialog();
            }
        }

        public static DialogResult BorderEditor(FpSpread spread)
        {
            using (BorderDialog dlg = new BorderDialog(spread))
            {
                return dlg.ShowDialog();
            }
        }
    }
}

namespace FarPoint.Win.Spread
{
    using FarPoint.Win.Spread.Design;

    // 公式编辑器：编辑公式文本，可从自定义函数列表插入函数名
    public class FormulaEditorUI : DesignDialog
    {
        private readonly TextBox m_Formula = new TextBox { Width = 360 };
        private readonly ListBox m_Functions = new ListBox { Width = 360, Height = 120 };

        public FormulaEditorUI(SheetView sheet) : base("公式编辑器")
        {
            ClientSize = new Size(380, 280);
            AddRow("公式：", m_Formula);
            AddRow("自定义函数（双击插入）：", m_Functions);
            m_Functions.DoubleClick += (s, e) =>
            {
                if (m_Functions.SelectedItem != null)
                {
                    m_Formula.SelectedText = m_Functions.SelectedItem + "()";
                }
            };
        }

        public void AddCustomFunction(FunctionInfo function)
        {
            if (function != null)
            {
                m_Functions.Items.Add(function.Name);
            }
        }

        public void SetFormula(string formula) { m_Formula.Text = formula ?? string.Empty; }
        public string GetFormula() { return m_Formula.Text; }
    }

    // 名称框与公式栏共用：跟随所连表格的活动单元格更新文字
    public abstract class ActiveCellTextBox : TextBox
    {
        protected FpSpread m_Spread;

        public void Attach(FpSpread spread)
        {
            if (m_Spread != null)
            {
                m_Spread.SelectionMoved -= OnMoved;
            }
            m_Spread = spread;
            spread.SelectionMoved += OnMoved;
            OnMoved(spread, EventArgs.Empty);
        }

        protected abstract void OnMoved(object sender, EventArgs e);
    }

    // 名称框：显示活动单元格的地址（如 B3）
    public class NameBox : ActiveCellTextBox
    {
        public NameBox()
        {
            ReadOnly = true;
        }

        protected override void OnMoved(object sender, EventArgs e)
        {
            SheetView s = m_Spread.ActiveSheet;
            Text = s?.ActiveCell == null ? string.Empty : ColumnName(s.ActiveColumnIndex) + (s.ActiveRowIndex + 1);
        }

        internal static string ColumnName(int c)
        {
            string name = string.Empty;
            for (c++; c > 0; c = (c - 1) / 26)
            {
                name = (char)('A' + (c - 1) % 26) + name;
            }
            return name;
        }
    }

    // 公式栏：显示活动单元格的公式（“=”开头）或文本；回车时写回单元格
    public class FormulaTextBox : ActiveCellTextBox
    {
        public event EventHandler FormulaChanged;

        protected override void OnMoved(object sender, EventArgs e)
        {
            Cell c = m_Spread.ActiveSheet?.ActiveCell;
            Text = c == null ? string.Empty : c.Formula.Length > 0 ? "=" + c.Formula : c.Text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Cell c = m_Spread?.ActiveSheet?.ActiveCell;
            if (e.KeyCode != Keys.Enter || c == null)
            {
                return;
            }
            if (Text.StartsWith("="))
            {
                c.Formula = Text;
            }
            else
            {
                c.Text = Text;
            }
            e.Handled = e.SuppressKeyPress = true;
            FormulaChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
