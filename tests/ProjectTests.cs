/*
 * Creates project files with frmNewEngineer in a fresh temp folder and reads them back through
 * EngineerInfo. It also merges one project into another with MergeEngineer. Both projects in the
 * merge test live in one folder, so they share one copied localdb.jrzl.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 新建工程（frmNewEngineer 的建文件代码）与合并工程（MergeEngineer），工程文件建在临时目录
    public class ProjectTests
    {
        private static string TempDir()
        {
            // A random name under the temp path gives each test its own folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static frmNewEngineer NewEngineer(string name, string no, string dir)
        {
            // 本机库用副本，免得改动输出目录中的 localdb.jrzl
            string local = Path.Combine(dir, "localdb.jrzl");
            // The file is copied only when it is absent, so a second project in the same folder
            // reuses the first copy.
            if (!File.Exists(local)) File.Copy(Function.GetRunPath("工程管理\\localdb.jrzl"), local);
            frmNewEngineer form = new frmNewEngineer(new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.Datafile, local));
            // The password "123" and the library item value "15" are what the first test checks
            // back.
            form.CreateEngineer(name, no, dir, "123", new ComboxItem { Texts = "广东省建筑工程资料（示例）", Values = "15" });
            return form;
        }

        [Fact]
        public void NewEngineerWritesNameNumberAndLibrary()
        {
            string dir = TempDir();
            frmNewEngineer form = NewEngineer("示例工程", "GC-001", dir);
            // The project file is named after the project, with the .jrzl extension, in the given
            // folder.
            string file = Path.Combine(dir, "示例工程.jrzl");
            Assert.True(File.Exists(file));

            // Reopening the file, instead of using form.EnginInfo, shows what was actually written
            // to disk.
            EngineerInfo info = new EngineerInfo(new SQLite(DataBaseType.Datafile, file));
            Assert.Equal("示例工程", info.GetValue("工程基本信息", "工程名称"));
            Assert.Equal("GC-001", info.GetValue("工程基本信息", "工程编号"));
            Assert.Equal(form.EnginInfo.EngineerID, info.EngineerID);
            // A new project must get an id other than this fixed literal.
            Assert.NotEqual("e678e552-ccaa-49a2-b5d8-87596b388972", info.EngineerID);
            Assert.Single(info.LibraryInfo);
            Assert.Equal("15", info.LibraryInfo[0].LibraryID);
            Assert.Equal(form.LibraryID, info.LibraryInfo[0].LibraryID);
            Assert.Equal("123", form.EngineerPassword);
            Assert.Equal("示例工程", form.EngineerName);
            Assert.Equal("GC-001", form.EngineerNO);
            form.Dispose();
        }

        [Fact]
        public void MergeCopiesRowsAndFillsEmptyInfo()
        {
            string dir = TempDir();
            EngineerInfo source = NewEngineer("来源工程", "A-1", dir).EnginInfo;
            // An empty number here lets the merge show that empty fields are filled from the
            // source.
            EngineerInfo dest = NewEngineer("目标工程", "", dir).EnginInfo;
            source.SetValue("建设单位", "建设单位名称", "某建设公司");
            dest.SetValue("建设单位", "建设单位名称", "目标建设公司");
            UserTableInfo table = new UserTableInfo(source.IDBDatafile)
            {
                LibraryID = "15",
                TempletTableID = "3",
                ParentNodeID = "2",
                TableText = "工程概况表",
                TableType = UserTableType.NormalUserTable,
                ImageIndex = 4
            };
            Assert.True(table.Save());
            // The target's row count is taken before merging, so the check can show the merge adds
            // exactly the one saved row.
            int before = Convert.ToInt32(dest.IDBDatafile.GetSingle("select count(*) from UserTableInfo"));

            new MergeEngineer().StartMerge(source, dest, UserRightType.RightFull);

            Assert.Equal(before + 1, Convert.ToInt32(dest.IDBDatafile.GetSingle("select count(*) from UserTableInfo")));
            // Reloaded from the target database to read what the merge wrote.
            EngineerInfo merged = new EngineerInfo(dest.IDBDatafile);
            Assert.Equal(dest.EngineerID, merged.EngineerID);
            Assert.Equal("目标工程", merged.GetValue("工程基本信息", "工程名称"));
            // The target keeps its id, its name and its non-empty builder name; only the empty
            // number takes "A-1" from the source.
            Assert.Equal("A-1", merged.GetValue("工程基本信息", "工程编号"));
            Assert.Equal("目标建设公司", merged.GetValue("建设单位", "建设单位名称"));
        }
    }
}
