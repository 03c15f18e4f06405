/*
 * Seventh upgrade step, run only at version 0.06: adds PhoneNumber to LocalUserInfo and
 * EngineFileBackupCount to LocalSystemSet, fills them with '' and 8, and stamps 0.07.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.Collections;

namespace ZenviLio.Pritatra.Update
{
    public class Update007 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update007(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if (version != "0.06")
                return;
            string strsql = string.Empty;
            ArrayList list = new ArrayList();
            // Each ALTER comes before the update that fills its column in the same list; swapping
            // them would make the update target a column that does not exist yet.
            strsql = "ALTER TABLE LocalUserInfo add column PhoneNumber  VARCHAR (20)";
            list.Add(strsql);
            strsql = "Update LocalUserInfo set PhoneNumber=''";
            list.Add(strsql);
            strsql = "ALTER TABLE LocalSystemSet add column EngineFileBackupCount Int";
            list.Add(strsql);
            strsql = "Update LocalSystemSet set EngineFileBackupCount=8";
            list.Add(strsql);
            int ncnt = m_IDBLocafile.ExecuteSqlTran(list);
            SetVersion("0.07");
        }

        #endregion
    }
}
