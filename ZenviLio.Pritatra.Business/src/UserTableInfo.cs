/*
 * Maps one row of the UserTableInfo table to an object and back, through the IDataBase handed to
 * each constructor. A new record gets a fresh GUID key and creation time; an existing one is
 * filled from a row, either looked up by key or passed in. Save inserts the row, while Update, the
 * narrower Update* methods, Delete and Restore rewrite the row matching UserTableInfoID. The
 * auto-properties only change memory, so nothing reaches the database until one of those methods
 * runs. A TempletTable is built on demand and cached for print settings, and Stream serves the
 * TableObject bytes as a cached MemoryStream, gunzipped when IsCompress is set.
 */
using FarPoint.Win.Spread;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Text;
namespace ZenviLio.Pritatra.Business
{
    [Serializable]
    public class UserTableInfo : IUserData, IData
    {
        /// <summary>
        /// Every query and update in this class runs through this handle, so it must be set before
        /// any persistence method is called.
        /// </summary>
        private IDataBase m_IDBDatafile;
        /// <summary>
        /// Cache shared by GetTempletTable and the one-argument GetTempletPrintInfo. It is built
        /// once from the library handle passed on the first call and TempletTableID as it was at
        /// that moment, and never rebuilt afterwards.
        /// </summary>
        private TempletTable templetTable;

        /// <summary>
        /// Saved and reloaded together with CheckoutTableObject;
        /// UpdateCheckoutTableObject(TempletTable) copies both from the template.
        /// </summary>
        public TableObjectFileType CheckoutTableObjectFileType
        {
            get;
            set;
        } = TableObjectFileType.SXJSON;

        public TableObjectFileType TableObjectFileType
        {
            get;
            set;
        } = TableObjectFileType.SXJSON;

        /// <summary>
        /// Save and Update write this as "1" or "0". SetDBValue2Object does not read it, and Delete
        /// and Restore do not change it, so on a loaded object it stays at its default of false.
        /// </summary>
        public bool IsDelete
        {
            get;
            set;
        } = false;

        public int IsGroupDirectory
        {
            get;
            set;
        } = 0;

        public UserTableType TableType
        {
            get;
            set;
        } = UserTableType.自制;

        /// <summary>
        /// Only the Stream getter reads this. It is never saved or loaded, so it stays true unless
        /// a caller changes it.
        /// </summary>
        public bool IsCompress
        {
            get;
            set;
        } = true;

        /// <summary>
        /// New, unsaved record: the key is a new GUID and CreateDatetime is the current time.
        /// Nothing is written until Save is called.
        /// </summary>
        public UserTableInfo(IDataBase IDBDataFile)
        {
            m_IDBDatafile = IDBDataFile;
            UserTableInfoID = Guid.NewGuid().ToString();
            CreateDatetime = Function.GetLongDatetime();
        }

        public UserTableInfo(IDataBase IDBDataFile, string tableID)
        {
            m_IDBDatafile = IDBDataFile;
            UserTableInfoID = tableID;
            // Throws if no row has this key, because the row loader indexes Rows[0] directly.
            SetDBValue2Object(tableID);
        }

        public UserTableInfo(IDataBase IDBDataFile, DataRow row)
        {
            m_IDBDatafile = IDBDataFile;
            SetDBValue2Object(row);
        }

        public IDataBase IDBData
        {
            get { return m_IDBDatafile; }
        }

