/*
 * Maps one row of the Checkout table to an object and writes it back through the IDataBase handle
 * given to a constructor. The row constructor copies every column into properties and unpacks the
 * stored template blob into Stream. Save inserts the object as a new row. Each Update method sets
 * one property and rewrites the matching column for this CheckoutID. Tran only queues the insert
 * for a caller to run. NewCheckoutID and NewSortID compute next keys from the current maximum, and
 * a TempletTable loaded for TempletTableID is cached in templet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using ZenviLio.Pritatra.Data;
using System.Data.SQLite;
using ZenviLio.Pritatra.Common;
using System.IO;
using FarPoint.Win.Spread;

namespace ZenviLio.Pritatra.Business
{
    [Serializable()]
    public class Checkout
    {
        public Checkout()
        {
        }

        public Checkout(IDataBase IDBDatafile)
        {
            this.m_IDBDatafile = IDBDatafile;
        }

        /// <summary>
        /// Every column read here must exist in the row, or the indexer throws. ImageIndex and
        /// TempletTableObjectFileType go through Convert.ToInt32 on their text, so an empty or
        /// DBNull cell (whose text is "") throws a FormatException.
        /// </summary>
        public Checkout(DataRow row,IDataBase IDBDatafile)
        {
            this.m_IDBDatafile = IDBDatafile;
            CheckoutID = row["CheckoutID"].ToString();
            EngineerID = row["EngineerID"].ToString();
            TempletTableID = row["TempletTableID"].ToString();
            LibraryID = row["LibraryID"].ToString();
            ParentNodeID = row["ParentNodeID"].ToString();
            ParentCheckoutID = row["ParentCheckoutID"].ToString();
            TempletTableName = row["TempletTableName"].ToString();
            TempletTableNO = row["TempletTableNO"].ToString();
            ImageIndex = Convert.ToInt32(row["ImageIndex"].ToString());
            SortID = row["SortID"].ToString();
            // TempletTableObject keeps the column value exactly as stored, so Save and
            // UpdateTableObject write back the same bytes; only Stream holds what
            // Function.Decompress returns.
            TempletTableObject = row["TempletTableObject"];
            if (row["TempletTableObject"] != null && row["TempletTableObject"] != DBNull.Value)
            {
                this.Stream = new MemoryStream(Function.Decompress(row["TempletTableObject"] as Byte[]));
                // Rewinding to 0 lets a reader start at the first unpacked byte; when the cell is
                // null or DBNull, Stream stays unset.
                this.Stream.Position = 0;
            }
            TempletTableObjectFileType = (TableObjectFileType)Convert.ToInt32(row["TempletTableObjectFileType"].ToString());
            // IsStated is true only when the cell's text is exactly "1"; any other text gives
            // false.
            IsStated = row["IsStat"].ToString() == "1";
            // The CheckoutBindTableID column feeds CheckoutTempletTableID, and Save writes it back
            // under the same column name.
            CheckoutTempletTableID = row["CheckoutBindTableID"].ToString();
        }
        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <param name="m_IDBLibrfile"></param>
        /// <returns></returns>
        public FarPoint.Win.Spread.PrintInfo GetPrintInfo(IDataBase m_IDBLibrfile)
        {
            // Always builds a fresh TempletTable from the given database and replaces the cached
            // templet, so a later GetTempletTable returns this instance instead of loading again.
            templet = new TempletTable(m_IDBLibrfile, TempletTableID);
            return templet.SheetPrintInfo.GetPrintInfo();
        }

        /// <summary>
        /// 获取模板数据
        /// </summary>
        /// <param name="IDBLibrfile"></param>
        /// <returns></returns>
        public TempletTable GetTempletTable(IDataBase IDBLibrfile)
        {
            // Loads only on the first call. After that the cached instance is returned even if
            // another database is passed or TempletTableID has changed, since UpdateTempletTableID
            // does not clear templet.
            if (this.templet == null)
            {
                templet = new TempletTable(IDBLibrfile, this.TempletTableID);
            }
            return this.templet;
        }

        private string SpecialChar(string smFileName)
        {
            //去掉特殊字符 /\
            smFileName = smFileName.Replace("\\", String.Empty);
            // Both slash kinds are removed and one backslash is put in front, so "a/b\c" becomes
            // "\abc".
            smFileName = smFileName.Replace("/", string.Empty);
            smFileName = "\\" + smFileName;

            return smFileName;
        }

        /// <summary>
        /// 获取最新ID
        /// </summary>
        /// <returns></returns>
        public string NewCheckoutID()
        {
            // max(CheckoutID)+1 is NULL on an empty table, which ToString turns into "", so the
            // first ID is "1". With a highest ID of 41 the result is "42".
            DataTable dt = this.m_IDBDatafile.Query("select max(CheckoutID)+1 from Checkout");
            string NewID = dt.Rows[0][0].ToString();
            return NewID == "" ? "1" : NewID;
        }

        public string NewSortID(string ParentCheckoutID)
        {
            long parentID;
            // A numeric parent ID is inlined as an invariant-culture number, anything else as a
            // quoted literal with single quotes doubled. For example, "12" gives
            // ParentCheckoutID=12, "a'b" gives ParentCheckoutID='a''b', and null gives ''.
            string parentValue = long.TryParse(ParentCheckoutID, out parentID)
                ? parentID.ToString(CultureInfo.InvariantCulture)
                : "'" + (ParentCheckoutID ?? string.Empty).Replace("'", "''") + "'";
            string str = string.Format("select max(SortID)+1 from Checkout where  ParentCheckoutID={0}",parentValue);
            DataTable dt = this.m_IDBDatafile.Query(str);
            string NewSortID = dt.Rows[0][0].ToString();
            // With no sibling rows the max is NULL and the result is "1"; siblings with SortIDs up
            // to 5 give "6".
            return NewSortID == "" ? "1" : NewSortID;
        }

        public bool UpdateParentNodeID(string nodeid)
        {
            // The property changes before the write, so it keeps the new value even when no row
            // has this CheckoutID. The result is true only if at least one row was changed.
            this.ParentNodeID = nodeid;
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            String str = "Update Checkout set ParentNodeID=@ParentNodeID  where CheckoutID=@CheckoutID";
            m_Parametersaaa.Add(new SQLiteParameter("@ParentNodeID", ParentNodeID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", CheckoutID));
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        public bool UpdateSortID(string sortid)
        {
            this.SortID = sortid;
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            String str = "Update Checkout set SortID=@SortID  where CheckoutID=@CheckoutID";
            m_Parametersaaa.Add(new SQLiteParameter("@SortID", SortID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", CheckoutID));
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        public bool UpdateTempletTableID(string tableID)
        {
            // The cached templet is left as it was, so GetTempletTable can still return the
            // template of the old ID.
            this.TempletTableID = tableID;
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            String str = "Update Checkout set TempletTableID=@TempletTableID  where CheckoutID=@CheckoutID";
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableID", TempletTableID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", CheckoutID));
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        public bool UpdateTableName()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            // Both LibraryID and CheckoutID must match. An object whose LibraryID differs from the
            // stored row changes nothing and returns false. The caller sets TempletTableName
            // before calling.
            String str = "Update Checkout set TempletTableName=@TempletTableName  where LibraryID=@LibraryID and CheckoutID=@CheckoutID";
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableName", this.TempletTableName));
            m_Parametersaaa.Add(new SQLiteParameter("@LibraryID", LibraryID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", CheckoutID));
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        public bool UpdateTableNo()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            // Same matching rule as UpdateTableName, applied to TempletTableNO.
            String str = "Update Checkout set TempletTableNO=@TempletTableNO  where LibraryID=@LibraryID and CheckoutID=@CheckoutID";
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableNO", this.TempletTableNO));
            m_Parametersaaa.Add(new SQLiteParameter("@LibraryID", LibraryID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", CheckoutID));
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        /// <summary>
        /// 领用时保存数据
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            StringBuilder stb1 = new StringBuilder();
            StringBuilder stb2 = new StringBuilder();
            // {0} and {1} receive the column list and the placeholder list. These are built
            // pairwise in the same order so each column lines up with its @ placeholder, and each
            // placeholder needs a parameter of the same name added below.
            stb.Append(@"insert into Checkout({0}) values({1})");
            stb1.Append("EngineerID,");
            stb2.Append("@EngineerID,");
            stb1.Append("CheckoutBindTableID,");
            stb2.Append("@CheckoutBindTableID,");
            // CheckoutID is written as held; nothing here assigns a new one, so a caller wanting a
            // fresh key takes it from NewCheckoutID first.
            stb1.Append("CheckoutID,");
            stb2.Append("@CheckoutID,");
            stb1.Append("ParentCheckoutID,");
            stb2.Append("@ParentCheckoutID,");
            stb1.Append("TempletTableName,");
            stb2.Append("@TempletTableName,");
            stb1.Append("TempletTableID,");
            stb2.Append("@TempletTableID,");
            stb1.Append("TempletTableNO,");
            stb2.Append("@TempletTableNO,");
            stb1.Append("SortID,");
            stb2.Append("@SortID,");
            stb1.Append("LibraryID,");
            stb2.Append("@LibraryID,");
            stb1.Append("ImageIndex,");
            stb2.Append("@ImageIndex,");
            stb1.Append("TempletTableObjectFileType,");
            stb2.Append("@TempletTableObjectFileType,");
            stb1.Append("TempletTableObject");
            stb2.Append("@TempletTableObject");
            m_Parametersaaa.Add(new SQLiteParameter("@EngineerID",EngineerID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutBindTableID", CheckoutTempletTableID));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", this.CheckoutID));
            m_Parametersaaa.Add(new SQLiteParameter("@ParentCheckoutID", this.ParentCheckoutID));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableName", this.TempletTableName));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableNO", this.TempletTableNO));
            m_Parametersaaa.Add(new SQLiteParameter("@SortID", this.SortID));
            m_Parametersaaa.Add(new SQLiteParameter("@LibraryID", this.LibraryID));
            m_Parametersaaa.Add(new SQLiteParameter("@ImageIndex", this.ImageIndex));
            // The enum is stored as its int value, which the row constructor reads back through
            // Convert.ToInt32.
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableObjectFileType", (int)this.TempletTableObjectFileType));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableObject", this.TempletTableObject));

            String str = string.Format(stb.ToString(), stb1.ToString(), stb2.ToString());
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        public bool UpdateTableObject(object obj)
        {
            // Sets the blob, then runs the shared update below, which also writes the current file
            // type and IsStated.
            this.TempletTableObject = obj;
            return this.UpdateTableObject();
        }

        public bool UpdateTableObject()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            // Stream is not refreshed here, so after this call it still holds the content unpacked
            // at construction.
            String str = "Update Checkout set TempletTableObject=@TempletTableObject,TempletTableObjectFileType=@TempletTableObjectFileType ,IsStat = @IsStat where CheckoutID=@CheckoutID";
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableObject", TempletTableObject));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableObjectFileType", TempletTableObjectFileType));
            m_Parametersaaa.Add(new SQLiteParameter("@IsStat", IsStated));
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", this.CheckoutID));
            int num = this.m_IDBDatafile.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        /// <summary>
        /// Builds the same insert as Save but runs nothing. The statement goes onto SqlArray and
        /// its parameters onto ParaArrayArray, so matching indices in the two lists belong
        /// together. Unlike Save, the column list has no EngineerID or CheckoutBindTableID.
        /// </summary>
        public void Tran(List<string> SqlArray, List<System.Data.Common.DbParameter[]> ParaArrayArray)
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            StringBuilder stb1 = new StringBuilder();
            StringBuilder stb2 = new StringBuilder();
            stb.Append(@"insert into Checkout({0}) values({1})");
            stb1.Append("CheckoutID,");
            stb2.Append("@CheckoutID,");
            stb1.Append("ParentCheckoutID,");
            stb2.Append("@ParentCheckoutID,");
            stb1.Append("TempletTableName,");
            stb2.Append("@TempletTableName,");
            stb1.Append("TempletTableID,");
            stb2.Append("@TempletTableID,");
            stb1.Append("TempletTableNO,");
            stb2.Append("@TempletTableNO,");
            stb1.Append("SortID,");
            stb2.Append("@SortID,");
            stb1.Append("LibraryID,");
            stb2.Append("@LibraryID,");
            stb1.Append("ImageIndex,");
            stb2.Append("@ImageIndex,");
            stb1.Append("TempletTableObjectFileType,");
            stb2.Append("@TempletTableObjectFileType,");
            stb1.Append("TempletTableObject");
            stb2.Append("@TempletTableObject");
            m_Parametersaaa.Add(new SQLiteParameter("@CheckoutID", this.CheckoutID));
            m_Parametersaaa.Add(new SQLiteParameter("@ParentCheckoutID", this.ParentCheckoutID));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableName", this.TempletTableName));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableID", this.TempletTableID));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableNO", this.TempletTableNO));
            m_Parametersaaa.Add(new SQLiteParameter("@SortID", this.SortID));
            m_Parametersaaa.Add(new SQLiteParameter("@LibraryID", this.LibraryID));
            m_Parametersaaa.Add(new SQLiteParameter("@ImageIndex", this.ImageIndex));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableObjectFileType", (int)this.TempletTableObjectFileType));
            m_Parametersaaa.Add(new SQLiteParameter("@TempletTableObject", this.TempletTableObject));

            String str = string.Format(stb.ToString(), stb1.ToString(), stb2.ToString());
            SqlArray.Add(str);
            ParaArrayArray.Add(m_Parametersaaa.ToArray());
        }

        public string CheckoutID { get; set; }
        public string ParentCheckoutID { get; set; }
        public string LibraryID { get; set; }
        public int ImageIndex { get; set; }
        public string TempletTableID { get; set; }
        public string ParentNodeID { get; set; }
        public string TempletTableNO { get; set; }
        public string TempletTableName { get; set; }
        public object TempletTableObject { get; set; }
        public TableObjectFileType TempletTableObjectFileType { get; set; }
        public string SortID { get; set; }
        public string EngineerID { get; set; }
        public bool IsStated { get; set; }
        public string CheckoutTempletTableID { get; set; }
        public Stream Stream { get; set; }

        /// <summary>
        /// Set only by the constructors that take a database. After the parameterless constructor
        /// it stays null, and every query or write then throws a NullReferenceException.
        /// </summary>
        private IDataBase m_IDBDatafile;
        /// <summary>
        /// Template cache, filled by GetTempletTable or GetPrintInfo.
        /// </summary>
        private TempletTable templet = null;
    }
}
