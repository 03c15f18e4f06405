/*
 * Fetches a remote update-info text file into the program's run directory, raises
 * NetworkStateJudged to report whether the fetch worked, then parses that file to decide whether a
 * newer version exists. CheckNetworkEnabled deletes any old local copy, makes sure the base URL
 * ends in a slash and calls DownloadFile. DownloadFile starts a 2-second timer that aborts the
 * request and reports offline if no response has arrived. CheckUpdating must run after
 * CheckNetworkEnabled, because it reads the path stored in strLocalfile, and it compares the
 * file's version with the one read through Update000.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Timers;
using ZenviLio.Pritatra.Business;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using Timer = System.Timers.Timer;

namespace ZenviLio.Pritatra.Update
{
    public class UpdateSoftware : Update000
    {
        /// <summary>
        /// Both databases are kept so that CheckUpdating and UpdateVersion can build their own
        /// Update000 over the same sources as the base class.
        /// </summary>
        IDataBase m_IDBLibrfile = null; 
        IDataBase m_IDBLocafile = null;
        public event System.EventHandler<NetworkStateEventArgs> NetworkStateJudged;//先网络状态改变判断  
        private bool m_NetworkEnabled = false;//是否有网络
        /// <summary>
        /// Marked volatile because TimeoutTimer reads it on a timer thread while DownloadFile
        /// assigns it on the caller's thread.
        /// </summary>
        private volatile HttpWebRequest webRequest;
        /// <summary>
        /// Lets the timer tell whether GetResponse has already returned, so a request that has
        /// answered is not aborted.
        /// </summary>
        private Boolean m_GetResponsed = false;
        private Timer m_TimeoutTimer = new Timer();
        int TimeoutTimerInterval = 2000;
        public MainPro mainPro { get; set; }
        public UpdateSoftware(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLibrfile = IDBLibrfile;
            m_IDBLocafile = IDBLocafile;
        }

        /// <summary>
        /// Path of the local update-info copy; only CheckNetworkEnabled sets it, and CheckUpdating
        /// reads it.
        /// </summary>
        string strLocalfile;
        #region Func
        public void CheckNetworkEnabled()
        {
            strLocalfile = Function.GetRunPath() + mainPro.UpdateInfoFile;
            // Removing the old copy first means a failed download cannot leave an earlier file
            // behind for CheckUpdating to parse.
            if (File.Exists(strLocalfile))
            {
                try
                {
                    File.Delete(strLocalfile);
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message+ex.StackTrace);
                }
            }
            // The change is written back to mainPro, so a base ending in "upd" becomes "upd/" and
            // the file name joins as a path segment.
            if (!mainPro.UpdateUrl.EndsWith("/") && !mainPro.UpdateUrl.EndsWith("\\")) {
                mainPro.UpdateUrl += "/";
            }
            string strWeb = string.Format("{0}{1}", mainPro.UpdateUrl,mainPro.UpdateInfoFile);
            DownloadFile(strWeb, strLocalfile);
        }

        /// <summary>
        /// Runs on a timer thread and disables the timer so it fires once per download; aborting
        /// makes the blocked GetResponse throw, so DownloadFile goes to its catch block.
        /// </summary>
        private void TimeoutTimer(object sender, System.EventArgs e)
        {
            m_TimeoutTimer.Enabled = false;
            if (webRequest != null && !m_GetResponsed)
            {
                NetworkStateJudged?.Invoke(this, new NetworkStateEventArgs { NetworkState = false });
                webRequest.Abort();
            }
        }

        /// <summary>
        /// 下载文件 
        /// </summary>
        /// <param name="WebFile"></param>
        /// <param name="LocalFile"></param>
        /// <returns></returns>
        public bool DownloadFile(string WebFile, string LocalFile)
        {
            try
            {
                webRequest = (HttpWebRequest)WebRequest.Create(WebFile);
                webRequest.Method = "GET";
                m_TimeoutTimer.Interval = TimeoutTimerInterval;
                // Removing before adding keeps exactly one handler attached across repeated calls.
                m_TimeoutTimer.Elapsed -= new ElapsedEventHandler(TimeoutTimer);
                m_TimeoutTimer.Elapsed += new ElapsedEventHandler(TimeoutTimer);
                m_GetResponsed = false;
                // The timer is started before the blocking GetResponse so it can interrupt a
                // request that hangs.
                m_TimeoutTimer.Enabled = true;


                HttpWebResponse respone = (HttpWebResponse)webRequest.GetResponse();
                // The timer is left running; if it fires later, this flag makes it do nothing.
                m_GetResponsed = true;
                Stream s = respone.GetResponseStream();
                MemoryStream ms = new MemoryStream();
                byte[] Buffer = new byte[1024];
                int l = 0;
                // Copies the body in 1024-byte chunks, holding the whole file in memory before it
                // is written.
                while ((l = s.Read(Buffer, 0, 1024)) > 0)
                {
                    ms.Write(Buffer, 0, l);
                }
                ms.Position = 0;
                byte[] bytes = Function.Stream2ByteArray(ms);
                // Overwrites any file at LocalFile.
                File.WriteAllBytes(LocalFile, bytes);
                s.Close(); ms.Close(); bytes = null;
                NetworkStateJudged?.Invoke(this, new NetworkStateEventArgs { NetworkState = true });
                return true;
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex.InnerException);
                NetworkStateJudged?.Invoke(this, new NetworkStateEventArgs { NetworkState = false });
                return false;
            }
        }
        /// <summary>
        /// 搜索文件夹内的目录  
        /// </summary>
        /// <param name="WebDirectory"></param>
        /// <returns></returns>    
        public string SearchFile2(string WebDirectory)
        {

            try
            {
                WebClient c = new WebClient();
                FtpWebRequest reqFTP;

                Uri uri = new Uri(WebDirectory);

                reqFTP = (FtpWebRequest)FtpWebRequest.Create(uri);
                reqFTP.Credentials = new NetworkCredential();
                reqFTP.Credentials.GetCredential(uri, "user").UserName = "ftpuser";
                reqFTP.Method = WebRequestMethods.Ftp.ListDirectory;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string namef = reader.ReadToEnd();
                return namef;
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex.InnerException);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads key=value lines. LatesVer starts as the local version and is replaced by the ver=
        /// value only when that value is newer. The loop stops at a ver= line that is not newer, so
        /// later lines are skipped. Each latesfile= line adds one entry.
        /// </summary>
        public CheckUpdateInfo CheckUpdating()
        {
            CheckUpdateInfo loccheck = new CheckUpdateInfo();
            Update000 localfileupdate = new Update000(m_IDBLibrfile, m_IDBLocafile);
            string verLast = string.Empty;
            string verloc = localfileupdate.GetVersion();
            loccheck.LatesVer = verloc;
            // Throws if CheckNetworkEnabled has not run, because the path is null, or if the
            // download failed, because the file was deleted.
            string[] strVs = File.ReadAllLines(strLocalfile);
            foreach (var item in strVs) {
                if (item.StartsWith("ver="))
                {
                    verLast = Function.GetAfterFirstCharString(item, "=");
                    loccheck.IsUpdate = CompareVersion(verLast, verloc) > 0;
                    if (!loccheck.IsUpdate)
                    {
                        break;
                    }
                    loccheck.LatesVer = verLast;
                }
                else if (item.StartsWith("latesfile="))
                {
                    loccheck.UpdateFiles.Add(Function.GetAfterFirstCharString(item, "="));
                }
                else if (item.StartsWith("pageurl="))
                {
                    loccheck.PageURL = Function.GetAfterFirstCharString(item, "=");
                }
                else if (item.StartsWith("date="))
                {
                    loccheck.PublishData = Function.GetAfterFirstCharString(item, "=");
                }
                else if (item.StartsWith("isshow="))
                {
                    // Only the exact value "1" counts as true.
                    loccheck.IsShow = (Function.GetAfterFirstCharString(item, "=")) == "1";
                }
                else if (item.StartsWith("lock=")) {
                    loccheck.Lock =Function.GetAfterFirstCharString(item, "=");
                }
            }
            return loccheck;
        }

        /// <summary>
        /// Compares the dot-separated parts as numbers and treats a missing part as 0. "1.10"
        /// against "1.2" is positive because 10 &gt; 2, and "1.0" against "1" gives 0. A part that
        /// is not numeric makes Convert.ToDecimal throw.
        /// </summary>
        private static int CompareVersion(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                decimal x = i < pa.Length ? Convert.ToDecimal(pa[i]) : 0;
                decimal y = i < pb.Length ? Convert.ToDecimal(pb[i]) : 0;
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }

        public void WebUpdate()
        {

        }
        #endregion
        #region interface
        /// <summary>
        /// 修改数据库代码文件版本
        /// </summary>
        /// <param name="ver"></param>
        public void UpdateVersion(string ver)
        {
            // Builds a new Update000 on each call over the same two databases.
            Update000 localfileupdate = new Update000(m_IDBLibrfile, m_IDBLocafile);
            localfileupdate.SetVersion(ver);
        }
        public void Update()
        {

        }
        #endregion
    }
}