        /// <summary>
        /// Builds a new TempletTable on every call and ignores the cached one. Any PaperType other
        /// than A3 is treated as A4. If GetPaperSize returns null, the PrintInfo keeps its default
        /// paper size.
        /// </summary>
        public PrintInfo GetTempletPrintInfo(IDataBase IDBLibrfile, IDataBase IDBDatafile)
        {
            TempletTable TT = new TempletTable(IDBLibrfile, IDBDatafile, TempletTableID);
            PrintInfo pi = new PrintInfo();
            pi.Orientation = TT.SheetPrintInfo.PrintOrientation;
            string pt = (TT.SheetPrintInfo.PaperType == PaperSizeType.A3) ? "A3" : "A4";
            var p = Function.GetPaperSize(pt);
            if(p!=null) {
                pi.PaperSize = p;
            }


            // The four template margins are converted from millimetres by MillimetersToInchP100
            // and truncated to int through Convert.ToInt32.
            pi.Margin.Left = (Convert.ToInt32(Function.MillimetersToInchP100(TT.SheetPrintInfo.PrintLeft)));
            pi.Margin.Right = (Convert.ToInt32(Function.MillimetersToInchP100(TT.SheetPrintInfo.PrintRight)));
            pi.Margin.Top = (Convert.ToInt32(Function.MillimetersToInchP100(TT.SheetPrintInfo.PrintTop)));
            pi.Margin.Bottom = (Convert.ToInt32(Function.MillimetersToInchP100(TT.SheetPrintInfo.PrintBottom)));

            return pi;

        }


        public PrintInfo GetTempletPrintInfo(IDataBase IDBLibrfile)
        {
            // After the first call, IDBLibrfile is ignored and the cached table is reused, even if
            // a different library handle is passed.
            if (templetTable == null)
            {
                templetTable = new TempletTable(IDBLibrfile, m_IDBDatafile, TempletTableID);
            }
            return templetTable.SheetPrintInfo.GetPrintInfo();
        }

        public TempletTable GetTempletTable(IDataBase IDBLibrfile)
        {
            if (templetTable == null)
            {
                templetTable = new TempletTable(IDBLibrfile, m_IDBDatafile, TempletTableID);
            }
            return templetTable;
        }

        private void SetDBValue2Object(string TableID)
        {
            // Single quotes in the key are doubled so they stay inside the SQL literal, and a null
            // key becomes an empty string. Rows[0] throws when nothing matches.
            DataTable t = m_IDBDatafile.Query(string.Format("select * from UserTableInfo where UserTableInfoID='{0}'", (TableID ?? string.Empty).Replace("'", "''")));
            SetDBValue2Object(t.Rows[0]);
        }

        private void SetDBValue2Object(DataRow row)
        {
            // Every column except IsGroupDirectory must exist. A DBNull in the numeric columns
            // becomes "" through ToString, and Convert.ToInt32("") throws FormatException.
            UserTableInfoID = row["UserTableInfoID"].ToString();
            LibraryID = row["LibraryID"].ToString();
            TempletTableID = row["TempletTableID"].ToString();
            ParentNodeID = row["ParentNodeID"].ToString();
            TableText = row["TableText"].ToString();
            TableObject = row["TableObject"];
            TableObjectFileType = (TableObjectFileType)Convert.ToInt32(row["TableObjectFileType"].ToString());
            CheckoutTableObject = row["CheckoutTableObject"];
            CheckoutTableObjectFileType = (TableObjectFileType)Convert.ToInt32(row["CheckoutTableObjectFileType"].ToString());
            ImageIndex = Convert.ToInt32(row["ImageIndex"].ToString());
            SortID = Convert.ToInt32(row["SortID"].ToString());
            TableType = (UserTableType)Convert.ToInt32(row["TableType"].ToString());
            // Any failure reading IsGroupDirectory, such as a missing column or an empty value,
            // falls back to 0 instead of aborting the load.
            try
            {
                IsGroupDirectory = Convert.ToInt32(row["IsGroupDirectory"].ToString());
            }
            catch
            {
                IsGroupDirectory = 0;
            }

            LastModifyDatetime = row["LastModifyDatetime"].ToString();
            CreateDatetime = row["CreateDatetime"].ToString();
        }

        /// <summary>
        /// 取得同一组中当前最大序号
        /// </summary>
        public int NewSortID(string LibraryID, string TableTempletID)
        {
            // LibraryID and TableTempletID are passed as parameters. When no row matches, max()
            // gives NULL, which comes back as an empty string, so the first record in a group
            // gets 1.
            string sql = "select max(SortID)+1 from UserTableInfo where LibraryID=@LibraryID and TempletTableID=@TempletTableID";
            DataTable dt = m_IDBDatafile.Query(sql, new SQLiteParameter("@LibraryID", LibraryID), new SQLiteParameter("@TempletTableID", TableTempletID));
            string sortid = dt.Rows[0][0].ToString();
            // Example: existing SortIDs 1 to 4 give "5", which becomes 5; an empty group gives ""
            // and therefore 1.
            return sortid == "" ? 1 : Convert.ToInt32(sortid);
        }

