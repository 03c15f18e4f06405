/*
 * Hands out one NLog logger through a static accessor; a nested class builds it in its static
 * constructor, which runs on the first GetInstance call. It also exposes a shared Stopwatch.
 */
using NLog;
using System.Diagnostics;

namespace ZenviLio.Pritatra.Common
{
    /// <summary>
    /// NLog封装
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 构造方法私有化
        /// </summary>
        private Log()
        {
        }

        /// <summary>
        /// 获取日志实例
        /// </summary>
        public static Logger GetInstance()
        {
            return Nested.instance;
        }
		
		/// <summary>
		/// One Stopwatch shared by all callers; it is created stopped, so callers must start, stop
		/// and reset it themselves.
		/// </summary>
		public static Stopwatch watch = new Stopwatch();

        /// <summary>
        /// 单例模式。类加载时不会创建NLog实例，用时再创建。
        /// </summary>
        private class Nested
        {
            internal static readonly Logger instance;
            static Nested()
            {
                instance = LogManager.GetCurrentClassLogger();
            }
        }
    }
}
