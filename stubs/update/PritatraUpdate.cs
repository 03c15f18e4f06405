// 替代品：升级服务器提供的升级安装程序。
// 真正的升级程序安装新版本；这里只提示已运行，不改动任何文件。
using System.Windows.Forms;

namespace ZenviLio.Pritatra.UpdateStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            MessageBox.Show("升级程序（替代品）已运行，没有安装任何内容。", "软件更新");
        }
    }
}
