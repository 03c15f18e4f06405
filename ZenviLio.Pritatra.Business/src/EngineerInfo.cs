/*
 * Loads a project's information items, its library links and its settings from one database, and
 * writes them back. The database constructor fills EnginnInfoItems from the EngineerInfo table
 * sorted by both sort columns. It takes EngineerID from the first item, loads that ID's
 * LibraryEnginnering rows into LibraryInfo, then loads EngineerSet. GetValue and SetValue find an
 * item by its two class names, while Save and Update hand off to each item in list order.
 * NewDataManageForm opens a data form bound to this object and its database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZenviLio.Pritatra.Data;
using System.Data.SQLite;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Business
{
    public class EngineerInfo
    {
        public EngineerInfo()
        {
            // Both lists are created once here and later only cleared and refilled, so references
            // held by callers see reloads.
            EnginnInfoItems = new List<EnginnInfoItem>();
            LibraryInfo = new List<LibraryEnginnering>();
        }

        /// <summary>
        /// 读取工程文件中的工程信息和工程设置
        /// </summary>
        public EngineerInfo(IDataBase IDBDatafile)
            : this()
        {
            this.IDBDatafile = IDBDatafile;
            LoadEngineerInfoDefaultValue();
            EngineerSet = new EngineerSet(IDBDatafile);
            EngineerSet.Load();
        }

        /// <summary>
        /// No constructor here sets it; NewDataManageForm hands it to the form as it stands.
        /// </summary>
        public LocalSystemSet LocalSystemSet { get; set; }
        public string EngineerID { get; set; }
        public IDataBase IDBDatafile { get; set; }

        public void ReloadEngineerInfo()
        {
            // Passes no ID, so the loader re-reads EngineerID and LibraryInfo from the database.
            LoadEngineerInfoDefaultValue();
        }

        private void LoadEngineerInfoDefaultValue(string EngID = "")
        {
            // Clearing first makes a reload replace the items rather than append to them.
            EnginnInfoItems.Clear();
            DataTable dt = IDBDatafile.Query("select * from EngineerInfo order by ClassName1SortID,ClassName2SortID");
            foreach (DataRow row in dt.Rows)
            {
                // When EngID is given, every item takes that ID instead of its stored one.
                EnginnInfoItems.Add(new EnginnInfoItem(IDBDatafile)
                {
                    EnginnerID = EngID == "" ? row["EnginnerID"].ToString() : EngID,
                    ClassCode = row["ClassCode"].ToString(),
                    ClassName1 = row["ClassName1"].ToString(),
                    ClassName2 = row["ClassName2"].ToString(),
                    ClassName1SortID = Convert.ToInt32(row["ClassName1SortID"].ToString()),
                    ClassName2SortID = Convert.ToInt32(row["ClassName2SortID"].ToString()),
                    ClassValue = row["ClassValue"].ToString()
                });
            }

            if (EngID != string.Empty)
            {
                // In this branch EngineerID and LibraryInfo keep their old values, and UpdateID
                // writes the new ID to every EngineerInfo row.
                UpdateID(EngID);
            }
            else
            {
                // The first item in ClassName1SortID, ClassName2SortID order decides the ID. An
                // empty EngineerInfo table makes this index throw ArgumentOutOfRangeException.
                EngineerID = EnginnInfoItems[0].EnginnerID;

                // The ID goes into a quoted literal with single quotes doubled.
                DataTable dtLib = IDBDatafile.Query(string.Format("select * from Libraryenginnering where EnginneringID = '{0}'", (EngineerID ?? string.Empty).Replace("'", "''")));
                LibraryInfo.Clear();
                foreach (DataRow row in dtLib.Rows)
                {
                    LibraryInfo.Add(new LibraryEnginnering(IDBDatafile)
                    {
                        EngineerID = EngineerID,
                        LibraryID = row["LibraryID"].ToString(),
                        LibraryShortName = row["LibraryShortName"].ToString()
                    });
                }
            }
        }

        public List<EnginnInfoItem> EnginnInfoItems { get; }

        public List<LibraryEnginnering> LibraryInfo { get; }

        public EngineerSet EngineerSet { get; set; }

        private void DefaultValue(IDataBase IDBDataFile)
        {
            string str =  Guid.Empty.ToString();
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        public bool Save()
        {
            bool blnResult = true;
            // The && short-circuits, so items after the first failure are not saved. With items A,
            // B, C where B fails, C.Save never runs and the result is false; an empty list gives
            // true.
            EnginnInfoItems.ForEach(e => { blnResult = blnResult && e.Save(); });
            return blnResult;
        }

        public bool DeleteAll()
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            // Deletes only the rows for the current EngineerID and returns true when at least one
            // was removed.
            stb.Append(@"delete from EngineerInfo where EnginnerID=@EnginnerID");
            m_Parametersaaa.Add(new SQLiteParameter("@EnginnerID", EngineerID));
            int num = this.IDBDatafile.ExecuteSql(stb.ToString(), m_Parametersaaa.ToArray());
            return num > 0;
        }

        /// <summary>
        /// 修改工程信息
        /// </summary>
        public bool Update()
        {
            bool blnResult = true;
            // The same short-circuit as in Save applies: items after the first failed Update are
            // skipped.
            EnginnInfoItems.ForEach(e => { blnResult = blnResult && e.Update(); });
            return blnResult;
        }

        public bool UpdateID(string Guids)
        {
            List<SQLiteParameter> m_Parametersaaa = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            // With no where clause, every EngineerInfo row gets the new ID; the result is true
            // whenever the table had a row.
            stb.Append(@"Update EngineerInfo set EnginnerID=@EnginnerID");
            m_Parametersaaa.Add(new SQLiteParameter("@EnginnerID", Guids));
            int num = this.IDBDatafile.ExecuteSql(stb.ToString(), m_Parametersaaa.ToArray());
            return num > 0;
        }

        /// <summary>
        /// 通过工程属性新建数据管理窗体
        /// </summary>
        /// <returns></returns>
        public frmDataManage NewDataManageForm(Form mdiParent, IDataBase dbaLibrary, IDataBase dbaLocal)
        {
            frmDataManage dataForm = new frmDataManage(dbaLibrary, this.IDBDatafile, dbaLocal);
            dataForm.SystemSet = this.LocalSystemSet;
            dataForm.EngineerInfo = this;
            dataForm.MdiParent = mdiParent;
            dataForm.WindowState = FormWindowState.Normal;
            // The title is the 工程名称 value under 工程基本信息, or empty when no such item exists.
            dataForm.Text = this.GetValue("工程基本信息", "工程名称");
            dataForm.EngineerInfo = this;
            return dataForm;
        }


        /// <summary>
        /// 通过分类获取值
        /// </summary>
        /// <param name="ClassName1"></param>
        /// <param name="ClassName2"></param>
        /// <returns></returns>
        public string GetValue(string ClassName1, string ClassName2)
        {
            // Find returns the first match in list order, so for duplicate class pairs only the
            // first is read.
            EnginnInfoItem item = EnginnInfoItems.Find(i => i.ClassName1 == ClassName1 && i.ClassName2 == ClassName2);

            if (item != null) return item.ClassValue;
            return string.Empty;
        }

        /// <summary>
        /// 通过分类设置值
        /// </summary>
        /// <param name="ClassName1"></param>
        /// <param name="ClassName2"></param>
        /// <returns></returns>
        public bool SetValue(string ClassName1, string ClassName2, string ClassValue)
        {
            EnginnInfoItem item = EnginnInfoItems.Find(i => i.ClassName1 == ClassName1 && i.ClassName2 == ClassName2);
            if (item != null)
            {
                item.ClassValue = ClassValue;
                // The value is changed in memory before item.Update, so it stays changed even when
                // the write fails and false is returned.
                return item.Update();
            }
            return false;
        }
    }
}