        /// <summary>
        /// Follows the same result rule as NewSortID but builds the SQL as text. TempletTableID is
        /// quoted with its single quotes doubled, and LibraryID is inserted as given, without
        /// quotes.
        /// </summary>
        public int NewUserSortID(string LibraryID, string TableTempletID)
        {
            string sql = string.Format("select max(SortID)+1 from UserTableInfo where LibraryID={0} and TempletTableID='{1}'", LibraryID, (TableTempletID ?? string.Empty).Replace("'", "''"));
            DataTable dt = m_IDBDatafile.Query(sql);
            string sortid = dt.Rows[0][0].ToString();
            return sortid == "" ? 1 : Convert.ToInt32(sortid);
        }

        /// <summary>
        /// Sets IsDelete=0 only in the database and stamps a new LastModifyDatetime in both the row
        /// and this object. Returns false when no row has this key.
        /// </summary>
        public bool Restore()
        {
            this.LastModifyDatetime = ZenviLio.Pritatra.Common.Function.GetLongDatetime();
            DbParameter[] parameters = new DbParameter[]
            {
                new SQLiteParameter("@LastModifyDatetime", this.LastModifyDatetime),
                new SQLiteParameter("@UserTableInfoID", this.UserTableInfoID)
            };
            int n = m_IDBDatafile.ExecuteSql("update UserTableInfo set IsDelete=0,LastModifyDatetime=@LastModifyDatetime where UserTableInfoID=@UserTableInfoID", parameters);
            return n > 0;
        }

        /// <summary>
        /// Marks the row rather than removing it: 1 for an ordinary delete, 2 when IsTrueDelete is
        /// set. Only these two fixed strings are formatted into the SQL, and all other values go in
        /// as parameters.
        /// </summary>
        public bool Delete(bool IsTrueDelete = false)
        {
            string sql = string.Empty;
            this.LastModifyDatetime = ZenviLio.Pritatra.Common.Function.GetLongDatetime();
            sql = string.Format("update UserTableInfo set IsDelete={0},LastModifyDatetime=@LastModifyDatetime where UserTableInfoID=@UserTableInfoID", IsTrueDelete ? "2" : "1");
            DbParameter[] parameters = new DbParameter[]
            {
                new SQLiteParameter("@LastModifyDatetime", LastModifyDatetime),
                new SQLiteParameter("@UserTableInfoID", UserTableInfoID)
            };
            var n = m_IDBDatafile.ExecuteSql(sql, parameters);
            return n > 0;
        }

