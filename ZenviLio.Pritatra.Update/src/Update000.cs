/*
 * Base for the numbered upgrade steps: it reads and writes the SoftwartVer string in the local
 * database's LocalSystemSet table, which each step checks before acting and moves forward after.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update000
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update000(IDataBase IDBLibrfile, IDataBase IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }
        public String GetVersion()
        {
            object obj = m_IDBLocafile.GetSingle("select SoftwartVer from LocalSystemSet");
            return obj == null ? String.Empty : obj.ToString();
        }
        public bool SetVersion(String ver)
        {
            // Quotes are doubled so the value stays one SQL literal, and null becomes ''; with no
            // WHERE clause every row is set, so an empty table gives false.
            int Count = m_IDBLocafile.ExecuteSql(string.Format("update LocalSystemSet set SoftwartVer='{0}'", (ver ?? String.Empty).Replace("'", "''")));
            return Count > 0;
        }
    }
}
