/*
 * Second upgrade step, run only when the stored version is 0.01. It creates four small lookup
 * tables in the local database, each with a string ID, a Text and an integer Sort, then seeds them
 * with fixed rows and stamps 0.02. Each table builder logs and swallows its own errors, so a
 * failed create does not stop the seeding. The inserts and SetVersion are not wrapped, so an
 * exception from them leaves the version at 0.01.
 */
using System;
using System.Text;
using ZenviLio.Pritatra.Data;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Update
{
    public class Update002 : Update000, IUpdate
    {
        /// <summary>
        /// Own references to both databases, because Update000's fields are private; only the local
        /// one is used in this step.
        /// </summary>
        private IDataBase m_IDBLibrfile;
        private IDataBase m_IDBLocafile;

        public Update002(IDataBase IDBLibrfile, IDataBase IDBLocafile)
            : base(IDBLibrfile, IDBLocafile)
        {
            m_IDBLocafile = IDBLocafile;
            m_IDBLibrfile = IDBLibrfile;
        }

        #region IUpdate 成员

        public void Update()
        {
            String version = GetVersion();
            if (version == "0.01"  )
            {
                // All four tables are created before any insert, because every insert below
                // targets one of them.
                AddTableLocalBuilding();
                AddTableLocalConstruction();
                AddTableLocalFloor();
                AddTableLocalPartStyle();
                //根据工程部位类型表 填充 数据
                m_IDBLocafile.ExecuteSql("insert into LocalPartStyle values('f3bbcd68-9ebc-4ed5-8fc2-5f2c1ca832b9', '楼层~施工段~构件', 1)");
                m_IDBLocafile.ExecuteSql("insert into LocalPartStyle values('2097f8fa-33b4-4e11-ae58-4e8476c8c9b1', '楼层~施工段~构件~分部分项', 1)");
                //楼层表
                m_IDBLocafile.ExecuteSql("insert into LocalFloor values('e429515f-87ed-4b6e-b3e7-c963908c010c', '地下三层', 1)");
                m_IDBLocafile.ExecuteSql("insert into LocalFloor values('74f4e426-76c8-453c-83cf-58a18875618c', '地下二层', 2)");
                m_IDBLocafile.ExecuteSql("insert into LocalFloor values('b1fc601c-7976-473e-b77f-fa8592d79e86', '地下一层', 3)");
                m_IDBLocafile.ExecuteSql("insert into LocalFloor values('62c81c3d-6178-4851-bfb0-ab79baac9869', '第一层', 4)");
                m_IDBLocafile.ExecuteSql("insert into LocalFloor values('fbc9159d-294b-41ae-b7ae-909dcde23874', '第二层', 5)");
                m_IDBLocafile.ExecuteSql("insert into LocalFloor values('0fd7e0e2-9089-4fa9-b2c0-d3aedc6a7049', '第三层', 6)");
                //施工段表
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('83ec3517-2807-4621-8ade-e523b3aa2f8c', '第一段', 1)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('95856f1f-df10-4887-b64f-f021853a58fd', '第二段', 2)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('845e8dba-dc2b-4707-837c-e7121ad066c1', '第三段', 3)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('ecd959ad-72a8-479f-a912-c08a733ec442', '第四段', 4)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('be6d898e-8809-4eae-a64e-af724975f2c5', '第五段', 5)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('82571b12-e1ec-439f-b58b-2803c4e08027', '第六段', 6)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('97a55ad6-920d-4062-92f8-11aaa9e2fb0f', '第七段', 7)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('6992377f-32f6-45fd-be99-71f2b4f499c7', '第八段', 8)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('ba0a24b5-d166-4f0c-addb-b995a681f830', '第九段', 9)");
                m_IDBLocafile.ExecuteSql("insert into LocalBuilding values('87148eb7-bbcd-46de-b303-495675ea11bf', '第十段', 10)");
                //构件
                m_IDBLocafile.ExecuteSql("insert into LocalConstruction values('05a31382-9e58-437d-a844-e4bd33c650e8', '墙', 1)");
                m_IDBLocafile.ExecuteSql("insert into LocalConstruction values('7ac20dc3-5a33-4028-9c1d-87583496e1dd', '梁', 2)");
                m_IDBLocafile.ExecuteSql("insert into LocalConstruction values('76c4aa58-2415-4ff6-a84a-6e4aa43406f7', '板', 3)");
                m_IDBLocafile.ExecuteSql("insert into LocalConstruction values('ab4eecb4-f5a3-454c-8d03-93a712b1678f', '柱', 4)");
               //更改版本号
                SetVersion("0.02");
        }

        }

        #endregion
        #region 升级代码
        /// <summary>
        /// Component table; ID is an unsized VARCHAR primary key, so a second row with the same ID
        /// is refused. Errors go to the shared log and are not rethrown.
        /// </summary>
        public void AddTableLocalConstruction()
        {
            try
            {
                String strSql = string.Empty;
                StringBuilder createSql = new StringBuilder();
                createSql.Append("CREATE TABLE LocalConstruction(");
                createSql.Append("ConstructionID VARCHAR       PRIMARY KEY,");
                createSql.Append("Text           VARCHAR(250),");
                createSql.Append("Sort           INT");
                createSql.Append(");");
                strSql = createSql.ToString();
                m_IDBLocafile.ExecuteSql(strSql);

            }
            catch (Exception ex)
            {
                Common.Log.GetInstance().Error(ex);
            }
        }
        /// <summary>
        /// Construction segment table with the same three-column layout; errors are logged, not
        /// rethrown.
        /// </summary>
        public void AddTableLocalBuilding()
        {
            try
            {
                String strSql = string.Empty;
                StringBuilder createSql = new StringBuilder();
                createSql.Append("CREATE TABLE LocalBuilding(");
                createSql.Append("BuildingID VARCHAR       PRIMARY KEY,");
                createSql.Append("Text       VARCHAR(250),");
                createSql.Append("Sort       INT");
                createSql.Append(");");
                strSql = createSql.ToString();
                m_IDBLocafile.ExecuteSql(strSql);

            }
            catch (Exception ex)
            {
                Common.Log.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// Floor table with the same layout; its Sort column is what gives the seeded
        /// basement-to-upper order.
        /// </summary>
        public void AddTableLocalFloor()
        {
            try
            {
                String strSql = string.Empty;
                StringBuilder createSql = new StringBuilder();
                createSql.Append("CREATE TABLE LocalFloor(");
                createSql.Append("FloorID VARCHAR       PRIMARY KEY,");
                createSql.Append("Text    VARCHAR(250),");
                createSql.Append("Sort    INT");
                createSql.Append(");");
                strSql = createSql.ToString();
                m_IDBLocafile.ExecuteSql(strSql);

            }
            catch (Exception ex)
            {
                Common.Log.GetInstance().Error(ex);
            }
        }

        /// <summary>
        /// Part-style table with the same layout; the seeded rows keep all their levels in one '~'
        /// separated Text value instead of in extra columns.
        /// </summary>
        public void AddTableLocalPartStyle()
        {
            try
            {
                String strSql = string.Empty;
                StringBuilder createSql = new StringBuilder();
                createSql.Append("CREATE TABLE LocalPartStyle(");
                createSql.Append("PartStyleID VARCHAR       PRIMARY KEY,");
                createSql.Append("Text        VARCHAR(250),");
                createSql.Append("Sort        INT");
                createSql.Append(");");
                strSql = createSql.ToString();
                m_IDBLocafile.ExecuteSql(strSql);

            }
            catch (Exception ex)
            {
                Common.Log.GetInstance().Error(ex);
            }
        }
        #endregion
    }
}
