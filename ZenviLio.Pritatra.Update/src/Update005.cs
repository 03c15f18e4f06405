/*
 * Fifth upgrade step, run only at version 0.04: creates a SheetPrintInfo table in the library
 * database and stamps 0.05. Each row has a string ID and carries a library ID, template table ID
 * and sheet index, plus paper, orientation, margin, scaling, page range and display options.
 */
using System;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update005 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update005(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if (version != "0.04") return;
            // The create is not wrapped in try, so if ExecuteSql throws, SetVersion is never
            // reached and the version stays at 0.04 for the next run.
            StringBuilder createsql = new StringBuilder();
            createsql.Append("CREATE TABLE SheetPrintInfo (");
            createsql.Append("    SheetPrintInfoID    VARCHAR      PRIMARY KEY,");
            createsql.Append("    LibraryID           INT,");
            createsql.Append("    TempletTableID      INT,");
            createsql.Append("    SheetIndex          INT,");
            // Paper size is the only text setting; orientation, margins, centering, page order,
            // print type and page range are integer columns.
            createsql.Append("    PaperSize           VARCHAR (50),");
            createsql.Append("    PrintOrientation    INT,");
            createsql.Append("    PrintLeft           INT,");
            createsql.Append("    PrintRight          INT,");
            createsql.Append("    PrintTop            INT,");
            createsql.Append("    PrintBottom         INT,");
            // Yes/no-style options such as UseSmartPrint and the Show columns are stored as INT;
            // ZoomFactor is the only FLOAT column.
            createsql.Append("    UseSmartPrint       INT,");
            createsql.Append("    ZoomFactor          FLOAT,");
            createsql.Append("    SmartPrintPagesTall INT,");
            createsql.Append("    SmartPrintPagesWide INT,");
            createsql.Append("    HorizontalCenter    INT,");
            createsql.Append("    VerticalCenter      INT,");
            createsql.Append("    PageOrder           INT,");
            createsql.Append("    PrintType           INT,");
            createsql.Append("    PageStart           INT,");
            createsql.Append("    PageEnd             INT,");
            createsql.Append("    ShowColumnHeaders   INT,");
            createsql.Append("    ShowRowHeaders      INT,");
            createsql.Append("    ShowGrid            INT,");
            createsql.Append("    ShowBorder          INT,");
            createsql.Append("    ShowShadows         INT,");
            createsql.Append("    ShowColor           INT,");
            createsql.Append("    UseMax              INT,");
            createsql.Append("    BestFitCols         INT,");
            createsql.Append("    PrintNotes          INT)");
            string sql = createsql.ToString();
            int nCount = m_IDBLibrfile.ExecuteSql(sql);
            SetVersion("0.05");
        }

        #endregion
    }

}
