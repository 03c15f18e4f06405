/*
 * Checks the template library file that ships with the program against the code that reads it.
 * TempletTable rows are loaded from a shared library instance and opened into FpSpread controls
 * from their Stream. The tests then inspect cell tags, named cells and the tree structure. Later
 * tests copy the blank project file to the temp folder, save filled tables into it as
 * UserTableInfo rows, and run the program's forms, reaching private handlers and fields through
 * reflection. Bytes compresses a saved spread the same way stored tables are; reopening one needs
 * Decompress first.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    // 随程序发布的模板库（构建生成的 工程管理/Library.jrzl）：由 TempletTable 读出，模板能在表格控件中打开，
    // 各专用表格的标记能被它们自己的代码找到
    public class LibraryTests
    {
        /// <summary>
        /// A single instance opened on the library database type and shared by every test in the
        /// class.
        /// </summary>
        private static readonly SQLite Library = new SQLite(DataBaseType.LIBDB);

        /// <summary>
        /// Loads every template ordered by library and then ID, building each TempletTable from its
        /// ID, so the list comes grouped by library.
        /// </summary>
        private static List<TempletTable> Templets()
        {
            return Library.Query("select TempletTableID from TempletTable order by LibraryID, TempletTableID").Rows.Cast<DataRow>()
                .Select(r => new TempletTable(Library, r[0].ToString())).ToList();
        }

        /// <summary>
        /// Finds a template by its table number. GetSingle gives null when no row matches, so
        /// ToString throws and the test fails at this call.
        /// </summary>
        private static TempletTable Templet(string tableNO)
        {
            return new TempletTable(Library, Library.GetSingle("select TempletTableID from TempletTable where TempletTableNO='" + tableNO + "'").ToString());
        }

        /// <summary>
        /// Loads the template's Stream into a new control; most tests then inspect sheet 0.
        /// </summary>
        private static FpSpread Open(TempletTable templet)
        {
            FpSpread spread = new FpSpread();
            spread.Open(templet.Stream);
            return spread;
        }

        /// <summary>
        /// Yields the text of each non-null cell tag, row by row; callers treat the first character
        /// as the tag's kind.
        /// </summary>
        private static IEnumerable<string> CellTags(SheetView sheet)
        {
            for (int r = 0; r < sheet.RowCount; r++)
            {
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    if (sheet.Cells[r, c].Tag != null) yield return sheet.Cells[r, c].Tag.ToString();
                }
            }
        }

        /// <summary>
        /// Saves the control into memory and compresses the bytes, which is the form TableObject
        /// holds here; reopening needs Decompress first, as the chart check does.
        /// </summary>
        private static byte[] Bytes(FpSpread spread)
        {
            MemoryStream memory = new MemoryStream();
            spread.Save(memory, false);
            return Function.Compress(Function.Stream2ByteArray(memory));
        }

        [Fact]
        public void LibraryOpensThroughTempletTableAsTwoTrees()
        {
            List<TempletTable> all = Templets();
            // 每个库一个根；上级在同一库中且 ID 更小（程序按上级 ID 排序建树），同级 SortID 从 1 起
            Assert.Equal(new[] { "11", "15" }, all.Where(t => t.ParentTempletTableID == "0").Select(t => t.LibraryID).ToArray());
            // For every non-root node, a parent must exist exactly once in the same library with a
            // smaller numeric ID. Image index 0 must be used exactly when TableObject is DBNull.
            foreach (TempletTable t in all.Where(t => t.ParentTempletTableID != "0"))
            {
                TempletTable parent = all.Single(p => p.TempletTableID == t.ParentTempletTableID);
                Assert.Equal(parent.LibraryID, t.LibraryID);
                Assert.True(int.Parse(parent.TempletTableID) < int.Parse(t.TempletTableID), t.TempletTableName);
                Assert.True(t.SortID >= 1, t.TempletTableName);
                Assert.Contains(t.ImageIndex, new[] { 0, 2, 14 });
                Assert.Equal(t.ImageIndex == 0, t.TableObject == DBNull.Value);
            }

            // 库 15 中程序按名称找的节点：各找到一个
            List<TempletTable> lib = all.Where(t => t.LibraryID == "15").ToList();
            // Asserts that exactly one library 15 template has a name matching the predicate, and
            // returns it; Single throws on zero or several matches.
            Func<Func<string, bool>, TempletTable> one = match => lib.Single(t => match(t.TempletTableName));
            TempletTable chapter = one(n => new[] { "第七章", "检验批", "分项", "分部", "子分部", "施工质量及分户验收用表", "C5" }.All(n.Contains));
            // The chapter's first child by SortID is the section that every batch template must
            // descend from.
            TempletTable section = lib.Where(t => t.ParentTempletTableID == chapter.TempletTableID).OrderBy(t => t.SortID).First();
            Assert.StartsWith("第一节", section.TempletTableName);
            Assert.Contains("检验批施工质量验收记录用表", section.TempletTableName);
            one(n => !n.Contains("子分部") && !n.Contains("子系统") && n.Contains("分部") && n.Contains("系统") && n.Contains("工程质量验收记录"));
            one(n => n.Contains("子分部") && n.Contains("子系统") && n.Contains("工程质量验收记录"));
            one(n => n.Contains("分项工程质量验收记录"));
            one(n => n.Contains("工程验收") && n.Contains("检测报审表"));
            one(n => n.Contains("检验批现场验收检查测试原始记录"));
            // 检验批模板：第一节 → 分部 → 子分部 → 检验批，名称为“表号 名称检验批质量验收记录”，各有原始记录的检查项目
            List<TempletTable> lots = lib.Where(t => t.ImageIndex == 14).ToList();
            Assert.NotEmpty(lots);
            foreach (TempletTable lot in lots)
            {
                // Walks two levels up, from the lot to its parent and then to that parent's
                // parent, which must be a direct child of the section.
                TempletTable part = all.Single(p => p.TempletTableID == all.Single(s => s.TempletTableID == lot.ParentTempletTableID).ParentTempletTableID);
                Assert.Equal(section.TempletTableID, part.ParentTempletTableID);
                // The name's first TempletTableNO.Length + 1 characters must be the number
                // followed by a space.
                Assert.Equal(lot.TempletTableNO + " ", lot.TempletTableName.Substring(0, lot.TempletTableNO.Length + 1));
                Assert.EndsWith("检验批质量验收记录", lot.TempletTableName);
                // count(*) comes back as an object; comparing its text with "0" asserts that at
                // least one original-record row refers to this template.
                Assert.NotEqual("0", Library.GetSingle("select count(*) from DictOriginalRecord2GBTable where LibraryID=15 and TempletTableID=" + lot.TempletTableID).ToString());
            }
            // 安全资料：评分表的名称含表号
            Assert.All(all.Where(t => t.LibraryID == "11" && t.ImageIndex == 2), t => Assert.StartsWith(t.TempletTableNO + " ", t.TempletTableName));

            // 组卷目录：第一行是唯一的根，上级先于下级，表格项按表号找到库 15 的模板
            DataTable dirs = Library.Query("select * from TempletDirectory where LibraryID=15 order by ParentTempletDirectoryID asc,SortID asc");
            // Rows arrive sorted by parent ID and then SortID, so item 0 is the root with parent
            // 0, and each later item's parent must already appear among the items before it. Items
            // of type 2 must name an existing library 15 table number.
            List<TempletDirectory> items = dirs.Rows.Cast<DataRow>().Select(r => new TempletDirectory(Library, r)).ToList();
            Assert.Equal(0, items[0].ParentTempletDirectoryID);
            for (int i = 1; i < items.Count; i++)
            {
                Assert.Contains(items.Take(i), d => d.TempletDirectoryID == items[i].ParentTempletDirectoryID);
                if (items[i].DirectoryType == 2) Assert.Contains(lib, t => t.TempletTableNO == items[i].TemletTableNO);
            }
        }

        [Fact]
        public void EveryTemplateOpensWithItsNumberAndKnownBindings()
        {
            // The local database holds the system and common info codes; the blank project file
            // holds the project info codes.
            SQLite local = new SQLite(DataBaseType.LOCDB);
            SQLite project = new SQLite(DataBaseType.Datafile, Function.GetRunPath("工程管理\\NewEngineering.jrzl"));
            HashSet<char> kinds = new HashSet<char>();
            // Only templates with a stored table are opened, since image index 0 goes with a
            // DBNull TableObject.
            foreach (TempletTable templet in Templets().Where(t => t.ImageIndex != 0))
            {
                Assert.Equal(TableObjectFileType.Spread, templet.TableObjectFileType);
                SheetView sheet = Open(templet).Sheets[0];
                string name = templet.TempletTableName;
                // 表号格与编号格（库 15 为三个数字格，库 11 为一个）
                Assert.Equal(templet.TempletTableNO, Function.GetTableNOCellText(sheet, templet.LibraryID == "11" ? "GDAQ" : "GD-"));
                string[] numberTags = templet.LibraryID == "11" ? new[] { "2,Number-GDAQ" } : new[] { "3,Number-GD-1", "3,Number-GD-2", "3,Number-GD-3" };
                // Looking up a cell by tag string must find a cell for each number tag.
                Assert.All(numberTags, tag => Assert.NotNull(sheet.Cells[tag]));
                // 工程信息、系统信息、通用信息的编码都存在
                List<string> tags = CellTags(sheet).ToList();
                // Gathers the first character of every tag across all templates into one set.
                kinds.UnionWith(tags.Select(t => t[0]));
                // Tags of kinds 1, 4 and 5 name codes that must each exist exactly once. Kind 1 is
                // looked up by ClassCode in EngineerInfo, kind 4 by NodeCode in LocalSystemInfo,
                // and kind 5 by NodeCode in LocalCommonInfo. Substring(2) drops the digit and
                // comma, so "4,s0101" looks up s0101. A tag such as "100,..." starts with '1' but
                // not with "1,", so it is not looked up.
                foreach (string tag in tags.Where(t => t.StartsWith("1,") || t.StartsWith("4,") || t.StartsWith("5,")))
                {
                    string code = tag.Substring(2);
                    object found = tag[0] == '1' ? project.GetSingle("select count(*) from EngineerInfo where ClassCode='" + code + "'")
                        : local.GetSingle(string.Format("select count(*) from {0} where NodeCode='{1}'", tag[0] == '4' ? "LocalSystemInfo" : "LocalCommonInfo", code));
                    Assert.True(Convert.ToInt32(found) == 1, name + ": " + tag);
                }
                if (templet.ImageIndex == 14)
                {
                    // 检验批：部位、容量、依据的标题后是内容格，两个结论格，主控/一般项目
                    Assert.Equal("检验批", sheet.SheetName);
                    Function.SetCellTextByPrevCellText(sheet, "检验批部位", "一层");
                    Assert.Equal("一层", Function.GetCellTextByPrevCellText(sheet, "检验批部位"));
                    // Writes (5,2) directly and reads it back through the title lookup over all
                    // sheets, which ties the cell after the basis title to that position.
                    sheet.Cells[5, 2].Text = "施工方案";
                    Assert.Equal("施工方案", Function.GetCellTextByPrevCellText(sheet.FpSpread.Sheets, new[] { "施工依据" }));
                    Assert.Contains("4,s0101", tags);
                    Assert.Contains("4,s0102", tags);
                    // Both item groups must have an entry that starts with the group name followed
                    // by item number 1.
                    Assert.Contains(Function.GetProjectItemText(sheet), i => i.StartsWith("主控项目,1,"));
                    Assert.Contains(Function.GetProjectItemText(sheet), i => i.StartsWith("一般项目,1,"));
                }
            }
            // 新建表格时填入的工程信息、编号，双击选用的系统/通用信息和日期都有模板用到
            Assert.Subset(kinds, new HashSet<char> { '1', '2', '3', '4', '5', '6' });
        }

        [Fact]
        public void ReportCheckAndOriginalRecordTemplatesHaveTheirCells()
        {
            // 报验表：第 0 行标题前的合并格、(5,2) 工程内容、(8,15) 复选框，三个标记
            SheetView report = Open(Templet("GD-C5-901")).Sheets[0];
            Assert.Equal(0, report.Cells["ReportCheckTableTitle"].Row.Index);
            // Cell (0,0) is merged across several columns, and the cell just past the merge must
            // hold text; with a span of 3, for example, that is cell (0,3).
            Assert.True(report.Cells[0, 0].ColumnSpan > 1 && report.Cells[0, report.Cells[0, 0].ColumnSpan].Text != string.Empty);
            Assert.Equal(new[] { 5, 2 }, new[] { report.Cells["ReportCheckTableContent"].Row.Index, report.Cells["ReportCheckTableContent"].Column.Index });
            Assert.Equal(new[] { 8, 15 }, new[] { report.Cells["ReportCheckTableCheckBox"].Row.Index, report.Cells["ReportCheckTableCheckBox"].Column.Index });

            // 原始记录：“序号”后依次 8 项，其下 9 行，再下是“综合评价结论”；“分部”“检验批编号”后为内容
            SheetView record = Open(Templet("GD-C5-902")).Sheets[0];
            int row = -1, column = -1, end = -1;
            // The conclusion row must lie exactly ten rows below the row that holds 序号.
            Function.GetIndexByCellText(record, "序号", ref row, ref column);
            Function.GetRowIndexByCellText(record, "综合评价结论", true, ref end);
            Assert.Equal(row + 10, end);
            // Steps along row + 1 from the 序号 column by each cell's span, eight times, and must
            // land exactly on ColumnCount. For example, starting at column 1 with eight spans of
            // 2, c ends at 17, so ColumnCount must be 17.
            for (int i = 0, c = column; i < 8; i++)
            {
                Assert.True(c < record.ColumnCount);
                c += record.Cells[row + 1, c].ColumnSpan;
                if (i == 7) Assert.Equal(record.ColumnCount, c);
            }
            // The value goes after one of the listed titles and must read back through the 分部
            // title.
            Function.SetCellTextByPrevCellText(record, "子分部/分部/模板安装", new[] { "分部", "子分部", "分项", "系统", "子系统" });
            Function.SetCellTextByPrevCellText(record, "检验批编号", "GD-C5-7211001");
            Assert.Equal("子分部/分部/模板安装", Function.GetCellTextByPrevCellText(record, "分部"));
            Assert.Equal("GD-C5-7211001", Function.GetCellTextByPrevCellText(record, "检验批编号"));
        }

        [Fact]
        public void CheckoutTableCanBeAddedTwiceFromOneTemplet()
        {
            // 报验表：编辑器每次都取树节点上同一个 TempletTable 的 Stream
            SQLite project = CopyOfNewProject();
            string local = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jrzl");
            File.Copy(Function.GetRunPath("工程管理\\localdb.jrzl"), local);
            // The grid is given project info, the shared library, a temp copy of the local
            // database and the project.
            ucExcelGrid grid = new ucExcelGrid(new EngineerInfo(project), Library, new SQLite(DataBaseType.Datafile, local), project);
            TempletTable report = Templet("GD-C5-901");
            // Opening the checkout table twice from the same TempletTable must give the same two
            // sheets each time, so reading Stream a second time must still yield the whole
            // template.
            for (int i = 0; i < 2; i++)
            {
                grid.OpenNewSheet();
                grid.OpenCheckoutTable(report.Stream, "7211 模板安装检验批质量验收记录", "第1张", "001", new EngineerInfo(project));
                Assert.Equal(new[] { "第1页", "报验表" }, grid.fpSpread.Sheets.Cast<SheetView>().Select(s => s.SheetName).ToArray());
                // The content cell is the sheet label, a space, and the table name without its
                // trailing 检验批质量验收记录.
                Assert.Equal("第1张 7211 模板安装", grid.fpSpread.Sheets[1].Cells[5, 2].Text);
            }
        }

        // 原始记录：“设计要求”格合并两行时，生成、保存、重新打开都按这一跨度下移，再次保存时五项都在
        [Fact]
        public void OriginalRecordKeepsEveryItemBelowAMergedRow()
        {
            SQLite project = CopyOfNewProject();
            TempletTable record = Templet("GD-C5-902");
            FpSpread template = Open(record);
            SheetView sheet = template.Sheets[0];
            int row = -1, column = -1;
            Function.GetIndexByCellText(sheet, "序号", ref row, ref column);
            // Steps seven cells to the right along row + 1, by their spans, to reach the eighth
            // item column.
            for (int i = 0; i < 7; i++) column += sheet.Cells[row + 1, column].ColumnSpan;
            // Merges that column's cell in row + 4 down over two rows while keeping its width,
            // then stores the changed sheet as this TempletTable's TableObject, which the form
            // then opens.
            sheet.AddSpanCell(row + 4, column, 2, sheet.Cells[row + 4, column].ColumnSpan);
            record.TableObject = Bytes(template);
            UserTableInfo table = new UserTableInfo(project);
            // The first pass generates the record through the private click handler; the second
            // pass opens and closes the form unchanged. Afterwards there must be exactly five
            // rows, SortID 1 to 5, with none lost below the merged cell.
            for (int i = 0; i < 2; i++)
            {
                using (frmOriginalRecord form = new frmOriginalRecord(project, new SQLite(DataBaseType.LOCDB), Library, record, new TempletTable(Library, "19"), table))
                {
                    form.EnginInfo = new EngineerInfo(project);
                    form.Show();
                    //第一次打开时生成，第二次打开后不改动就关闭
                    if (i == 0) typeof(frmOriginalRecord).GetMethod("tsbOriginalRecord_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    form.Close();
                }
            }
            DataTable rows = project.Query("select SortID from OriginalRecord where UserTableInfoID='" + table.UserTableInfoID + "' order by SortID");
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        /// <summary>
        /// Copies the blank project file to a random temp path, so each test writes only into its
        /// own project.
        /// </summary>
        private static SQLite CopyOfNewProject()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jrzl");
            File.Copy(Function.GetRunPath("工程管理\\NewEngineering.jrzl"), file);
            return new SQLite(DataBaseType.Datafile, file);
        }

        /// <summary>
        /// Saves the spread as a user table under the template, using the template ID as the parent
        /// node; Save must report success.
        /// </summary>
        private static void SaveAsUserTable(SQLite project, TempletTable templet, FpSpread spread, string text)
        {
            Assert.True(new UserTableInfo(project)
            {
                LibraryID = templet.LibraryID,
                TempletTableID = templet.TempletTableID,
                ParentNodeID = templet.TempletTableID,
                TableText = text,
                TableObject = Bytes(spread),
                TableObjectFileType = TableObjectFileType.Spread,
                ImageIndex = 4
            }.Save());
        }

        /// <summary>
        /// Writes the values into one row from column 2 onward, which are the part, grade and
        /// strength columns 2 to 4 of the strength tables.
        /// </summary>
        private static void Fill(SheetView sheet, int row, params object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                sheet.Cells[row, 2 + i].Value = values[i];
            }
        }

        // 汇总计算窗口：IsStartStat 读出各行列，勾选全部数据后按“确定”写入汇总表
        private static SheetView CountScope(FpSpread spread, string tableNO, SQLite project, int itemCount = 2)
        {
            // The form reads the saved tables for the number from the project and shows them as
            // one root with itemCount children. btnOK_Click writes the results into sheet 0 of the
            // spread that was passed in.
            frmSetCountScope form = new frmSetCountScope(spread, project, Library);
            form.SetTableNO(tableNO);
            form.IsStartStat();
            // tvCope is private and is read through reflection; ticking the root and every child
            // selects all the data before OK.
            TreeView tree = (TreeView)typeof(frmSetCountScope).GetField("tvCope", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Single(tree.Nodes);
            Assert.Equal(itemCount, tree.Nodes[0].Nodes.Count);
            tree.Nodes[0].Checked = true;
            foreach (TreeNode node in tree.Nodes[0].Nodes) node.Checked = true;
            typeof(frmSetCountScope).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            form.Dispose();
            return spread.Sheets[0];
        }

        [Fact]
        public void StrengthTablesFeedTheirCalculatorsAndTheCountScope()
        {
            SQLite project = CopyOfNewProject();
            // 331/332/333：数据从第 7 行起，序号在第 1 列；改动后算出达到设计强度的百分比
            foreach (string no in new[] { "GD-C1-331", "GD-C1-332", "GD-C1-333" })
            {
                TempletTable templet = Templet(no);
                FpSpread spread = Open(templet);
                // GD_C1_332 is assigned to a GD_C1_331 variable, so it derives from it; table 333
                // has its own class.
                GD_C1_331 concrete = no == "GD-C1-331" ? new GD_C1_331(spread) : no == "GD-C1-332" ? new GD_C1_332(spread) : null;
                GD_C1_333 mortar = no == "GD-C1-333" ? new GD_C1_333(spread) : null;
                int[] indices = concrete != null
                    ? new[] { concrete.StartRowIndex, concrete.EndRowIndex, concrete.PartialTextColumnIndex, concrete.StrongGradeColumnIndex, concrete.TestStrongValueColumnIndex, concrete.RunuptoSensitiveColumnIndex }
                    : new[] { mortar.StartRowIndex, mortar.EndRowIndex, mortar.PartialTextColumnIndex, mortar.StrongGradeColumnIndex, mortar.TestStrongValueColumnIndex, mortar.RunuptoSensitiveColumnIndex };
                // All three tables share one layout: data in rows 7 to 16, with part, grade, test
                // strength and percentage in columns 2 to 5.
                Assert.Equal(new[] { 7, 16, 2, 3, 4, 5 }, indices);
                SheetView sheet = spread.Sheets[0];
                Assert.Equal(mortar == null ? "5,c0101" : "5,c0201", sheet.Cells[7, 3].Tag);
                Fill(sheet, 7, "一层柱", mortar == null ? "C30" : "M7.5", mortar == null ? 33.5 : 8.1);
                Fill(sheet, 8, "二层柱", mortar == null ? "C30" : "M7.5", mortar == null ? 36.0 : 9.0);
                // Change is called with row 7, column 4, as if the strength cell had been edited.
                // The percentage is test strength over grade strength: 33.5 / 30 gives 111.67 and
                // 8.1 / 7.5 gives 108.00. Row 7 also gets serial number 1 in column 1.
                ChangeEventArgs change = new ChangeEventArgs(null, 7, 4);
                if (mortar == null) concrete.Change(change); else mortar.Change(change);
                Assert.Equal(mortar == null ? "111.67" : "108.00", sheet.Cells[7, 5].Text);
                Assert.Equal("1", sheet.Cells[7, 1].Text);
                SaveAsUserTable(project, templet, spread, no);
            }

            // 334：按强度等级统计标准养护的两组试块，非统计方法评定
            SheetView c334 = CountScope(Open(Templet("GD-C1-334")), "GD-C1-334", project);
            Assert.Equal("C30", c334.Cells[5, 0].Text);
            Assert.Equal("2", c334.Cells[5, 1].Text);
            Assert.Equal("34.75", c334.Cells[5, 3].Text);
            Assert.Equal("C30", c334.Cells[11, 0].Text);
            Assert.StartsWith("按照非统计方法", c334.Cells[11, 3].Text);
            Assert.Equal("评定合格", c334.Cells[11, 9].Text);

            // 335：强度等级在第 3 列，少于 3 组时结论行取该列文字
            SheetView c335 = CountScope(Open(Templet("GD-C1-335")), "GD-C1-335", project);
            Assert.Equal("M7.5", c335.Cells[5, 3].Text);
            Assert.Equal("2", c335.Cells[5, 4].Text);
            Assert.Equal("M7.5", c335.Cells[11, 0].Text);
            Assert.Equal("评定为合格", c335.Cells[11, 7].Text);
        }

        // 按等级汇总（默认方式）：等级多于结论行时只写放得下的，结论块下面的统计日期行不动
        [Fact]
        public void CountScopeByGradeStopsAtTheEndOfItsBlock()
        {
            SQLite project = CopyOfNewProject();
            foreach (string no in new[] { "GD-C1-331", "GD-C1-333" })
            {
                TempletTable templet = Templet(no);
                FpSpread spread = Open(templet);
                for (int i = 0; i < 5; i++)
                {
                    // For i = 0 to 4, rows 7 to 11 get grades 20, 25, 30, 35 and 40, each with a C
                    // or M prefix and a strength of 40.0.
                    Fill(spread.Sheets[0], 7 + i, "一层柱", (no == "GD-C1-331" ? "C" : "M") + (20 + 5 * i), 40.0);
                }
                SaveAsUserTable(project, templet, spread, no);
            }
            foreach (string no in new[] { "GD-C1-334", "GD-C1-335" })
            {
                // The five grades give five items. Conclusion rows run from 11 to 14, so row 14
                // holds the fourth grade, C35 or M35, the fifth grade is not written, and row 15
                // keeps its date label.
                SheetView sheet = CountScope(Open(Templet(no)), no, project, 5);
                Assert.Equal(no == "GD-C1-334" ? "C35" : "M35", sheet.Cells[14, 0].Text);
                Assert.Equal("统计日期", sheet.Cells[15, 0].Text);
            }
        }

        [Fact]
        public void SafetyScoreAndSettlementChartsFindTheirTags()
        {
            // 安全检查评分汇总：评分表的得分格按权重（文明施工 15 分，其余 10 分）汇总到汇总表
            FpSpread summary = Open(Templet("GDAQ2030301"));
            // A folder node with one child per score template; each child has checked sheet nodes
            // whose Tag is a UserTableInfo.
            TreeNode folder = new TreeNode("建筑施工安全检查评分");
            foreach (TempletTable templet in Templets().Where(t => t.LibraryID == "11" && t.ImageIndex == 2))
            {
                TreeNode node = folder.Nodes.Add(templet.TempletTableName);
                // The summary template gets a node but no sheets of its own.
                if (templet.TempletTableNO == "GDAQ2030301") continue;
                FpSpread item = Open(templet);
                // The score goes into the tagged cell on the item's last sheet: 80 for GDAQ2030302
                // and 90 for the others.
                item.Sheets[item.Sheets.Count - 1].Cells["100,GDAQ2030301_ItemScoreCell"].Value = templet.TempletTableNO == "GDAQ2030302" ? "80" : "90";
                //第一张表还没有内容，跳过它，后面的表照样计分
                node.Nodes.Add(new TreeNode("第1张") { Checked = true, Tag = new UserTableInfo(null) });
                node.Nodes.Add(new TreeNode("第2张") { Checked = true, Tag = new UserTableInfo(null) { TableObject = Bytes(item), TableObjectFileType = TableObjectFileType.Spread } });
            }
            //其他几类（如临时用电）由多个模板合成：一个模板两张 100 分的表，平均 100 分，记 10 分
            TreeNode other = folder.Nodes.Add("GDAQ2030304 施工用电检查评分表");
            FpSpread otherItem = Open(Templets().First(t => t.TempletTableNO == "GDAQ2030302"));
            otherItem.Sheets[otherItem.Sheets.Count - 1].Cells["100,GDAQ2030301_ItemScoreCell"].Value = "100";
            for (int i = 0; i < 2; i++)
            {
                other.Nodes.Add(new TreeNode(string.Format("第{0}张", i + 1)) { Checked = true, Tag = new UserTableInfo(null) { TableObject = Bytes(otherItem), TableObjectFileType = TableObjectFileType.Spread } });
            }
            frmSafetyInspectionScore form = new frmSafetyInspectionScore(folder, summary);
            form.TotalItemScore(folder);
            form.Dispose();
            SheetView sheet = summary.Sheets[0];
            // The row and columns are found by tag. 80 on a 10-point item gives 8, 90 on the
            // 15-point item gives 13.5, and two 100-point sheets average 100 and give 10.
            int stat = sheet.Rows["8,GDAQ2030301,Stat"].Index, start = sheet.Columns["8,GDAQ2030301,SubStatStart"].Index;
            Assert.Equal("8", sheet.Cells[stat, start].Text);
            Assert.Equal("13.5", sheet.Cells[stat, start + 1].Text);
            Assert.Equal("10", sheet.Cells[stat, start + 2].Text);
            Assert.Equal("90", sheet.Cells[stat, sheet.Columns["8,GDAQ2030301,TotalStat"].Index].Text);

            // 沉降观测：高程改动后算出下沉量；生成单点和合成的沉降曲线图两张表
            FpSpread settle = Open(Templet("GD-C4-6320"));
            GD_C4_6320 gd = new GD_C4_6320(settle);
            Assert.Equal(new[] { 7, 12, 3, 4, 6, 9, 12, 5, 7, 10, 13, 8, 11, 14 }, new[] { gd.Height0_StartRowIndex, gd.Height0_EndRowIndex,
                gd.Height0_ColumnIndex, gd.Height1_ColumnIndex, gd.Height2_ColumnIndex, gd.Height3_ColumnIndex, gd.Height4_ColumnIndex,
                gd.Down1_ColumnIndex, gd.Down2_ColumnIndex, gd.Down3_ColumnIndex, gd.Down4_ColumnIndex,
                gd.TotalDown1_ColumnIndex, gd.TotalDown2_ColumnIndex, gd.TotalDown3_ColumnIndex });
            SheetView data = settle.Sheets[0];
            Assert.NotNull(data.Cells["6,GD-C4-6320,Height0DateCell"]);
            Assert.All(new[] { 1, 2, 3, 4 }, i => Assert.NotNull(data.Cells["6,GD-C4-6320,Date" + i]));
            // Point J1 has an initial height of 12.345, 12.340 after period 1 and 12.331 after
            // period 2, in columns 3, 4 and 6. Period 1 settles (12.345 − 12.340) × 1000 = 5.00 in
            // column 5, and the total is (12.345 − 12.331) × 1000 = 14.00 in column 8.
            data.Cells[7, 2].Value = "J1";
            data.Cells[7, 3].Value = 12.345;
            data.Cells[7, 4].Value = 12.340;
            data.Cells[7, 6].Value = 12.331;
            gd.Change(new ChangeEventArgs(null, 7, 6));
            Assert.Equal("5.00", data.Cells[7, 5].Text);
            Assert.Equal("14.00", data.Cells[7, 8].Text);
            //上升 1 mm 记为 -1.00；前一期没有高程时，本期的下沉量空着
            data.Cells[8, 3].Value = 12.345;
            data.Cells[8, 4].Value = 12.346;
            data.Cells[8, 9].Value = 12.300;
            gd.Change(new ChangeEventArgs(null, 8, 9));
            Assert.Equal("-1.00", data.Cells[8, 5].Text);
            Assert.Equal(string.Empty, data.Cells[8, 10].Text);
            Assert.Equal("45.00", data.Cells[8, 11].Text);
            // After these three calls the spread holds exactly the data sheet and the two chart
            // sheets, each with one chart.
            gd.ShowChartSingle();
            gd.ShowChartTotal();
            gd.RemoveSheet();
            Assert.Equal(new[] { "建筑物沉降观测记录", "测点沉降曲线图(单例)", "测点沉降曲线图(合成)" }, settle.Sheets.Cast<SheetView>().Select(s => s.SheetName).ToArray());
            Assert.Single(settle.Sheets[1].Charts);
            Assert.Single(settle.Sheets[2].Charts);
            //图表随表保存、打开：序列的值（原绑定数据表的列）、标题、位置照原样回来
            FpSpread reopened = new FpSpread();
            // Round-trips through Bytes and Decompress. The series values follow row 7: 0 at the
            // start, 5 and 14 after periods 1 and 2, and 0 for the two unfilled periods.
            reopened.Open(new MemoryStream(Function.Decompress(Bytes(settle))));
            FarPoint.Win.Spread.Chart.SpreadChart chart = reopened.Sheets[2].Charts[0];
            Assert.Equal(new double[] { 0, 5, 14, 0, 0 }, ((FarPoint.Win.Chart.LineSeries)chart.Model.PlotAreas[0].Series[0]).Values);
            Assert.Equal(new[] { "当前第1点", "测点沉降曲线图(合成)" }, new[] { chart.Model.PlotAreas[0].Series[0].SeriesName, chart.Model.LabelAreas[0].Text });
            Assert.Equal(new System.Drawing.Point(50, 50), chart.Location);
            Assert.Equal(new System.Drawing.PointF(0.1f, 0.9f), chart.Model.LegendAreas[0].Location);
        }

        // 导入模板库：文件夹中的 .xls 和 .xlsx 文件都入库，扩展名不分大小写（Windows 上 *.xls 也匹配 .xlsx）
        [Fact]
        public void LibraryImportTakesXlsAndXlsxFiles()
        {
            // A folder named with library 16; SearchTemplet is private and gets the folder, a root
            // whose Tag is template 200 of library 16, the library ID and 200.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "16-导入库");
            Directory.CreateDirectory(dir);
            // Four one-byte files, two for each extension, in lower and upper case.
            File.WriteAllBytes(Path.Combine(dir, "甲.xls"), new byte[] { 1 });
            File.WriteAllBytes(Path.Combine(dir, "乙.xlsx"), new byte[] { 2 });
            File.WriteAllBytes(Path.Combine(dir, "丙.XLS"), new byte[] { 3 });
            File.WriteAllBytes(Path.Combine(dir, "丁.XLSX"), new byte[] { 4 });
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jrzl");
            // Imports into a temp copy, so the new rows never reach the shared Library.
            File.Copy(Function.GetRunPath("工程管理\\Library.jrzl"), file);
            SQLite library = new SQLite(DataBaseType.Datafile, file);
            using (frmTempletManage form = new frmTempletManage(UserRightType.Admin) { IDBLibrafile = library })
            {
                TreeNode root = new TreeNode { Tag = new TempletTable(library) { TempletTableID = "200", LibraryID = "16" } };
                typeof(frmTempletManage).GetMethod("SearchTemplet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new DirectoryInfo(dir), root, "16", 200 });
            }
            // Sorted by file type and then name. Both .xls files get type 1 and both .xlsx files
            // type 2, whatever their case, and names are stored without the extension.
            DataTable rows = library.Query("select TempletTableName, TempletTableObjectFileType from TempletTable where LibraryID=16 order by TempletTableObjectFileType, TempletTableName");
            Assert.Equal(new[] { "丙:1", "甲:1", "丁:2", "乙:2" }, rows.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray());
        }
    }
}
