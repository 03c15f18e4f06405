/*
 * Represents one content entry of the EngineerInfo table, filed under a device type (ClassName1)
 * and a process (ClassName2), each with its own sort number, and writes it to the project
 * database. The two sort-ID methods reuse the number already stored for the same names, or place a
 * new name after the last one. Save, Update and Delete either run their statement at once and
 * report whether rows were affected, or, in the out-parameter overloads, only return the SQL text
 * and parameters for the caller to run. Update and Delete find rows by EnginnerID together with
 * both names, and Update changes only ClassValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.Data.SQLite;
using ZenviLio.Pritatra.Business;
using System.Data;

namespace ZenviLio.Pritatra.Business
{
    public class EnginnInfoItem
    {
        /// <summary>
        /// 程序ID
        /// </summary>
        public string EnginnerID { get; set; }
        /// <summary>
        /// 程序代码
        /// </summary>
        public string ClassCode { get; set; }
        /// <summary>
        /// 程序名称-设备类型
        /// </summary>
        public string ClassName1 { get; set; }
        /// <summary>
        /// 程序名称-工序名称
        /// </summary>
        public string ClassName2 { get; set; }
        /// <summary>
        /// 程序名称-内容
        /// </summary>
        public string ClassValue { get; set; }
        /// <summary>
        /// 排序ID-设备类型
        /// </summary>
        public int ClassName1SortID { get; set; }
        /// <summary>
        /// 排序ID-工序名称
        /// </summary>
        public int ClassName2SortID { get; set; }
        /// <summary>
        /// 工程资料库文件对象
        /// </summary>
        public IDataBase IDBDatafile { get; set; }
        /// <summary>
        /// 是否已经前后台绑定了。
        /// </summary>
        public bool IsBind { get; set; } = false;

        /// <summary>
        /// Leaves every property unset, including IDBDatafile, so the database methods cannot run
        /// until Copy or a setter supplies it.
        /// </summary>
        public EnginnInfoItem()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="IDBDataFile">工程资料库文件对象</param>
        public EnginnInfoItem(IDataBase IDBDataFile)
        {
            IDBDatafile = IDBDataFile;
            // Each entry built this way gets a new GUID string as EnginnerID.
            EnginnerID = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// 得到排序ID-设备类型
        /// </summary>
        /// <param name="ClassName1"></param>
        /// <returns></returns>
        public int GetClassName1SortID(string ClassName1)
        {
            // Single quotes in the name are doubled so that the name stays a single string literal
            // inside the SQL text.
            DataTable dt = IDBDatafile.Query("select ClassName1SortID from engineerInfo where ClassName1='" + ClassName1?.Replace("'", "''") + "'");
            //工程内已经存在相同的设备类型类型名称，设备类型排序号以已经存在的为准
            if (dt != null)
            {
                // When several rows share the device type, only the first row's sort number is
                // used, so all rows of one device type are meant to carry the same
                // ClassName1SortID.
                if (dt.Rows.Count > 0)
                {
                    return Convert.ToInt32(dt.Rows[0][0].ToString());
                }
                else//如果工程内部不存在相同的设备类型名，以最大的设备类型ID+1为设备类型ID以便在最后一个设备类型后增加一个设备类型内容。
                {
                    // On an empty table, max returns one row holding NULL, which the check below
                    // turns into 1. Otherwise, with device-type numbers 1, 2 and 5 present, the
                    // new type gets 6.
                    DataTable dt1 = IDBDatafile.Query("select 1+ max(ClassName1SortID) from engineerInfo");
                    if (dt1.Rows.Count == 0 || dt1.Rows[0][0] == DBNull.Value)
                    {
                        return 1;
                    }
                    return Convert.ToInt32(dt1.Rows[0][0].ToString());
                }
            }
            else
            {
                // A null result from Query is treated as an empty project, so the first position
                // is returned.
                return 1;
            }
        }
        /// <summary>
        /// 得到排序ID-工序名称
        /// </summary>
        /// <param name="ClassName1"></param>
        /// <param name="ClassName2"></param>
        /// <returns></returns>
        public int GetClassName2SortID(string ClassName1, string ClassName2)
        {
            // Both names are matched because the same process name can appear under different
            // device types; quotes are doubled as in GetClassName1SortID.
            DataTable dt = IDBDatafile.Query("select ClassName2SortID from engineerInfo where ClassName1='" + ClassName1?.Replace("'", "''") + "' and ClassName2='" + ClassName2?.Replace("'", "''") + "'");
            //工程内已经存在相同的设备类型、工序名，工序排序号以已经存在的为准
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    return Convert.ToInt32(dt.Rows[0][0].ToString());
                }
                else//如果工程内部不存在相同的设备类型、工序名，以最大的设备类型内的工序ID为工序ID号以便在该设备类型内的最后一个设备工序后增加相关内容。
                {
                    // Only processes under the same device type count here: with ClassName2SortID
                    // values 1 and 3 under it, the new process gets 4.
                    DataTable dt1 = IDBDatafile.Query("select 1+max(ClassName2SortID) from engineerInfo where ClassName1='" + ClassName1?.Replace("'", "''") + "'");

                    if (dt1.Rows.Count == 0 || dt1.Rows[0][0] == DBNull.Value)//如果设备类型不存在，因为是在与设备类别同级别增加工序，故将此工序的设备类别排序号改成工序排序号一致。
                    {
                        // Reached when the device type has no rows yet. GetClassName1SortID then
                        // returns the largest device-type number in the table plus one, or 1 on an
                        // empty table. So if the largest ClassName1SortID is 5, the process number
                        // becomes 6, the same number the new device type itself gets.
                        return GetClassName1SortID(ClassName1); //取设备类型存在的话最大的ID+1,设备类型不存在，返回1；
                    }
                    else return Convert.ToInt32(dt1.Rows[0][0].ToString());

                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 从EnginnInfoItem拷贝数据
        /// </summary>
        /// <param name="item"></param>
        public void Copy(EnginnInfoItem item)
        {
            // Copies the database object and all stored fields but not IsBind, which keeps its
            // current value on this instance.
            IDBDatafile = item.IDBDatafile;
            EnginnerID = item.EnginnerID;
            ClassCode = item.ClassCode;
            ClassName1 = item.ClassName1;
            ClassName2 = item.ClassName2;
            ClassValue = item.ClassValue;
            ClassName1SortID = item.ClassName1SortID;
            ClassName2SortID = item.ClassName2SortID;
        }
        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder1 = new StringBuilder();
            // The column and parameter lists are built in matching order and joined into {0} and
            // {1}. Both sort numbers are stored exactly as they stand, so they have to be set, for
            // example from the two sort-ID methods, before Save.
            sqlStr1.Append("insert into EngineerInfo({0}) values({1})");
            stringBuilder.Append("EnginnerID,");
            stringBuilder1.Append("@EnginnerID,");
            stringBuilder.Append("ClassCode,");
            stringBuilder1.Append("@ClassCode,");
            stringBuilder.Append("ClassName1,");
            stringBuilder1.Append("@ClassName1,");
            stringBuilder.Append("ClassName2,");
            stringBuilder1.Append("@ClassName2,");
            stringBuilder.Append("ClassValue,");
            stringBuilder1.Append("@ClassValue,");
            stringBuilder.Append("ClassName1SortID,");
            stringBuilder1.Append("@ClassName1SortID,");
            stringBuilder.Append("ClassName2SortID");
            stringBuilder1.Append("@ClassName2SortID");
            listParameter.Add(new SQLiteParameter("@EnginnerID", EnginnerID));
            listParameter.Add(new SQLiteParameter("@ClassCode", ClassCode));
            listParameter.Add(new SQLiteParameter("@ClassName1", ClassName1));
            listParameter.Add(new SQLiteParameter("@ClassName2", ClassName2));
            listParameter.Add(new SQLiteParameter("@ClassValue", ClassValue));
            listParameter.Add(new SQLiteParameter("@ClassName1SortID", ClassName1SortID));
            listParameter.Add(new SQLiteParameter("@ClassName2SortID", ClassName2SortID));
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

            // Only ClassValue changes; new names or sort numbers are not written. Because both
            // names are in the WHERE clause, an item whose names were edited in memory matches no
            // row, and Update returns false.
            sqlStr1.Append("Update EngineerInfo set ");
            sqlStr1.Append("ClassValue=@ClassValue");
            sqlStr1.Append(" where EnginnerID=@EnginnerID and ClassName1=@ClassName1 and ClassName2=@ClassName2");

            listParameter.Add(new SQLiteParameter("@ClassValue", ClassValue));
            listParameter.Add(new SQLiteParameter("@EnginnerID", EnginnerID));
            listParameter.Add(new SQLiteParameter("@ClassName1", ClassName1));
            listParameter.Add(new SQLiteParameter("@ClassName2", ClassName2));
            int Result = IDBDatafile.ExecuteSql(sqlStr1.ToString(), listParameter.ToArray());
            return Result > 0;
        }
        /// <summary>
        /// 保存 TransactionSQL
        /// </summary>
        /// <param name="outSql">输出sql;</param>
        /// <param name="outListParameter">输出参数</param>
        public void Save(out string outSql, out  List<SQLiteParameter> outListParameter)
        {
            // Builds the same insert as Save without executing it; outSql and outListParameter are
            // always assigned, with a new list on every call.
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder1 = new StringBuilder();
            sqlStr1.Append("insert into EngineerInfo({0}) values({1})");
            stringBuilder.Append("EnginnerID,");
            stringBuilder1.Append("@EnginnerID,");
            stringBuilder.Append("ClassCode,");
            stringBuilder1.Append("@ClassCode,");
            stringBuilder.Append("ClassName1,");
            stringBuilder1.Append("@ClassName1,");
            stringBuilder.Append("ClassName2,");
            stringBuilder1.Append("@ClassName2,");
            stringBuilder.Append("ClassValue,");
            stringBuilder1.Append("@ClassValue,");
            stringBuilder.Append("ClassName1SortID,");
            stringBuilder1.Append("@ClassName1SortID,");
            stringBuilder.Append("ClassName2SortID");
            stringBuilder1.Append("@ClassName2SortID");
            listParameter.Add(new SQLiteParameter("@EnginnerID", EnginnerID));
            listParameter.Add(new SQLiteParameter("@ClassCode", ClassCode));
            listParameter.Add(new SQLiteParameter("@ClassName1", ClassName1));
            listParameter.Add(new SQLiteParameter("@ClassName2", ClassName2));
            listParameter.Add(new SQLiteParameter("@ClassValue", ClassValue));
            listParameter.Add(new SQLiteParameter("@ClassName1SortID", ClassName1SortID));
            listParameter.Add(new SQLiteParameter("@ClassName2SortID", ClassName2SortID));
            outSql = string.Format(sqlStr1.ToString(), stringBuilder.ToString(), stringBuilder1.ToString());
            outListParameter = listParameter;
        }
        /// <summary>
        /// 修改 TransactionSQL
        /// </summary>
        /// <param name="outSql">输出sql;</param>
        /// <param name="outListParameter">输出参数</param>
        public void Update(out string outSql, out List<SQLiteParameter> outListParameter)
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();

            // Same statement and key as the parameterless Update, handed back without being
            // executed.
            sqlStr1.Append("Update EngineerInfo set ");
            sqlStr1.Append("ClassValue=@ClassValue");
            sqlStr1.Append(" where EnginnerID=@EnginnerID and ClassName1=@ClassName1 and ClassName2=@ClassName2");
            listParameter.Add(new SQLiteParameter("@ClassValue", ClassValue));
            listParameter.Add(new SQLiteParameter("@EnginnerID", EnginnerID));
            listParameter.Add(new SQLiteParameter("@ClassName1", ClassName1));
            listParameter.Add(new SQLiteParameter("@ClassName2", ClassName2));
            outSql = sqlStr1.ToString();
            outListParameter = listParameter;
        }
        /// <summary>
        /// 删除信息
        /// </summary>
        public bool Delete()
        {
            List<SQLiteParameter> listParameter = new List<SQLiteParameter>();
            StringBuilder sqlStr1 = new StringBuilder();

            // Deletes by the same three-part key as Update, so only the entry with this ID, device
            // type and process is removed.
            sqlStr1.Append("delete from EngineerInfo ");
            sqlStr1.Append(" where EnginnerID=@EnginnerID and ClassName1=@ClassName1 and ClassName2=@ClassName2");
            listParameter.Add(new SQLiteParameter("@EnginnerID", EnginnerID));
            listParameter.Add(new SQLiteParameter("@ClassName1", ClassName1));
            listParameter.Add(new SQLiteParameter("@ClassName2", ClassName2));
            int Result = IDBDatafile.ExecuteSql(sqlStr1.ToString(), listParameter.ToArray());
            return Result > 0;
        }
    }
}
