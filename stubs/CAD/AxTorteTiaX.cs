// 替代品（stand-in）：CAD ActiveX 控件 AxElviTia.AxTorteTiaX 的包装类。
// 真正的控件是一个 COM/ActiveX 绘图引擎，Mono 下没有 COM，也无法显示 AxHost，
// 这里只是一个普通 Control：新图是一张空白图纸，打开图纸时保留其字节，保存时原样写回，
// SaveBmpFile 按要求的尺寸画出一张位图。不编辑图纸。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AxElviTia
{
    public class AxTorteTiaX : Control, ISupportInitialize
    {
        //打开的图纸内容；没有打开过图纸时是空白新图（只有空 ENTITIES 段的 DXF）
        private byte[] m_DwgBytes = Encoding.ASCII.GetBytes("0\r\nSECTION\r\n2\r\nENTITIES\r\n0\r\nENDSEC\r\n0\r\nEOF\r\n");
        private string m_DwgFile = "新图";

        public event _DTorteTiaXEvents_ImplementCommandEventEventHandler ImplementCommandEvent;
        public event _DTorteTiaXEvents_InputPointToolTipEventEventHandler InputPointToolTipEvent;
        public event _DTorteTiaXEvents_MouseEventEventHandler MouseEvent;
        public event _DTorteTiaXEvents_CustomEventEventHandler CustomEvent;

        /// <summary>
        /// Both methods do nothing here, whereas AxHost, the base class of ActiveX wrappers, uses
        /// this pair to delay creating the hosted control until initialization ends.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// 视图背景色
        /// </summary>
        public Color ViewColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public bool OpenDwgFile(string fileName)
        {
            if (!File.Exists(fileName)) return false;
            m_DwgBytes = File.ReadAllBytes(fileName);
            m_DwgFile = Path.GetFileName(fileName);
            Invalidate();
            return true;
        }

        public bool SaveDwgFile(string fileName)
        {
            File.WriteAllBytes(fileName, m_DwgBytes);
            return true;
        }

        public bool SaveBmpFile(string fileName, int width, int height)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(width, 1), Math.Max(height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    DrawView(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                bmp.Save(fileName, ImageFormat.Bmp);
            }
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawView(e.Graphics, ClientRectangle);
        }

        private void DrawView(Graphics g, Rectangle rect)
        {
            g.Clear(ViewColor);
            using (Pen pen = new Pen(Color.Gray))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
            string text = string.Format("CAD：{0}（{1} 字节）", m_DwgFile, m_DwgBytes.Length);
            TextRenderer.DrawText(g, text, Font, rect, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        internal void RaiseOnImplementCommandEvent(object sender, _DTorteTiaXEvents_ImplementCommandEventEvent e)
        {
            ImplementCommandEvent?.Invoke(sender, e);
        }

        internal void RaiseOnInputPointToolTipEvent(object sender, _DTorteTiaXEvents_InputPointToolTipEventEvent e)
        {
            InputPointToolTipEvent?.Invoke(sender, e);
        }

        internal void RaiseOnMouseEvent(object sender, _DTorteTiaXEvents_MouseEventEvent e)
        {
            MouseEvent?.Invoke(sender, e);
        }

        internal void RaiseOnCustomEvent(object sender, _DTorteTiaXEvents_CustomEventEvent e)
        {
            CustomEvent?.Invoke(sender, e);
        }
    }
}

namespace ElviTia
{
    /// <summary>
    /// 替代品：CAD 控件的注册组件。真正的组件在本机不可得，注册总是被拒绝，
    /// 调用方（frmDrawImage.Register）捕获异常后照常打开窗体。
    /// </summary>
    public class TorteTiaApplicationClass : TorteTiaApplication
    {
        public void InitTorteTiaOcx(string configFile, string userName, string companyName, string serial, string licenseKey)
        {
            throw new InvalidOperationException("CAD 组件未注册");
        }
    }
}
