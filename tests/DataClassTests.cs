/*
 * Each test works on a fresh copy of a shipped database. It saves records through the data
 * classes, then reads them back through a new instance or a raw query. That way the check sees
 * what reached the file, not what stayed in memory. The calculation tests instead build an unsaved
 * sheet whose rows and columns carry table markers. They set cells and call Change with the edited
 * row and column, as a cell edit would, and then read the result cells.
 */
using System;
using System.IO;
using FarPoint.Win.Spread;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 本机设置、用户表格和专用表格计算，数据库用随程序发布的数据库的副本
    public class DataClassTests
    {
        /// <summary>
        /// The copy gets a random name in the temp folder with the .jrzl extension, so tests never
        /// write to the shipped file or see one another's rows.
        /// </summary>
        private static SQLite CopyOf(string shipped)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jrzl");
            File.Copy(Function.GetRunPath("工程管理\\" + shipped), file);
            return new SQLite(DataBaseType.Datafile, file);
        }

        [Fact]
        public void LocalSettingsSaveAndLoad()
        {
            SQLite local = CopyOf("localdb.jrzl");
            LocalSystemSet set = new LocalSystemSet(local);
            set.ShowTMButton = false;
            set.LatelyZLCount = 3;
            Assert.True(set.Update());
            // Reading through a second LocalSystemSet proves that Update wrote the values to the
            // file rather than only to the first object.
            LocalSystemSet reread = new LocalSystemSet(local);
            Assert.False(reread.ShowTMButton);
            Assert.Equal(3, reread.LatelyZLCount);
            Assert.Equal("0.09", reread.SoftwartVer);

            LocalEngineer engineer = new LocalEngineer(local)
            {
                EngineerID = "E1",
                EngineerPW = Function.Encrypt("pw", Function.PasswordKey),
                EngineerNO = "NO-1",
                EngineerName = "示例工程",
                LibraryID = "15"
            };
            Assert.True(engineer.Save());
            // Decrypting the raw column once yields "pw", so Save stores EngineerPW exactly as
            // given and does not encrypt it a second time.
            string stored = local.GetSingle("select EngineerPW from LocalEngineer where EngineerName='示例工程'").ToString();
            Assert.Equal("pw", Function.Decrypt(stored, Function.PasswordKey));

            // 注销时只记录登录时间：新插入的行权限为 None，自动登录时能读回
            LocalUserInfo user = new LocalUserInfo(local);
            frmWebLogin login = new frmWebLogin(local, new MainPro());
            Assert.True(user.UpdateLoginTime());
            Assert.True(login.IsAutoLogin());
            Assert.Equal(UserRightType.None, login.UserRight);
            // The same login object answers both times and reports Admin only after
            // UpdateUserRight, so IsAutoLogin rereads the stored row on each call rather than
            // keeping its first result.
            Assert.True(user.UpdateUserRight(UserRightType.Admin));
            Assert.True(login.IsAutoLogin());
            Assert.Equal(UserRightType.Admin, login.UserRight);
        }

        [Fact]
        public void RecentListReturnsNoMoreThanItsCount()
        {
            SQLite local = CopyOf("localdb.jrzl");
            Assert.True(new LocalLatelyZL(local) { ZLLocation = "甲.jrzl" }.Save());
            Assert.True(new LocalLatelyZL(local) { ZLLocation = "乙.jrzl" }.Save());
            // Two rows were just saved, and the argument caps how many come back: one for 1 and
            // two for 2.
            Assert.Single(new LocalLatelyZL(local).LoadLately(1));
            Assert.Equal(2, new LocalLatelyZL(local).LoadLately(2).Count);
        }

        [Fact]
        public void UserTableStoresAndReloadsCompressedSheet()
        {
            SQLite project = CopyOf("NewEngineering.jrzl");
            FpSpread spread = new FpSpread();
            spread.Sheets.Add(new SheetView("第1页"));
            spread.Sheets[0].Cells[2, 1].Value = "已填内容";
            MemoryStream memory = new MemoryStream();
            spread.Save(memory, false);
            // TableObject holds compressed spread bytes, yet the reload below opens
            // reloaded.Stream directly, so the test expects Stream to hand back sheet data that
            // FpSpread.Open can read.
            UserTableInfo table = new UserTableInfo(project)
            {
                LibraryID = "15",
                TempletTableID = "3",
                ParentNodeID = "3",
                TableText = "工程概况表",
                TableObject = Function.Compress(Function.Stream2ByteArray(memory)),
                TableObjectFileType = TableObjectFileType.Spread,
                ImageIndex = 4
            };
            Assert.True(table.Save());

            UserTableInfo reloaded = new UserTableInfo(project, table.UserTableInfoID);
            Assert.Equal(TableObjectFileType.Spread, reloaded.TableObjectFileType);
            FpSpread opened = new FpSpread();
            opened.Open(reloaded.Stream);
            Assert.Equal("已填内容", opened.Sheets[0].Cells[2, 1].Text);
        }

        [Fact]
        public void ImportedTemplateIsSavedWithItsPrintInfo()
        {
            SQLite library = CopyOf("Library.jrzl");
            TempletTable table = new TempletTable(library);
            table.LibraryID = "15";
            table.TempletTableID = library.GetMaxID("TempletTableID", "TempletTable").ToString();
            table.ParentTempletTableID = "2";
            table.TempletTableName = "导入的模板";
            table.TempletTableNO = string.Empty;
            table.ImageIndex = 2;
            table.CheckoutBindTableID = string.Empty;
            table.TableObjectFileType = TableObjectFileType.xml;
            // Print settings live on SheetPrintInfo and must come back with the template in the
            // reload below, alongside its name.
            table.SheetPrintInfo.PaperType = PaperSizeType.A4;
            table.SheetPrintInfo.PrintLeft = 20;
            Assert.True(table.Save());

            TempletTable reloaded = new TempletTable(library, table.TempletTableID);
            Assert.Equal("导入的模板", reloaded.TempletTableName);
            Assert.Equal(PaperSizeType.A4, reloaded.SheetPrintInfo.PaperType);
            Assert.Equal(20, reloaded.SheetPrintInfo.PrintLeft);
        }

        //专用表格：起止行与各列由模板中的 "8,表号,名称" 标记给出
        private static FpSpread CalculationSheet(string tableNO, int gradeColumn, int valueColumn, int resultColumn)
        {
            // Twelve rows and eight columns cover every index the tests touch. Row 7 carries the
            // start marker and row 10 the end marker, and each tag reads "8,<table
            // number>,<role>".
            FpSpread spread = new FpSpread();
            SheetView sheet = new SheetView("第1页");
            sheet.RowCount = 12;
            sheet.ColumnCount = 8;
            spread.Sheets.Add(sheet);
            sheet.Rows[7].Tag = "8," + tableNO + ",StartRowIndex";
            sheet.Rows[10].Tag = "8," + tableNO + ",EndRowIndex";
            sheet.Columns[2].Tag = "8," + tableNO + ",PartialTextColumnIndex";
            sheet.Columns[gradeColumn].Tag = "8," + tableNO + ",StrongGradeColumnIndex";
            sheet.Columns[valueColumn].Tag = "8," + tableNO + ",TestStrongValueColumnIndex";
            sheet.Columns[resultColumn].Tag = "8," + tableNO + ",RunuptoSensitiveColumnIndex";
            return spread;
        }

        [Fact]
        public void StrengthFormsRecomputeResultCells()
        {
            FpSpread c331 = CalculationSheet("GD-C1-331", 3, 4, 5);
            c331.ActiveSheet.Cells[8, 3].Value = "C30";
            c331.ActiveSheet.Cells[8, 4].Value = 33.5;
            // Each expected result equals the tested strength over the grade number times 100,
            // rounded to two places: 33.5 / 30 × 100 = 111.666…, shown as 111.67.
            new GD_C1_331(c331).Change(new ChangeEventArgs(null, 8, 4));
            Assert.Equal("111.67", c331.ActiveSheet.Cells[8, 5].Text);
            Assert.Equal("2", c331.ActiveSheet.Cells[8, 1].Text);

            FpSpread c332 = CalculationSheet("GD-C1-332", 4, 6, 7);
            c332.ActiveSheet.Cells[9, 4].Value = "C25";
            c332.ActiveSheet.Cells[9, 6].Value = 30;
            GD_C1_332 gd332 = new GD_C1_332(c332);
            gd332.Change(new ChangeEventArgs(null, 9, 6));
            // 30 / 25 × 100 = 120.00. After the value is cleared, the same Change call must blank
            // the result rather than keep 120.00.
            Assert.Equal("120.00", c332.ActiveSheet.Cells[9, 7].Text);
            c332.ActiveSheet.Cells[9, 6].Value = null;
            gd332.Change(new ChangeEventArgs(null, 9, 6));
            Assert.Equal(string.Empty, c332.ActiveSheet.Cells[9, 7].Text);

            FpSpread c333 = CalculationSheet("GD-C1-333", 3, 4, 6);
            c333.ActiveSheet.Cells[7, 3].Value = "M7.5";
            c333.ActiveSheet.Cells[7, 4].Value = 8.1;
            // Here Change is raised on the grade column, not the value column, and 8.1 / 7.5 × 100
            // = 108.00 still appears. Row 7 carries the start marker and is itself computed.
            new GD_C1_333(c333).Change(new ChangeEventArgs(null, 7, 3));
            Assert.Equal("108.00", c333.ActiveSheet.Cells[7, 6].Text);
            c333.ActiveSheet.Cells[10, 4].Value = 9;
            // Row 11 lies past the row tagged as the end (row 10), so a change there writes
            // nothing into its result cell.
            new GD_C1_333(c333).Change(new ChangeEventArgs(null, 11, 4));
            Assert.Equal(string.Empty, c333.ActiveSheet.Cells[11, 6].Text);
        }
    }
}
