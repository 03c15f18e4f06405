/*
 * Maps one TempletDirectory database row to an object and writes it back through the IDataBase
 * handed in by the caller. An instance is built either empty, keeping the property defaults, or
 * from a DataRow read elsewhere. Save inserts every column including the ID, while Update rewrites
 * only the text and table number of the row whose ID matches. Both methods report success as a
 * positive affected-row count from ExecuteSql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using System.Data.SQLite;
namespace ZenviLio.Pritatra.Business
{
    public class TempletDirectory
    {
        /// <summary>
        /// Database handle given by the caller; both constructors set it and both writes go through
        /// it.
        /// </summary>
        IDataBase m_IDBLibrfile;
        #region 属性

        public int LibraryID { get; set; } = 15;

        public int DirectoryType { get; set; } = 1;

        public string TemletTableNO { get; set; } = string.Empty;

        #endregion

        public TempletDirectory(IDataBase IDBLibrfile)
        {
            m_IDBLibrfile = IDBLibrfile;
        }

        /// <summary>
        /// Each column is read through ToString and then parsed, so a DBNull column becomes an
        /// empty string that Convert.ToInt32 rejects with a FormatException; the row must carry all
        /// seven named columns.
        /// </summary>
        public TempletDirectory(IDataBase IDBLibrfile, DataRow row)
        {
            m_IDBLibrfile = IDBLibrfile;
            TempletDirectoryID = Convert.ToInt32(row["TempletDirectoryID"].ToString());
            LibraryID = Convert.ToInt32(row["LibraryID"].ToString());
            SortID = Convert.ToInt32(row["SortID"].ToString());
            ParentTempletDirectoryID = Convert.ToInt32(row["ParentTempletDirectoryID"].ToString());
            DirectoryText = row["DirectoryText"].ToString();
            TemletTableNO = row["TemletTableNO"].ToString();
            DirectoryType = Convert.ToInt32(row["DirectoryType"].ToString());
        }

        public int TempletDirectoryID { get; set; }

        public int SortID { get; set; }

        public int ParentTempletDirectoryID { get; set; }

        public string DirectoryText { get; set; }

        public bool Update()
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            // Only DirectoryText and TemletTableNO change; LibraryID, SortID, the parent and the
            // type keep their stored values, and an ID that matches no row returns false.
            string sqlStrDetail = "Update TempletDirectory set DirectoryText=@DirectoryText, TemletTableNO=@TemletTableNO where TempletDirectoryID=@TempletDirectoryID";
            param.Add(new SQLiteParameter("@DirectoryText", DirectoryText));
            param.Add(new SQLiteParameter("@TemletTableNO", TemletTableNO));
            param.Add(new SQLiteParameter("@TempletDirectoryID", TempletDirectoryID));

            int retCount = m_IDBLibrfile.ExecuteSql(sqlStrDetail, param.ToArray());
            return retCount > 0;
        }

        public bool Save()
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // {0} receives the column list and {1} the parameter list, so the two builders must
            // append in the same order, and only the last entry in each leaves off the trailing
            // comma.
            strSql.Append("insert into TempletDirectory({0}) values({1})");
            strSql1.Append("TempletDirectoryID,");
            strSql2.Append("@TempletDirectoryID,");
            strSql1.Append("LibraryID,");
            strSql2.Append("@LibraryID,");
            strSql1.Append("SortID,");
            strSql2.Append("@SortID,");
            strSql1.Append("ParentTempletDirectoryID,");
            strSql2.Append("@ParentTempletDirectoryID,");
            strSql1.Append("DirectoryText,");
            strSql2.Append("@DirectoryText,");
            strSql1.Append("TemletTableNO,");
            strSql2.Append("@TemletTableNO,");
            strSql1.Append("DirectoryType");
            strSql2.Append("@DirectoryType");
            
            param.Add(new SQLiteParameter("@TempletDirectoryID", TempletDirectoryID));
            param.Add(new SQLiteParameter("@LibraryID", LibraryID));
            param.Add(new SQLiteParameter("@SortID", SortID));
            param.Add(new SQLiteParameter("@ParentTempletDirectoryID", ParentTempletDirectoryID));
            param.Add(new SQLiteParameter("@DirectoryText", DirectoryText));
            param.Add(new SQLiteParameter("@TemletTableNO", TemletTableNO));
            param.Add(new SQLiteParameter("@DirectoryType", DirectoryType));
            
            // The ID is written as given rather than generated here, so the caller must set
            // TempletDirectoryID before saving.
            string sqlStr = string.Format(strSql.ToString(), strSql1.ToString(), strSql2.ToString());
            int iret = m_IDBLibrfile.ExecuteSql(sqlStr, param.ToArray());

            return iret > 0;
        }
    }
}
