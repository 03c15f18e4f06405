/*
 * Builds the application's settings (product name, contact details, service and update URLs, image
 * file names and flags) from built-in defaults. The MainPro constructor then overrides them from
 * MainPro.ini in the folder given by Function.GetRunPath. Each line is tested against a fixed
 * chain of key prefixes, and the first match sets one property from what
 * Function.GetAfterFirstCharString returns for '='. LoginType is never read from the file.
 * OrderClass pairs an integer Id with a Windows Forms tree node.
 */
using System;
using System.IO;
using System.Text;

namespace ZenviLio.Pritatra.Common
{
    public class MainPro
    {
        /// <summary>
        /// Each default below stays in place unless a matching key line in MainPro.ini replaces it
        /// in the constructor.
        /// </summary>
        public bool CheckUpdate { get; set; } = false;
        public string ClientService { get; set; } = "http://www.vendor.example/onlineservice/index.html";
        public string UpdateInfoPage { get; set; } = "updateinfo.htm";
        public string SoftwareName { get; set; } = "云资料管理系统";
        public string Address { get; set; } = "示例市示例区示例路1号示例大厦101室";
        public string CompanyName { get; set; } = "示例科技有限公司";
        public string LoginUrl { get; set; } = "http://cloud.vendor.example/WeChat/servlet/wx/LoginServlet?type=T002&lb=ZL";
        public string UpdateInfoFile { get; set; } = "PRITATRA_JZZL_VER.txt";
        public string Telephone { get; set; } = "客户热线：000-00000001 销售热线：000-00000002 服务热线：000-00000003";
        public string WebSite { get; set; } = "http://www.vendor.example";
        public string UpdateUrl { get; set; } = "http://192.168.1.229/";
        public string AddQqGroup { get; set; } = "http://shang.qq.com/wpa/qunwpa?idkey=YOUR_GROUP_IDKEY";
        public string boo { get; set; } = "1";
        public string ver { get; set; } = "";
        public string pic { get; set; }= "load.jpg";
        public string abou { get; set; } = "about.jpg";
        public string shop { get; set; } = "http://shop.vendor.example";
        public string savebd { get; set; } = "0";
        public string welcome { get; set; } = "http://www.vendor.example/welcome/zl/index.html";

        public MainPro()
        {
            // The file name is appended with no separator, so GetRunPath's result must already end
            // in one for the path to point inside that folder.
            string path = string.Format("{0}{1}", Function.GetRunPath(), "MainPro.ini");
            // Without the file the constructor returns early and every property keeps its default.
            if (!File.Exists(path)) return;
            // Lines are decoded with Encoding.Default, so non-ASCII values come through correctly
            // only if the file was saved in that encoding.
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            foreach (string str in lines)
            {
                // Keys are matched by case-sensitive prefix with no trimming, and the first branch
                // that matches wins; for example 'verbose=2' would set ver, and a line with a
                // leading space matches nothing. Unmatched lines are ignored, and a key repeated
                // later overwrites the earlier value.
                if (str.StartsWith("softname"))
                {
                    SoftwareName = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("address"))
                {
                    Address = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("companyname"))
                {
                    CompanyName = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("loginurl"))
                {
                    LoginUrl = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("updateinfofile"))
                {
                    UpdateInfoFile = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("tel"))
                {
                    Telephone = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("website"))
                {
                    WebSite = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("updateurl"))
                {
                    UpdateUrl = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("boo"))
                {
                    boo = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("ver"))
                {
                    ver = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("pic"))
                {
                    pic = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("abou"))
                {
                    abou = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("shop"))
                {
                    shop = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("savebd"))
                {
                    savebd = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("welcome"))
                {
                    welcome = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("updatepage"))
                {
                    UpdateInfoPage = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("addqqgroup"))
                {
                    AddQqGroup = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("clientservice"))
                {
                    ClientService = Function.GetAfterFirstCharString(str, "=");
                }
                else if (str.StartsWith("checkupdate")) 
                {
                    // Only the exact text '1' turns the flag on; 'true', ' 1' or '0' all leave it
                    // false.
                    CheckUpdate = Function.GetAfterFirstCharString(str, "=") == "1"?true:false;
                }
            }

        }
        /// <summary>
        /// The constructor never sets this, so it keeps the default UserLoginType value until a
        /// caller assigns it.
        /// </summary>
        public UserLoginType LoginType { get; set; }
    }

    /// <summary>
    /// Pairs an integer Id with a Windows Forms TreeNode so a node can be carried alongside its
    /// number.
    /// </summary>
    public class OrderClass
    {
        public int Id { get; set; }
        public System.Windows.Forms.TreeNode Node { get; set; }
    }
}
