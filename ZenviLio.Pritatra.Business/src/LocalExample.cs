/*
 * Stores one example table in the LocalExample table of the local database, tied to a material
 * library and a guide table by their IDs. A new example gets a GUID as ExampleID, while one loaded
 * from a DataRow takes its values from that row. Save inserts, Update rewrites the row with the
 * same ExampleID and Delete removes it, each returning true when rows were affected. The table
 * content is an untyped object handed to the parameter unchanged, and its format is kept alongside
 * as a TableObjectFileType value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using System.Data;
using ZenviLio.Pritatra.Common;
using System.Data.SQLite;
using ZenviLio.Pritatra.Business;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    public class LocalExample
    {
        /// <summary>
        /// 本地文件对象
        /// </summary>
        public IDataBase IDBLocalfile { get; set; }
        private TempletTable templetTable;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="IDBLocalFile">本地文件对象</param>
        public LocalExample(IDataBase IDBLocalFile)
        {
            IDBLocalfile = IDBLocalFile;
            // The fresh GUID is the key that Update and Delete later use.
            ExampleID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="IDBDataFile">本地文件对象</param>
        public LocalExample(IDataBase IDBDataFile, DataRow row)
        {
            IDBLocalfile = IDBDataFile;
            ExampleID = row["ExampleID"].ToString();
            ExampleText = row["ExampleText"].ToString();
            LibraryID = row["LibraryID"].ToString();
            // The column TempletTableID fills the property ExampleTempletTableID.
            ExampleTempletTableID = row["TempletTableID"].ToString();
            // The cell is kept as the raw object from the row, without conversion, and Save and
            // Update write it back the same way.
            ExampleTableObject = row["ExampleTableObject"];
            // The stored format is read as text, parsed to an integer and cast to the enum; a
            // DBNull or non-numeric value makes Convert.ToInt32 throw.
            ExampleTableObjectFileType = (TableObjectFileType)Convert.ToInt32(row["ExampleTableObjectFileType"].ToString());
        }
        /// <summary>
        /// 所属材料库ID
        /// </summary>
        public string LibraryID { get; set; }
        /// <summary>
        /// 范例ID
        /// </summary>
        public string ExampleID { get; set; }
        /// <summary>
        /// 范例名称
        /// </summary>
        public string ExampleText { get; set; }
        /// <summary>
        /// 范例指引表ID
        /// </summary>
        public string ExampleTempletTableID { get; set; }
        /// <summary>
        /// 范例表
        /// </summary>
        public object ExampleTableObject { get; set; }
        /// <summary>
        /// 范例表格式
        /// </summary>
        public TableObjectFileType ExampleTableObjectFileType { get; set; }


        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder1 = new StringBuilder();
            // Six columns and six parameters, in matching order, fill the {0} and {1} slots.
            sqlStr1.Append("insert into LocalExample({0}) values({1})");
            stringBuilder.Append("ExampleID,");
            stringBuilder1.Append("@ExampleID,");
            stringBuilder.Append("LibraryID,");
            stringBuilder1.Append("@LibraryID,");
            stringBuilder.Append("ExampleText,");
            stringBuilder1.Append("@ExampleText,");
            stringBuilder.Append("TempletTableID,");
            stringBuilder1.Append("@TempletTableID,");
            stringBuilder.Append("ExampleTableObject,");
            stringBuilder1.Append("@ExampleTableObject,");
            stringBuilder.Append("ExampleTableObjectFileType");
            stringBuilder1.Append("@ExampleTableObjectFileType");
            listParameter.Add(new SQLiteParameter("@ExampleID", ExampleID));
            listParameter.Add(new SQLiteParameter("@LibraryID", LibraryID));
            listParameter.Add(new SQLiteParameter("@ExampleText", ExampleText));
            listParameter.Add(new SQLiteParameter("@TempletTableID", ExampleTempletTableID));
            listParameter.Add(new SQLiteParameter("@ExampleTableObject", ExampleTableObject));
            listParameter.Add(new SQLiteParameter("@ExampleTableObjectFileType", ExampleTableObjectFileType));
            string sql = string.Format(sqlStr1.ToString(), stringBuilder.ToString(), stringBuilder1.ToString()); ;
            int Result = IDBLocalfile.ExecuteSql(sql, listParameter.ToArray());
            return Result > 0;
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();

            // ExampleTempletTableID is not in the SET list, so changing it in memory leaves the
            // stored guide table ID as it was.
            sqlStr1.Append("Update LocalExample set ");
            sqlStr1.Append("LibraryID=@LibraryID,");
            sqlStr1.Append("ExampleTableObject=@ExampleTableObject,");
            sqlStr1.Append("ExampleText=@ExampleText,");
            sqlStr1.Append("ExampleTableObjectFileType=@ExampleTableObjectFileType");
            sqlStr1.Append(" where ExampleID=@ExampleID");
            listParameter.Add(new SQLiteParameter("@LibraryID", LibraryID));
            listParameter.Add(new SQLiteParameter("@ExampleTableObject", ExampleTableObject));
            listParameter.Add(new SQLiteParameter("@ExampleText", ExampleText));
            listParameter.Add(new SQLiteParameter("@ExampleTableObjectFileType", ExampleTableObjectFileType));
            listParameter.Add(new SQLiteParameter("@ExampleID", ExampleID));

            int Result = IDBLocalfile.ExecuteSql(sqlStr1.ToString(), listParameter.ToArray());

            return Result > 0;
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        public bool Delete()
        {
            // Removes the row with this ExampleID; false means none matched.
            string sql = "delete from LocalExample where ExampleID=@ExampleID";
            int Result = IDBLocalfile.ExecuteSql(sql, new SQLiteParameter[] { new SQLiteParameter("@ExampleID", ExampleID) });
            return Result > 0;
        }
    }
}
