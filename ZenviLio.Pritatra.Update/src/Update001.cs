/*
 * First upgrade step, run when the local database reports no version. It creates a binding table
 * in the library database, rebuilds LocalSystemSet so it gains a SoftwartVer column, makes sure
 * one settings row exists and stamps 0.01. The rebuild must come before the row insert and
 * SetVersion, since both need the new column, and the next step only acts once 0.01 is stored.
 */
using System;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update001 : Update000, IUpdate
    {
        /// <summary>
        /// Own references to the two databases, because Update000 keeps its fields private.
        /// </summary>
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update001(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            // A null from GetSingle also lands here, since GetVersion turns null into an empty
            // string.
            if (version == String.Empty)
            {
                AddTableEngineerInfoBinding();
                AddFieldSoftwartVer2LocalSystemSet();
                // SetVersion needs a row in LocalSystemSet to write the version into.
                m_IDBLocafile.ExecuteSql("INSERT INTO LocalSystemSet(SoftwartVer) SELECT NULL WHERE NOT EXISTS (SELECT 1 FROM LocalSystemSet);");
                SetVersion("0.01");
            }
        }
        #endregion

        #region 升级代码
        public void AddTableEngineerInfoBinding()
        {
            // Any failure, such as the table already existing, is logged and swallowed, so Update
            // goes on to the settings rebuild.
            try
            {
                String strSql = string.Empty;
                StringBuilder createSql = new StringBuilder();
                createSql.Append("CREATE TABLE EngineerInfoBinding(");
                createSql.Append("BindingID VARCHAR(100)  PRIMARY KEY,");
                createSql.Append("LibraryID INT,");
                createSql.Append("TempletTableID   VARCHAR(100),");
                createSql.Append("RowIndex  INT,");
                createSql.Append("ColIndex  INT,");
                createSql.Append("BindItem  VARCHAR");
                createSql.Append(");");
                strSql = createSql.ToString();
                m_IDBLibrfile.ExecuteSql(strSql);

            }
            catch (Exception ex)
            {
                Common.Log.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// Rebuilds by rename, create, copy and drop, so that the new table has the extra column.
        /// Copied rows get NULL in SoftwartVer. Nothing here is caught, so an exception leaves
        /// Update before SetVersion and the version stays empty.
        /// </summary>
        public bool AddFieldSoftwartVer2LocalSystemSet()
        {
            bool bRet = false;
            String strSql = String.Empty;
            StringBuilder createSql = new StringBuilder();
            createSql.Append("ALTER TABLE LocalSystemSet RENAME TO sqlitestudio_temp_table;");
            strSql = createSql.ToString();
            bRet = m_IDBLocafile.ExecuteSql(strSql) > 0;
            createSql.Clear();

            createSql.Append("CREATE TABLE LocalSystemSet(");
            createSql.Append("EngineerOpenDefaultPath VARCHAR(300),");
            createSql.Append("SaveAsETCDefaultPath VARCHAR(300),");
            createSql.Append("DefaultPrinter VARCHAR(255),");
            createSql.Append("SoftwartVer VARCHAR");
            createSql.Append(");");
            strSql = createSql.ToString();
            bRet = m_IDBLocafile.ExecuteSql(strSql) > 0;
            createSql.Clear();

            // Only the three old columns are copied, and each name must exist in the old table or
            // the copy fails.
            createSql.Append("INSERT INTO LocalSystemSet(");
            createSql.Append("EngineerOpenDefaultPath,");
            createSql.Append("SaveAsETCDefaultPath,");
            createSql.Append("DefaultPrinter");
            createSql.Append(") ");
            createSql.Append("SELECT EngineerOpenDefaultPath,");
            createSql.Append("SaveAsETCDefaultPath,");
            createSql.Append("DefaultPrinter");
            createSql.Append(" FROM sqlitestudio_temp_table;");
            strSql = createSql.ToString();
            bRet = m_IDBLocafile.ExecuteSql(strSql) > 0;
            createSql.Clear();
            createSql.Append("DROP TABLE sqlitestudio_temp_table;");
            strSql = createSql.ToString();
            // The returned flag reflects only whether the DROP statement's count is above zero.
            Boolean bB = m_IDBLocafile.ExecuteSql(strSql) > 0;
            return bB;
        }
        #endregion
    }
}
