/*
 * Ninth upgrade step with no schema or data change: when the stored version is 0.08 it only moves
 * it to 0.09, so the next step in the chain can find 0.09.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update009 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update009(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if ( version != "0.08") return;
            SetVersion("0.09");
        }

        #endregion
    }
}
