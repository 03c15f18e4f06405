/*
 * Declares the database contract that callers reach through Factory's static fields: scalar,
 * non-query, reader and table queries in plain and parameterized forms, two transaction styles,
 * and password and compaction operations.
 */
using System.Collections;
using System.Data;
using System.Data.Common;

namespace ZenviLio.Pritatra.Data
{
    public interface IDataBase
    {
        //数据库简称
        string ShortFileName();
        string Password { get; set; }
        string SqlLineFile { get; set; }

        /// <summary>
        /// Returns one more than the column's current maximum, for use as a new key.
        /// </summary>
        int GetMaxID(string FieldName, string TableName);

        bool Exists(string strSql);

        bool ExistTable(string TableName);

        bool Exists(string strSql, params DbParameter[] cmdParms);

        int ExecuteSql(string SQLString);

        int ExecuteSql(string SQLString, string content);

        int ExecuteSql(string SQLString, params DbParameter[] cmdParms);

        /// <summary>
        /// In SQLite this form reports 1 or 0, while the array form below returns nothing and
        /// rethrows on failure.
        /// </summary>
        int ExecuteSqlTran(ArrayList SQLStringList);

        void ExecuteSqlTran(string[] sqlarray, DbParameter[][] parasarray);

        int ExecuteSqlInsertObject(string strSQL, byte[] fs);

        object GetSingle(string SQLString);

        object GetSingle(string SQLString, params DbParameter[] cmdParms);

        DbDataReader ExecuteReader(string SQLString, params DbParameter[] cmdParms);

        DbDataReader ExecuteReader(string strSQL);

        DataTable Query(string SQLString);

        DataTable Query(string SQLString, params DbParameter[] cmdParms);

        /// <summary>
        /// These methods keep the Password property in step with the file's actual key.
        /// </summary>
        bool SetDBPassword(string Password); //设置密码
        bool CheckDBPassword(); //检测密码
        bool ChangeDBPassword(string NewPassword); //改变密码
        bool ExecuteZip(); //压缩
    }
}
