/*
 * Plain property holder with no logic of its own; IsUpdate starts false and UpdateFiles starts as
 * an empty list rather than null, so callers can add file names at once.
 */
using System;
using System.Collections.Generic;

namespace ZenviLio.Pritatra.Update
{
    /// <summary>
    /// 检查升级信息
    /// </summary>
    public class CheckUpdateInfo
    {
        public String LatesVer { get; set; }
        public String PublishData { get; set; }
        public bool IsUpdate { get; set; } = false;
        public List<String> UpdateFiles { get; set; } = new List<string>();
        public bool IsShow { get; set; }
        public String Lock { get; set; }
        public String PageURL { get; set; }
    }

}
