/*
 * Stores one node of a tree of application-wide entries in the local LocalSystemInfo table, each
 * with its own id, a parent id, display text, a code and content text. A node is either created
 * new, with a GUID id and parent "-1", or rebuilt from a table row. After that, Save inserts it,
 * UpdateContentCode and UpdateText rewrite columns of the row with the same NodeID, and Delete
 * removes that row. Each write method goes through the IDataBase passed to the constructor and
 * returns true only when at least one row was affected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 软件全局信息表
    /// </summary>
    public class SystemInfo
    {
        #region [    Field    ]
        /// <summary>
        /// Database handle used by every write method; set only by the constructors.
        /// </summary>
        private IDataBase m_IDBLocalfile;
        #endregion

        #region [    Property    ]
        /// <summary>
        /// 文本内容
        /// </summary>
        public string NodeContent { get; set; } = string.Empty;

        /// <summary>
        /// 节点代码
        /// </summary>
        public string NodeCode { get; set; } = string.Empty;
        #endregion

        #region [    Construct    ]
        /// <summary>
        /// New node: NodeText stays null and NodeContent and NodeCode stay empty until assigned,
        /// and ParentNodeID is "-1" until the caller sets a parent.
        /// </summary>
        public SystemInfo(IDataBase m_IDBLocal)
        {
            m_IDBLocalfile = m_IDBLocal;
            NodeID = Guid.NewGuid().ToString();
            ParentNodeID = "-1";
        }
        /// <summary>
        /// Copies the five columns from a LocalSystemInfo row. Each goes through ToString, so a
        /// DBNull becomes an empty string, and a missing column makes the indexer throw.
        /// </summary>
        public SystemInfo(IDataBase m_IDBLocal, DataRow row)
        {
            m_IDBLocalfile = m_IDBLocal;
            NodeID = row["NodeID"].ToString();
            ParentNodeID = row["ParentNodeID"].ToString();
            NodeText = row["NodeText"].ToString();
            NodeCode = row["NodeCode"].ToString();
            NodeContent = row["NodeContent"].ToString();
        }
        #endregion

        #region [    Private    ]

        #endregion

        #region [    Protroct    ]

        #endregion

        #region [    Public    ]
        /// <summary>
        /// Key that UpdateContentCode, UpdateText and Delete use to find the row.
        /// </summary>
        public string NodeID { get; set; }

        public string ParentNodeID { get; set; }

        public string NodeText { get; set; }
        #endregion

        #region [    Public    ]

        /// <summary>
        /// 保存   软件全局信息表信息
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Always inserts, writing all five columns; changes to an existing node go through the
            // update methods.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder sqlBuilder = new StringBuilder();
            StringBuilder paraBuilder = new StringBuilder();
            StringBuilder valueBuilder = new StringBuilder();
            sqlBuilder.Append("insert into LocalSystemInfo({0}) values({1})");

            paraBuilder.Append("NodeID,");
            valueBuilder.Append("@NodeID,");
            paraBuilder.Append("ParentNodeID,");
            valueBuilder.Append("@ParentNodeID,");
            paraBuilder.Append("NodeText,");
            valueBuilder.Append("@NodeText,");
            paraBuilder.Append("NodeCode,");
            valueBuilder.Append("@NodeCode,");
            paraBuilder.Append("NodeContent");
            valueBuilder.Append("@NodeContent");
            parameters.Add(new SQLiteParameter("@NodeID", NodeID));
            parameters.Add(new SQLiteParameter("@ParentNodeID", ParentNodeID));
            parameters.Add(new SQLiteParameter("@NodeText", NodeText));
            parameters.Add(new SQLiteParameter("@NodeCode", NodeCode));
            parameters.Add(new SQLiteParameter("@NodeContent", NodeContent));
            // Yields "insert into
            // LocalSystemInfo(NodeID,ParentNodeID,NodeText,NodeCode,NodeContent)
            // values(@NodeID,@ParentNodeID,@NodeText,@NodeCode,@NodeContent)".
            string sql = string.Format(sqlBuilder.ToString(), paraBuilder.ToString(), valueBuilder.ToString());
            return m_IDBLocalfile.ExecuteSql(sql, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 更新  软件全局信息表信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateContentCode()
        {
            // Writes only the current NodeContent and NodeCode properties, leaving NodeText and
            // ParentNodeID in the row untouched; returns false when no row has this NodeID.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            string sqlBuilder = "Update LocalSystemInfo set NodeContent=@NodeContent,NodeCode=@NodeCode where NodeID=@NodeID";
            parameters.Add(new SQLiteParameter("@NodeContent", NodeContent));
            parameters.Add(new SQLiteParameter("@NodeCode", NodeCode));
            parameters.Add(new SQLiteParameter("@NodeID", NodeID));
            return m_IDBLocalfile.ExecuteSql(sqlBuilder, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 更新  软件全局信息表节点名称
        /// </summary>
        /// <returns></returns>
        public bool UpdateText(string text)
        {
            // The new text is written to the row but not to the NodeText property, so the object
            // keeps its earlier text after the call; returns false when no row has this NodeID.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            string sqlBuilder = "Update LocalSystemInfo set NodeText=@NodeText where NodeID=@NodeID";
            parameters.Add(new SQLiteParameter("@NodeText", text));
            parameters.Add(new SQLiteParameter("@NodeID", NodeID));
            return m_IDBLocalfile.ExecuteSql(sqlBuilder, parameters.ToArray()) > 0;
        }

        /// <summary>
        /// 更新  软件全局信息表信息
        /// </summary>
        /// <returns></returns>
        public bool UpdateContentCode(string Text, string Code)
        {
            // The properties are assigned before the write and keep the new values even when the
            // update finds no row and returns false.
            NodeContent = Text;
            NodeCode = Code;

            return UpdateContentCode();
        }
        /// <summary>
        /// 删除  软件全局信息表信息
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            // Removes only the row for this NodeID; rows that name it as their parent are not
            // touched here.
            string sql = "delete from LocalSystemInfo where NodeID=@NodeID";
            int num = m_IDBLocalfile.ExecuteSql(sql, new SQLiteParameter[] { new SQLiteParameter("@NodeID", NodeID) });
            return num > 0;
        }
        #endregion
    }
}
