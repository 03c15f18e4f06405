/*
 * Loads, holds and writes back one template-table record together with its sheet print settings.
 * Constructors fill the properties either by querying a database for an ID or by copying an
 * already-fetched DataRow. The database handle they store in m_IDBLibrfile is the one every later
 * Save and Update call writes to. Save inserts a new TempletTable row and then saves the attached
 * SheetPrintInfo. Tran queues the same kind of insert into caller-owned lists instead of running
 * it, and the Update methods rewrite chosen columns of the row matched by TempletTableID. The
 * stored table content is kept raw in TableObject and exposed as a lazily built MemoryStream.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZenviLio.Pritatra.Data;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZenviLio.Pritatra.Common;
using FarPoint.Win.Spread;
using System.Data.Common;
using FarPoint.Win.Spread.Model;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 模板表
    /// </summary>
    [Serializable]
    public class TempletTable : IData
    {
        /// <summary>
        /// Database used by every Save, Update and SortID/ParentID write of this instance; the
        /// constructor taking only a data database and a row stores that data database here
        /// instead.
        /// </summary>
        private IDataBase m_IDBLibrfile;

        /// <summary>
        /// 是否统计
        /// </summary>
        public bool IsStat { get; set; } = false;


        /// <summary>
        /// Cached result of the Stream getter; it stays null until the first read and is rebuilt
        /// only after it is set back to null.
        /// </summary>
        private MemoryStream m_ms;

        /// <summary>
        /// Tells the Stream getter whether TableObject holds compressed bytes that must go through
        /// Function.Decompress first; it starts as true.
        /// </summary>
        public bool IsCompress { get; set; } = true;

        /// <summary>
        /// Creates an empty template with a fresh SheetPrintInfo bound to the same library
        /// database, so Save can later write both rows to one database.
        /// </summary>
        public TempletTable(IDataBase IDBLibfile)
        {
            m_IDBLibrfile = IDBLibfile;
            SheetPrintInfo = new SheetPrintInfo(IDBLibfile);
        }

        /// <summary>
        /// The form of TempletTableID picks the source: an ID that parses as a Guid is read from
        /// UserTableInfo in the data database, while any other ID is read from TempletTable joined
        /// with sheetprintinfo in the library database. In both branches an ID with no matching row
        /// leaves Rows empty, so Rows[0] throws.
        /// </summary>
        public TempletTable(IDataBase IDBLibfile, IDataBase IDBDatafile, string TempletTableID)
        {
            m_IDBLibrfile = IDBLibfile;
            Guid outid = Guid.Empty;
            DataTable dt;
            // Only the identity, library, sort and image fields come from UserTableInfo; name,
            // number, content, file type and bind ID stay null or default on this path.
            if (Guid.TryParse(TempletTableID, out outid))
            {
                dt = IDBDatafile.Query(string.Format("select * from UserTableInfo where TempletTableID='{0}'", TempletTableID));
                this.TempletTableID = dt.Rows[0]["TempletTableID"].ToString();
                this.LibraryID = dt.Rows[0]["LibraryID"].ToString();
                this.SortID = Convert.ToInt32(dt.Rows[0]["SortID"].ToString());
                this.ImageIndex = Convert.ToInt32(dt.Rows[0]["ImageIndex"].ToString());
                // Rows found through UserTableInfo get fixed print settings: 20 left, 10 right, 15
                // top and bottom, A4 portrait.
                this.SheetPrintInfo = new SheetPrintInfo(IDBLibfile)
                {
                    PrintLeft = 20,
                    PrintRight = 10,
                    PrintTop = 15,
                    PrintBottom = 15,
                    PaperType = PaperSizeType.A4,
                    PrintOrientation = PrintOrientation.Portrait

                };
            }
            else
            {
                // Quotes in the ID are doubled so the value stays inside the SQL literal; for
                // example a'b becomes 'a''b'.
                string sql = string.Format("select * from TempletTable,sheetprintinfo "
                    + "where TempletTable.LibraryID = sheetprintinfo.LibraryID "
                    + "and TempletTable.TempletTableID = sheetprintinfo.TempletTableID "
                    + "and TempletTable.TempletTableID='{0}'", TempletTableID.Replace("'", "''"));
                dt = m_IDBLibrfile.Query(sql);
                this.ParentTempletTableID = dt.Rows[0]["ParentTempletTableID"].ToString();
                this.TempletTableName = dt.Rows[0]["TempletTableName"].ToString();
                this.TempletTableNO = dt.Rows[0]["TempletTableNO"].ToString();
                // The content column is kept as the raw object from the row, not converted, so
                // Stream can later treat it as a byte array.
                this.TableObject = dt.Rows[0]["TempletTableObject"];
                // Enum.Parse accepts both member names and numeric text, and Save writes this
                // column as an int, so a stored value such as 2 parses back to the member whose
                // value is 2.
                this.TableObjectFileType = (TableObjectFileType)Enum.Parse(typeof(TableObjectFileType), dt.Rows[0]["TempletTableObjectFileType"].ToString());
                this.CheckoutBindTableID = dt.Rows[0]["CheckoutBindTableID"].ToString();
                // Only the exact text "1" yields true; any other stored text, including an empty
                // value, gives false.
                this.IsStat = dt.Rows[0]["IsStat"].ToString() == "1";

                this.TempletTableID = dt.Rows[0]["TempletTableID"].ToString();
                this.LibraryID = dt.Rows[0]["LibraryID"].ToString();
                this.SortID = Convert.ToInt32(dt.Rows[0]["SortID"].ToString());
                this.ImageIndex = Convert.ToInt32(dt.Rows[0]["ImageIndex"].ToString());
                // The margins, paper size and orientation are then set explicitly from the joined
                // sheetprintinfo columns of the same row, so they follow the stored print
                // settings.
                this.SheetPrintInfo = new SheetPrintInfo(dt.Rows[0], IDBLibfile);
                this.SheetPrintInfo.PrintLeft = Convert.ToInt32(dt.Rows[0]["PrintLeft"].ToString());
                this.SheetPrintInfo.PrintRight = Convert.ToInt32(dt.Rows[0]["PrintRight"].ToString());
                this.SheetPrintInfo.PrintTop = Convert.ToInt32(dt.Rows[0]["PrintTop"].ToString());
                this.SheetPrintInfo.PrintBottom = Convert.ToInt32(dt.Rows[0]["PrintBottom"].ToString());
                this.SheetPrintInfo.PaperType = (PaperSizeType)Enum.Parse(typeof(PaperSizeType), dt.Rows[0]["PaperSize"].ToString());
                this.SheetPrintInfo.PrintOrientation = (PrintOrientation)Enum.Parse(typeof(PrintOrientation), dt.Rows[0]["PrintOrientation"].ToString());
            }
        }

        /// <summary>
        /// Library-only version of the non-Guid path above: the same join and the same column
        /// reads, with no data database involved. An unknown ID leaves the result empty and Rows[0]
        /// throws.
        /// </summary>
        public TempletTable(IDataBase IDBLibfile, string TempletTableID)
        {
            m_IDBLibrfile = IDBLibfile;
            string sql = string.Format("select * from TempletTable,sheetprintinfo "
            + "where TempletTable.LibraryID = sheetprintinfo.LibraryID "
            + "and TempletTable.TempletTableID = sheetprintinfo.TempletTableID "
            + "and TempletTable.TempletTableID='{0}'", TempletTableID.Replace("'", "''"));
            DataTable dt = m_IDBLibrfile.Query(sql);
            this.ParentTempletTableID = dt.Rows[0]["ParentTempletTableID"].ToString();
            this.TempletTableName = dt.Rows[0]["TempletTableName"].ToString();
            this.TempletTableNO = dt.Rows[0]["TempletTableNO"].ToString();
            this.TableObject = dt.Rows[0]["TempletTableObject"];
            this.TableObjectFileType = (TableObjectFileType)Enum.Parse(typeof(TableObjectFileType), dt.Rows[0]["TempletTableObjectFileType"].ToString());
            this.CheckoutBindTableID = dt.Rows[0]["CheckoutBindTableID"].ToString();
            this.IsStat = dt.Rows[0]["IsStat"].ToString() == "1";

            this.TempletTableID = dt.Rows[0]["TempletTableID"].ToString();
            this.LibraryID = dt.Rows[0]["LibraryID"].ToString();
            this.SortID = Convert.ToInt32(dt.Rows[0]["SortID"].ToString());
            this.ImageIndex = Convert.ToInt32(dt.Rows[0]["ImageIndex"].ToString());

            // Margins and paper settings are copied from the joined row after construction, like
            // in the constructor above.
            this.SheetPrintInfo = new SheetPrintInfo(dt.Rows[0], IDBLibfile);
            this.SheetPrintInfo.PrintLeft = Convert.ToInt32(dt.Rows[0]["PrintLeft"].ToString());
            this.SheetPrintInfo.PrintRight = Convert.ToInt32(dt.Rows[0]["PrintRight"].ToString());
            this.SheetPrintInfo.PrintTop = Convert.ToInt32(dt.Rows[0]["PrintTop"].ToString());
            this.SheetPrintInfo.PrintBottom = Convert.ToInt32(dt.Rows[0]["PrintBottom"].ToString());
            this.SheetPrintInfo.PaperType = (PaperSizeType)Enum.Parse(typeof(PaperSizeType), dt.Rows[0]["PaperSize"].ToString());
            this.SheetPrintInfo.PrintOrientation = (PrintOrientation)Enum.Parse(typeof(PrintOrientation), dt.Rows[0]["PrintOrientation"].ToString());
        }

        /// <summary>
        /// Builds from a row the caller already fetched, so no query runs here. Content is copied
        /// only when the column holds a value; otherwise TableObject stays null. Print settings
        /// come solely from what SheetPrintInfo reads out of the row.
        /// </summary>
        public TempletTable(IDataBase IDBLibfile, IDataBase IDBDatafile, DataRow row, string EnginID)
        {
            m_IDBLibrfile = IDBLibfile;
            this.TempletTableID = row["TempletTableID"].ToString();
            this.LibraryID = row["LibraryID"].ToString();
            this.ParentTempletTableID = row["ParentTempletTableID"].ToString();
            this.TempletTableName = row["TempletTableName"].ToString();
            this.TempletTableNO = row["TempletTableNO"].ToString();
            this.SortID = Convert.ToInt32(row["SortID"].ToString());
            this.ImageIndex = Convert.ToInt32(row["ImageIndex"].ToString());
            if (row["TempletTableObject"] != DBNull.Value && row["TempletTableObject"] != null)
            {
                this.TableObject = row["TempletTableObject"];

                // A row that carries content marks it as compressed, so Stream decompresses it
                // when it is first read.
                this.IsCompress = true;
            }
            this.TableObjectFileType = (TableObjectFileType)Enum.Parse(typeof(TableObjectFileType), row["TempletTableObjectFileType"].ToString());
            this.CheckoutBindTableID = row["CheckoutBindTableID"].ToString();
            this.IsStat = row["IsStat"].ToString() == "1";
            this.SheetPrintInfo = new SheetPrintInfo(row, m_IDBLibrfile);
        }

        /// <summary>
        /// Same row-copy as the constructor above, except that the content column is assigned even
        /// when it is DBNull.
        /// </summary>
        public TempletTable(IDataBase IDBLibrfile, DataRow row)
        {
            m_IDBLibrfile = IDBLibrfile;
            this.TempletTableID = row["TempletTableID"].ToString();
            this.LibraryID = row["LibraryID"].ToString();
            this.ParentTempletTableID = row["ParentTempletTableID"].ToString();
            this.TempletTableName = row["TempletTableName"].ToString();
            this.TempletTableNO = row["TempletTableNO"].ToString();
            this.SortID = Convert.ToInt32(row["SortID"].ToString());
            this.ImageIndex = Convert.ToInt32(row["ImageIndex"].ToString());

            this.TableObject = row["TempletTableObject"];
            string tof= row["TempletTableObjectFileType"].ToString();
            this.TableObjectFileType = (TableObjectFileType)Enum.Parse(typeof(TableObjectFileType), tof);
            this.CheckoutBindTableID = row["CheckoutBindTableID"].ToString();
            this.IsStat = row["IsStat"].ToString() == "1";
            this.SheetPrintInfo = new SheetPrintInfo(row, IDBLibrfile);
        }

        /// <summary>
        /// Uses the data database both for reading print info and as m_IDBLibrfile, so every later
        /// Save or Update on this instance writes to the data database. The row must already
        /// contain the sheetprintinfo columns, which are copied over the values SheetPrintInfo took
        /// from the row.
        /// </summary>
        public TempletTable(IDataBase IDBDatafile, DataRow row, string EnginID)
        {
            this.m_IDBLibrfile = IDBDatafile;
            this.TempletTableID = row["TempletTableID"].ToString();
            this.LibraryID = row["LibraryID"].ToString();
            this.ParentTempletTableID = row["ParentTempletTableID"].ToString();
            this.TempletTableName = row["TempletTableName"].ToString();
            this.TempletTableNO = row["TempletTableNO"].ToString();
            this.ImageIndex = Convert.ToInt32(row["ImageIndex"].ToString());
            this.SortID = Convert.ToInt32(row["SortID"].ToString());
            this.TableObject = row["TempletTableObject"];

            this.TableObjectFileType = (TableObjectFileType)Enum.Parse(typeof(TableObjectFileType), row["TempletTableObjectFileType"].ToString());
            this.CheckoutBindTableID = row["CheckoutBindTableID"].ToString();
            this.IsStat = row["IsStat"].ToString() == "1";
            this.SheetPrintInfo = new SheetPrintInfo(row, IDBDatafile);
            this.SheetPrintInfo.PrintLeft = Convert.ToInt32(row["PrintLeft"].ToString());
            this.SheetPrintInfo.PrintRight = Convert.ToInt32(row["PrintRight"].ToString());
            this.SheetPrintInfo.PrintTop = Convert.ToInt32(row["PrintTop"].ToString());
            this.SheetPrintInfo.PrintBottom = Convert.ToInt32(row["PrintBottom"].ToString());
            this.SheetPrintInfo.PaperType = (PaperSizeType)Enum.Parse(typeof(PaperSizeType), row["PaperSize"].ToString());
            this.SheetPrintInfo.PrintOrientation = (PrintOrientation)Enum.Parse(typeof(PrintOrientation), row["PrintOrientation"].ToString());
        }

        /// <summary>
        /// Copies a spread PrintInfo into SheetPrintInfo and persists it. It returns false without
        /// changing anything when no paper size is set; otherwise it returns the result of
        /// SheetPrintInfo.Update.
        /// </summary>
        public bool UpdateSheetPrintInfo(PrintInfo printInfo)
        {
            if (printInfo.PaperSize == null)
            {
                return false;
            }

            // Only the exact paper names "A4" and "A3" are recognised; any other name, such as
            // Letter, is stored as PaperSizeType.None.
            if (printInfo.PaperSize.PaperName == "A4")
            {
                this.SheetPrintInfo.PaperType = PaperSizeType.A4;
            }
            else if (printInfo.PaperSize.PaperName == "A3")
            {
                this.SheetPrintInfo.PaperType = PaperSizeType.A3;
            }
            else
            {
                this.SheetPrintInfo.PaperType = PaperSizeType.None;
            }
            this.SheetPrintInfo.PrintOrientation = printInfo.Orientation;
            // Each margin goes through Function.InchP100ToMillimeters, and Convert.ToInt32 then
            // rounds half to even, so 12.5 becomes 12 and 13.5 becomes 14.
            this.SheetPrintInfo.PrintLeft = Convert.ToInt32(Function.InchP100ToMillimeters(printInfo.Margin.Left));
            this.SheetPrintInfo.PrintRight = Convert.ToInt32(Function.InchP100ToMillimeters(printInfo.Margin.Right));
            this.SheetPrintInfo.PrintTop = Convert.ToInt32(Function.InchP100ToMillimeters(printInfo.Margin.Top));
            this.SheetPrintInfo.PrintBottom = Convert.ToInt32(Function.InchP100ToMillimeters(printInfo.Margin.Bottom));
            this.SheetPrintInfo.UseSmartPrint = printInfo.UseSmartPrint;
            this.SheetPrintInfo.ZoomFactor = printInfo.ZoomFactor;
            this.SheetPrintInfo.SmartPrintPagesTall = printInfo.SmartPrintPagesTall;
            this.SheetPrintInfo.SmartPrintPagesWide = printInfo.SmartPrintPagesWide;
            // Centering.Both sets both flags; Horizontal or Vertical alone sets only its own flag,
            // and any other value clears both.
            this.SheetPrintInfo.HorizontalCenter = printInfo.Centering == Centering.Horizontal || printInfo.Centering == Centering.Both;
            this.SheetPrintInfo.VerticalCenter = printInfo.Centering == Centering.Vertical || printInfo.Centering == Centering.Both;
            this.SheetPrintInfo.PageOrder = printInfo.PageOrder;
            this.SheetPrintInfo.PrintType = printInfo.PrintType;
            this.SheetPrintInfo.PageStart = printInfo.PageStart;
            this.SheetPrintInfo.PageEnd = printInfo.PageEnd;
            this.SheetPrintInfo.ShowColumnHeaders = printInfo.ShowColumnHeaders;
            this.SheetPrintInfo.ShowRowHeaders = printInfo.ShowRowHeaders;
            this.SheetPrintInfo.ShowGrid = printInfo.ShowGrid;
            this.SheetPrintInfo.ShowBorder = printInfo.ShowBorder;
            this.SheetPrintInfo.ShowShadows = printInfo.ShowShadows;
            this.SheetPrintInfo.ShowColor = printInfo.ShowColor;
            this.SheetPrintInfo.UseMax = printInfo.UseMax;
            this.SheetPrintInfo.BestFitCols = printInfo.BestFitCols;
            this.SheetPrintInfo.PrintNotes = printInfo.PrintNotes;
            return this.SheetPrintInfo.Update();
        }

        /// <summary>
        /// Always returns an empty string; the GetNodeID result is read but does not affect the
        /// return value.
        /// </summary>
        public string GetParentNodeID()
        {
            string tempNodeID = GetNodeID();

            return string.Empty;
        }

        /// <summary>
        /// Changes the in-memory SortID first and then writes it, matching the row by
        /// TempletTableID alone. If no row matches, the method returns false but the object keeps
        /// the new value.
        /// </summary>
        public bool UpdateSortID(int sortid)
        {
            this.SortID = sortid;
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set SortID=@SortID  where TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@SortID", this.SortID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// Whatever NodeID is passed, the parent ID is set to an empty string, and true is returned
        /// whatever UpdateParentID reports.
        /// </summary>
        public bool UpdateParentNodeID(string NodeID)
        {
            string parentid = "";
            UpdateParentID(parentid);
            return true;
        }

        /// <summary>
        /// Updates the in-memory parent first, then writes it for the row matched by TempletTableID
        /// only; the return value is true when at least one row changed.
        /// </summary>
        public bool UpdateParentID(string ParentID)
        {
            this.ParentTempletTableID = ParentID;
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set ParentTempletTableID=@ParentTempletTableID  where TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@ParentTempletTableID", this.ParentTempletTableID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// Writes the SortID already held in memory, for callers that set the property directly.
        /// </summary>
        public bool UpdateSortID()
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set SortID=@SortID  where TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@SortID", this.SortID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// Unlike the SortID and parent updates, this one also requires LibraryID to match, so a
        /// template whose LibraryID differs from the stored row updates nothing and returns false.
        /// </summary>
        public bool UpdateTableName()
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set TempletTableName=@TempletTableName  where LibraryID=@LibraryID and TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@TempletTableName", this.TempletTableName));
            paras.Add(new SQLiteParameter("@LibraryID", this.LibraryID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// Writes the current TempletTableNO for the row matched by both LibraryID and
        /// TempletTableID; it returns true when a row changed.
        /// </summary>
        public bool UpdateTableNo()
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set TempletTableNO=@TempletTableNO  where LibraryID=@LibraryID and TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@TempletTableNO", this.TempletTableNO));
            paras.Add(new SQLiteParameter("@LibraryID", this.LibraryID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// 保存表格数据
        /// </summary>
        public bool Save()
        {
            // Builds one parameterised insert. Column names and parameter placeholders are
            // appended pairwise so the two lists stay aligned, and the last pair has no trailing
            // comma.
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            StringBuilder sbsql = new StringBuilder();
            StringBuilder sbcoltext = new StringBuilder();
            StringBuilder sbparatext = new StringBuilder();

            // {0} receives the column list and {1} the placeholder list, producing insert into
            // TempletTable(TempletTableID,...,TempletTableObject)
            // values(@TempletTableID,...,@TempletTableObject).
            sbsql.Append(@"insert into TempletTable({0}) values({1})");

            sbcoltext.Append("TempletTableID,");
            sbparatext.Append("@TempletTableID,");
            sbcoltext.Append("ParentTempletTableID,");
            sbparatext.Append("@ParentTempletTableID,");
            sbcoltext.Append("TempletTableName,");
            sbparatext.Append("@TempletTableName,");
            sbcoltext.Append("TempletTableNO,");
            sbparatext.Append("@TempletTableNO,");
            sbcoltext.Append("SortID,");
            sbparatext.Append("@SortID,");
            sbcoltext.Append("LibraryID,");
            sbparatext.Append("@LibraryID,");
            sbcoltext.Append("ImageIndex,");
            sbparatext.Append("@ImageIndex,");
            sbcoltext.Append("CheckoutBindTableID,");
            sbparatext.Append("@CheckoutBindTableID,");
            sbcoltext.Append("TempletTableObjectFileType,");
            sbparatext.Append("@TempletTableObjectFileType,");
            sbcoltext.Append("TempletTableObject");
            sbparatext.Append("@TempletTableObject");

            // Parameters are bound by name, so their order here need not match the column order.
            // IsStat is not part of this insert.
            paras.Add(new SQLiteParameter("@TempletTableID", TempletTableID));
            paras.Add(new SQLiteParameter("@ParentTempletTableID", ParentTempletTableID));
            paras.Add(new SQLiteParameter("@TempletTableName", TempletTableName));
            paras.Add(new SQLiteParameter("@TempletTableNO", TempletTableNO));
            paras.Add(new SQLiteParameter("@SortID", SortID));
            paras.Add(new SQLiteParameter("@LibraryID", LibraryID));
            paras.Add(new SQLiteParameter("@ImageIndex", ImageIndex));
            paras.Add(new SQLiteParameter("@CheckoutBindTableID", CheckoutBindTableID));
            // The file type is stored as its integer value, which the constructors turn back into
            // the enum through Enum.Parse.
            paras.Add(new SQLiteParameter("@TempletTableObjectFileType", (int)(TableObjectFileType)));
            paras.Add(new SQLiteParameter("@TempletTableObject", TableObject));

            string sql = string.Format(sbsql.ToString(), sbcoltext.ToString(), sbparatext.ToString());
            int result = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            // SheetPrintInfo gets this template's keys before saving, so its row matches on
            // LibraryID and TempletTableID in the constructors' join. Its Save result is ignored;
            // the return value reflects only the TempletTable insert.
            this.SheetPrintInfo.LibraryID = LibraryID;
            this.SheetPrintInfo.TempletTableID = TempletTableID;
            this.SheetPrintInfo.Save();
            return result > 0;
        }

        /// <summary>
        /// Replaces the content and writes it at once. The cached Stream is not cleared, so it
        /// keeps returning the earlier content until Stream is set to null.
        /// </summary>
        public bool UpdateTableObject(object obj)
        {
            TableObject = obj;
            return UpdateTableObject();
        }

        /// <summary>
        /// Writes the content, IsStat and file type together for the row matched by LibraryID and
        /// TempletTableID; it returns true when a row changed.
        /// </summary>
        public bool UpdateTableObject()
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set TempletTableObject=@TempletTableObject,IsStat=@IsStat,TempletTableObjectFileType=@TempletTableObjectFileType  where LibraryID=@LibraryID and TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@TempletTableObject", this.TableObject));
            paras.Add(new SQLiteParameter("@IsStat", this.IsStat));
            paras.Add(new SQLiteParameter("@TempletTableObjectFileType", this.TableObjectFileType));
            paras.Add(new SQLiteParameter("@LibraryID", this.LibraryID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// Rewrites every editable TempletTable column from the current properties; LibraryID and
        /// TempletTableID only select the row and are not changed. Print settings are not touched
        /// here, see UpdatePrintInfo.
        /// </summary>
        public bool Update()
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = @"Update TempletTable set ";
            sql += "ParentTempletTableID=@ParentTempletTableID,";
            sql += "TempletTableName=@TempletTableName,";
            sql += "TempletTableNO=@TempletTableNO,";
            sql += "ImageIndex=@ImageIndex,";
            sql += "SortID=@SortID,";
            sql += "TempletTableObject=@TempletTableObject,";
            sql += "TempletTableObjectFileType=@TempletTableObjectFileType,";
            sql += "CheckoutBindTableID=@CheckoutBindTableID,";
            sql += "IsStat=@IsStat";
            sql += "  where LibraryID=@LibraryID and TempletTableID=@TempletTableID";
            paras.Add(new SQLiteParameter("@ParentTempletTableID", this.ParentTempletTableID));
            paras.Add(new SQLiteParameter("@TempletTableName", this.TempletTableName));
            paras.Add(new SQLiteParameter("@TempletTableNO", this.TempletTableNO));
            paras.Add(new SQLiteParameter("@ImageIndex", this.ImageIndex));
            paras.Add(new SQLiteParameter("@SortID", this.SortID));
            paras.Add(new SQLiteParameter("@TempletTableObject", this.TableObject));
            paras.Add(new SQLiteParameter("@TempletTableObjectFileType", this.TableObjectFileType));
            paras.Add(new SQLiteParameter("@CheckoutBindTableID", this.CheckoutBindTableID));
            paras.Add(new SQLiteParameter("@IsStat", this.IsStat));
            paras.Add(new SQLiteParameter("@LibraryID", this.LibraryID));
            paras.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            int r = m_IDBLibrfile.ExecuteSql(sql, paras.ToArray());
            return r > 0;
        }

        /// <summary>
        /// Persists only the attached SheetPrintInfo and returns its Update result; the
        /// TempletTable row is left untouched.
        /// </summary>
        public bool UpdatePrintInfo()
        {
            return this.SheetPrintInfo.Update();
        }

        /// <summary>
        /// Runs nothing. It appends one insert statement to SqlArray and its parameters to
        /// ParaArrayArray at the same time, so entry i of one list pairs with entry i of the other
        /// for the caller's batch execution.
        /// </summary>
        public void Tran(List<string> SqlArray, List<DbParameter[]> ParaArrayArray)
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            StringBuilder sbsql = new StringBuilder();
            StringBuilder sbcoltext = new StringBuilder();
            StringBuilder sbparatext = new StringBuilder();

            sbsql.Append(@"insert into TempletTable({0}) values({1})");

            sbcoltext.Append("TempletTableID,");
            sbparatext.Append("@TempletTableID,");
            sbcoltext.Append("ParentTempletTableID,");
            sbparatext.Append("@ParentTempletTableID,");
            sbcoltext.Append("TempletTableName,");
            sbparatext.Append("@TempletTableName,");
            sbcoltext.Append("TempletTableNO,");
            sbparatext.Append("@TempletTableNO,");
            sbcoltext.Append("SortID,");
            sbparatext.Append("@SortID,");
            sbcoltext.Append("LibraryID,");
            sbparatext.Append("@LibraryID,");
            sbcoltext.Append("ImageIndex,");
            sbparatext.Append("@ImageIndex,");
            sbcoltext.Append("CheckoutBindTableID,");
            sbparatext.Append("@CheckoutBindTableID,");
            sbcoltext.Append("TempletTableObjectFileType,");
            sbparatext.Append("@TempletTableObjectFileType,");
            sbcoltext.Append("PrintLeft,");
            sbparatext.Append("@PrintLeft,");
            sbcoltext.Append("PrintRight,");
            sbparatext.Append("@PrintRight,");
            sbcoltext.Append("PrintTop,");
            sbparatext.Append("@PrintTop,");
            sbcoltext.Append("PrintBottom,");
            sbparatext.Append("@PrintBottom,");
            sbcoltext.Append("PaperSize,");
            sbparatext.Append("@PaperSize,");
            sbcoltext.Append("PrintOrientation,");
            sbparatext.Append("@PrintOrientation,");
            sbcoltext.Append("TempletTableObject");
            sbparatext.Append("@TempletTableObject");

            paras.Add(new SQLiteParameter("@TempletTableID", TempletTableID));
            paras.Add(new SQLiteParameter("@ParentTempletTableID", ParentTempletTableID));
            paras.Add(new SQLiteParameter("@TempletTableName", TempletTableName));
            paras.Add(new SQLiteParameter("@TempletTableNO", TempletTableNO));
            paras.Add(new SQLiteParameter("@SortID", SortID));
            paras.Add(new SQLiteParameter("@LibraryID", LibraryID));
            paras.Add(new SQLiteParameter("@ImageIndex", ImageIndex));
            paras.Add(new SQLiteParameter("@CheckoutBindTableID", CheckoutBindTableID));
            paras.Add(new SQLiteParameter("@TempletTableObjectFileType", (int)TableObjectFileType));
            paras.Add(new SQLiteParameter("@TempletTableObject", TableObject));

            // Statement and parameters must be added together; adding to only one list would shift
            // every later pair.
            SqlArray.Add(string.Format(sbsql.ToString(), sbcoltext.ToString(), sbparatext.ToString()));
            ParaArrayArray.Add(paras.ToArray());
        }

        /// <summary>
        /// The template ID serves as the node ID.
        /// </summary>
        public string GetNodeID()
        {
            return TempletTableID;
        }

        /// <summary>
        /// Print settings saved and updated alongside this template; every constructor sets it.
        /// </summary>
        public SheetPrintInfo SheetPrintInfo { get; set; }

        /// <summary>
        /// Key used in the WHERE clause of every update; the name and number updates also require
        /// LibraryID to match.
        /// </summary>
        public string TempletTableID { get; set; }

        public string ParentTempletTableID { get; set; }

        public string LibraryID { get; set; }

        public int ImageIndex { get; set; }

        public string TempletTableNO { get; set; }

        public string TempletTableName { get; set; }

        /// <summary>
        /// Raw content as read from the database or assigned by the caller; Stream expects it to be
        /// a byte array, compressed when IsCompress is true.
        /// </summary>
        public object TableObject { get; set; }

        /// <summary>
        /// Persisted as an integer by Save and Tran, and read back through Enum.Parse.
        /// </summary>
        public TableObjectFileType TableObjectFileType { get; set; }

        public int SortID { get; set; }

        public string CheckoutBindTableID { get; set; }

        /// <summary>
        /// Returns the content as a MemoryStream built on first access and cached. Assigning null
        /// forces the next read to rebuild it from TableObject.
        /// </summary>
        public MemoryStream Stream
        {
            set
            {
                m_ms = value;
            }
            get
            {
                if (m_ms == null)
                {
                    if (this.IsCompress)
                    {
                        // Decompresses before wrapping when IsCompress is set; otherwise the raw
                        // bytes are wrapped unchanged.
                        m_ms = new MemoryStream(Function.Decompress(TableObject as byte[]));
                    }
                    else
                    {
                        m_ms = new MemoryStream(TableObject as byte[]);
                    }
                }
                // Each read rewinds the shared stream, so a caller always starts at offset 0 even
                // if an earlier reader left it at the end.
                if (m_ms.Position != 0)
                    m_ms.Position = 0;
                return m_ms;
            }
        }
    }
}
