/*
 * The tests drive a real mainFrame. Setting FilePath before Show makes it open that project, and
 * PumpUntil processes messages until a condition holds or 20 seconds pass. Private fields and
 * methods are reached by reflection, and ribbon items are clicked through their private
 * RaiseClick. Answer hooks Application.Idle to respond to a window that appears while a call
 * blocks. The RunFolder collection keeps these tests from running in parallel with others in that
 * collection, which matters because they share the local database and the backup folder under the
 * run path.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    // 主窗体按路径打开工程（如双击工程文件）、最近打开列表、关闭时的备份，关闭窗口后排列仍开着的窗口，没有停靠窗口时排列命令仍可用；
    // 取消输入密码、关掉先开的工程后仍用当前工程，升级对话框；运行目录为测试输出目录
    [Collection("RunFolder")]
    public class MainFrameTests
    {
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Click(RibbonItem item)
        {
            typeof(RibbonItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, null);
        }

        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // A timeout does not fail by itself; the caller's following assertions do.
            while (!done() && watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // 在临时目录新建工程，返回工程文件路径
        private static string NewProject(string name, string number)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Unlike the catalogue tests, the shared local database is used, which is where the
            // recent list below is read from.
            new frmNewEngineer(new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.LOCDB)).CreateEngineer(name, number, dir,
                string.Empty, new ComboxItem { Texts = "广东省建筑工程资料（示例）", Values = "15" });
            return Path.Combine(dir, name + ".jrzl");
        }

        // 如双击工程文件那样启动主窗体，等工程打开
        private static mainFrame StartWithProject(string name, string number)
        {
            mainFrame frame = new mainFrame();
            frame.FilePath = NewProject(name, number);
            frame.Show();
            // The grid field turning non-null is the signal that the project has finished loading.
            PumpUntil(() => Field(frame, "m_ExcelGrid") != null);
            return frame;
        }

        private static void OpenEngineerFile(mainFrame frame, string file)
        {
            frame.GetType().GetMethod("OpenEngineerFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, new object[] { file });
        }

        // 窗口显示时由 answer 应答（关闭它或按它的按钮），返回显示过的窗口
        private static T Answer<T>(Action run, Action<T> answer) where T : Form
        {
            T shown = null;
            EventHandler idle = (s, e) =>
            {
                // Idle fires many times; the answer runs for each visible instance seen, and the
                // last one is returned.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                shown = form;
                answer(form);
            };
            Application.Idle += idle;
            run();
            // Removing the handler once run returns keeps it from answering windows in later
            // steps.
            Application.Idle -= idle;
            return shown;
        }

        [Fact]
        public void OpensProjectByPathListsItAsRecentAndBacksItUpOnClose()
        {
            //每次用新的工程名，输出目录中以前留下的备份不影响计数
            string name = "主窗体工程" + Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
            string file = NewProject(name, "MF-1");

            mainFrame frame = new mainFrame();
            frame.FilePath = file;
            frame.Show();
            PumpUntil(() => Field(frame, "m_frmDataManage") != null && Field(frame, "m_ExcelGrid") != null);
            frmDataManage form = (frmDataManage)Field(frame, "m_frmDataManage");
            Assert.Equal(name, form.Text);

            LocalLatelyZL lately = new LocalLatelyZL(new SQLite(DataBaseType.LOCDB));
            // The recent entries come from the shared local database and must include this exact
            // file path.
            Assert.Contains(lately.LoadLately(100), l => l.ZLLocation == file);
            SpreadDesignerRibbonControl.SpreadRibbon ribbon = (SpreadDesignerRibbonControl.SpreadRibbon)Field(frame, "spreadRibbon1");
            Assert.Contains(ribbon.ribbon1.OrbDropDown.RecentItems.Cast<RibbonOrbRecentItem>(), i => (string)i.Tag == file);

            string backup = Function.GetRunPath("工程管理\\BAK\\");
            // Backups are counted by the project name's prefix before closing, so only the one
            // this close adds is measured.
            int before = Directory.GetFiles(backup, name + "*.bak").Length;
            form.IsCodeClsoe = true;
            form.Close();
            PumpUntil(() => Directory.GetFiles(backup, name + "*.bak").Length > before);
            Assert.Equal(before + 1, Directory.GetFiles(backup, name + "*.bak").Length);
            frame.Dispose();
        }

        // 两个停靠的工程窗口：关闭窗口关掉上面一个，它离开窗口栈，层叠排列仍开着的那个
        [Fact]
        public void ClosedWindowLeavesTheLayoutCommands()
        {
            mainFrame frame = StartWithProject("窗口工程", "MF-2");
            frmDataManage first = (frmDataManage)Field(frame, "m_frmDataManage");
            // Opening the same file again creates a second project window, and the field now
            // refers to it.
            OpenEngineerFile(frame, frame.FilePath);
            frmDataManage second = (frmDataManage)Field(frame, "m_frmDataManage");
            first.IsCodeClsoe = second.IsCodeClsoe = true;

            SpreadDesignerRibbonControl.SpreadRibbon ribbon = (SpreadDesignerRibbonControl.SpreadRibbon)Field(frame, "spreadRibbon1");
            // Single throws unless there is exactly one 视图 tab holding exactly one 窗口 panel.
            RibbonPanel panel = ribbon.ribbon1.Tabs.Single(t => t.Text == "视图").Panels.Single(p => p.Text == "窗口");
            Action<string> click = text => Click(panel.Items.Cast<RibbonItem>().Single(i => i.Text == text));
            click("关闭窗口");
            Assert.True(second.IsDisposed);
            click("层叠");
            // Cascading the single remaining window puts it at (30, 30).
            Assert.Equal(new Point(30, 30), first.Location);
            frame.Dispose();
        }

        // 另开一个有密码的工程而取消输入密码：开着的工程仍用它自己的数据文件
        [Fact]
        public void CancelledPasswordLeavesTheOpenProjectOnItsFile()
        {
            mainFrame frame = StartWithProject("开着的工程", "MF-3");
            IDataBase open = frame.IDBDatafile;
            string locked = NewProject("有密码的工程", "MF-4");
            // The password is stored encrypted with the application's key, so opening the file
            // prompts through frmInput.
            new SQLite(DataBaseType.Datafile, locked).SetDBPassword(Function.Encrypt("123", Function.PasswordKey));

            frmInput prompt = Answer<frmInput>(() => OpenEngineerFile(frame, locked), f => f.btnCancel.PerformClick());
            Assert.NotNull(prompt);
            // Both the frame's database and the static Factory one must still be the original
            // object.
            Assert.Same(open, frame.IDBDatafile);
            Assert.Same(open, Factory.IDBDatafile);
            frame.Dispose();
        }

        // 关掉先开的工程窗口，系统设置仍为后开的（当前）工程打开
        [Fact]
        public void SystemSetOpensAfterAnEarlierProjectCloses()
        {
            mainFrame frame = StartWithProject("先开的工程", "MF-5");
            frmDataManage first = (frmDataManage)Field(frame, "m_frmDataManage");
            OpenEngineerFile(frame, NewProject("后开的工程", "MF-6"));
            // The later window is the one in the field after the second open.
            first.IsCodeClsoe = ((frmDataManage)Field(frame, "m_frmDataManage")).IsCodeClsoe = true;
            first.Close();

            // SystemSet is private and takes no arguments; the dialog is closed as soon as it
            // shows.
            frmSystemSet dialog = Answer<frmSystemSet>(() => frame.GetType().GetMethod("SystemSet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frame, null), f => f.Close());
            Assert.NotNull(dialog);
            frame.Dispose();
        }

        // 升级对话框在主窗体的线程上模态打开；关闭后随即释放：Mono 的网页控件共用一个初始化标记，以后回收一个没有释放的对话框会清掉它，正在打开的升级对话框就打不开网页而结束程序
        [Fact]
        public void UpdateDialogRunsOnTheWindowsThreadAndIsReleased()
        {
            mainFrame frame = new mainFrame();
            frame.Show();
            SpreadDesignerRibbonControl.SpreadRibbon ribbon = (SpreadDesignerRibbonControl.SpreadRibbon)Field(frame, "spreadRibbon1");
            frmUpdate dialog = Answer<frmUpdate>(() => Click(ribbon.ribbon1.Tabs.SelectMany(t => t.Panels.Cast<RibbonPanel>())
                .SelectMany(p => p.Items.Cast<RibbonItem>()).Single(i => i.Text == "软件更新")), f => f.Close());
            // The frame is disposed before checking, and the dialog must already be disposed by
            // then.
            frame.Dispose();
            Assert.NotNull(dialog);
            Assert.True(dialog.IsDisposed);
        }

        [Fact]
        public void LayoutCommandsStayEnabledWithoutDockedWindow()
        {
            SpreadDesignerRibbonControl.SpreadRibbon ribbon = new SpreadDesignerRibbonControl.SpreadRibbon();
            ribbon.SetWindowsState(false);
            RibbonPanel panel = ribbon.ribbon1.Tabs.Single(t => t.Text == "视图").Panels.Single(p => p.Text == "窗口");
            // Without a docked window the first three commands are disabled and the last three
            // stay enabled.
            Assert.Equal(new[] { false, false, false, true, true, true }, panel.Items.Cast<RibbonItem>().Select(i => i.Enabled));
        }
    }
}
