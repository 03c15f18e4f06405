using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 小窗体中作业所依赖的规则，经窗体自己的按钮处理代码执行：电子签名的添加、删除和选取，新建表格的名称
    public class FormsTests
    {
        private static T Field<T>(object form, string name)
        {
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
            using (Bitmap b = new Bitmap(120, 40))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
                b.Save(png, ImageFormat.Png);
            }
            SQLite db = new SQLite(DataBaseType.Datafile, file);

            using (frmESignature form = new frmESignature(db))
            {
                Field<TextBox>(form, "m_txtName").Text = " 张三 ";
                Field<ComboBox>(form, "m_cbType").SelectedIndex = 1;
                Field<TextBox>(form, "m_txtImage").Text = png;
                Click(form, "btnAdd_Click");
            }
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
                Assert.Equal("张三", list.Items[0].SubItems[1].Text);
                list.Items[0].Selected = true;
                Click(form, "btnOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)form.SignnatureImage).GetPixel(60, 20).ToArgb());

                form.GetType().GetMethod("DeleteSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Empty(list.Items);
            }
            Assert.Empty(db.Query("select * from ESignature").Rows);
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
                Assert.Equal("土方开挖检验批(2)", names.Lines[0]);
                // 数量框中接连输入的数量都按所显示的生成
                NumericUpDown count = Field<NumericUpDown>(form, "m_nudCount");
                count.Text = "12";
                Click(form, "btnCreate_Click");
                count.Text = "1";
                Click(form, "btnCreate_Click");
                Assert.Single(names.Lines);

                names.Text = " 表一 \r\n\r\n   \r\n表二";
                Click(form, "btnOK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new[] { "表一", "表二" }, form.TableNames);
            }
        }
    }
}
