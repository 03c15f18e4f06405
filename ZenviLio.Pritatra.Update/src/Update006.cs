/*
 * Sixth upgrade step, run only at version 0.05. It adds a NodeCode column to LocalCommonInfo and
 * LocalSystemInfo and fills it in two batches. Common-info rows get c-prefixed codes matched by
 * NodeText. System-info rows get s-prefixed codes matched by NodeText or, for some rows, by
 * NodeID. The second batch also adds a result-settings parent node with three children whose
 * NodeContent holds newline-separated choice text, and the version then becomes 0.06.
 */
using System;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;
using System.Collections;

namespace ZenviLio.Pritatra.Update
{
    public class Update006 : Update000, IUpdate
    {
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update006(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            string strsql = string.Empty;
            string verstr = GetVersion();
            if (verstr != "0.05")
                return;

            #region q数据库信息
            // Each ALTER runs on its own before its batch, because the updates in the batch need
            // the column to exist; its count is not checked.
            strsql = "ALTER TABLE LocalCommonInfo add column NodeCode VARCHAR (20)";
            int nCount = m_IDBLocafile.ExecuteSql(strsql);
            ArrayList list = new ArrayList();
            // Every row is blanked first, so rows that no update below matches end with '' instead
            // of NULL; the matching updates then overwrite the known rows.
            strsql = "update LocalCommonInfo set NodeCode=''";
            list.Add(strsql);
            // Codes are set by exact NodeText match, so a row whose text differs by even one
            // character keeps the empty code.
            strsql = "update LocalCommonInfo set NodeCode='c0101' where NodeText='混凝土强度等级'";
            list.Add(strsql);
            strsql = "update LocalCommonInfo set NodeCode='c0102' where NodeText='混凝土密度'";
            list.Add(strsql);
            strsql = "update LocalCommonInfo set NodeCode='c0201' where NodeText='砂浆强度等级'";
            list.Add(strsql);
            strsql = "update LocalCommonInfo set NodeCode='c0300' where NodeText='天气'";
            list.Add(strsql);
            strsql = "update LocalCommonInfo set NodeCode='c0400' where NodeText='工种'";
            list.Add(strsql);
            // Hands the six common-info statements to ExecuteSqlTran in a single call.
            m_IDBLocafile.ExecuteSqlTran(list);
            #endregion

            #region 系统设置

            strsql = "ALTER TABLE LocalSystemInfo add column NodeCode VARCHAR (20)";
            int ncnt2 = m_IDBLocafile.ExecuteSql(strsql);
            // The same list is cleared and reused for the system-info batch of 25 updates and 4
            // inserts.
            list.Clear();
            strsql = "update LocalSystemInfo set NodeCode=''";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0101' where NodeText='施工单位检查结果'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0102' where NodeText='监理单位验收结论'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0117' where NodeText='施工单位检查评定记录'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0118' where NodeText='监理（建设）单位验收记录'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0201' where NodeText='检查结论（监理建设单位）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030101' where NodeText='验收结论（分部工程）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030102' where NodeText='验收结论（控制资料核查）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030103' where NodeText='验收结论（安全和使用功能核查及抽查结果）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030104' where NodeText='验收结论（观感质量验收）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030105' where NodeText='验收结论（综合验收结论）'";
            list.Add(strsql);
            // These rows are matched by a fixed NodeID instead of NodeText, so they only get codes
            // in databases that hold those exact IDs.
            strsql = "update LocalSystemInfo set NodeCode='s030201' where NodeID='5d744776-a74a-4e40-a6c7-b3ed41ae3917'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030202' where NodeID='068a998d-2d5b-44fa-8e32-1cb51a15a44c'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030301' where NodeID='32e81cb0-9753-4b51-817e-35266417884c'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030302' where NodeID='e4f2863d-a5b9-4b0d-b9ac-1f3985d6c90a'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030401' where NodeText='观感质量综合评价'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s030402' where NodeText='检查结论'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0401' where NodeText='监理建设单位验收结论'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0402' where NodeText='检查结论（施工单位）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0403' where NodeID='5ddae828-ae6c-448c-8e32-f21bf6606d6e'";
            list.Add(strsql);
            // The match text must equal the stored text exactly, including the repeated phrase and
            // the space before the bracket.
            strsql = "update LocalSystemInfo set NodeCode='s0601' where NodeText='验收意见验收意见 （子分部（分项）工程）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0602' where NodeText='验收意见验收意见 （质量控制资料）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0603' where NodeText='验收意见验收意见 （检验报告安全和功能）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0604' where NodeText='验收意见验收意见 （观感质量）'";
            list.Add(strsql);
            strsql = "update LocalSystemInfo set NodeCode='s0605' where NodeID='0fcfd5f8-ab08-427f-94e3-ed9cbb3b6dcd'";
            list.Add(strsql);
            // Parent node with ParentNodeID '-1' and empty code and content; the three inserts
            // after it use this node's NodeID as their ParentNodeID.
            strsql = string.Format("insert into LocalSystemInfo(NodeID,ParentNodeID,NodeText,NodeCode,NodeContent) values('{0}','{1}','{2}','{3}','{4}')", "0d436fd5-74a8-4611-91ad-6ea56e1c7d06", "-1", "评定结果设置", "", "");
            list.Add(strsql);
            // Each content string starts with a line holding a single space, then has one choice
            // per line joined by Environment.NewLine, with no newline at the end. For example, the
            // third child gets a space, a newline, "agree to accept", a newline and "do not agree
            // to accept".
            string strContent = " " + Environment.NewLine;
            strContent += "主控项目全部符合要求, 一般项目满足规范要求, 本检验符合要求。"+Environment.NewLine;
            strContent += "所含检验批无遗漏，各检验批所覆盖的区段和所含内容无遗漏，所查检验批全部合格" + Environment.NewLine;
            strContent += "不同意验收" + Environment.NewLine;
            strContent += "同意验收"+Environment.NewLine;
            strContent += "同意" + Environment.NewLine;
            strContent += "不同意";
            // Values are spliced into the SQL with string.Format and are not escaped, so any text
            // added here must not contain a single quote.
            strsql = string.Format("insert into LocalSystemInfo(NodeID,ParentNodeID,NodeText,NodeCode,NodeContent) values('{0}','{1}','{2}','{3}','{4}')", "55019dbc-1d42-41c5-b38c-e0c67b3bec4b", "0d436fd5-74a8-4611-91ad-6ea56e1c7d06", "施工单位检查评定结果", "sm_result",strContent);
            list.Add(strsql);
             strContent = " " + Environment.NewLine;
            strContent += "主控项目全部合格，一般项目满足规范要求，本检验批合格。" + Environment.NewLine;
            strContent += "不同意验收" + Environment.NewLine;
            strContent += "同意验收" + Environment.NewLine;
            strContent += "同意" + Environment.NewLine;
            strContent += "不同意";
            strsql = string.Format("insert into LocalSystemInfo(NodeID,ParentNodeID,NodeText,NodeCode,NodeContent) values('{0}','{1}','{2}','{3}','{4}')", "a8347004-bc2d-41b2-bc59-4902d20fbb2e", "0d436fd5-74a8-4611-91ad-6ea56e1c7d06", "监理(建设)单位验收结论", "stb_result", strContent);
            list.Add(strsql);
            strContent = " " + Environment.NewLine;
            strContent += "同意验收" + Environment.NewLine;
            strContent += "不同意验收" ;
            strsql = string.Format("insert into LocalSystemInfo(NodeID,ParentNodeID,NodeText,NodeCode,NodeContent) values('{0}','{1}','{2}','{3}','{4}')", "3538d8dd-27f7-48e9-97fd-76d66c3bdf35", "0d436fd5-74a8-4611-91ad-6ea56e1c7d06", "建设单位评定结论", "js_result", strContent);
            list.Add(strsql);
            // All 29 system-info statements go to ExecuteSqlTran in one call.
            m_IDBLocafile.ExecuteSqlTran(list);
            #endregion
            
            // Stamped after both batches; the counts returned by the ALTERs and the batch calls do
            // not decide whether this runs.
            SetVersion("0.06");
        }

        #endregion
    }
}
