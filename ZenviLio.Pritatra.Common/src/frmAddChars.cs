/*
 * Shows a character picker dialog whose seven tabbed grids each hold one category of symbols, laid
 * out one character per cell. Clicking a cell previews its character in the large label, and
 * double-clicking also appends it to the active cell of the spreadsheet passed to the constructor.
 * OK appends the previewed character and closes with DialogResult.OK; Close, or the title bar
 * close glyph, returns Cancel. On load, and again from its button, the dialog copies two font
 * files from the application's Fonts folder into the Windows font folder and registers them. The
 * borderless window is moved by dragging its title label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace ZenviLio.Pritatra.Common
{
    public partial class frmAddChars : Form
    {
        /// <summary>
        /// Window message and command values used by DraggingForm_MouseDown to start a system move
        /// of this borderless form.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Used by SetupFont to add the installed font file under the "fonts" section of the user's
        /// profile settings.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        public static extern int WriteProfileString(string lpszSection, string lpszKeyName, string lpszString);
        [System.Runtime.InteropServices.DllImport("gdi32")]
        public static extern int AddFontResource(string lpFileName);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(int hwnd, int wMsg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Background colour the close glyph had before the pointer entered it, restored when the
        /// pointer leaves.
        /// </summary>
        private Color m_CloseBaclColor;
        /// <summary>
        /// Target spreadsheet whose active cell receives inserted characters; it must have an
        /// active sheet and cell before any insert runs.
        /// </summary>
        private FpSpread excelGrid;

        private void SetupFont()
        {
            // The fonts are installed into the Windows font folder; where there is none, such as
            // under Mono on Linux, the copy fails and the error is only logged.
            try
            {
                string sPath = Environment.GetEnvironmentVariable("windir") + "\\fonts";
                string sFontFileName = "simfang.ttf";
                string sFontName = "simfang";
                string sFontPath = sPath + "\\" + sFontFileName;
                int i;

                // Both fonts follow the same steps and are skipped if a file of that name is
                // already present. File.Copy throws if the source is missing, which jumps to the
                // catch, so a failure on the first font also skips the second. The return values
                // kept in i are never checked.
                if (!System.IO.File.Exists(sFontPath))
                {
                    System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + "\\Fonts\\" + sFontFileName, sFontPath);

                    i = AddFontResource(sFontPath);
                    i = SendMessage(65535, 29, 0, 0);
                    i = WriteProfileString("fonts", sFontName + "(TrueType)", sFontFileName);
                }

                sFontFileName = "simka.ttf";
                sFontName = "simka";
                sFontPath = sPath + "\\" + sFontFileName;

                if (!System.IO.File.Exists(sFontPath))
                {
                    System.IO.File.Copy(System.Windows.Forms.Application.StartupPath + "\\Fonts\\" + sFontFileName, sFontPath);

                    i = AddFontResource(sFontPath);
                    i = SendMessage(65535, 29, 0, 0);
                    i = WriteProfileString("fonts", sFontName + "(TrueType)", sFontFileName);
                }
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }

        private void btnSetupFont_Click(object sender, System.EventArgs e)
        {
            SetupFont();
        }

        private void DraggingForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing the mouse capture first lets the system's move loop take over the drag
            // started by this mouse-down.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        private void labelClose_MouseEnter(object sender, System.EventArgs e)
        {
            // Saved on every enter so that leave restores whatever colour was set before the red
            // highlight.
            m_CloseBaclColor = labelClose.BackColor;
            labelClose.BackColor = Color.Red;
        }
        private void labelClose_MouseLeave(object sender, System.EventArgs e)
        {
            labelClose.BackColor = m_CloseBaclColor;
        }

        //关闭窗体
        private void labelClose_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components = null;

        public frmAddChars(FpSpread Grid)
        {
            InitializeComponent();
            // The reference is kept, not copied, so inserts go straight into the caller's grid.
            excelGrid = Grid;

            //------
            fpSpread1.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread1.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);

            fpSpread2.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread2.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);

            fpSpread3.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread3.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);

            fpSpread4.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread4.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);

            fpSpread5.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread5.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);

            fpSpread6.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread6.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);

            fpSpread7.CellClick += new CellClickEventHandler(FpSpreadCellClick);
            fpSpread7.CellDoubleClick += new CellClickEventHandler(FpSpreadCellDoubleClick);
        }

        #region FpSpread 事件

        /// <summary>
        /// 鼠标双击标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FpSpreadCellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Empty cells hold null and are ignored, so double-clicking a blank cell changes
            // neither the preview nor the target.
            var charString = (sender as FpSpread).ActiveSheet.Cells[e.Row, e.Column].Value;
            if (charString != null)
            {
                labelView.Text = charString.ToString();
                var cell = excelGrid.ActiveSheet.ActiveCell;
                // If the target cell is empty, object-plus-string concatenation treats the null as
                // empty, so the cell becomes just the new character.
                cell.Value = cell.Value + charString.ToString();
            }
        }

        /// <summary>
        /// 鼠标单击标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FpSpreadCellClick(object sender, CellClickEventArgs e)
        {
            var charString = (sender as FpSpread).ActiveSheet.Cells[e.Row, e.Column].Value;
            if (charString != null)
                labelView.Text = charString.ToString();
        }
        #endregion





        #region windows
        /// <summary>
        /// 窗体加载表格显示特码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmAddChars_Load(object sender, EventArgs e)
        {
            // Fonts are installed before the grids are filled, so the characters can draw in the
            // newly registered fonts.
            SetupFont();

            string[] strChars = { "", "°′″＄￡￥‰％℃¤￠", "≈≡≠＝≤≥＜＞≮≯∷±＋－×÷／∫∮∝∞∧∨∑∏∪∩∈∵∴⊥∥∠⌒⊙≌∽√",
                                 "ⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩⅪⅫ⒈⒉⒊⒋⒌⒍⒎⒏⒐⒑⒒⒓⒔⒕⒖⒗⒘⒙⒚⒛"+
                                 "①②③④⑤⑥⑦⑧⑨⑩㈠㈡㈢㈣㈤㈥㈦㈧㈨㈩⑴⑵⑶⑷⑸⑹⑺⑻⑼⑽⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇",
                                 "。，、；：？！…—·ˉˇ¨‘’“”々～‖∶＂＇｀｜〃〔〕〈〉《》「」『』．〖〗【】（）［］｛｝",
                                 "§№☆★○●◎◇◆□■△▲※→←↑↓〓＃＆＠＼＾＿￣","āáǎàōóǒòêēéěèīíǐìūúǔùǖǘǚǜü"};
            // Strings and grids are paired by index, one string per tab in tab order. An empty
            // string leaves its grid blank.
            FpSpread[] grid = { fpSpread1, fpSpread2, fpSpread3, fpSpread4, fpSpread5, fpSpread6, fpSpread7 };
            for (int i = 0; i < 7; i++)
                ShowChart(strChars[i], grid[i]);

        }

        /// <summary>
        /// FarSpread显示特殊字符
        /// </summary>
        private void ShowChart(string charString, FpSpread grid)
        {
            // Fills the grid row by row, one character per cell, wrapping at the sheet's column
            // count. With the designer's 15 columns, index 17 goes to row 1, column 2.
            // Substring(i, 1) takes single UTF-16 units.
            int charLength = charString.Length;

            int colums = grid.ActiveSheet.Columns.Count;
            for (int i = 0; i < charLength; i++)
            {
                int row = i / colums;
                int col = i % colums;
                grid.ActiveSheet.Cells[row, col].Value = charString.Substring(i, 1);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            var cell = excelGrid.ActiveSheet.ActiveCell;
            // Appends whatever the preview label shows, which is the last clicked character. If
            // nothing was clicked, the text is empty and the cell is unchanged apart from a null
            // becoming an empty string.
            cell.Value += labelView.Text;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
