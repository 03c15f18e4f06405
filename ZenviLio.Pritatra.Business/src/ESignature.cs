/*
 * Keeps one signature record in memory and writes it to the ESignature table of the given
 * database, inserting, updating or deleting the row found by SignatureID. An instance is either
 * new, with a fresh GUID as its ID, or filled from a DataRow of that table. The image is an Image
 * in memory and a byte array in the table, converted by Function helpers in both directions. Each
 * write method returns true when ExecuteSql reports more than zero rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using System.Drawing;
using System.Data;
using ZenviLio.Pritatra.Common;
using System.Data.SQLite;
using ZenviLio.Pritatra.Business;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace ZenviLio.Pritatra.Business
{
    public class ESignature
    {

        /// <summary>
        /// 工程资料库访问接口对象
        /// </summary>
        public IDataBase IDBDatafile { get; set; }
        /// <summary>
        /// 工程资料库访问接口对象
        /// </summary>
        public ESignature(IDataBase IDBDataFile)
        {
            // A new signature gets a GUID string so Save can insert it as its own row; Update and
            // Delete later find that row by this value.
            IDBDatafile = IDBDataFile;
            SignatureID = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// 工程资料库访问接口对象
        /// </summary>
        public ESignature(IDataBase IDBDataFile, DataRow row)
        {
            IDBDatafile = IDBDataFile;
            // The column names read here must match those Save writes; a DBNull image column
            // becomes null through the as cast before it reaches ByteArray2Image.
            SignatureID = row["SignatureID"].ToString();
            TypeCode = row["TypeCode"].ToString();
            TypeName = row["TypeName"].ToString();
            Name = row["Name"].ToString();
            SignatureImage = Function.ByteArray2Image(row["SignatureImage"] as byte[]);
        }
        /// <summary>
        /// 签章ID
        /// </summary>
        public string SignatureID { get; set; }
        /// <summary>
        /// 类型代码
        /// </summary>
        public string TypeCode { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 签章姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 签章图片
        /// </summary>
        public Image SignatureImage { get; set; }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder1 = new StringBuilder();
            // The {0} and {1} slots take the column list and the parameter list built below. Both
            // builders get their entries in the same order, and only the last entry has no
            // trailing comma, so a new column needs a pair of appends placed before
            // SignatureImage, or the comma moved.
            sqlStr1.Append("insert into ESignature({0}) values({1})");
            stringBuilder.Append("SignatureID,");
            stringBuilder1.Append("@SignatureID,");
            stringBuilder.Append("TypeCode,");
            stringBuilder1.Append("@TypeCode,");
            stringBuilder.Append("TypeName,");
            stringBuilder1.Append("@TypeName,");
            stringBuilder.Append("Name,");
            stringBuilder1.Append("@Name,");
            stringBuilder.Append("SignatureImage");
            stringBuilder1.Append("@SignatureImage");
            listParameter.Add(new SQLiteParameter("@SignatureID", SignatureID));
            listParameter.Add(new SQLiteParameter("@TypeCode", TypeCode));
            listParameter.Add(new SQLiteParameter("@TypeName", TypeName));
            listParameter.Add(new SQLiteParameter("@Name", Name));
            listParameter.Add(new SQLiteParameter("@SignatureImage", Function.Image2ByteArray(SignatureImage)));
            string sql = string.Format(sqlStr1.ToString(), stringBuilder.ToString(), stringBuilder1.ToString()); ;
            int Result = IDBDatafile.ExecuteSql(sql, listParameter.ToArray());
            return Result > 0;
        }
        /// <summary>
        /// 修改
        /// </summary>
        public bool Update()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();

            // Every column except SignatureID is overwritten; a signature that was never saved
            // matches no row, so Update returns false and does not insert it.
            sqlStr1.Append("Update ESignature set ");
            sqlStr1.Append("TypeCode=@TypeCode,");
            sqlStr1.Append("TypeName=@TypeName,");
            sqlStr1.Append("Name=@Name,");
            sqlStr1.Append("SignatureImage=@SignatureImage");
            sqlStr1.Append(" where SignatureID=@SignatureID");

            listParameter.Add(new SQLiteParameter("@TypeCode", TypeCode));
            listParameter.Add(new SQLiteParameter("@TypeName", TypeName));
            listParameter.Add(new SQLiteParameter("@Name", Name));
            listParameter.Add(new SQLiteParameter("@SignatureImage", Function.Image2ByteArray(SignatureImage)));
            listParameter.Add(new SQLiteParameter("@SignatureID", SignatureID));

            int Result = IDBDatafile.ExecuteSql(sqlStr1.ToString(), listParameter.ToArray());
            return Result > 0;
        }

        /// <summary>
        /// 删除信息
        /// </summary>
        public bool Delete()
        {
            // Removes the rows whose SignatureID equals this one; false means none matched.
            string sql = "delete from ESignature where SignatureID=@SignatureID";
            int Result = IDBDatafile.ExecuteSql(sql, new SQLiteParameter[] { new SQLiteParameter("@SignatureID", SignatureID) });
            return Result > 0;
        }
    }
}
