/*
 * Maps one UserFolder database row to an object and writes it back. An instance is either new,
 * with a fresh GUID FolderID, or rebuilt from a queried DataRow. Save inserts the whole row, while
 * each Update method changes one column, matched on FolderID. Each write first sets the in-memory
 * property, then runs a parameterized statement through the IDataBase given at construction. It
 * reports success when at least one row was affected. Delete only flags the row with isdelete=1
 * and leaves it in the table.
 */
using System;
using System.Data;
using ZenviLio.Pritatra.Common;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    public class UserFolder : IUserData, IData
    {
        /// <summary>
        /// Every read and write goes through this database; it is set only in the constructors.
        /// </summary>
        private IDataBase m_IDBDatafile;

        public TableObjectFileType TableObjectFileType { get; set; } = TableObjectFileType.Default;

        public object TableObject { get; set; } = null;

        /// <summary>
        /// Starts a folder that is not yet in the database. FolderID is a new GUID string, the
        /// other strings stay null, and SortID and ImageIndex stay 0 until set. Save is what
        /// inserts it.
        /// </summary>
        public UserFolder(IDataBase IDBDatafile)
        {
            m_IDBDatafile = IDBDatafile;
            FolderID = Guid.NewGuid().ToString();
            IsDelete = false;
        }

        /// <summary>
        /// Rebuilds a folder from a query row, so every listed column must exist. ImageIndex or
        /// SortID text that is not an integer, including DBNull's empty text, makes Convert.ToInt32
        /// throw.
        /// </summary>
        public UserFolder(DataRow row, IDataBase IDBDatafile)
        {
            m_IDBDatafile = IDBDatafile;
            LibraryID = row["LibraryID"].ToString();
            FolderID = row["FolderID"].ToString();
            ParentFolderID = row["ParentFolderID"].ToString();
            FolderText = row["FolderText"].ToString();
            ImageIndex = Convert.ToInt32(row["ImageIndex"].ToString());
            SortID = Convert.ToInt32(row["SortID"].ToString());
            // Only the text "1" counts as deleted; any other value reads as false.
            IsDelete = row["IsDelete"].ToString() == "1" ? true : false;
        }

        #region IAppData 成员

        /// <summary>
        /// Together with GetParentNodeID, this exposes the folder's own ID and its parent's ID as a
        /// node pair through the interface.
        /// </summary>
        public string GetNodeID()
        {
            return this.FolderID;
        }
        #endregion

        #region IUserData 成员

        public string LibraryID { get; set; }

        public string FolderID { get; set; }

        public string ParentFolderID { get; set; }

        #region IAppData 成员

        public string GetParentNodeID()
        {
            return this.ParentFolderID;
        }

        #endregion
        public string FolderText { get; set; }

        public int SortID { get; set; }

        public int ImageIndex { get; set; }

        public bool IsDelete { get; set; }

        /// <summary>
        /// 第1步修改数据库中用户文件夹数据
        /// </summary>
        public bool Save()
        {
            List<SQLiteParameter> IDataParameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            StringBuilder strField = new StringBuilder();
            StringBuilder strPara = new StringBuilder();
            // The column list and the parameter list are built in the same order and then placed
            // into the {0} and {1} slots. A new column must be appended to both lists and given a
            // matching parameter.
            strSql.Append("insert into UserFolder({0}) values({1})");
            strField.Append("LibraryID,");
            strPara.Append("@LibraryID,");
            strField.Append("FolderID,");
            strPara.Append("@FolderID,");
            strField.Append("ParentFolderID,");
            strPara.Append("@ParentFolderID,");
            strField.Append("FolderText,");
            strPara.Append("@FolderText,");
            strField.Append("SortID,");
            strPara.Append("@SortID,");
            strField.Append("ImageIndex,");
            strPara.Append("@ImageIndex,");
            strField.Append("IsDelete");
            strPara.Append("@IsDelete");
            IDataParameters.Add(new SQLiteParameter("@LibraryID", LibraryID));
            IDataParameters.Add(new SQLiteParameter("@FolderID", FolderID));
            IDataParameters.Add(new SQLiteParameter("@ParentFolderID", ParentFolderID));
            IDataParameters.Add(new SQLiteParameter("@FolderText", FolderText));
            IDataParameters.Add(new SQLiteParameter("@SortID", SortID));
            IDataParameters.Add(new SQLiteParameter("@ImageIndex", ImageIndex));
            IDataParameters.Add(new SQLiteParameter("@IsDelete", IsDelete));
            string sql = string.Format(strSql.ToString(), strField.ToString(), strPara.ToString());            
            int result = m_IDBDatafile.ExecuteSql(sql, IDataParameters.ToArray());
            // True when the insert affected a row; the object's properties are the same either
            // way.
            return result > 0;
        }

        /// <summary>
        /// 第1步修改数据库中改变该节点的父文件夹
        /// </summary>
        public bool UpdateParentFolderID(string ID)
        {
            // The property changes before the update runs. A false return, meaning no row had this
            // FolderID, still leaves the new parent in memory.
            ParentFolderID = ID;
            List<SQLiteParameter> IDataParameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update UserFolder set ");
            strSql.Append("ParentFolderID=@ParentFolderID");
            strSql.Append(" where FolderID=@FolderID");

            IDataParameters.Add(new SQLiteParameter("@ParentFolderID", ParentFolderID));
            IDataParameters.Add(new SQLiteParameter("@FolderID", FolderID));

            int result = m_IDBDatafile.ExecuteSql(strSql.ToString(),IDataParameters.ToArray());
            return result > 0;
        }

        /// <summary>
        /// Interface entry point that forwards to UpdateParentFolderID, so the argument becomes the
        /// new ParentFolderID.
        /// </summary>
        public bool UpdateParentNodeID(string tableID)
        {
            return UpdateParentFolderID(tableID);
        }

        /// <summary>
        /// 第1步修改排序
        /// </summary>
        public bool UpdateSortID(int Sort)
        {
            // Same order as the other updates: the in-memory SortID changes even when no row
            // matches.
            SortID = Sort;
            List<SQLiteParameter> IDataParameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update UserFolder set ");
            strSql.Append("SortID=@SortID");
            strSql.Append(" where FolderID=@FolderID");

            IDataParameters.Add(new SQLiteParameter("@SortID", SortID));
            IDataParameters.Add(new SQLiteParameter("@FolderID", FolderID));

            int result = m_IDBDatafile.ExecuteSql(strSql.ToString(),IDataParameters.ToArray());
            return result > 0;
        }

        /// <summary>
        /// 第1步修改名称
        /// </summary>
        /// <param name="folderText"></param>
        public bool UpdateFolderText(string folderText)
        {
            FolderText = folderText;
            List<SQLiteParameter> IDataParameters = new List<SQLiteParameter>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update UserFolder set ");
            strSql.Append("FolderText=@FolderText");
            strSql.Append(" where FolderID=@FolderID");

            IDataParameters.Add(new SQLiteParameter("@FolderText", FolderText));
            IDataParameters.Add(new SQLiteParameter("@FolderID", FolderID));

            int result = m_IDBDatafile.ExecuteSql(strSql.ToString(), IDataParameters.ToArray());
            return result > 0;
        }

        public bool Delete()
        {
            // Soft delete: the row stays in the table with isdelete=1, and this method does not
            // change the in-memory IsDelete.
            string sql = "update UserFolder set isdelete=1 where FolderID=@FolderID";
            int result = m_IDBDatafile.ExecuteSql(sql, new SQLiteParameter[] { new SQLiteParameter("@FolderID", FolderID) });
            return result > 0;
        }
        #endregion

    }
}
