/*
 * Runs the update check against a small HTTP server on a free loopback port, which answers every
 * request with a given version file, or against no server at all. Check points
 * UpdateSoftware.mainPro.UpdateUrl at that port and runs CheckNetworkEnabled. It takes the network
 * state from the NetworkStateJudged event and only then calls CheckUpdating. The last test reads
 * the private field behind that event to see that a closed frmUpdate drops its handler.
 */
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Update;

namespace ZenviLio.Pritatra.Tests
{
    public class UpdateTests
    {
        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is then stopped so the port
            // can be reused, or left unbound so no request gets an answer.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        //检查更新：服务器（若给出版本文件内容）在本机回环地址上提供版本文件
        private static CheckUpdateInfo Check(string versionFile, out bool networkState)
        {
            int port = FreePort();
            HttpListener server = null;
            if (versionFile != null)
            {
                server = new HttpListener();
                server.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                server.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            // GetContext throws once the server is stopped, which ends this loop
                            // and the thread through the empty catch.
                            HttpListenerContext context = server.GetContext();
                            byte[] body = Encoding.UTF8.GetBytes(versionFile);
                            context.Response.OutputStream.Write(body, 0, body.Length);
                            context.Response.Close();
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }).Start();
                //先请求一次，免得首次请求的准备时间超过程序的 2 秒超时
                new WebClient().DownloadString(string.Format("http://127.0.0.1:{0}/", port));
            }
            UpdateSoftware software = new UpdateSoftware(new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.LOCDB));
            software.mainPro = new MainPro();
            software.mainPro.UpdateUrl = string.Format("http://127.0.0.1:{0}/", port);
            bool state = false;
            // The state is read right after CheckNetworkEnabled, so the test expects the event to
            // have been raised by then.
            software.NetworkStateJudged += (s, e) => state = e.NetworkState;
            software.CheckNetworkEnabled();
            networkState = state;
            if (server != null) server.Stop();
            // When offline, the method returns null without calling CheckUpdating.
            return state ? software.CheckUpdating() : null;
        }

        [Fact]
        public void NewerVersionReportsUpdateWithItsFiles()
        {
            bool online;
            // The file holds key=value lines split by \n; latesfile is expected as the single
            // entry of UpdateFiles.
            CheckUpdateInfo info = Check("ver=0.10\nlatesfile=PritatraUpdate.exe\ndate=2026-12-01\nisshow=1\n", out online);
            Assert.True(online);
            Assert.True(info.IsUpdate);
            Assert.Equal("0.10", info.LatesVer);
            Assert.Equal(new[] { "PritatraUpdate.exe" }, info.UpdateFiles.ToArray());
        }

        [Fact]
        public void SameVersionReportsNoUpdate()
        {
            bool online;
            // Version 0.09 is expected not to count as an update, while 0.10 in the test above
            // does.
            CheckUpdateInfo info = Check("ver=0.09\nlatesfile=PritatraUpdate.exe\n", out online);
            Assert.True(online);
            Assert.False(info.IsUpdate);
        }

        [Fact]
        public void NoServerReportsNoNetwork()
        {
            bool online;
            // No server is started, so nothing listens on the chosen port and the state stays
            // false.
            Check(null, out online);
            Assert.False(online);
        }

        //主窗体把同一个升级对象交给每个新的手动升级对话框：关闭的对话框不再接收以后的检查结果
        [Fact]
        public void ClosedUpdateDialogLeavesTheNetworkCheck()
        {
            UpdateSoftware software = new UpdateSoftware(new SQLite(DataBaseType.LIBDB), new SQLite(DataBaseType.LOCDB));
            software.mainPro = new MainPro();
            software.mainPro.UpdateUrl = string.Format("http://127.0.0.1:{0}/", FreePort());
            FieldInfo handlers = typeof(UpdateSoftware).GetField("NetworkStateJudged", BindingFlags.Instance | BindingFlags.NonPublic);
            frmUpdate dialog = new frmUpdate(software, true);
            dialog.Show();
            // Pumps messages for at most 500 × 20 ms, about 10 seconds, until the shown dialog has
            // subscribed.
            for (int i = 0; i < 500 && handlers.GetValue(software) == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.NotNull(handlers.GetValue(software));
            dialog.Close();
            // A null field means no handler remains after Close.
            Assert.Null(handlers.GetValue(software));
        }
    }
}
