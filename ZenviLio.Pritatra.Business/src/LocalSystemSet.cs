/*
 * Loads the program's local settings from the first row of LocalSystemSet on construction and
 * writes them back with Update. A first run is recognised by an empty printer and two empty
 * default paths; the constructor then fills in defaults and saves them straight away. A successful
 * Update also passes the recent-projects count on to LocalLatelyZL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.Data.SQLite;
using ZenviLio.Pritatra.Business;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    public class LocalSystemSet
    {
        /// <summary>
        /// 本地文件对象
        /// </summary>
        public IDataBase IDBLocalfile { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="DBLocalfile">本地文件对象</param>
        public LocalSystemSet(IDataBase DBLocalfile)
        {
            IDBLocalfile = DBLocalfile;
            // The table needs at least one row, since only the first is read and an empty table
            // makes Rows[0] throw. Numeric columns are parsed from their text, so a null or
            // non-numeric value also throws.
            DataTable dtSet = IDBLocalfile.Query("select * from LocalSystemSet");
            SaveAsETCDefaultPath = dtSet.Rows[0]["SaveAsETCDefaultPath"].ToString();
            EngineerOpenDefaultPath = dtSet.Rows[0]["EngineerOpenDefaultPath"].ToString();
            DefaultPrinter = dtSet.Rows[0]["DefaultPrinter"].ToString();
            EngineFileBackupCount = Convert.ToInt32(dtSet.Rows[0]["EngineFileBackupCount"].ToString());
            LatelyZLCount = Convert.ToInt32(dtSet.Rows[0]["LatelyZLCount"].ToString());
            // Only the text 1 turns the option on; any other value, including an empty one, leaves
            // it off.
            ShowTMButton = dtSet.Rows[0]["ShowTMButton"].ToString() == "1";
            EngineAutoSave = Convert.ToInt32(dtSet.Rows[0]["EngineAutoSave"].ToString());
            SoftwartVer = dtSet.Rows[0]["SoftwartVer"].ToString();
            // All three being empty marks settings that were never filled in, so defaults are set
            // only then and existing choices are left alone.
            if (DefaultPrinter == string.Empty && EngineerOpenDefaultPath == string.Empty && SaveAsETCDefaultPath == string.Empty)
            {
                try
                {
                    if (PrinterSettings.InstalledPrinters != null && PrinterSettings.InstalledPrinters.Count > 0)
                    {
                        // The first installed printer becomes the default; with none installed,
                        // DefaultPrinter stays empty.
                        DefaultPrinter = PrinterSettings.InstalledPrinters[0];
                    }
                    EngineerOpenDefaultPath = Function.GetGCZLDirectory("");
                    SaveAsETCDefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    // The defaults are saved at once, so the next start reads them instead of
                    // repeating this step.
                    Update();
                }
                catch (Exception ex)
                {
                    // Listing printers can fail when the print service is not running. Only an RPC
                    // error about an unavailable server shows the hint; any other exception is
                    // dropped. Values assigned before the failure stay in memory but are not
                    // saved.
                    if (ex.Message.Contains("RPC") && ex.Message.Contains("服务器不可用"))
                    {
                        MessageBox.Show("请在 控制面板/管理工具/服务 中开启服务 Print Spooler,以便系统查找打印机相关信息.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        /// <summary>
        /// 工程文件默认打开位置
        /// </summary>
        public string EngineerOpenDefaultPath { get; set; }
        /// <summary>
        /// 工程文件另存为时默认的文件夹
        /// </summary>
        public string SaveAsETCDefaultPath { get; set; }
        /// <summary>
        /// 默认打印机
        /// </summary>
        public string DefaultPrinter { get; set; }
        /// <summary>
        /// 备份工程文件个数
        /// </summary>
        public int EngineFileBackupCount { get; set; }
        /// <summary>
        /// 最近打开工程个数
        /// </summary>
        public int LatelyZLCount { get; set; }
        /// <summary>
        /// 显示选择记事
        /// </summary>
        public bool ShowTMButton { get; set; }
        /// <summary>
        /// 工程文件自动保存
        /// </summary>
        public int EngineAutoSave { get; set; }
        /// <summary>
        /// 软件回退版本
        /// </summary>
        public string SoftwartVer { get; set; }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();

            // There is no WHERE clause, so every row of the table gets these values, which fits
            // the constructor's one-row layout.
            sqlStr1.Append("Update LocalSystemSet set ");
            sqlStr1.Append("EngineerOpenDefaultPath=@EngineerOpenDefaultPath,");
            sqlStr1.Append("SaveAsETCDefaultPath=@SaveAsETCDefaultPath,");
            sqlStr1.Append("DefaultPrinter=@DefaultPrinter,");
            sqlStr1.Append("EngineFileBackupCount=@EngineFileBackupCount,");
            sqlStr1.Append("ShowTMButton=@ShowTMButton,");
            sqlStr1.Append("EngineAutoSave=@EngineAutoSave,");
            sqlStr1.Append("SoftwartVer=@SoftwartVer,");
            sqlStr1.Append("LatelyZLCount=@LatelyZLCount");
            listParameter.Add(new SQLiteParameter("@EngineerOpenDefaultPath", EngineerOpenDefaultPath));
            listParameter.Add(new SQLiteParameter("@SaveAsETCDefaultPath", SaveAsETCDefaultPath));
            listParameter.Add(new SQLiteParameter("@DefaultPrinter", DefaultPrinter));
            listParameter.Add(new SQLiteParameter("@EngineFileBackupCount", EngineFileBackupCount));
            listParameter.Add(new SQLiteParameter("@ShowTMButton", ShowTMButton));
            listParameter.Add(new SQLiteParameter("@EngineAutoSave", EngineAutoSave));
            listParameter.Add(new SQLiteParameter("@SoftwartVer",SoftwartVer));
            listParameter.Add(new SQLiteParameter("@LatelyZLCount", LatelyZLCount));
            int Result = IDBLocalfile.ExecuteSql(sqlStr1.ToString(), listParameter.ToArray());
            // LocalLatelyZL is told the new count only after the settings have been written.
            if (Result > 0)
            {
                LocalLatelyZL localLatelyZL = new LocalLatelyZL(IDBLocalfile);
                localLatelyZL.SetLatelyCount(LatelyZLCount);
            }
            return Result > 0;
        }
    }
}
