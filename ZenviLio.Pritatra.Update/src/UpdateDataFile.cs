/*
 * Holds a handle to a separate data database plus two integer versions given by the caller. It
 * reads and writes a SoftwartVer string in that database's NewSystemSet table the same way
 * Update000 does for LocalSystemSet; a null read becomes an empty string.
 */
using System;
using System.Linq;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Update
{
    public class UpdateDataFile
    {
        private int m_DataVersion;
        private int m_NewDBVersion;
        private IDataBase m_DBDatafile;
        public UpdateDataFile(IDataBase DBDatafile,int DataVersion,int NewDBVersion)
        {
            m_DataVersion = DataVersion;
            m_NewDBVersion = NewDBVersion;
            m_DBDatafile = DBDatafile;
        }

        public void StartUpdate()
        {
            if (m_NewDBVersion > 20180314 && m_DataVersion < m_NewDBVersion)
            {
                if (m_DataVersion == 20180314)
                { }
            }
        }
        public String GetVersion()
        {
            object obj = m_DBDatafile.GetSingle("select SoftwartVer from NewSystemSet");
            return obj == null ? String.Empty : obj.ToString();
        }
        public bool SetVersion(String ver)
        {
            // With no WHERE clause every NewSystemSet row is set; quotes are doubled, null becomes
            // '', and an empty table returns false.
            int Count = m_DBDatafile.ExecuteSql(string.Format("update NewSystemSet set SoftwartVer='{0}'", (ver ?? String.Empty).Replace("'", "''")));
            return Count > 0;
        }
    }
}
