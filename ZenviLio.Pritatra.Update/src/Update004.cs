/*
 * Fourth upgrade step, run only at version 0.03: adds a SheetIndex column to the library
 * database's EngineerInfoBinding table, sets it to 0 on existing rows, then stamps 0.04.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update004 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update004(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if (version != "0.03") return;
            String strSql = "ALTER TABLE EngineerInfoBinding add column SheetIndex Int";
            int nCount = m_IDBLibrfile.ExecuteSql(strSql);

            // The added column starts NULL on existing rows, so this fills them with 0.
            strSql = "update EngineerInfoBinding set sheetindex = 0";
            nCount = m_IDBLibrfile.ExecuteSql(strSql);

            SetVersion("0.04");
        }

        #endregion
    }
}
