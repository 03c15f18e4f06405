/*
 * Stores and looks up CAD image data for table cells in a SQLite table named TableCADImage. Each
 * instance holds the fields of one row and sends all SQL through the IDataBase given to its
 * constructor. Save inserts the row, while Delete and UpdateCADImage find the row by ImageID.
 * GetImageBytes finds an image by library, table number, sheet index and cell tag, and copies the
 * found row's ImageID into the object. The plain constructor makes a fresh ImageID, and the
 * DataRow constructor copies all six columns from a row that already exists. Each write method
 * returns true only when ExecuteSql reports more than zero affected rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using System.Data.SQLite;
using System.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 表格图像数据处理
    /// </summary>
    public class TableCADImage
    {

        /// <summary>
        /// Every query and command in the class runs through this handle, so a method that touches
        /// the database needs a non-null value here.
        /// </summary>
        private IDataBase m_IDBDatafile;

        #region
        public string ImageID
        {
            get;
            set;
        }

        /// <summary>
        /// 文件库ID.
        /// </summary>
        public string LibraryID
        {
            get;
            set;
        }

        public string TableNO
        {
            get;
            set;
        }

        public int SheetIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 单元格索引 R_C 格式 ,如有多个cad图,可写指定格式后面加一个数字0,1,2,3等.
        /// </summary>
        public string CellTAG
        {
            get;
            set;
        }

        /// <summary>
        /// 图像内容
        /// </summary>
        public object CADImage
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public TableCADImage(IDataBase IDBDatafile)
        {
            this.m_IDBDatafile = IDBDatafile;
            // A new GUID string becomes the key that Delete and UpdateCADImage match on, so each
            // new object has its own row identity before Save is called.
            ImageID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 构造函数用datarow数据初始化
        /// </summary>
        public TableCADImage(DataRow row, IDataBase IDBDatafile)
        {
            this.m_IDBDatafile = IDBDatafile;
            this.ImageID = row["ImageID"].ToString();
            this.LibraryID = row["LibraryID"].ToString();
            this.TableNO = row["TableNO"].ToString();
            // The value is converted through ToString, so a DBNull column becomes an empty string
            // and Convert.ToInt32 throws a FormatException.
            this.SheetIndex = Convert.ToInt32(row["SheetIndex"].ToString());
            this.CellTAG = row["CellTAG"].ToString();
            // The raw column value is kept as it is, so an empty column gives DBNull here, not
            // null.
            this.CADImage = row["CADImage"];
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            List<SQLiteParameter> SqlitePara = new List<SQLiteParameter>();

            StringBuilder strSql = new StringBuilder();
            // Only the fixed column names and parameter names are formatted into {0} and {1}; the
            // values travel separately as SQLite parameters.
            strSql.Append("insert into TableCADImage({0}) values({1})");

            StringBuilder strFieldList = new StringBuilder();
            StringBuilder strValueList = new StringBuilder();

            strFieldList.Append("LibraryID,");
            strValueList.Append("@LibraryID,");

            strFieldList.Append("ImageID,");
            strValueList.Append("@ImageID,");

            strFieldList.Append("TableNO,");
            strValueList.Append("@TableNO,");

            strFieldList.Append("SheetIndex,");
            strValueList.Append("@SheetIndex,");

            strFieldList.Append("CellTAG,");
            strValueList.Append("@CellTAG,");

            // The last field and value have no trailing comma, so each list closes cleanly inside
            // its parentheses.
            strFieldList.Append("CADImage");
            strValueList.Append("@CADImage");

            SqlitePara.Add(new SQLiteParameter("@LibraryID", LibraryID));
            SqlitePara.Add(new SQLiteParameter("@ImageID", ImageID));
            SqlitePara.Add(new SQLiteParameter("@TableNO", TableNO));
            SqlitePara.Add(new SQLiteParameter("@SheetIndex", SheetIndex));
            SqlitePara.Add(new SQLiteParameter("@CellTAG", CellTAG));
            SqlitePara.Add(new SQLiteParameter("@CADImage", CADImage));

            string sql = string.Format(strSql.ToString(), strFieldList.ToString(), strValueList.ToString());

            int rtn = m_IDBDatafile.ExecuteSql(sql, SqlitePara.ToArray());
            // True means at least one row was inserted.
            return (rtn > 0);
        }

        /// <summary>
        /// 删除自己
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            List<SQLiteParameter> SqlitePara = new List<SQLiteParameter>();

            string strSql = "delete from TableCADImage where ImageID=@ImageID";

            SqlitePara.Add(new SQLiteParameter("@ImageID", ImageID));

            int rtn = m_IDBDatafile.ExecuteSql(strSql, SqlitePara.ToArray());
            // Returns false when no row has this ImageID, for example when the object was never
            // saved or was already deleted.
            return (rtn > 0);
        }


        /// <summary>
        /// 设置图像内容并更新到数据库.
        /// </summary>
        /// <param name="obj">图像内容</param>
        /// <returns></returns>
        public bool UpdateCADImage(object obj)
        {
            // The property is set before the database call, so it keeps the new value even when
            // the update matches no row.
            CADImage = obj;
            return UpdateCADImage();
        }


        /// <summary>
        /// Only the CADImage column of the row with this ImageID is written; other fields changed
        /// in memory are not saved.
        /// </summary>
        public bool UpdateCADImage()
        {
            List<SQLiteParameter> SqlitePara = new List<SQLiteParameter>();

            string strSql = "Update TableCADImage set CADImage=@CADImage where ImageID=@ImageID";

            SqlitePara.Add(new SQLiteParameter("@CADImage", CADImage));
            SqlitePara.Add(new SQLiteParameter("@ImageID", ImageID));

            int rtn = m_IDBDatafile.ExecuteSql(strSql, SqlitePara.ToArray());
            return (rtn > 0);
        }

        public object GetImageBytes()
        {
            // Uses the object's current lookup fields, so LibraryID, TableNO, SheetIndex and
            // CellTAG should be set first.
            return this.GetImageBytes(LibraryID, TableNO, SheetIndex, CellTAG);
        }

        /// <summary>
        /// 获取CAD文件数据.
        /// </summary>
        /// <param name="LibraryID"></param>
        /// <param name="TableNO"></param>
        /// <param name="SheetIndex"></param>
        /// <param name="CellTAG"></param>
        /// <returns></returns>
        public object GetImageBytes(string LibraryID, string TableNO, int SheetIndex, string CellTAG)
        {
            List<SQLiteParameter> SqlitePara = new List<SQLiteParameter>();

            // More than one row can match these four values, and only the first returned row is
            // used.
            string strSql = "select ImageID,CADImage from TableCADImage where LibraryID=@LibraryID and TableNO=@TableNO and SheetIndex=@SheetIndex and  CellTAG=@CellTAG";

            SqlitePara.Add(new SQLiteParameter("@LibraryID", LibraryID));
            SqlitePara.Add(new SQLiteParameter("@TableNO", TableNO));
            SqlitePara.Add(new SQLiteParameter("@SheetIndex", SheetIndex));
            SqlitePara.Add(new SQLiteParameter("@CellTAG", CellTAG));

            DataTable dt = m_IDBDatafile.Query(strSql, SqlitePara.ToArray());
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                // Overwrites this object's ImageID with the found row's ID, so a later Delete or
                // UpdateCADImage acts on that row.
                this.ImageID = dt.Rows[0]["ImageID"].ToString();
                return dt.Rows[0]["CADImage"];
                
            }
            else
            {
                // When nothing matches, null is returned and ImageID keeps its earlier value.
                return null;
            }
        }
    }
}
