/*
 * Holds a designer account and writes it to the LocalEngineer table of the local database. The
 * account is filled either through properties or from a frmNewEngineer form. In the form case, the
 * password is encrypted with Function.Encrypt and Function.PasswordKey before it is kept in
 * EngineerPW. Save inserts all five columns; Update rewrites only the password of the row with the
 * same EngineerID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.Data.SQLite;
using ZenviLio.Pritatra.Business;
using System.Windows.Forms;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 本地设计师对象
    /// </summary>
    public class LocalEngineer
    {
        private frmNewEngineer m_NewEngineer;
        /// <summary>
        /// 设计师ID
        /// </summary>
        public string EngineerID { get; set; }
        /// <summary>
        /// 设计师密码
        /// </summary>
        public string EngineerPW { get; set; }
        /// <summary>
        /// 设计师工号
        /// </summary>
        public string EngineerNO { get; set; }
        /// <summary>
        /// 设计师名字
        /// </summary>
        public string EngineerName { get; set; }
        /// <summary>
        /// 材料资料库ID
        /// </summary>
        public string LibraryID { get; set; }
        /// <summary>
        /// 本地文件对象
        /// </summary>
        public IDataBase IDBLocalfile { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="IDBLocalfile"></param>
        public LocalEngineer(IDataBase IDBLocalfile)
        {
            // Leaves all account fields null; they are filled before Save, or EngineerID and
            // EngineerPW are set before Update.
            this.IDBLocalfile = IDBLocalfile;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="IDBLocalfile"></param>
        /// <param name="NewEngineer"></param>
        public LocalEngineer(IDataBase IDBLocalfile, frmNewEngineer NewEngineer)
        {
            this.IDBLocalfile = IDBLocalfile;
            m_NewEngineer = NewEngineer;
            // The ID comes from the form's EnginInfo object. The other values are copied once
            // here, so later edits on the form do not reach this instance.
            EngineerID = m_NewEngineer.EnginInfo.EngineerID;
            // From here on, EngineerPW holds the encrypted text, and both Save and Update write it
            // unchanged.
            EngineerPW = Function.Encrypt(m_NewEngineer.EngineerPassword, Function.PasswordKey);
            LibraryID = m_NewEngineer.LibraryID;
            EngineerName = m_NewEngineer.EngineerName;
            EngineerNO = m_NewEngineer.EngineerNO;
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
            // The column and parameter lists are built in the same order for the {0} and {1} slots
            // of the insert.
            sqlStr1.Append("insert into LocalEngineer({0}) values({1})");
            stringBuilder.Append("EngineerID,");
            stringBuilder1.Append("@EngineerID,");
            stringBuilder.Append("EngineerNO,");
            stringBuilder1.Append("@EngineerNO,");
            stringBuilder.Append("EngineerName,");
            stringBuilder1.Append("@EngineerName,");
            stringBuilder.Append("LibraryID,");
            stringBuilder1.Append("@LibraryID,");
            stringBuilder.Append("EngineerPW");
            stringBuilder1.Append("@EngineerPW");
            listParameter.Add(new SQLiteParameter("@EngineerID", EngineerID));
            listParameter.Add(new SQLiteParameter("@EngineerNO", EngineerNO));
            listParameter.Add(new SQLiteParameter("@EngineerName", EngineerName));
            listParameter.Add(new SQLiteParameter("@LibraryID", LibraryID));
            listParameter.Add(new SQLiteParameter("@EngineerPW", EngineerPW));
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

            // No encryption happens here. A password assigned directly to EngineerPW is written
            // unchanged, so to match passwords stored through the form constructor it must already
            // be encrypted with the same key.
            sqlStr1.Append("Update LocalEngineer set ");
            sqlStr1.Append("EngineerPW=@EngineerPW");
            sqlStr1.Append(" where EngineerID=@EngineerID");
            listParameter.Add(new SQLiteParameter("@EngineerPW", EngineerPW));
            listParameter.Add(new SQLiteParameter("@EngineerID", EngineerID));
            int Result = IDBLocalfile.ExecuteSql(sqlStr1.ToString(), listParameter.ToArray());

            // False means no row had this EngineerID.
            return Result > 0;
        }
    }
}