        /// <summary>
        /// Inserts all 16 columns. The column list and the parameter-name list must stay in the
        /// same order, with no trailing comma after SortID. Inserting a key that already exists
        /// fails at the database rather than updating the row.
        /// </summary>
        public bool Save()
        {

            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            StringBuilder sb = new StringBuilder();
            StringBuilder sbFields = new StringBuilder();
            StringBuilder sbParameterName = new StringBuilder();
            sb.Append("insert into UserTableInfo({0}) values({1})");
            sbFields.Append("UserTableInfoID,");
            sbParameterName.Append("@UserTableInfoID,");
            sbFields.Append("LibraryID,");
            sbParameterName.Append("@LibraryID,");
            sbFields.Append("TempletTableID,");
            sbParameterName.Append("@TempletTableID,");
            sbFields.Append("ParentNodeID,");
            sbParameterName.Append("@ParentNodeID,");
            sbFields.Append("TableText,");
            sbParameterName.Append("@TableText,");
            sbFields.Append("TableObject,");
            sbParameterName.Append("@TableObject,");
            sbFields.Append("TableObjectFileType,");
            sbParameterName.Append("@TableObjectFileType,");
            sbFields.Append("CheckoutTableObject,");
            sbParameterName.Append("@CheckoutTableObject,");
            sbFields.Append("CheckoutTableObjectFileType,");
            sbParameterName.Append("@CheckoutTableObjectFileType,");
            sbFields.Append("TableType,");
            sbParameterName.Append("@TableType,");
            sbFields.Append("IsDelete,");
            sbParameterName.Append("@IsDelete,");
            sbFields.Append("LastModifyDatetime,");
            sbParameterName.Append("@LastModifyDatetime,");
            sbFields.Append("CreateDatetime,");
            sbParameterName.Append("@CreateDatetime,");
            sbFields.Append("ImageIndex,");
            sbParameterName.Append("@ImageIndex,");
            sbFields.Append("IsGroupDirectory,");
            sbParameterName.Append("@IsGroupDirectory,");
            sbFields.Append("SortID");
            sbParameterName.Append("@SortID");
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));
            parameterList.Add(new SQLiteParameter("@LibraryID", LibraryID));
            parameterList.Add(new SQLiteParameter("@TempletTableID", TempletTableID));
            parameterList.Add(new SQLiteParameter("@ParentNodeID", ParentNodeID));
            parameterList.Add(new SQLiteParameter("@TableText", TableText));
            parameterList.Add(new SQLiteParameter("@TableObject", TableObject));
            parameterList.Add(new SQLiteParameter("@TableObjectFileType", TableObjectFileType));
            parameterList.Add(new SQLiteParameter("@CheckoutTableObject", CheckoutTableObject));
            parameterList.Add(new SQLiteParameter("@CheckoutTableObjectFileType", CheckoutTableObjectFileType));
            parameterList.Add(new SQLiteParameter("@TableType", TableType));
            parameterList.Add(new SQLiteParameter("@IsDelete", IsDelete ? "1" : "0"));
            // The same new timestamp fills both LastModifyDatetime and CreateDatetime, so the
            // CreateDatetime property set by the constructor is not what gets stored.
            this.LastModifyDatetime = ZenviLio.Pritatra.Common.Function.GetLongDatetime();
            parameterList.Add(new SQLiteParameter("@LastModifyDatetime", LastModifyDatetime));
            parameterList.Add(new SQLiteParameter("@CreateDatetime", LastModifyDatetime));
            parameterList.Add(new SQLiteParameter("@ImageIndex", ImageIndex));
            parameterList.Add(new SQLiteParameter("@IsGroupDirectory", IsGroupDirectory));
            parameterList.Add(new SQLiteParameter("@SortID", SortID));
            string strSql = string.Format(sb.ToString(), sbFields.ToString(), sbParameterName.ToString());

            int n = m_IDBDatafile.ExecuteSql(strSql, parameterList.ToArray());

