/*
 * Eighth upgrade step, run only at version 0.07: renames LocalEngineerPW to LocalEngineer and adds
 * library, number and name columns to it. It then drops engineeringInfo and the binding table that
 * earlier steps created in the library database, and stamps 0.08.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.Collections;

namespace ZenviLio.Pritatra.Update
{
    public class Update008 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update008(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if (version != "0.07")
                return;
            ArrayList list = new ArrayList();
            string strsql = string.Empty;
            // The rename must come first, because the three ALTERs below address the table by its
            // new name.
            strsql = "alter table LocalEngineerPW rename to LocalEngineer";
            list.Add(strsql);
            strsql = "ALTER TABLE LocalEngineer add column LibraryID  INT";
            list.Add(strsql);
            strsql = "ALTER TABLE LocalEngineer add column EngineerNO  VARCHAR(255)";
            list.Add(strsql);
            strsql = "ALTER TABLE LocalEngineer add column EngineerName  VARCHAR(255)";
            list.Add(strsql);
            m_IDBLocafile.ExecuteSqlTran(list);
            //注意在线数据库的工程与本地数据库的工程的命名不同。
            try
            {               
                // Each drop has its own empty catch, so a missing table stops neither the second
                // drop nor the version stamp.
                strsql = "DROP TABLE engineeringInfo";
                m_IDBLibrfile.ExecuteSql(strsql);
            }
            catch
            {
            }
            try
            {
                strsql = "DROP TABLE engineerInfoBinding";
                m_IDBLibrfile.ExecuteSql(strsql);
            }
            catch
            {
            }
            SetVersion("0.08");
        }

        #endregion
    }
}
