/*
 * Each test builds a form with its constructor, fills private controls through Field and runs
 * private handlers through Click with a null sender. It then checks database rows, the form's
 * public results or control contents. The checkout-volume dialog, shown while Start blocks, is
 * answered from Application.Idle. Test data goes to temp files or is built in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 小窗体中作业所依赖的规则，经窗体自己的按钮处理代码执行：电子签名的添加、删除和选取，新建表格的名称，批量打印和资料归档列出的目录，检验批容量
    public class FormsTests
    {
        private static T Field<T>(object form, string name)
        {
            // The cast throws InvalidCastException if the field has a different type.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ESignatureIsAddedPickedAndDeleted()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "工程.jrzl"), png = Path.Combine(dir, "签名.png");
            File.Copy(Function.GetRunPath("工程管理\\NewEngineering.jrzl"), file);
            // A solid red 120×40 image, checked later by its size and by a pixel at its centre.
            using (Bitmap b = new Bitmap(120, 40))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
                b.Save(png, ImageFormat.Png);
            }
            SQLite db = new SQLite(DataBaseType.Datafile, file);

            using (frmESignature form = new frmESignature(db))
            {
                // The surrounding spaces must be trimmed before saving, as the stored Name shows.
                Field<TextBox>(form, "m_txtName").Text = " 张三 ";
                // Index 1 must store type code "02" with type name 监理单位, per the row checks below.
                Field<ComboBox>(form, "m_cbType").SelectedIndex = 1;
                Field<TextBox>(form, "m_txtImage").Text = png;
                Click(form, "btnAdd_Click");
            }
            // Reads through the same SQLite object, so the check sees exactly what btnAdd_Click
            // wrote.
            DataRow row = db.Query("select * from ESignature").Rows[0];
            Assert.Equal("张三", row["Name"]);
            Assert.Equal("02", row["TypeCode"]);
            Assert.Equal("监理单位", row["TypeName"]);
            Assert.Equal(new Size(120, 40), Function.ByteArray2Image((byte[])row["SignatureImage"]).Size);

            // 再次打开时从表中列出；选择模式下确定返回选中签名的图片，删除后表中不再有这一行
            using (frmESignature form = new frmESignature(db))
            {
                form.EnabledSignnature();
                form.Show();
                ListView list = Field<ListView>(form, "m_lvSignature");
                // Column 1 of the list row holds the signature's name.
                Assert.Equal("张三", list.Items[0].SubItems[1].Text);
                list.Items[0].Selected = true;
                Click(form, "btnOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)form.SignnatureImage).GetPixel(60, 20).ToArgb());

                // DeleteSelected takes no arguments and acts on the item still selected from
                // above.
                form.GetType().GetMethod("DeleteSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Empty(list.Items);
            }
            // The row must be gone from the table as well as from the list.
            Assert.Empty(db.Query("select * from ESignature").Rows);
        }

        // 检验批容量：为 0 的部分不存，再打开时其余各部分按标签回到各自的框，确定后文字不变
        [Fact]
        public void CheckoutVolumeReadsEachPartByItsLabel()
        {
            FpSpread spread = new FpSpread();
            spread.Sheets.Add(new SheetView { RowCount = 2, ColumnCount = 3 });
            SheetView sheet = spread.Sheets[0];
            sheet.Cells[0, 0].Text = "检验批容量";
            // The value cell holds comma-separated "label:number unit" parts; 独立柱基 is 5 and 基槽 is
            // 35.
            sheet.Cells[0, 1].Text = "独立柱基:5个,基槽:35m";
            int[] shown = null;
            EventHandler answer = (s, e) =>
            {
                frmCheckoutVolume form = Application.OpenForms.OfType<frmCheckoutVolume>().FirstOrDefault(f => f.Visible);
                // Idle fires repeatedly until the form closes; the shown check answers only the
                // first time.
                if (form == null || shown != null) return;
                // DuyBase reads 0 because its part is absent from the text, while AloneBase gets 5
                // and BaseSlot 35 through their labels.
                shown = new[] { form.DuyBase, form.AloneBase, form.BaseSlot };
                form.btnOK.PerformClick();
            };
            Application.Idle += answer;
            new CheckoutVolume().Start(null, spread);
            Application.Idle -= answer;
            Assert.Equal(new[] { 0, 5, 35 }, shown);
            // Pressing OK without edits must write back the same text, with the zero part left
            // out.
            Assert.Equal("独立柱基:5个,基槽:35m", sheet.Cells[0, 1].Text);
        }

        [Fact]
        public void NewTableReturnsEnteredNamesWithoutBlankLines()
        {
            using (frmNewTable form = new frmNewTable("新建表格", new NewTableEventArgs { TableText = "土方开挖检验批(2)", Number = "002" }))
            {
                TextBox names = Field<TextBox>(form, "m_txtNames");
                Assert.Equal("土方开挖检验批(2)", names.Text);
                // “生成名称”按第一行往后编号
                Field<NumericUpDown>(form, "m_nudCount").Value = 3;
                Click(form, "btnCreate_Click");
                Assert.Equal(new[] { "土方开挖检验批(2)", "土方开挖检验批(3)", "土方开挖检验批(4)" }, names.Lines);
                // 第一行为空时从窗口打开时的名称编号
                names.Text = string.Empty;
                Click(form, "btnCreate_Click");
                // An empty first line falls back to the name the window opened with.
                Assert.Equal("土方开挖检验批(2)", names.Lines[0]);
                // 数量框中接连输入的数量都按所显示的生成
                NumericUpDown count = Field<NumericUpDown>(form, "m_nudCount");
                // Only Text is set, as typing would; the result shows each displayed count is used
                // even if Value has not caught up yet.
                count.Text = "12";
                Click(form, "btnCreate_Click");
                count.Text = "1";
                Click(form, "btnCreate_Click");
                Assert.Single(names.Lines);

                // Surrounding spaces are trimmed, and empty or whitespace-only lines are dropped
                // from TableNames.
                names.Text = " 表一 \r\n\r\n   \r\n表二";
                Click(form, "btnOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { "表一", "表二" }, form.TableNames);
            }
        }

        // 批量打印和资料归档按所选表格复制目录：直接挂在顶层节点下的表格也连同顶层节点列出
        [Fact]
        public void BatchPrintAndArchiveListTablesUnderTheirFolders()
        {
            // Table 1 hangs directly under the top node, while table 2 sits inside the folder 分部.
            TreeNode top = new TreeNode("单位工程") { Name = "A" };
            TreeNode table1 = top.Nodes.Add("T1", "表一", 4);
            TreeNode table2 = top.Nodes.Add("F", "分部", 2).Nodes.Add("T2", "表二", 4);
            List<TreeNode> tables = new List<TreeNode> { table1, table2 };
            TreeView printTree = new TreeView(), archiveTree = new TreeView();
            using (frmBatchPrint print = new frmBatchPrint(null, null, tables, UserRightType.Default))
            {
                // 打开时选“全部”，不按日期筛选
                Field<RadioButton>(print, "rbAll").Checked = true;
                // The empty second list and the target tree are passed the same way to both forms;
                // the copy of the catalogue goes into the given tree.
                print.SearchUserTable(tables, new List<TreeNode>(), printTree);
            }
            using (frmPigeonhole archive = new frmPigeonhole(null, null, tables, UserRightType.Default))
            {
                archive.SearchUserTable(tables, new List<TreeNode>(), archiveTree);
            }
            foreach (TreeView tree in new[] { printTree, archiveTree })
            {
                TreeNode copy = Assert.Single(tree.Nodes.Cast<TreeNode>());
                // The directly attached table comes before the folder, in the order of the
                // original tree.
                Assert.Equal(new[] { "表一", "分部" }, copy.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("表二", copy.Nodes[1].Nodes[0].Text);
            }
        }
    }
}