            return n > 0;
        }

        /// <summary>
        /// The parameter hides the templetTable field, so the cached template is not replaced. The
        /// template's object and file type are copied into the checkout pair and then persisted.
        /// </summary>
        public bool UpdateCheckoutTableObject(TempletTable templetTable)
        {
            this.CheckoutTableObject = templetTable.TableObject;
            this.CheckoutTableObjectFileType = templetTable.TableObjectFileType;
            return UpdateCheckoutTableObject();
        }

        /// <summary>
        /// Writes only the checkout pair and leaves LastModifyDatetime unchanged, both in the row
        /// and in this object.
        /// </summary>
        public bool UpdateCheckoutTableObject()
        {
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            string Sql = @"Update UserTableInfo set CheckoutTableObject=@CheckoutTableObject, CheckoutTableObjectFileType=@CheckoutTableObjectFileType " +
            " where UserTableInfoID=@UserTableInfoID";
            parameterList.Add(new SQLiteParameter("@CheckoutTableObject", this.CheckoutTableObject));
            parameterList.Add(new SQLiteParameter("@CheckoutTableObjectFileType", this.CheckoutTableObjectFileType));
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));

            int n = m_IDBDatafile.ExecuteSql(Sql, parameterList.ToArray());

            return n > 0;
        }

        /// <summary>
        /// Sets TableObject and its file type together so the stored format always matches the
        /// stored bytes.
        /// </summary>
        public bool UpdateTableObject(object TempletTableObject, TableObjectFileType filetype)
        {
            this.TableObject = TempletTableObject;
            this.TableObjectFileType = filetype;
            return UpdateTableObject();
        }

        /// <summary>
        /// m_ms is not cleared here, so if Stream was already read it keeps returning the data
        /// decoded from the previous TableObject.
        /// </summary>
        public bool UpdateTableObject()
        {
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            string Sql = @"Update UserTableInfo set TableObject=@TableObject,TableObjectFileType=@TableObjectFileType where UserTableInfoID=@UserTableInfoID";
            parameterList.Add(new SQLiteParameter("@TableObject", TableObject));
            parameterList.Add(new SQLiteParameter("@TableObjectFileType", TableObjectFileType));
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));
            int n = m_IDBDatafile.ExecuteSql(Sql, parameterList.ToArray());

            return n > 0;
        }

        public bool UpdateSortID(int sortid)
        {
            // The property is changed before the database write and stays changed even when no row
            // matches and false is returned.
            this.SortID = sortid;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            string Sql = @"Update UserTableInfo set SortID=@SortID " +
            " where UserTableInfoID=@UserTableInfoID";
            parameterList.Add(new SQLiteParameter("@SortID", SortID));
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));

            int n = m_IDBDatafile.ExecuteSql(Sql, parameterList.ToArray());

            return n > 0;
        }

        public bool UpdateParentNodeID(string tableID)
        {
            // Like UpdateSortID, the in-memory value changes whether or not the database row is
            // found.
            this.ParentNodeID = tableID;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            string Sql = @"Update UserTableInfo set ParentNodeID=@ParentNodeID " + " where UserTableInfoID=@UserTableInfoID";

            parameterList.Add(new SQLiteParameter("@ParentNodeID", ParentNodeID));
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));

            int n = m_IDBDatafile.ExecuteSql(Sql, parameterList.ToArray());

            return n > 0;
        }
        /// <summary>
        /// Rewrites every column except UserTableInfoID, ParentNodeID and CreateDatetime.
        /// ParentNodeID changes only through UpdateParentNodeID. Returns true when at least one row
        /// matched the key.
        /// </summary>
        public bool Update()
        {
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            StringBuilder sb = new StringBuilder();
            sb.Append("Update UserTableInfo set ");
            sb.Append("LibraryID=@LibraryID,");
            sb.Append("TempletTableID=@TempletTableID,");
            sb.Append("TableText=@TableText,");
            sb.Append("TableObject=@TableObject,");
            sb.Append("TableObjectFileType=@TableObjectFileType,");
            sb.Append("CheckoutTableObject=@CheckoutTableObject,");
            sb.Append("CheckoutTableObjectFileType=@CheckoutTableObjectFileType,");
            sb.Append("TableType=@TableType,");
            sb.Append("LastModifyDatetime=@LastModifyDatetime,");
            sb.Append("IsDelete=@IsDelete,");
            sb.Append("ImageIndex=@ImageIndex,");
            sb.Append("IsGroupDirectory=@IsGroupDirectory,");
            sb.Append("SortID=@SortID");
            sb.Append(" where UserTableInfoID=@UserTableInfoID");
            parameterList.Add(new SQLiteParameter("@LibraryID", LibraryID));
            parameterList.Add(new SQLiteParameter("@TempletTableID", TempletTableID));
            parameterList.Add(new SQLiteParameter("@TableText", TableText));
            parameterList.Add(new SQLiteParameter("@TableObject", TableObject));
            parameterList.Add(new SQLiteParameter("@TableObjectFileType", TableObjectFileType));
            parameterList.Add(new SQLiteParameter("@CheckoutTableObject", CheckoutTableObject));
            parameterList.Add(new SQLiteParameter("@CheckoutTableObjectFileType", CheckoutTableObjectFileType));
            parameterList.Add(new SQLiteParameter("@TableType", TableType));
            this.LastModifyDatetime = ZenviLio.Pritatra.Common.Function.GetLongDatetime();
            parameterList.Add(new SQLiteParameter("@LastModifyDatetime", LastModifyDatetime));
            parameterList.Add(new SQLiteParameter("@IsDelete", IsDelete ? "1" : "0"));
            parameterList.Add(new SQLiteParameter("@ImageIndex", ImageIndex));
            parameterList.Add(new SQLiteParameter("@IsGroupDirectory", IsGroupDirectory));
            parameterList.Add(new SQLiteParameter("@SortID", SortID));
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));
            int n = m_IDBDatafile.ExecuteSql(sb.ToString(), parameterList.ToArray());
            return n > 0;
        }

        /// <summary>
        /// Writes TableText only and does not refresh LastModifyDatetime.
        /// </summary>
        public bool UpdateTableName()
        {
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            StringBuilder sb = new StringBuilder();
            sb.Append("Update UserTableInfo set ");
            sb.Append("TableText=@TableText");
            sb.Append(" where UserTableInfoID=@UserTableInfoID");
            parameterList.Add(new SQLiteParameter("@TableText", this.TableText));
            parameterList.Add(new SQLiteParameter("@UserTableInfoID", UserTableInfoID));
            int n = m_IDBDatafile.ExecuteSql(sb.ToString(), parameterList.ToArray());
            return n > 0;
        }
        #region IData 成员

        /// <summary>
        /// Primary key used in the WHERE clause of every update, delete and restore. Set by the
        /// constructors or SetDBValue2Object.
        /// </summary>
        public string UserTableInfoID
        {
            get;set;
        }

        public string GetNodeID()
        {
            return UserTableInfoID;
        }

        public string LibraryID
        {
            get;
            set;
        }

        public string TempletTableID
        {
            get;
            set;
        }

        public string GetParentNodeID()
        {
            return ParentNodeID;
        }

        public string ParentNodeID
        {
            get;
            set;
        }

        public string TableText
        {
            get;
            set;
        }

        /// <summary>
        /// Held as object because it comes straight from the database column. Stream expects a
        /// byte[] here.
        /// </summary>
        public System.Object TableObject
        {
            get;
            set;
        }

        /// <summary>
        /// 检出的对象
        /// </summary>
        public System.Object CheckoutTableObject
        {
            get;
            set;
        }

        /// <summary>
        /// 顺序号
        /// </summary>
        public int SortID
        {
            get;
            set;
        }

        /// <summary>
        /// 图标号
        /// </summary>
        public int ImageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string LastModifyDatetime
        {
            get;
            set;
        }

        public string CreateDatetime
        {
            get;
            set;
        }

        /// <summary>
        /// Decoded bytes of TableObject. The getter builds this once and reuses it on later reads.
        /// </summary>
        private MemoryStream m_ms;
        public MemoryStream Stream
        {
            get
            {
                // Built lazily on the first read. If TableObject is not a byte[], the as cast
                // yields null and the MemoryStream constructor throws ArgumentNullException.
                if (m_ms == null)
                {
                    if (IsCompress)
                    {
                        // The buffer is read as gzip data: the whole decompressed content is
                        // copied into a new array, and m_ms wraps that array.
                        byte[] buf = TableObject as byte[];
                        MemoryStream mss = new MemoryStream(buf);
                        MemoryStream ms = new MemoryStream();
                        GZipStream Decmprs = new GZipStream(mss, CompressionMode.Decompress);
                        Decmprs.CopyTo(ms);
                        buf = ms.ToArray();
                        mss.Flush();
                        mss = null;
                        ms.Flush();
                        ms = null;
                        Decmprs.Flush();
                        Decmprs = null;
                        m_ms = new MemoryStream(buf);
                        buf = null;

                        // Forces generation 1 and 2 collections every time a compressed object is
                        // first decoded, which can take noticeable time with a large heap.
                        GC.Collect(1, GCCollectionMode.Forced);
                        GC.Collect(2, GCCollectionMode.Forced);

                    }
                    else
                    {
                        // Uncompressed case: the stream wraps the TableObject array directly.
                        m_ms = new MemoryStream(TableObject as byte[]);
                    }

                }
                // Every caller gets the same stream instance, rewound to the start. A reader that
                // is still partway through loses its position when another caller reads the
                // property.
                if (m_ms.Position != 0)
                    m_ms.Position = 0;
                return m_ms;
            }
            set
            {
                // A stream set here is returned by later reads without decoding TableObject.
                // Setting null makes the next read decode TableObject again.
                m_ms = value;
            }
        }

        #endregion
    }
}
