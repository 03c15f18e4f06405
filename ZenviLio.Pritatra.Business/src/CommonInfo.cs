/*
 * Represents one row of the LocalCommonInfo table and writes itself back through the database
 * object passed to its constructor. An instance is either new, with a fresh GUID id, or loaded
 * from an existing DataRow. Save inserts it, the Update methods rewrite columns of the row whose
 * NodeID matches, and Delete removes that row. Every write uses named SQLite parameters, and each
 * method reports success when the count returned by ExecuteSql is above zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 常用项设置
    /// </summary>
    public class CommonInfo
    {
        /// <summary>
        /// Every SQL method below runs through this object, so it must be non-null before Save, the
        /// Update methods or Delete are called.
        /// </summary>
        private ZenviLio.Pritatra.Data.IDataBase m_IDBLocalfile;// 本地数据库

        /// <summary>
        /// 常用项内容
        /// </summary>
        public string NodeContent { get; set; } = string.Empty;

        /// <summary>
        /// 常用项代码
        /// </summary>
        public string NodeCode { get; set; } = string.Empty;

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="m_IDBLocal">本地数据库对象</param>
        public CommonInfo(ZenviLio.Pritatra.Data.IDataBase m_IDBLocal)
        {
            // A new item gets a GUID string as its key and "-1" as its parent id. NodeText stays
            // null until set, while NodeCode and NodeContent start as empty strings.
            m_IDBLocalfile = m_IDBLocal;
            NodeID = Guid.NewGuid().ToString();
            ParentNodeID = "-1";
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="m_IDBLocal">本地数据库对象</param>
        /// <param name="row">常用项表记录</param>
        public CommonInfo(ZenviLio.Pritatra.Data.IDataBase m_IDBLocal, DataRow row)
        {
            m_IDBLocalfile = m_IDBLocal;
            // Each column is read by name, so the row must contain NodeID, ParentNodeID, NodeText,
            // NodeCode and NodeContent. ToString turns a DBNull value into an empty string.
            NodeID = row["NodeID"].ToString();
            ParentNodeID = row["ParentNodeID"].ToString();
            NodeText = row["NodeText"].ToString();
            NodeCode = row["NodeCode"].ToString();
            NodeContent = row["NodeContent"].ToString();
        }

        /// <summary>
        /// 常用项Id
        /// </summary>
        public string NodeID { get; set; }

        /// <summary>
        /// 父级常用项Id
        /// </summary>
        public string ParentNodeID { get; set; }

        /// <summary>
        /// 常用项名称
        /// </summary>
        public string NodeText { get; set; }

        /// <summary>
        /// 保存常用项
        /// </summary>
        /// <returns>true(成功)/false(失败)</returns>
        public bool Save()
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sqlField = new System.Text.StringBuilder();
            System.Text.StringBuilder sqlFieldValue = new System.Text.StringBuilder();

            // The {0} and {1} slots are filled at the end with the column list and the matching
            // @-placeholder list. Both lists must keep the same order and count.
            sb.Append("insert into LocalCommonInfo({0}) values({1})");
            sqlField.Append("NodeID,");
            sqlFieldValue.Append("@NodeID,");

            sqlField.Append("ParentNodeID,");
            sqlFieldValue.Append("@ParentNodeID,");

            sqlField.Append("NodeText,");
            sqlFieldValue.Append("@NodeText,");

            sqlField.Append("NodeCode,");
            sqlFieldValue.Append("@NodeCode,");

            sqlField.Append("NodeContent");
            sqlFieldValue.Append("@NodeContent");

            // These names must match the placeholders appended above. Values are bound as
            // parameters, so quotes in the text need no escaping.
            param.Add(new SQLiteParameter("@NodeID", NodeID));
            param.Add(new SQLiteParameter("@ParentNodeID", ParentNodeID));
            param.Add(new SQLiteParameter("@NodeText", NodeText));
            param.Add(new SQLiteParameter("@NodeCode", NodeCode));
            param.Add(new SQLiteParameter("@NodeContent", NodeContent));

            string sqlText = string.Format(sb.ToString(), sqlField.ToString(), sqlFieldValue.ToString());
            int k = m_IDBLocalfile.ExecuteSql(sqlText, param.ToArray());
            return (k > 0);
        }

        /// <summary>
        /// 修改保存常用项
        /// </summary>
        /// <returns>true(成功)/false(失败)</returns>
        public bool UpdateContentCode()
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            // Only NodeContent and NodeCode change. If no row has this NodeID, the count is zero
            // and the method returns false.
            string sqlText = "Update LocalCommonInfo set NodeContent=@NodeContent,NodeCode=@NodeCode where NodeID=@NodeID";
            param.Add(new SQLiteParameter("@NodeContent", NodeContent));
            param.Add(new SQLiteParameter("@NodeCode", NodeCode));
            param.Add(new SQLiteParameter("@NodeID", NodeID));
            int k = m_IDBLocalfile.ExecuteSql(sqlText, param.ToArray());
            return (k > 0);
        }

        /// <summary>
        /// 修改保存常用项名称
        /// </summary>
        /// <returns>true(成功)/false(失败)</returns>
        public bool UpdateText(string text)
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            // The new name goes to the table straight from the argument. The NodeText property of
            // this object is left unchanged, so callers that display it must update it themselves.
            string sqlText = "Update LocalCommonInfo set NodeText=@NodeText where NodeID=@NodeID";
            param.Add(new SQLiteParameter("@NodeText", text));
            param.Add(new SQLiteParameter("@NodeID", NodeID));
            int k = m_IDBLocalfile.ExecuteSql(sqlText, param.ToArray());
            return (k > 0);
        }

        /// <summary>
        /// 修改保存常用项
        /// </summary>
        /// <param name="Text">常用项内容</param>
        /// <param name="Code">常用项编码</param>
        /// <returns>true(成功)/false(失败)</returns>
        public bool UpdateContentCode(string Text, string Code)
        {
            // The properties are assigned before the write, so they hold the new values even when
            // the update matches no row and false is returned.
            NodeContent = Text;
            NodeCode = Code;
            return UpdateContentCode();
        }

        /// <summary>
        /// 删除常用项
        /// </summary>
        /// <returns>true(成功)/false(失败)</returns>
        public bool Delete()
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();
            string sqlText = "delete from LocalCommonInfo where NodeID=@NodeID";
            // A null NodeID is sent as an empty string rather than as a null parameter.
            param.Add(new SQLiteParameter("@NodeID", NodeID ?? string.Empty));
            return (m_IDBLocalfile.ExecuteSql(sqlText, param.ToArray()) > 0);
        }
    }
}
