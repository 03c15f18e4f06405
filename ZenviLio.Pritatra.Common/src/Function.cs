/*
 * Collects the static helpers the program shares: run and temp paths, the .jrzl file association,
 * a XOR-and-Base64 text cipher, GZip and byte, stream, file and image conversions, text and unit
 * conversions, printer lookups, cross-thread control setters, and tree-node copying and naming.
 * The class keeps no mutable state; its fields are constants and read-only values. Several helpers
 * build on each other: GetRunPath(relative) and GetGCZLDirectory rest on GetRunPath(),
 * ByteArray2File(bytes, type) names its file through GetTempFileName and GetExtension, Encrypt and
 * Decrypt share XorKey, Decompress reads through Stream2ByteArray, every control setter goes
 * through the private Invoke, and CopySubTreeNode recurses through CopyNode. Registry and printer
 * failures are logged through Log and not rethrown, so callers get no change or a fallback value.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZenviLio.Pritatra.Common
{
    /// <summary>
    /// 公共函数：路径、加解密、压缩、字节/流/文件/图片转换、树节点、界面控件等。
    /// 与表格控件有关的函数在 Function.Spread.cs。
    /// </summary>
    public static partial class Function
    {
        /// <summary>
        /// 加解密密钥
        /// </summary>
        public const string PasswordKey = "ZenviLio.Pritatra";

        /// <summary>
        /// 模板库密码：随程序发布的模板库不加密
        /// </summary>
        public const string LIBDB_PASSWORD = "";

        /// <summary>
        /// 组卷目录、标准目录（目录切换按钮的文字）
        /// </summary>
        public const string GroupDirectory = "组卷目录";
        public const string StandardDirectory = "标准目录";

        /// <summary>
        /// 已绑定数据的单元格背景色
        /// </summary>
        public static readonly Color ColorBindInfo = Color.FromArgb(255, 255, 192);

        /// <summary>
        /// 锁定单元格的背景色
        /// </summary>
        public static readonly Color ColorLockBack = Color.FromArgb(242, 242, 242);

        #region 路径

        /// <summary>
        /// 程序运行目录，以目录分隔符结尾
        /// </summary>
        public static string GetRunPath()
        {
            // A separator is appended only when BaseDirectory lacks one. For example, "/opt/app"
            // becomes "/opt/app/" and "/opt/app/" stays as it is, so callers can append names by
            // plain concatenation.
            string path = AppDomain.CurrentDomain.BaseDirectory;
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 运行目录下的相对路径，"\\" 换成本机的目录分隔符
        /// </summary>
        public static string GetRunPath(string relativePath)
        {
            // Plain concatenation works because GetRunPath() ends with a separator. Backslashes
            // are swapped so that relative strings written as 工程资料\x also resolve where the
            // separator is '/'. Forward slashes are left untouched.
            return GetRunPath() + relativePath.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 工程资料的默认目录（运行目录下的“工程资料”），不存在时创建
        /// </summary>
        public static string GetGCZLDirectory(string subDirectory)
        {
            // An empty subDirectory yields the 工程资料 folder itself with a trailing separator.
            // Otherwise the result has no trailing separator unless subDirectory ends with one.
            string path = GetRunPath("工程资料\\" + subDirectory);
            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // already exists, so repeated calls just return the path.
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 临时文件名，扩展名由文件类型决定
        /// </summary>
        public static string GetTempFileName(TableObjectFileType fileType, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                // A null or empty name becomes a GUID in format "N": 32 hex digits without
                // hyphens. Each unnamed call therefore gets a fresh file name.
                fileName = Guid.NewGuid().ToString("N");
            }
            // The extension is appended, not substituted, so a name that already has one keeps it.
            // For example, "a.txt" with the type at index 1 gives "a.txt.xls" in the temp folder.
            return Path.Combine(Path.GetTempPath(), fileName + GetExtension(fileType));
        }

        //按枚举值排列的扩展名：None、xls、xlsx、xml、dwg、jpeg、bmp、wmf
        private static readonly string[] m_Extensions = { ".tmp", ".xls", ".xlsx", ".xml", ".dwg", ".jpg", ".bmp", ".wmf" };

        private static string GetExtension(TableObjectFileType fileType)
        {
            // The enum value indexes m_Extensions directly, so the array order must follow the
            // enum's values. Value 2 gives ".xlsx" and value 7 gives ".wmf"; value 0 and any value
            // of 8 or more give ".tmp".
            int index = (int)fileType;
            return index < m_Extensions.Length ? m_Extensions[index] : ".tmp";
        }

        /// <summary>
        /// Path.ChangeExtension accepts the extension with or without a leading dot and replaces
        /// only the last one. For example, "a.b.xls" with "xlsx" gives "a.b.xlsx".
        /// </summary>
        public static string ChangeNewExtensionName(string fileName, string extension)
        {
            return Path.ChangeExtension(fileName, extension);
        }

        public static string GetMachineName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// 注册 .jrzl 文件关联：双击工程文件时用本程序打开
        /// </summary>
        public static void RegeditJRZLfile()
        {
            FileTypeRegInfo info = new FileTypeRegInfo(".jrzl");
            info.ExePath = Application.ExecutablePath;
            info.IcoPath = Application.ExecutablePath;
            info.Description = "工程资料文件";
            string typeName = "ZenviLio.Pritatra.jrzl";
            try
            {
                // The keys go under HKEY_CURRENT_USER\Software\Classes, which Windows merges into
                // the classes root for the current user only, so no administrator rights are
                // needed.
                using (RegistryKey classes = Registry.CurrentUser.CreateSubKey("Software\\Classes"))
                {
                    using (RegistryKey ext = classes.CreateSubKey(info.ExtendName))
                    {
                        // The extension key's default value names the ProgID written below; the
                        // shell follows it to find the icon and the open command.
                        ext.SetValue("", typeName);
                    }
                    using (RegistryKey type = classes.CreateSubKey(typeName))
                    {
                        type.SetValue("", info.Description);
                        using (RegistryKey icon = type.CreateSubKey("DefaultIcon"))
                        {
                            // ",0" selects the first icon resource inside the executable.
                            icon.SetValue("", info.IcoPath + ",0");
                        }
                        using (RegistryKey command = type.CreateSubKey("shell\\open\\command"))
                        {
                            // The quotes keep paths with spaces whole. The shell replaces %1 with
                            // the double-clicked file, which Program.Main hands to the main frame
                            // as FilePath.
                            command.SetValue("", string.Format("\"{0}\" \"%1\"", info.ExePath));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any registry failure is logged and swallowed, and keys written before the
                // failure stay in place.
                Log.GetInstance().Error(ex);
            }
        }

        #endregion

        #region 权限、加解密

        /// <summary>
        /// 是否拥有全部权限（打印、批量打印、导出）
        /// </summary>
        public static bool IsRightFull(UserRightType right)
        {
            // Only RightFull and Admin count; every other value returns false.
            return right == UserRightType.RightFull || right == UserRightType.Admin;
        }

        /// <summary>
        /// 加密：UTF-8 字节与密钥循环异或后转为 Base64；空串加密后仍为空串
        /// </summary>
        public static string Encrypt(string text, string key)
        {
            // Null or empty text returns an empty string before the key is used, so an empty value
            // round-trips through Encrypt and Decrypt.
            if (string.IsNullOrEmpty(text)) return string.Empty;
            // XorKey undoes itself when applied twice. For example, a text byte 0x41 XOR a key
            // byte 0x0F gives 0x4E, and XOR with 0x0F again restores 0x41; Base64 only makes the
            // bytes storable as text.
            return Convert.ToBase64String(XorKey(Encoding.UTF8.GetBytes(text), key));
        }

        /// <summary>
        /// 解密，Encrypt 的逆运算
        /// </summary>
        public static string Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            // Text that is not valid Base64 throws FormatException. Bytes that do not form valid
            // UTF-8 come back as replacement characters rather than an error.
            return Encoding.UTF8.GetString(XorKey(Convert.FromBase64String(text), key));
        }

        private static byte[] XorKey(byte[] bytes, string key)
        {
            // The key repeats over the data: with a 3-byte key, data byte 7 uses key byte 7 % 3 =
            // 1. The key's byte length is the divisor, so the key must not be empty.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            for (int i = 0; i < bytes.Length; i++)
            {
                // The array is changed in place and returned; both callers pass arrays freshly
                // made by Encoding or Convert.
                bytes[i] ^= keyBytes[i % keyBytes.Length];
            }
            return bytes;
        }

        #endregion

        #region 压缩、字节、流、文件、图片

        /// <summary>
        /// GZip 压缩
        /// </summary>
        public static byte[] Compress(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                {
                    zip.Write(bytes, 0, bytes.Length);
                }
                // ToArray runs after the GZipStream's using block because disposing that stream
                // writes the last compressed block and the GZip footer. ToArray still works on the
                // MemoryStream even though the GZipStream closed it.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// GZip 解压
        /// </summary>
        public static byte[] Decompress(byte[] bytes)
        {
            // The GZipStream owns the inner MemoryStream and disposes it. Input that is not GZip
            // data raises InvalidDataException while reading.
            using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
            {
                // A GZip stream cannot seek, so Stream2ByteArray reads it as it is without
                // touching Position.
                return Stream2ByteArray(zip);
            }
        }

        /// <summary>
        /// 流的全部内容（可定位的流从头读起）
        /// </summary>
        public static byte[] Stream2ByteArray(Stream stream)
        {
            // Seekable streams are rewound, so the result is the whole content even after earlier
            // reads; a non-seekable stream yields only what remains. The stream is left open and,
            // if seekable, positioned at its end.
            if (stream.CanSeek) stream.Position = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static MemoryStream ByteArray2Stream(byte[] bytes)
        {
            return new MemoryStream(bytes);
        }

        public static byte[] File2ByteArray(string fileName)
        {
            return File.ReadAllBytes(fileName);
        }

        public static void ByteArray2File(byte[] bytes, string fileName)
        {
            File.WriteAllBytes(fileName, bytes);
        }

        /// <summary>
        /// 写入一个该类型的临时文件，返回文件名
        /// </summary>
        public static string ByteArray2File(byte[] bytes, TableObjectFileType fileType)
        {
            string fileName = GetTempFileName(fileType, string.Empty);
            File.WriteAllBytes(fileName, bytes);
            return fileName;
        }

        public static Image ByteArray2Image(byte[] bytes)
        {
            // Null or empty input returns null before GDI+ is asked to decode anything.
            if (bytes == null || bytes.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                // GDI+ needs the source stream alive for as long as an image loaded from it is
                // used. Copying into a new Bitmap detaches the result, so the MemoryStream can be
                // disposed here.
                return new Bitmap(Image.FromStream(ms));
            }
        }

        public static byte[] Image2ByteArray(Image image)
        {
            if (image == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                // The output is always PNG bytes, whatever the source image's format;
                // ByteArray2Image reads them back.
                new Bitmap(image).Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        public static void ClearMemory()
        {
            GC.Collect();
            // WaitForPendingFinalizers blocks until the finalizers queued by the collection above
            // have run, so their resources are released before the method returns.
            GC.WaitForPendingFinalizers();
        }

        #endregion

        #region 文本、日期、单位

        /// <summary>
        /// 第一个分隔符之后的文字；没有分隔符时返回原文
        /// </summary>
        public static string GetAfterFirstCharString(string text, string separator)
        {
            // Ordinal comparison matches the separator character by character. For example,
            // "A,B,C" with "," gives "B,C", and an empty separator is found at index 0, so the
            // text returns unchanged.
            int index = text.IndexOf(separator, StringComparison.Ordinal);
            return index < 0 ? text : text.Substring(index + separator.Length);
        }

        /// <summary>
        /// 去掉名称前的编号，如 "1.2 土方开挖" → "土方开挖"
        /// </summary>
        public static string RemoveNumberPrefix(string text)
        {
            // The pattern strips one leading run of whitespace, ASCII or full-width digits, ASCII
            // or full-width dots, 、 and hyphens, so "３、说明" gives "说明". Digits that begin the name
            // itself also go, so "3号楼" gives "号楼", and text made only of such characters becomes
            // empty.
            return Regex.Replace(text, @"^[\s\d０-９.．、\-]+", string.Empty);
        }

        public static string GetLongDatetime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 单元格标记（"类型,编码"）的绑定类型
        /// </summary>
        public static CellBindType GetCellBindType(string tag)
        {
            int kind;
            // Only the part before the first comma is parsed, and a tag without a comma is parsed
            // whole. A part that is not an integer leaves kind at 0, so "x,5" gives
            // (CellBindType)0.
            int.TryParse(tag.Split(',')[0], out kind);
            // The cast does not check that the number is a defined member, so "99,A" yields the
            // value 99.
            return (CellBindType)kind;
        }

        /// <summary>
        /// 毫米 → 百分之一英寸
        /// </summary>
        public static double MillimetersToInchP100(double millimeters)
        {
            // There are 25.4 mm per inch: 210 mm / 25.4 × 100 ≈ 826.8, close to the 827
            // GetPaperSize uses for the A4 width.
            return millimeters / 25.4 * 100;
        }

        public static double InchP100ToMillimeters(double inchP100)
        {
            // This is the inverse conversion: 1169 hundredths of an inch × 25.4 / 100 ≈ 296.9 mm.
            return inchP100 * 25.4 / 100;
        }

        /// <summary>
        /// 毫米 → 屏幕像素（与行高、列宽比较）
        /// </summary>
        public static float MillimetersToPixels100(float millimeters, bool isWidth)
        {
            // A Graphics for the null window handle reports the desktop's DPI, read separately for
            // width and height. For example, at 96 DPI, 25.4 mm gives 96 pixels.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return millimeters / 25.4f * (isWidth ? g.DpiX : g.DpiY);
            }
        }

        #endregion

        #region 打印机

        /// <summary>
        /// 默认打印机的纸张；没有打印机时按标准尺寸给出
        /// </summary>
        public static PaperSize GetPaperSize(string paperName)
        {
            try
            {
                // new PrinterSettings() describes the default printer, so only that printer's
                // paper list is searched. Any exception while reading it is logged, and the
                // fallback below is used.
                foreach (PaperSize size in new PrinterSettings().PaperSizes)
                {
                    // A size matches by its driver name or by its PaperKind name, so "A4" finds a
                    // size with Kind A4 even if the driver names it differently. The first match
                    // wins.
                    if (size.PaperName == paperName || size.Kind.ToString() == paperName) return size;
                }
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
            // Fallback sizes are in hundredths of an inch: 1169 × 1654 ≈ 297 × 420 mm for A3, and
            // 827 × 1169 ≈ 210 × 297 mm for A4. Any other unmatched name returns null.
            if (paperName == "A3") return new PaperSize("A3", 1169, 1654);
            if (paperName == "A4") return new PaperSize("A4", 827, 1169);
            return null;
        }

        /// <summary>
        /// 把本机打印机填入下拉框，并选中默认打印机
        /// </summary>
        public static void LoadPrinter(Form form, ComboBox comboBox)
        {
            comboBox.Items.Clear();
            try
            {
                // InstalledPrinters yields printer names, so the items are plain strings and the
                // default printer's name can be matched with Contains.
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    comboBox.Items.Add(printer);
                }
                string defaultPrinter = new PrinterSettings().PrinterName;
                // The default printer is selected only when it is in the list and the box's text
                // is empty. A failure while enumerating is logged and keeps the items added before
                // it.
                if (comboBox.Text == string.Empty && comboBox.Items.Contains(defaultPrinter))
                {
                    comboBox.SelectedItem = defaultPrinter;
                }
            }
            catch (Exception ex)
            {
                Log.GetInstance().Error(ex);
            }
        }

        #endregion

        #region 界面（可从其它线程调用）

        public static void SetControlText(Control control, string text)
        {
            Invoke(control, () => control.Text = text);
        }

        public static void SetControlWidth(Control control, int width)
        {
            Invoke(control, () => control.Width = width);
        }

        public static void SetControlParent(Control control, Control parent)
        {
            Invoke(control, () => control.Parent = parent);
        }

        public static void SetControlEnabled(Control control, bool enabled)
        {
            Invoke(control, () => control.Enabled = enabled);
        }

        public static void SetCursor(Control control, Cursor cursor)
        {
            Invoke(control, () => control.Cursor = cursor);
        }

        private static void Invoke(Control control, Action action)
        {
            // Off the UI thread, Control.Invoke marshals the action and blocks the caller until it
            // has run; on the UI thread the action runs directly. Every setter above is therefore
            // synchronous either way.
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// 把换行分隔的选项填入列表
        /// </summary>
        public static void BindListView(string content, ListView listView)
        {
            listView.Items.Clear();
            // One untitled column is added only when none exists, so that a Details view has a
            // column to show the items in.
            if (listView.Columns.Count == 0) listView.Columns.Add(string.Empty);
            // CRLF is reduced to LF before splitting, so both line-ending styles give the same
            // items. An empty string gives one empty item, and a trailing newline adds an empty
            // last item.
            foreach (string line in content.Replace("\r\n", "\n").Split('\n'))
            {
                listView.Items.Add(line);
            }
        }

        #endregion

        #region 树节点

        /// <summary>
        /// 复制节点本身（不含子节点），副本的 Tag 指向原节点
        /// </summary>
        public static TreeNode CopyNode(TreeNode node)
        {
            TreeNode copy = new TreeNode(node.Text);
            copy.Name = node.Name;
            // Tag holds the original node, not the original's Tag, so code working on a copy can
            // reach the source node and its data.
            copy.Tag = node;
            copy.ImageIndex = node.ImageIndex;
            copy.SelectedImageIndex = node.SelectedImageIndex;
            return copy;
        }

        /// <summary>
        /// 把 source 的全部子节点复制到 target 下
        /// </summary>
        public static void CopySubTreeNode(TreeNode source, TreeNode target)
        {
            foreach (TreeNode child in source.Nodes)
            {
                TreeNode copy = CopyNode(child);
                target.Nodes.Add(copy);
                // The walk is depth-first: each copy is attached before its own children are
                // copied into it, so target ends with a full mirror of source's subtree. Every
                // copy points back to its original through Tag, and source itself is not copied.
                CopySubTreeNode(child, copy);
            }
        }

        /// <summary>
        /// 按节点文字排序
        /// </summary>
        public static void SoftTreeView(TreeView treeView)
        {
            // TreeView.Sort orders the nodes at every level, using TreeViewNodeSorter when one is
            // set and alphabetical text order otherwise.
            treeView.Sort();
        }

        /// <summary>
        /// 节点是否在“附录”之下
        /// </summary>
        public static bool IsAddendumNode(TreeNode node)
        {
            // The walk starts at the node itself, so a node whose own text contains 附录 counts, as
            // does any node beneath one. The test is a substring match.
            for (TreeNode n = node; n != null; n = n.Parent)
            {
                if (n.Text.Contains("附录")) return true;
            }
            return false;
        }

        /// <summary>
        /// 新表格的名称：同级已有同名表格时加上序号，如 "施工日志(2)"
        /// </summary>
        public static string GetNewTableName2(TreeNode node, string text)
        {
            // When the node's ImageIndex is 4 or 16 and it has a parent, names are checked among
            // its siblings; otherwise they are checked among its own children.
            TreeNodeCollection siblings = (node.ImageIndex == 4 || node.ImageIndex == 16) && node.Parent != null ? node.Parent.Nodes : node.Nodes;
            string name = text;
            // Numbering starts at 2 and rises until a name is free. For example, with siblings
            // 施工日志 and 施工日志(2), the text 施工日志 yields 施工日志(3). Comparison is exact and
            // case-sensitive.
            for (int i = 2; ContainsText(siblings, name); i++)
            {
                name = string.Format("{0}({1})", text, i);
            }
            return name;
        }

        /// <summary>
        /// Only the direct children in the collection are scanned, not deeper levels.
        /// </summary>
        private static bool ContainsText(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return true;
            }
            return false;
        }

        #endregion
    }
}
