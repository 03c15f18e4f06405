/*
 * Third upgrade step, run only at version 0.02: it sets Imageindex to 2 in the library database's
 * templettable for library 15 rows whose names start with GD-C5-72, -73, -74 or -75, then stamps
 * 0.03 in the local database.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update003 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update003(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if (version != "0.02") return;
            // LIKE with a trailing % is a prefix match, so GD-C5-72 itself and longer names such
            // as GD-C5-720 are both updated.
            String strSql = "update templettable set Imageindex=2 where LibraryID=15 and templettablename like 'GD-C5-72%'";
            m_IDBLibrfile.ExecuteSql(strSql);

            strSql = "update templettable set Imageindex=2 where LibraryID=15 and templettablename like 'GD-C5-73%'";
            m_IDBLibrfile.ExecuteSql(strSql);

            strSql = "update templettable set Imageindex=2 where LibraryID=15 and templettablename like 'GD-C5-74%'";
            m_IDBLibrfile.ExecuteSql(strSql);

            strSql = "update templettable set Imageindex=2 where LibraryID=15 and templettablename like 'GD-C5-75%'";
            m_IDBLibrfile.ExecuteSql(strSql);

            SetVersion("0.03");
        }

        #endregion
    }
}
