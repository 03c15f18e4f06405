using System;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// Progress report; CurrentValue is read against TotalValue.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// 总的进度值
        /// </summary>
        public int TotalValue { get; set; }

        /// <summary>
        /// 当前进度
        /// </summary>
        public int CurrentValue { get; set; }

        /// <summary>
        /// 是否完成
        /// </summary>
        public bool IsFinished { get; set; }

    }
}
