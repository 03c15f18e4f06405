/*
 * Keeps a local list of recently opened template locations in the LocalLatelyZL table, with one
 * row per location and the time it was recorded. Each instance carries one record (Utilitytime,
 * ZLLocation) and also serves as the entry point for list operations on the IDataBase passed to
 * its constructor. Save moves a location to the newest position by deleting and reinserting it.
 * LoadLately and SetLatelyCount read rows newest first to return or trim the list, and Delete and
 * Clear remove rows.
 */
using ZenviLio.Pritatra.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace ZenviLio.Pritatra.Business
{   /// <summary>
    /// 本地最近打开的表样
    /// </summary>
    public class LocalLatelyZL
    {
        public IDataBase m_IDBLocalfile { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="DBLocalfile"></param>
        public LocalLatelyZL(IDataBase DBLocalfile)
        {
            // The fixed-width, zero-padded format makes string order match time order, which the
            // "order by Utilitytime desc" queries rely on; precision is one second, so two records
            // made in the same second have no defined order between them.
            Utilitytime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            m_IDBLocalfile = DBLocalfile;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="DBLocalfile"></param>
        /// <param name="row"></param>
        public LocalLatelyZL(IDataBase DBLocalfile, DataRow row)
        {
            m_IDBLocalfile = DBLocalfile;
            // A DBNull column yields an empty string here, not null.
            Utilitytime = row["Utilitytime"].ToString();
            ZLLocation = row["ZLLocation"].ToString();
        }

        /// <summary>
        /// 打开使用记录时间
        /// </summary>
        public string Utilitytime { get; set; }

        /// <summary>
        /// 最近在线表样地址
        /// </summary>
        public string ZLLocation
        {
            get;
            set;
        }

        /// <summary>
        /// 保存一条最近打开表样记录
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Removing any existing row for the same location first keeps one row per location, so
            // reopening a location refreshes its time instead of adding a duplicate; the delete
            // and the insert run as separate statements.
            string sqlDelete = "delete from LocalLatelyZL where ZLLocation=@ZLLocation";
            m_IDBLocalfile.ExecuteSql(sqlDelete, new SQLiteParameter[] { new SQLiteParameter("@ZLLocation", ZLLocation) });

            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            System.Text.StringBuilder sqlBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder paraBuilder = new System.Text.StringBuilder();
            System.Text.StringBuilder valueBuilder = new System.Text.StringBuilder();
            sqlBuilder.Append("insert into LocalLatelyZL({0}) values({1})");

            paraBuilder.Append("Utilitytime,");
            valueBuilder.Append("@Utilitytime,");
            paraBuilder.Append("ZLLocation");
            valueBuilder.Append("@ZLLocation");
            parameters.Add(new SQLiteParameter("@Utilitytime", Utilitytime));
            parameters.Add(new SQLiteParameter("@ZLLocation", ZLLocation));

            // Produces "insert into LocalLatelyZL(Utilitytime,ZLLocation)
            // values(@Utilitytime,@ZLLocation)".
            string sql = string.Format(sqlBuilder.ToString(), paraBuilder.ToString(), valueBuilder.ToString());

            return m_IDBLocalfile.ExecuteSql(sql, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 读取最近打开表样
        /// </summary>
        /// <returns></returns>
        public List<LocalLatelyZL> LoadLately(int count)
        {
            List<LocalLatelyZL> llzllist = new List<LocalLatelyZL>();
            string sql = "select * from LocalLatelyZL order by Utilitytime desc";
            DataTable dt = m_IDBLocalfile.Query(sql);
            // The whole table is read and trimmed in memory; a count of zero or less returns an
            // empty list, and a count above the row total returns every row.
            foreach (DataRow row in dt.Rows.Cast<DataRow>().Take(count))
            {
                LocalLatelyZL llzl = new LocalLatelyZL(m_IDBLocalfile, row);
                llzllist.Add(llzl);
            }
            dt.Dispose();
            return llzllist;
        }

        /// <summary>
        /// 删除一条最近打开表样记录
        /// </summary>
        /// <returns></returns>
        public bool Delete(string FilePath)
        {
            // Returns false when no row matched FilePath.
            return 0 < m_IDBLocalfile.ExecuteSql("delete from LocalLatelyZL where ZLLocation=@ZLLocation", new SQLiteParameter[] { new SQLiteParameter("@ZLLocation", FilePath) });
        }

        /// <summary>
        /// 清空最近打开表样记录
        /// </summary>
        /// <returns></returns>
        public bool Clear()
        {
            // Returns false when the table was already empty.
            return 0 < m_IDBLocalfile.ExecuteSql("delete from LocalLatelyZL");
        }

        /// <summary>
        /// 设置最近打开表样个数
        /// </summary>
        /// <returns></returns>
        public void SetLatelyCount(int count)
        {
            string sql = "select * from LocalLatelyZL order by Utilitytime desc";
            DataTable dt = m_IDBLocalfile.Query(sql);
            // Rows from index count onward are the oldest beyond the limit; with 7 rows and count
            // 5 the loop deletes the locations at indexes 5 and 6, and with count 0 every row is
            // deleted.
            if(dt.Rows.Count > count)
            {
                string sqlDelete = string.Empty;
                for (int i = count; i < dt.Rows.Count; i++)
                {
                    sqlDelete = "delete from LocalLatelyZL where ZLLocation=@ZLLocation";
                    m_IDBLocalfile.ExecuteSql(sqlDelete, new SQLiteParameter[] { new SQLiteParameter("@ZLLocation", dt.Rows[i]["ZLLocation"].ToString()) });
                }
            }
            dt.Dispose();
        }
    }
}
