/*
 * Each test instance builds a fresh project in its own random temp folder and then drives the
 * catalogue editor the way the main window does. xUnit makes a new instance for every test, so no
 * two tests share a project file. Open builds the project form, the editor and the spreadsheet
 * control, then pumps Windows messages until the catalogue tree has nodes. Private handlers and
 * fields of ucDataEditor are reached by reflection. Modal dialogs that those handlers open are
 * answered by a WinForms timer, which must be armed before the handler runs. UserNodes reduces the
 * tree to sorted paths, so the catalogue before closing can be compared with the one read back
 * from the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 目录树：粘贴的表格（组卷目录中也是）、用户文件夹及移入的表格、导入模板下新建的表格（能打开），重开工程后各出现一次；我的表格中新表格只列一次；
    // 成批新建检验批表格（部位中有空行）各带自己的报验表；新建文件夹只对模板可用；拖到空白处不移动。工程建在临时目录
    public class CatalogueTests
    {
        /// <summary>
        /// Path of the project file made in the constructor; every Open builds a new SQLite on it,
        /// so a reopened editor shows only what earlier editors saved.
        /// </summary>
        private readonly string m_File;
        /// <summary>
        /// This test instance's own copy of the run folder's local database; it is used when
        /// creating the project and by every editor opened.
        /// </summary>
        private readonly SQLite m_Local;

        public CatalogueTests()
        {
            // A random name gives every test instance a separate folder, so the project name can
            // stay fixed.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string local = Path.Combine(dir, "localdb.jrzl");
            File.Copy(Function.GetRunPath("工程管理\\localdb.jrzl"), local);
            m_Local = new SQLite(DataBaseType.Datafile, local);
            // CreateEngineer writes the project file into dir under the project name, which is why
            // the next line can build its path from that name; library "15" is also the LibraryID
            // given to the imported templet further down.
            new frmNewEngineer(new SQLite(DataBaseType.LIBDB), m_Local).CreateEngineer("目录工程", "ML-1", dir, string.Empty,
                new ComboxItem { Texts = "广东省建筑工程资料（示例）", Values = "15" });
            m_File = Path.Combine(dir, "目录工程.jrzl");
        }

        // 如主窗体打开工程：工程窗体、目录控件、选库、表格控件，等目录树载入
        private ucDataEditor Open()
        {
            EngineerInfo info = new EngineerInfo(new SQLite(DataBaseType.Datafile, m_File));
            frmDataManage form = info.NewDataManageForm(null, new SQLite(DataBaseType.LIBDB), m_Local);
            ucDataEditor editor = form.LoadEditorControl(new MainPro(), new LocalSystemSet(m_Local));
            editor.EngineerInfo = info;
            editor.UserRight = UserRightType.RightFull;
            form.IsCodeClsoe = true;
            form.Show();
            editor.LoadDBLibraryList();
            editor.LoadExcelControl(info);
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps messages for up to 20 seconds; on timeout the editor is still returned, so the
            // test fails on a later assertion instead of hanging.
            while (Tree(editor, "tvCatalogue").Nodes.Count == 0 && watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return editor;
        }

        private static void Close(ucDataEditor editor)
        {
            editor.ParentForm.Close();
        }

        private static TreeView Tree(ucDataEditor editor, string name)
        {
            // GetField returns null for an unknown name, so a renamed field surfaces as a
            // NullReferenceException here.
            return (TreeView)typeof(ucDataEditor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
        }

        private static void Invoke(ucDataEditor editor, string method, params object[] args)
        {
            // args are passed positionally, so click handlers get the editor as sender followed by
            // EventArgs.
            typeof(ucDataEditor).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Pre-order flattening puts each parent before its subtree, so for A containing B
            // containing C the result is A, B, C.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        }

        private static TreeNode Select(ucDataEditor editor, string text)
        {
            TreeView tree = Tree(editor, "tvCatalogue");
            // First throws when no node has this text; when several match, the first in pre-order
            // wins.
            tree.SelectedNode = All(tree.Nodes).First(n => n.Text == text);
            return tree.SelectedNode;
        }

        // 用户表格、用户文件夹和导入模板在树中的路径
        private static List<string> UserNodes(ucDataEditor editor)
        {
            // FullPath joins node texts with the tree's path separator, a backslash by default,
            // which later EndsWith/StartsWith checks rely on. Sorting makes the comparison
            // independent of node order and puts a folder's path before the paths beneath it.
            return All(Tree(editor, "tvCatalogue").Nodes).Where(n => n.Tag is UserTableInfo || n.Tag is UserFolder)
                .Select(n => n.FullPath).OrderBy(p => p).ToList();
        }

        // 弹出的新建表格/新建文件夹窗口按其默认内容确定
        private static void AnswerOK()
        {
            // A WinForms timer ticks on the UI thread while the dialog's modal loop runs, so it
            // can answer a dialog that blocks the handler call.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only modal forms are considered, so the open project form is skipped; until a
                // dialog appears the timer keeps ticking.
                BForm dialog = Application.OpenForms.OfType<BForm>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // Disposing stops the timer, so a later dialog in the same test is not answered by
                // this one.
                timer.Dispose();
                dialog.btnOK.PerformClick();
            };
            timer.Start();
        }

        private static void NewTable(ucDataEditor editor, string templet)
        {
            // The selected templet node is where NewTable_Click creates the table.
            Select(editor, templet);
            AnswerOK();
            Invoke(editor, "NewTable_Click", editor, EventArgs.Empty);
        }

        // 重开工程后的目录与关闭前相同
        private List<string> AssertSameAfterReopening(ucDataEditor editor, int count)
        {
            List<string> before = UserNodes(editor);
            // Checks that the test actually built the expected number of user nodes before
            // comparing paths.
            Assert.Equal(count, before.Count);
            Close(editor);
            ucDataEditor reopened = Open();
            Assert.Equal(before, UserNodes(reopened));
            Close(reopened);
            return before;
        }

        [Fact]
        public void PastedTablesAreThereAfterReopening()
        {
            ucDataEditor editor = Open();
            NewTable(editor, "工程概况表");
            editor.CopyTable();
            editor.PasteTable();
            Select(editor, "工程概况表");
            // Counted nodes are the new table, the paste made while it is still selected and the
            // paste made with the templet selected: three in all.
            editor.PasteTable();
            AssertSameAfterReopening(editor, 3);
        }

        // 组卷目录中粘贴的表格：切到标准目录再切回来后仍在组卷目录中，不在标准目录中
        [Fact]
        public void TablePastedInGroupDirectoryStaysThere()
        {
            ucDataEditor editor = Open();
            // The same handler is invoked three times in this test: into the group directory, back
            // to the standard one at 151 and into the group directory again at 153.
            Invoke(editor, "tsbGDDirectory_Click", editor, EventArgs.Empty);
            TreeView tree = Tree(editor, "tvCatalogue");
            tree.SelectedNode = All(tree.Nodes).First(n => n.ImageIndex == 2);
            AnswerOK();
            Invoke(editor, "NewTable_Click", editor, EventArgs.Empty);
            editor.CopyTable();
            editor.PasteTable();
            // The created table plus its pasted copy.
            Assert.Equal(2, UserNodes(editor).Count);
            Invoke(editor, "tsbGDDirectory_Click", editor, EventArgs.Empty);
            Assert.Empty(UserNodes(editor));
            Invoke(editor, "tsbGDDirectory_Click", editor, EventArgs.Empty);
            Assert.Equal(2, UserNodes(editor).Count);
            Close(editor);
        }

        [Fact]
        public void FolderWithMovedTableIsThereAfterReopening()
        {
            // 先建表格，再建文件夹，表格下移后移入文件夹：文件夹的 SortID 超出重开时模板的子节点数
            ucDataEditor editor = Open();
            NewTable(editor, "工程概况表");
            NewTable(editor, "施工现场质量管理检查记录");
            // 右键菜单：新建文件夹只对模板可用，选中表格时不可用
            ToolStripMenuItem newFolder = (ToolStripMenuItem)typeof(ucDataEditor).GetField("newFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
            // The templet's first child here is the table just created under it.
            Tree(editor, "tvCatalogue").SelectedNode = Select(editor, "施工现场质量管理检查记录").Nodes[0];
            Invoke(editor, "MenuPopup", editor, EventArgs.Empty);
            Assert.False(newFolder.Enabled);
            Select(editor, "施工现场质量管理检查记录");
            Invoke(editor, "MenuPopup", editor, EventArgs.Empty);
            Assert.True(newFolder.Enabled);
            AnswerOK();
            editor.NewFolder();
            Tree(editor, "tvCatalogue").SelectedNode = Select(editor, "施工现场质量管理检查记录").Nodes[0];
            editor.TableDown();
            editor.TableMovein();
            // 拖到树下面的空白处：不移动
            TreeView tree = Tree(editor, "tvCatalogue");
            TreeNode moved = All(tree.Nodes).First(n => n.Tag is UserTableInfo);
            TreeNode parent = moved.Parent;
            tree.CollapseAll();
            // After CollapseAll, a point 5 pixels below the last top-level row lies on empty
            // space; it is converted to screen coordinates because DragEventArgs carries screen
            // coordinates.
            Point blank = tree.PointToScreen(new Point(5, tree.Nodes.Count * tree.ItemHeight + 5));
            // The DataObject wraps the TreeNode itself, as a drag started from the tree would.
            Invoke(editor, "TvCatalogue_DragDrop", tree, new DragEventArgs(new DataObject(moved), 0, blank.X, blank.Y, DragDropEffects.Move, DragDropEffects.Move));
            Assert.Same(parent, moved.Parent);
            // Three user nodes: the first table, the new folder and the table moved into it.
            List<string> nodes = AssertSameAfterReopening(editor, 3);
            // The folder keeps its default name and hangs directly under the templet it was
            // created on, and the moved table lies inside it.
            Assert.EndsWith("施工现场质量管理检查记录\\文件夹", nodes[1]);
            Assert.StartsWith(nodes[1] + "\\", nodes[2]);
        }

        // 成批新建检验批表格，部位中有空行：空行不建表，其余各表的报验表写着自己的部位；之后选中表格仍会打开它
        [Fact]
        public void CheckoutBatchSkipsBlankPartsAndFillsEachReportSheet()
        {
            ucDataEditor editor = Open();
            // With this setting each batch table must carry a report sheet, which the loop below
            // checks.
            editor.EngineerInfo.EngineerSet.AutoReportCheckTable = true;
            TreeView tree = Tree(editor, "tvCatalogue");
            TreeNode templet = All(tree.Nodes).First(n => n.ImageIndex == 14);
            tree.SelectedNode = templet;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                frmNewCheckoutTable dialog = Application.OpenForms.OfType<frmNewCheckoutTable>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                ((TextBox)typeof(frmNewCheckoutTable).GetField("txtPartNames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = "一层\r\n\r\n二层";
                dialog.btnOK.PerformClick();
            };
            timer.Start();
            Invoke(editor, "NewTable_Click", editor, EventArgs.Empty);

            // Only direct children of the templet that are user tables are collected, in tree
            // order.
            List<TreeNode> tables = templet.Nodes.Cast<TreeNode>().Where(n => n.Tag is UserTableInfo).ToList();
            Assert.Equal(new[] { "一层", "二层" }, tables.Select(n => n.Text));
            foreach (TreeNode table in tables)
            {
                FpSpread spread = new FpSpread();
                // Each table's stored stream is opened in a separate spread; Find returns null for
                // a missing sheet, which would fail the test with an exception.
                spread.Open(((UserTableInfo)table.Tag).Stream);
                Assert.StartsWith(table.Text + " ", spread.Sheets.Find("报验表").Cells["ReportCheckTableContent"].Text);
            }
            tree.SelectedNode = tables[0];
            // The editor's grid must have loaded exactly that table's object on selection, not a
            // copy.
            Assert.Same(tables[0].Tag, editor.ExcelGrid.fpSpread.Tag);
            Close(editor);
        }

        [Fact]
        public void TablesOfImportedTempletAreThereAfterReopening()
        {
            // 导入模板所存的用户模板行（ucExcelGrid.InputTemplet），挂在目录“工程管理资料”下
            FpSpread spread = new FpSpread();
            spread.Sheets.Add(new SheetView("第1页"));
            MemoryStream memory = new MemoryStream();
            // A one-sheet workbook is saved to memory; its compressed bytes become the templet's
            // stored object.
            spread.Save(memory, false);
            UserTableInfo templet = new UserTableInfo(new SQLite(DataBaseType.Datafile, m_File))
            {
                LibraryID = "15",
                TempletTableID = Guid.NewGuid().ToString(),
                ParentNodeID = "2",
                TableText = "导入的模板",
                TableObjectFileType = TableObjectFileType.Spread,
                TableObject = Function.Compress(Function.Stream2ByteArray(memory)),
                ImageIndex = 20,
                SortID = 3,
                TableType = UserTableType.UserInputTable
            };
            // The row is written to the project file before Open, so the templet is loaded with
            // the tree.
            Assert.True(templet.Save());

            ucDataEditor editor = Open();
            NewTable(editor, "导入的模板");
            // 由导入模板新建的表格能打开（其模板在工程文件中，不在库中）
            editor.ExcelGrid.OpenNormalTableStream((UserTableInfo)Select(editor, "导入的模板").Nodes[0].Tag);
            // Two nodes: the imported templet row, itself a UserTableInfo, and the table made from
            // it.
            List<string> nodes = AssertSameAfterReopening(editor, 2);
            Assert.StartsWith(nodes[0] + "\\", nodes[1]);
        }

        [Fact]
        public void MyTablesListsNewTableOnce()
        {
            ucDataEditor editor = Open();
            // 检索表窗口的“新建表格”
            Invoke(editor, "Find_CreateTable", editor,
                new NewTableEventArgs { TempletTreeNodeCollection = new List<TreeNode> { Select(editor, "工程概况表") } });
            // After creation the new table is the selected node, so its text identifies it.
            string text = Tree(editor, "tvCatalogue").SelectedNode.Text;
            editor.SearchUserTable();
            // Assert.Single with a predicate fails if zero or several nodes among all tvMyTable
            // nodes match.
            Assert.Single(All(Tree(editor, "tvMyTable").Nodes), n => n.ImageIndex == 4 && n.Text == text);
            Close(editor);
        }
    }
}
