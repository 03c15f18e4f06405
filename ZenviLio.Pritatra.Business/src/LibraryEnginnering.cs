/*
 * Links a project file to a material library by storing a row in the LibraryEnginnering table of
 * the project database. A link is built either from IDs set on a new instance or from an existing
 * DataRow. Save inserts the link and Delete removes it; both return true when rows were affected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.IO;
using System.Data;
using System.Data.SQLite;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 工程资料库对象
    /// </summary>
    public class LibraryEnginnering
    {
        //工程资料库访问对象
        private IDataBase m_IDBDatafile { get; set; }
        /// <summary>
        /// 工程资料库对象
        /// </summary>
        /// <param name="IDBDatafile">工程资料库访问接口对象</param>
        public LibraryEnginnering(IDataBase IDBDatafile)
        {
            // This constructor leaves the IDs unset, so they are assigned through the properties
            // before Save.
            m_IDBDatafile = IDBDatafile;
        }

        public LibraryEnginnering(IDataBase IDBDatafile, DataRow row)
        {
            m_IDBDatafile = IDBDatafile;
            // The EngineerID property is read from, and written to, the column named
            // EnginneringID.
            EngineerID = row["EnginneringID"].ToString();
            LibraryID = row["LibraryID"].ToString();
            LibraryShortName = row["LibraryShortName"].ToString();
        }
        /// <summary>
        /// 工程资料库文件ID
        /// </summary>
        public string EngineerID { get; set; }
        /// <summary>
        /// 材料资料库ID
        /// </summary>
        public string LibraryID { get; set; }
        /// <summary>
        /// 材料资料库名称
        /// </summary>
        public string LibraryShortName { get; set; }
        /// <summary>
        /// 材料资料库文件名
        /// </summary>
        public string LibraryFileName { get { return Path.GetFileName(LibraryShortName); } }
        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder1 = new StringBuilder();
            sqlStr1.Append("insert into LibraryEnginnering({0}) values({1})");
            stringBuilder.Append("EnginneringID,");
            stringBuilder1.Append("@EnginneringID,");
            stringBuilder.Append("LibraryID,");
            stringBuilder1.Append("@LibraryID,");
            stringBuilder.Append("LibraryShortName");
            stringBuilder1.Append("@LibraryShortName");
            // EngineerID is bound to @EnginneringID to match the column name used in the list
            // above.
            listParameter.Add(new SQLiteParameter("@EnginneringID", EngineerID));
            listParameter.Add(new SQLiteParameter("@LibraryID", LibraryID));
            listParameter.Add(new SQLiteParameter("@LibraryShortName", LibraryShortName));
            string sql = string.Format(sqlStr1.ToString(), stringBuilder.ToString(), stringBuilder1.ToString()); ;
            int Result = m_IDBDatafile.ExecuteSql(sql, listParameter.ToArray());
            return Result > 0;
        }

        /// <summary>
        /// 删除信息
        /// </summary>
        public bool Delete()
        {
            StringBuilder sqlStr1 = new StringBuilder();
            // Matches on LibraryID alone, so every link to that library is removed, whatever
            // project ID the rows hold.
            sqlStr1.Append("delete from LibraryEnginnering  where libraryid = @LibraryID");
            int Result = m_IDBDatafile.ExecuteSql(sqlStr1.ToString(), new SQLiteParameter[] { new SQLiteParameter("@LibraryID", LibraryID) });
            return Result > 0;
        }
    }
}
