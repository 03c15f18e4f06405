/*
 * Holds the shared database handles as static fields. Initialize must run before they are used,
 * and it fills IDBLibrary and IDBLocal with SQLite instances for their fixed files.
 */
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Data
{
    public static class Factory
    {
        //组态数据库实例
        public static IDataBase IDBDatafile;
        //历史库实例
        public static IDataBase IDBLibrary;
        //未知功能数据库实例
        public static IDataBase IDBLocal;
        /// <summary>
        /// 数据库初始化
        /// </summary>
        public static void Initialize()
        {
            IDBLibrary = new SQLite(DataBaseType.Library);

            IDBLocal = new SQLite(DataBaseType.LocalDB);
        }
    }
}
