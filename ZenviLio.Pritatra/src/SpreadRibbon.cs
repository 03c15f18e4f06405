/*
 * Builds the whole ribbon in the constructor, adding tabs, panels and buttons through AddTab,
 * AddPanel and the AddButton overloads, then disables the window-state buttons. Clicks reach the
 * owner through four events that are read at click time, so handlers attached after construction
 * still fire. View toggles first flip a setting on every sheet of SpreadComponent and then raise
 * Engineering. Construction order matters: m_WindowPanel must exist before AddWindowButton adds to
 * it, and SetWindowsState runs last so that it finds the window buttons.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace SpreadDesignerRibbonControl
{
    /// <summary>
    /// 主窗体的功能区：工程、表格、视图三个选项卡。
    /// 命令按钮以按钮名为 Tag，单击时引发 Engineering（sender 为按钮），由主窗体按 Tag 执行；
    /// 窗口按钮以状态名为 sender 引发 WindowStateChanging / MdiLayout。
    /// </summary>
    public class SpreadRibbon : UserControl
    {
        public Ribbon ribbon1;
        public RibbonButton rButtonDataRegister;
        private RibbonButton rButtonTemplet;
        private RibbonPanel m_WindowPanel;

        public event EventHandler Engineering;
        public event EventHandler ClearLatelyRecord;
        public event EventHandler WindowStateChanging;
        public event EventHandler MdiLayout;

        public SpreadRibbon()
        {
            ribbon1 = new Ribbon();
            ribbon1.Dock = DockStyle.Fill;
            Controls.Add(ribbon1);
            // Height is copied once, here; nothing in this class updates it later.
            Height = ribbon1.Height;

            RibbonTab tabEngin = AddTab("工程");
            RibbonPanel panel = AddPanel(tabEngin, "工程");
            AddButton(panel, "rButtonNew", "新建工程");
            AddButton(panel, "rButtonOpen", "打开工程");
            AddButton(panel, "rButtonSave", "保存");
            AddButton(panel, "rButtonMergeEngineer", "合并工程");
            AddButton(panel, "rButtonEngineeringInfo", "工程信息");
            AddButton(panel, "rButtonZipData", "资料压缩");
            panel = AddPanel(tabEngin, "资料");
            AddButton(panel, "rButtonFindTable", "检索表");
            AddButton(panel, "rButtonBatchPrint", "批量打印");
            AddButton(panel, "rButtonDataPigeonhole", "资料归档");
            rButtonTemplet = AddButton(panel, "rButtonTemplet", "模板管理");
            AddButton(panel, "rButtonSystemSet", "系统设置");
            // This button bypasses Engineering and raises ClearLatelyRecord, with the button as
            // sender.
            AddButton(panel, "ClearLatelyRecord", "清空最近记录", (s, e) => ClearLatelyRecord?.Invoke(s, e));
            panel = AddPanel(tabEngin, "用户");
            // The Tag is "DataRegister", not the field's name, so dispatch by Tag sees
            // "DataRegister".
            rButtonDataRegister = AddButton(panel, "DataRegister", "资料注册");
            AddButton(panel, "rButtonUserlogout", "注销");
            panel = AddPanel(tabEngin, "帮助");
            AddButton(panel, "rButtonUpdate", "软件更新");
            AddButton(panel, "rButtonAbout", "关于");
            AddButton(panel, "rButtonWebsite", "软件官网");
            AddButton(panel, "rButtonAddQQGroup", "加入QQ群");
            AddButton(panel, "rButtonClientService", "客户服务");

            RibbonTab tabTable = AddTab("表格");
            panel = AddPanel(tabTable, "打印");
            AddButton(panel, "rButtonPrint", "打印");
            AddButton(panel, "rButtonPreview", "打印预览");
            panel = AddPanel(tabTable, "编辑");
            AddButton(panel, "ribbonUndo", "撤销");
            AddButton(panel, "ribbonRedo", "恢复");
            panel = AddPanel(tabTable, "插入");
            AddButton(panel, "rButtonESignature", "电子签名");
            AddButton(panel, "rButtonDrawImage", "绘图");
            // Here the Tag and the text are the same string, 添加图文.
            AddButton(panel, "添加图文", "添加图文");

            RibbonTab tabView = AddTab("视图");
            panel = AddPanel(tabView, "显示");
            // Each sheet is flipped from its own state, so sheets that differ stay opposite. For
            // example, with one sheet's row headers shown and another's hidden, one click hides
            // the first and shows the second.
            AddToggle(panel, "RowHeader", "行头", sheet => sheet.RowHeaderVisible = !sheet.RowHeaderVisible);
            AddToggle(panel, "ColumnHeader", "列头", sheet => sheet.ColumnHeaderVisible = !sheet.ColumnHeaderVisible);
            AddToggle(panel, "GridLine", "网格线", sheet =>
            {
                // The new type depends only on the horizontal line: Flat turns both lines off, and
                // any other type sets both to Flat. Mismatched horizontal and vertical lines are
                // therefore brought into step on the first click.
                GridLineType type = sheet.HorizontalGridLine.Type == GridLineType.Flat ? GridLineType.None : GridLineType.Flat;
                sheet.HorizontalGridLine = new GridLine(type);
                sheet.VerticalGridLine = new GridLine(type);
            });
            m_WindowPanel = AddPanel(tabView, "窗口");
            //停靠的工程窗口：关闭、最小化、还原
            AddWindowButton("Maximized", "关闭窗口", false);
            AddWindowButton("Minimized", "最小化", false);
            AddWindowButton("Normal", "还原", false);
            AddWindowButton("Cascade", "层叠", true);
            AddWindowButton("TileHorizontal", "水平平铺", true);
            AddWindowButton("TileVertical", "垂直平铺", true);
            // The three state buttons start disabled and stay so until SetWindowsState(true) is
            // called.
            SetWindowsState(false);
        }

        /// <summary>
        /// 功能区命令作用的表格
        /// </summary>
        public FpSpread SpreadComponent { get; set; }

        /// <summary>
        /// 表格的右键菜单
        /// </summary>
        public ContextMenuStrip fpSpreadContextMenuStrip { get; set; }

        /// <summary>
        /// 显示或隐藏模板管理按钮
        /// </summary>
        public void SetShowTMBotton(bool show)
        {
            rButtonTemplet.Visible = show;
        }

        /// <summary>
        /// 有停靠的工程窗口时，关闭窗口、最小化、还原（以窗口状态名为 Tag）才可用；排列按钮总可用
        /// </summary>
        public void SetWindowsState(bool enabled)
        {
            foreach (RibbonItem item in m_WindowPanel.Items)
            {
                // Enum.IsDefined with a string Tag tests member names case-sensitively. "Normal"
                // matches and is switched, while "Cascade" and the tile names do not match and
                // keep their state.
                if (Enum.IsDefined(typeof(FormWindowState), item.Tag))
                {
                    item.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// 窗口按钮：以状态名（或排列方式名）为 sender 引发 WindowStateChanging（或 MdiLayout）
        /// </summary>
        private void AddWindowButton(string name, string text, bool isLayout)
        {
            // The sender is the name string, not the button, so handlers must treat sender as a
            // string. Which event fires is decided by isLayout, captured when the button is made.
            AddButton(m_WindowPanel, name, text, (s, e) => (isLayout ? MdiLayout : WindowStateChanging)?.Invoke(name, e));
        }

        private RibbonTab AddTab(string text)
        {
            RibbonTab tab = new RibbonTab();
            tab.Text = text;
            ribbon1.Tabs.Add(tab);
            return tab;
        }

        private static RibbonPanel AddPanel(RibbonTab tab, string text)
        {
            RibbonPanel panel = new RibbonPanel();
            panel.Text = text;
            tab.Panels.Add(panel);
            return panel;
        }

        private RibbonButton AddButton(RibbonPanel panel, string tag, string text)
        {
            // Command buttons pass the clicked RibbonButton as sender, so a handler tells commands
            // apart by its Tag.
            return AddButton(panel, tag, text, (s, e) => Engineering?.Invoke(s, e));
        }

        private static RibbonButton AddButton(RibbonPanel panel, string tag, string text, EventHandler click)
        {
            RibbonButton button = new RibbonButton();
            button.Text = text;
            button.Tag = tag;
            button.MaxSizeMode = RibbonElementSizeMode.Large;
            button.Click += click;
            panel.Items.Add(button);
            return button;
        }

        /// <summary>
        /// 视图开关：先改变表格各表的设置，再通知主窗体
        /// </summary>
        private void AddToggle(RibbonPanel panel, string tag, string text, Action<SheetView> toggle)
        {
            AddButton(panel, tag, text, (s, e) =>
            {
                // With no SpreadComponent set, the click is ignored entirely and Engineering is
                // not raised.
                if (SpreadComponent == null) return;
                foreach (SheetView sheet in SpreadComponent.Sheets)
                {
                    toggle(sheet);
                }
                // Engineering is raised after the sheets have changed, so its handler sees the new
                // settings; the sender's Tag names the toggle.
                Engineering?.Invoke(s, e);
            });
        }
    }
}
