// 工程信息窗体（原窗体缺失）
// 按分类列出工程信息各项供填写，确定后写回工程文件并刷新当前表格中绑定的单元格；合并工程时合并两个工程的工程信息。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    public class frmProjectInfo : BForm
    {
        /// <summary>
        /// Source of the grid rows and the info written into the current table's sheets.
        /// </summary>
        private EngineerInfo m_EngineerInfo;
        private DataGridView m_dgvInfo;

        /// <summary>
        /// 工程信息各项自带工程文件对象，目录节点不需要：只刷新当前显示的表格。
        /// </summary>
        public frmProjectInfo(IDataBase projectFile, EngineerInfo info, List<TreeNode> catalogueNodes, UserRightType right)
            : this(right)
        {
            // this(right) has already built the grid, so LoadInfo can fill it.
            m_EngineerInfo = info;
            LoadInfo();
        }

        /// <summary>合并工程时只用 MergeEngineerInfo，不显示窗体</summary>
        public frmProjectInfo(UserRightType right)
        {
            InitializeComponent();
            ShowButtons(false, false, false, true);
        }

        /// <summary>
        /// Optional; when null, OK only saves the values.
        /// </summary>
        public ucDataEditor DataEditor { get; set; }

        public LocalSystemSet SystemSet { get; set; }

        private void LoadInfo()
        {
            // 各项已按分类、项目的排序号读出；分类只写在每组第一行
            string group = null;
            // With items (A, x), (A, y), (B, z) the first column reads "A", "", "B".
            foreach (EnginnInfoItem item in m_EngineerInfo.EnginnInfoItems)
            {
                int r = m_dgvInfo.Rows.Add(item.ClassName1 == group ? string.Empty : item.ClassName1, item.ClassName2, item.ClassValue);
                // btnOK_Click reads the item back from this Tag.
                m_dgvInfo.Rows[r].Tag = item;
                group = item.ClassName1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its typed value is read below.
            m_dgvInfo.EndEdit();
            foreach (DataGridViewRow row in m_dgvInfo.Rows)
            {
                EnginnInfoItem item = (EnginnInfoItem)row.Tag;
                // An empty cell reads as "", so an item whose ClassValue is null is written back
                // as "".
                string value = Convert.ToString(row.Cells[2].Value);
                // Unchanged rows are not written.
                if (value != item.ClassValue)
                {
                    item.ClassValue = value;
                    item.Update();
                }
            }
            ucExcelGrid grid = DataEditor?.ExcelGrid;
            // 与 ucDataEditor.SetBindEngineerInfo 相同：只有显示用户表格、报验表（图标 4、16）时才写入当前表格
            if (grid != null && (grid.ImageIndex == 4 || grid.ImageIndex == 16))
            {
                // Every sheet of the grid is updated, not only the visible one.
                foreach (SheetView sheet in grid.fpSpread.Sheets)
                {
                    DataEditor.SetBindEngineerInfo(sheet, m_EngineerInfo);
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 把 source 的工程信息并入 dest：dest 中为空的项取 source 的值，dest 没有的项按 dest 的工程 ID 加入；
        /// dest 已填的值和工程 ID 不变。
        /// </summary>
        public void MergeEngineerInfo(EngineerInfo source, EngineerInfo dest)
        {
            foreach (EnginnInfoItem item in source.EnginnInfoItems)
            {
                // Items are matched on the ClassName1 and ClassName2 pair; the first match in dest
                // is used.
                EnginnInfoItem destItem = dest.EnginnInfoItems.Find(i => i.ClassName1 == item.ClassName1 && i.ClassName2 == item.ClassName2);
                if (destItem == null)
                {
                    destItem = new EnginnInfoItem();
                    destItem.Copy(item);
                    destItem.IDBDatafile = dest.IDBDatafile;
                    // The copy is pointed at dest's file and project ID, and its sort numbers are
                    // looked up again for dest.
                    destItem.EnginnerID = dest.EngineerID;
                    destItem.ClassName1SortID = destItem.GetClassName1SortID(item.ClassName1);
                    destItem.ClassName2SortID = destItem.GetClassName2SortID(item.ClassName1, item.ClassName2);
                    // Added to dest's list only when it was saved.
                    if (destItem.Save()) dest.EnginnInfoItems.Add(destItem);
                }
                else if (string.IsNullOrEmpty(destItem.ClassValue) && !string.IsNullOrEmpty(item.ClassValue))
                {
                    // Example: dest "" and source "X" becomes "X"; dest "Y" stays "Y" whatever
                    // source holds.
                    destItem.ClassValue = item.ClassValue;
                    destItem.Update();
                }
            }
        }

        /// <summary>
        /// The category and item columns are read-only and shaded; only the content column can be
        /// edited, and no column can be sorted, so row order stays as LoadInfo wrote it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dgvInfo = new DataGridView();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_dgvInfo).BeginInit();
            base.SuspendLayout();
            this.panelCenter.BackColor = Color.White;
            this.panelCenter.Controls.Add(this.m_dgvInfo);
            this.m_dgvInfo.AllowUserToAddRows = false;
            this.m_dgvInfo.AllowUserToDeleteRows = false;
            this.m_dgvInfo.AllowUserToResizeRows = false;
            this.m_dgvInfo.BackgroundColor = Color.White;
            this.m_dgvInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvInfo.EditMode = DataGridViewEditMode.EditOnEnter;
            this.m_dgvInfo.Location = new Point(8, 8);
            this.m_dgvInfo.Name = "m_dgvInfo";
            this.m_dgvInfo.RowHeadersVisible = false;
            this.m_dgvInfo.RowTemplate.Height = 23;
            this.m_dgvInfo.Size = new Size(578, 430);
            this.m_dgvInfo.TabIndex = 0;
            this.m_dgvInfo.Columns.Add("ClassName1", "分类");
            this.m_dgvInfo.Columns.Add("ClassName2", "项目");
            this.m_dgvInfo.Columns.Add("ClassValue", "内容");
            this.m_dgvInfo.Columns[0].Width = 110;
            this.m_dgvInfo.Columns[1].Width = 150;
            this.m_dgvInfo.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            for (int i = 0; i < 2; i++)
            {
                this.m_dgvInfo.Columns[i].ReadOnly = true;
                this.m_dgvInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                this.m_dgvInfo.Columns[i].DefaultCellStyle.BackColor = Color.FromArgb(0xdf, 240, 0xf8);
            }
            this.m_dgvInfo.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.btnOK.Location = new Point(420, 446);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(506, 446);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(600, 503);
            base.FormText = "工程信息";
            base.Name = "frmProjectInfo";
            this.Text = "工程信息";
            this.panelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.m_dgvInfo).EndInit();
            base.ResumeLayout(false);
        }
    }
}
