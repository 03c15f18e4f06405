/*
 * Holds the two project switches AutoNumber and AutoReportCheckTable and moves them between this
 * object and the EngineerSet table, using the database given at construction. Load fills them from
 * the first table row, Update writes them to the table, and Save inserts them as a new row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using System.Data;
using System.Data.SQLite;
using System.Globalization;

namespace ZenviLio.Pritatra.Business
{
    public class EngineerSet
    {
        public EngineerSet(IDataBase DataBase)
        {
            m_IDataBase = DataBase;
        }

        public EngineerSet(IDataBase DataBase, DataRow row)
        {
            m_IDataBase = DataBase;
            // A value reads as true only when its text equals "true" in any letter case; "1" or an
            // empty cell gives false.
            AutoNumber = row["AutoNumber"].ToString().ToLower() == "true";
            AutoReportCheckTable = row["AutoReportCheckTable"].ToString().ToLower() == "true";
        }

        public bool AutoNumber { get; set; }
        public bool AutoReportCheckTable { get; set; }

        /// <summary>
        /// 保存数据
        /// </summary>
        public bool Save()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            StringBuilder stb1 = new StringBuilder();
            StringBuilder stb2 = new StringBuilder();
            // Each call adds another row, while Load reads only the first one.
            stb.Append(@"insert into EngineerSet({0}) values({1})");
            stb1.Append("AutoNumber,");
            stb2.Append("@AutoNumber,");
            stb1.Append("AutoReportCheckTable");
            stb2.Append("@AutoReportCheckTable");
            m_Parametersaaa.Add(new SQLiteParameter("@AutoNumber", this.AutoNumber));
            m_Parametersaaa.Add(new SQLiteParameter("@AutoReportCheckTable", this.AutoReportCheckTable));
            String str = string.Format(stb.ToString(), stb1.ToString(), stb2.ToString());
            int num = this.m_IDataBase.ExecuteSql(str, m_Parametersaaa.ToArray());
            return num > 0;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void Load()
        {
            DataTable dt = m_IDataBase.Query("select * from EngineerSet");
            // Only row 0 is read, and an empty EngineerSet table throws at Rows[0].
            AutoNumber = Convert.ToString(dt.Rows[0]["AutoNumber"]).ToLower(CultureInfo.InvariantCulture) == "true";
            AutoReportCheckTable = Convert.ToString(dt.Rows[0]["AutoReportCheckTable"]).ToLower(CultureInfo.InvariantCulture) == "true";
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public bool Update()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            // With no where clause, every EngineerSet row gets both values; the result is true
            // when any row existed.
            stb.Append(@"Update EngineerSet set ");
            stb.Append("AutoNumber=@AutoNumber,");
            stb.Append("AutoReportCheckTable=@AutoReportCheckTable");

            m_Parametersaaa.Add(new SQLiteParameter("@AutoNumber", this.AutoNumber));
            m_Parametersaaa.Add(new SQLiteParameter("@AutoReportCheckTable", this.AutoReportCheckTable));

            int num = this.m_IDataBase.ExecuteSql(stb.ToString(), m_Parametersaaa.ToArray());
            return num > 0;
        }

        private IDataBase m_IDataBase = null;
    }
}
