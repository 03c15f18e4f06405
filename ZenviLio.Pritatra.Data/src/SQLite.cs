/*
 * Wraps System.Data.SQLite so that each call opens its own connection from m_ConnectionString,
 * runs one statement or a batch, and disposes the connection before returning. The two
 * ExecuteReader overloads are the exception: they leave the connection open and tie it to the
 * returned reader. The constructors choose the database file from a DataBaseType and build the
 * connection string once. Every path that opens a connection first applies Password through
 * SetPassword when Password is not empty, so the password methods must keep that property matching
 * the file's real key. Most failures come out as a SQLiteException rewrapped in a plain Exception
 * that carries only the message. ExistTable, CheckDBPassword, ExecuteZip and the ArrayList
 * transaction instead return false or 0.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using ZenviLio.Pritatra.Common;
using System.Data.SQLite;
using System.IO;

namespace ZenviLio.Pritatra.Data
{
    [Serializable]
    public class SQLite : IDataBase
    {
        //对SQLiteHelper进行简单封装，方便调用。

        //获取或设置数据库密码
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// Full path of the database file, set by the constructors. For Datafile it is exactly the
        /// string the caller passed.
        /// </summary>
        public string SqlLineFile { get; set; } = string.Empty;
        //数据库简称，不包含完整路径
        private string m_ShortFileName;
        //连接字符串
        public string m_ConnectionString;

        //自定义数据库生成位置构造函数
        public SQLite(DataBaseType fileType, string shortFileName)
        {
            // The caller's string becomes the short name whatever the type, even for LocalDB,
            // whose path ignores it. Only Datafile and NewDB use it to build the path.
            m_ShortFileName = shortFileName;

            // Datafile treats shortFileName as a full path. Synchronous=OFF skips waiting for disk
            // flushes, which trades durability on power loss for write speed. Page Size takes
            // effect only when the file is created or vacuumed.
            if (fileType == DataBaseType.Datafile) //组态数据库
            {
                SqlLineFile = shortFileName;
                m_ConnectionString = string.Format(
                    "Data Source = {0}; Version = 3; Synchronous=OFF;Cache Size=8192;Page Size=32768", SqlLineFile);
            }
            else if (fileType == DataBaseType.Library)
            {
                // Library has a fixed location, so this overload rejects it, and the message
                // points to the one-argument constructor.
                throw new Exception("使用 SQLite(FileType fileType)");
            }
            else if (fileType == DataBaseType.LocalDB) //用户数据库
            {
                // LocalDB always opens localdb.jrzl inside the 工程管理 folder under the path from
                // Function.GetRunPath.
                SqlLineFile = Function.GetRunPath("工程管理\\localdb.jrzl");
                m_ConnectionString = string.Format(
                    "Data Source = {0}; Version = 3; Synchronous=OFF;Cache Size=8192;Page Size=32768", SqlLineFile);
            }
            else if (fileType == DataBaseType.NewDB) //新建数据库
            {
                // NewDB puts the named file in that folder: shortFileName Demo.jrzl gives
                // 工程管理\Demo.jrzl under the run path. A type that matches none of these branches
                // leaves m_ConnectionString unset.
                SqlLineFile = Function.GetRunPath("工程管理\\") + m_ShortFileName;
                m_ConnectionString = string.Format(
                    "Data Source = {0}; Version = 3; Synchronous=OFF;Cache Size=8192;Page Size=32768", SqlLineFile);
            }
        }

        /// <summary>
        /// Chooses a fixed file name for each type. Datafile, which needs a caller-supplied path,
        /// falls through to the else branch and throws.
        /// </summary>
        public SQLite(DataBaseType fileType)
        {
            if (fileType == DataBaseType.LocalDB)
            {
                var dbfileName = Function.GetRunPath("工程管理\\localdb.jrzl");
                // Path.GetFileName strips the folder, so ShortFileName() returns only the name,
                // for example localdb.jrzl.
                m_ShortFileName = Path.GetFileName(dbfileName);
                SqlLineFile = dbfileName;
                m_ConnectionString = string.Format(
                    "Data Source = {0}; Version = 3; Synchronous=OFF;Cache Size=8192;Page Size=32768", dbfileName);
            }
            else if (fileType == DataBaseType.Library)
            {
                var dbfileName = Function.GetRunPath("工程管理\\Library.jrzl");
                m_ShortFileName = Path.GetFileName(dbfileName);
                SqlLineFile = dbfileName;
                m_ConnectionString = string.Format(
                    "Data Source = {0}; Version = 3; Synchronous=OFF;Cache Size=8192;Page Size=32768", dbfileName);
            }
            else if (fileType == DataBaseType.NewDB)
            {
                var dbfileName = Function.GetRunPath("工程管理\\") + "NewEngineering.jrzl";
                m_ShortFileName = Path.GetFileName(dbfileName);
                SqlLineFile = dbfileName;
                m_ConnectionString = string.Format(
                    "Data Source = {0}; Version = 3; Synchronous=OFF;Cache Size=8192;Page Size=32768", dbfileName);
            }
            else
            {
                throw new Exception("请指定数据库的位置");
            }
        }


        /// <summary>
        /// 获取文件简称
        /// </summary>
        /// <returns>文件简称</returns>
        public string ShortFileName()
        {
            return m_ShortFileName;
        }


        /// <summary>
        /// 获取最大值
        /// </summary>
        public int GetMaxID(string FieldName, string TableName)
        {
            // The +1 is computed in SQL. On an empty table max is NULL, and NULL+1 stays NULL.
            // FieldName and TableName are inserted as raw text, so they must be valid column and
            // table names.
            var strSql = "select max(" + FieldName + ")+1 from " + TableName;
            var obj = GetSingle(strSql);
            // GetSingle turns NULL into null, so an empty table gives 1, and a stored maximum of 7
            // gives 8.
            if (obj == null)
            {
                return 1;
            }
            // The scalar is parsed from its text form. A result beyond int range throws
            // OverflowException, and a non-whole result such as 3.5 throws FormatException.
            return int.Parse(obj.ToString());
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public bool Exists(string strSql)
        {
            // The first column of the first row decides the result. No row or a NULL value counts
            // as 0 and gives false.
            var obj = GetSingle(strSql);
            int cmdresult;
            if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                // Any nonzero integer gives true; for example, count(*) returning 3 gives true.
                // Text that is not an integer throws FormatException.
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParms"></param>
        public bool Exists(string strSql, params DbParameter[] cmdParms)
        {
            // Same rule as the plain Exists, with cmdParms bound through PrepareCommand.
            var obj = GetSingle(strSql, cmdParms);
            int cmdresult;
            if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteSql(string SQLString)
        {
            // The using blocks dispose the connection and command on every exit, including the
            // rethrow below.
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                using (var cmd = new SQLiteCommand(SQLString, connection))
                {
                    try
                    {
                        // An empty Password means the file has no key. For an encrypted file,
                        // SetPassword has to come before Open.
                        if (Password != string.Empty)
                            connection.SetPassword(Password);
                        connection.Open();
                        var rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (SQLiteException e)
                    {
                        connection.Close();
                        // Only the message survives the rewrap, so callers that catch
                        // SQLiteException will not see this error. Other exception types pass
                        // through unchanged.
                        throw new Exception(e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringArrayList">多条SQL语句</param>		
        public int ExecuteSqlTran(ArrayList SQLStringArrayList)
        {
            // All statements share one connection and one transaction. Either every statement
            // commits, or on a SQLiteException none does.
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                if (Password != string.Empty)
                    connection.SetPassword(Password);
                connection.Open();
                var cmd = new SQLiteCommand();
                cmd.Connection = connection;

                var tx = connection.BeginTransaction();
                cmd.Transaction = tx;

                try
                {
                    for (var n = 0; n < SQLStringArrayList.Count; n++)
                    {
                        var strSQL = SQLStringArrayList[n].ToString();
                        // Blank or one-character entries such as ";" are skipped. Each entry goes
                        // through ToString, so a null entry throws NullReferenceException, which
                        // this catch does not handle.
                        if (strSQL.Trim().Length > 1)
                        {
                            cmd.CommandText = strSQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                    // 1 means committed and 0 means rolled back. The error is only written to the
                    // console and is not rethrown.
                    return 1;
                }
                catch (SQLiteException e)
                {
                    Console.Write(e.Message + e.StackTrace);
                    tx.Rollback();
                    return 0;
                }
            }
        }
        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="content">参数内容,比如一个字段是格式复杂的文章，有特殊符号，可以通过这个方式添加</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteSql(string SQLString, string content)
        {
            // The SQL must refer to the parameter @content, for example update T set Body=@content
            // where ID=1.
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                var cmd = new SQLiteCommand(SQLString, connection);
                var myParameter = new SQLiteParameter("@content", DbType.String);
                myParameter.Value = content;
                cmd.Parameters.Add(myParameter);
                try
                {
                    if (Password != string.Empty)
                        connection.SetPassword(Password);

                    connection.Open();
                    var rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
                finally
                {
                    // finally disposes the command and closes the connection on both success and
                    // failure, before the outer using disposes the connection.
                    cmd.Dispose();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="fs">参数内容,比如一个字段是格式复杂的文章，有特殊符号，可以通过这个方式添加</param>   
        /// <returns>影响的记录数</returns>
        public int ExecuteSqlInsertObject(string strSQL, byte[] fs)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                var cmd = new SQLiteCommand(strSQL, connection);
                // Binds the bytes as a BLOB under the fixed name @Objects, which the SQL must
                // refer to, for example insert into T(Data) values(@Objects).
                var myParameter = new SQLiteParameter("@Objects", DbType.Binary);
                myParameter.Value = fs;
                cmd.Parameters.Add(myParameter);
                try
                {
                    if (Password != string.Empty)
                        connection.SetPassword(Password);

                    connection.Open();
                    var rows = cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
                finally
                {
                    cmd.Dispose();
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 执行一条查询语句
        /// </summary>
        public object GetSingle(string SQLString)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                using (var cmd = new SQLiteCommand(SQLString, connection))
                {
                    try
                    {
                        if (Password != string.Empty)
                            connection.SetPassword(Password);

                        connection.Open();
                        // ExecuteScalar returns the first column of the first row, or null when no
                        // row comes back.
                        var obj = cmd.ExecuteScalar();
                        // A database NULL and a missing row both become null, so callers such as
                        // Exists and GetMaxID need to test only one case.
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                        {
                            return null;
                        }
                        return obj;
                    }
                    catch (SQLiteException e)
                    {
                        connection.Close();
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回SQLiteDataReader
        /// </summary>
        /// <param name="strSQL">查询语句</param>
        /// <returns>SQLiteDataReader</returns>
        public DbDataReader ExecuteReader(string strSQL)
        {
            // The connection is created outside a using block because it has to outlive this
            // method.
            var connection = new SQLiteConnection(m_ConnectionString);
            var cmd = new SQLiteCommand(strSQL, connection);
            try
            {
                if (Password != string.Empty)
                    connection.SetPassword(Password);
                connection.Open();
                // CommandBehavior.CloseConnection closes the connection when the returned reader
                // is disposed, so the caller must dispose the reader.
                var myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return myReader;
            }
            catch (SQLiteException e)
            {
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public DataTable Query(string SQLString)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                var ds = new DataSet();
                try
                {
                    if (Password != string.Empty)
                        connection.SetPassword(Password);
                    connection.Open();
                    // The connection is opened first so the password is applied. Fill leaves an
                    // already open connection open, and the using block closes it.
                    var command = new SQLiteDataAdapter(SQLString, connection);
                    command.Fill(ds, "ds");
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
                // Only the first result table, filled under the name ds, is returned.
                return ds.Tables[0];
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                using (var cmd = new SQLiteCommand())
                {
                    try
                    {
                        // PrepareCommand opens the connection, applying the password, and attaches
                        // cmdParms.
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        var rows = cmd.ExecuteNonQuery();
                        // Clearing detaches the caller's parameter objects from this command once
                        // it has run.
                        cmd.Parameters.Clear();

                        return rows;
                    }
                    catch (SQLiteException e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="sqlarray">SQL语句数组</param>
        /// <param name="parasarray">与每条语句对应的参数数组</param>
        public void ExecuteSqlTran(string[] sqlarray, DbParameter[][] parasarray)
        {
            // sqlarray[n] runs with parasarray[n], so parasarray needs at least as many entries as
            // sqlarray. An inner entry may be null for a statement with no parameters.
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                if (Password != string.Empty)
                    connection.SetPassword(Password);
                connection.Open();
                // The connection is already open here, so PrepareCommand only attaches the
                // transaction and does not reopen it.
                using (var tx = connection.BeginTransaction())
                {
                    var cmd = new SQLiteCommand();
                    try
                    {
                        //循环
                        for (var n = 0; n < sqlarray.Length; n++)
                        {
                            PrepareCommand(cmd, connection, tx, sqlarray[n], parasarray[n]);
                            var val = cmd.ExecuteNonQuery();
                            // Parameters are cleared between statements because one command object
                            // is reused for every entry.
                            cmd.Parameters.Clear();
                        }

                        tx.Commit();
                    }
                    catch
                    {
                        // Any exception, not just SQLiteException, rolls back the whole batch and
                        // is rethrown unchanged. The ArrayList overload differs: it returns 0
                        // instead.
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 执行一条SQL语句
        /// </summary>
        public object GetSingle(string SQLString, params DbParameter[] cmdParms)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                using (var cmd = new SQLiteCommand())
                {
                    try
                    {
                        // Same null mapping as the plain GetSingle, with parameters bound by
                        // PrepareCommand.
                        PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                        var obj = cmd.ExecuteScalar();
                        cmd.Parameters.Clear();
                        if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                        {
                            return null;
                        }
                        return obj;
                    }
                    catch (SQLiteException e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回SQLiteDataReader
        /// </summary>
        public DbDataReader ExecuteReader(string SQLString, params DbParameter[] cmdParms)
        {
            // Not disposed here: the returned reader owns it through CloseConnection.
            var connection = new SQLiteConnection(m_ConnectionString);
            var cmd = new SQLiteCommand();
            try
            {
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                var myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return myReader;
            }
            catch (SQLiteException e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public DataTable Query(string SQLString, params DbParameter[] cmdParms)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                var cmd = new SQLiteCommand();
                // PrepareCommand runs outside the try, so a failure to open or to apply the
                // password comes out as the raw SQLiteException, not the rewrapped Exception.
                PrepareCommand(cmd, connection, null, SQLString, cmdParms);
                using (var da = new SQLiteDataAdapter(cmd))
                {
                    var ds = new DataSet();
                    try
                    {
                        da.Fill(ds, "ds");
                        cmd.Parameters.Clear();
                    }
                    catch (SQLiteException e)
                    {
                        throw new Exception(e.Message);
                    }
                    return ds.Tables[0];
                }
            }
        }

        /// <summary>
        /// Shared by the parameterized methods. It opens the connection only if it is not yet open,
        /// so a transaction loop opens just once. It then sets the text, transaction and
        /// parameters; a null cmdParms adds nothing.
        /// </summary>
        private void PrepareCommand(SQLiteCommand cmd, SQLiteConnection connection, SQLiteTransaction trans,
            string cmdText, DbParameter[] cmdParms)
        {
            if (connection.State != ConnectionState.Open)
            {
                if (Password != string.Empty)
                    connection.SetPassword(Password);
                connection.Open();
            }

            cmd.Connection = connection;
            cmd.CommandText = cmdText;

            // Left unset when trans is null, so the command runs in SQLite's autocommit mode.
            if (trans != null)
                cmd.Transaction = trans;

            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (var parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }

        //设置新密码
        public bool SetDBPassword(string Password)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                // The parameter shadows the property, so this.Password refers to the stored key. A
                // password is set only when none is stored; otherwise the method returns false
                // without touching the file.
                if (this.Password == string.Empty)
                {
                    // Opens without SetPassword, which matches a file that has no key yet.
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        // ChangePassword re-keys the open file. Password is updated only
                        // afterwards, so later connections use the new key. A failure here throws,
                        // because nothing catches it.
                        connection.ChangePassword(Password);
                        this.Password = Password;
                        return true;
                    }
                }
                return false;
            }
        }

        //改变现有密码
        public bool ChangeDBPassword(string NewPassword)
        {
            // Needs the current key in Password. With none it returns false, so an unencrypted
            // file has to go through SetDBPassword.
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                //第一步：先设置连接字符串中的Password属性，否则会异常
                if (Password != string.Empty)
                {
                    connection.SetPassword(Password);
                    //第二步：正常打开数据库连接
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        // After a successful re-key Password holds NewPassword. If ChangePassword
                        // throws, Password keeps the old key.
                        connection.ChangePassword(NewPassword);
                        Password = NewPassword;
                        return true;
                    }
                }
                return false;
            }
        }

        //校验是否密码正确
        public bool CheckDBPassword()
        {
            // Opening alone is not the test: reading EngineerInfo makes SQLite read the file's
            // pages with the supplied key. A wrong key, or a file without that table, ends in a
            // SQLiteException and false. Other exception types propagate.
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                try
                {
                    if (Password != string.Empty)
                        connection.SetPassword(Password);
                    connection.Open();
                    if (connection.State == ConnectionState.Open)
                    {
                        var ds = new DataSet();
                        var sda = new SQLiteDataAdapter("select * from EngineerInfo", connection);
                        sda.Fill(ds, "ds");
                        return true;
                    }
                    return false;
                }
                catch (SQLiteException e)
                {
                    Console.Write(e.Message + e.StackTrace);
                    return false;
                }
            }
        }
        /// <summary> 
        /// 检查某表是否存在 
        /// </summary> 
        /// <param name="TableName">表名称</param> 
        /// <returns></returns> 
        public bool ExistTable(string TableName)
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                try
                {
                    if (Password != string.Empty)
                        connection.SetPassword(Password);
                    connection.Open();
                    var cmd = connection.CreateCommand();
                    // sqlite_master lists each table once, so the count is 0 or 1. The name is
                    // bound as a parameter and compared with SQLite's default case-sensitive text
                    // comparison.
                    var sql = "select count(*) from sqlite_master where type='table' and name = @name";
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@name", TableName);
                    var obj = cmd.ExecuteScalar();
                    // A SQLiteException also returns false, so an unreadable file looks the same
                    // as a missing table.
                    return Convert.ToInt32(obj) != 0;
                }
                catch (SQLiteException e)
                {
                    Console.Write(e.Message + e.StackTrace);
                    return false;
                }
            }
        }
        //数据库压缩
        public bool ExecuteZip()
        {
            using (var connection = new SQLiteConnection(m_ConnectionString))
            {
                try
                {
                    if (Password != string.Empty)
                        connection.SetPassword(Password);
                    connection.Open();
                    // VACUUM rebuilds the whole file and drops free pages. It cannot run inside a
                    // transaction, and this fresh connection has none.
                    using (var cmd = new SQLiteCommand("VACUUM", connection))
                    {
                        cmd.ExecuteNonQuery();
                        connection.Close();
                        return true;
                    }
                }
                catch (SQLiteException e)
                {
                    // Returns false on a SQLiteException; the message goes only to the console.
                    Console.Write(e.Message + e.StackTrace);
                    return false;
                }
            }
        }
    }
}
