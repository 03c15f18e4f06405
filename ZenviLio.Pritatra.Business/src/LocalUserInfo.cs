/*
 * Keeps the last login time and the user right in the LocalUserInfo table of the local database.
 * Both public methods go through Update. If the table is empty, Update first inserts a row with
 * the current time and UserRightType.None. It then runs an update with no where clause, so every
 * row gets the value, and it returns true when at least one row changed.
 */
using System;
using System.Data.SQLite;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 本地登录用户：最后登录时间和权限，表中只有一行
    /// </summary>
    public class LocalUserInfo
    {
        private IDataBase m_IDBLocalfile;

        public LocalUserInfo(IDataBase DBLocalfile)
        {
            m_IDBLocalfile = DBLocalfile;
        }

        /// <summary>
        /// 记录本次登录时间
        /// </summary>
        public bool UpdateLoginTime()
        {
            return Update("LastLoginTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public bool UpdateUserRight(UserRightType right)
        {
            return Update("UserRight", (int)right);
        }

        //没有记录时先插入一行
        private bool Update(string field, object value)
        {
            if (m_IDBLocalfile.Query("select * from LocalUserInfo").Rows.Count == 0)
            {
                m_IDBLocalfile.ExecuteSql("insert into LocalUserInfo(LastLoginTime,UserRight) values(@LastLoginTime,@UserRight)",
                    new SQLiteParameter("@LastLoginTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    new SQLiteParameter("@UserRight", (object)(int)UserRightType.None));
            }
            return m_IDBLocalfile.ExecuteSql(string.Format("update LocalUserInfo set {0}=@Value", field), new SQLiteParameter("@Value", value)) > 0;
        }
    }
}
