/*
 * Sets visual styles and text rendering before any window exists, creates the main frame, gives it
 * the first command-line argument as FilePath when there is one, then runs the message loop.
 */
using System;
using System.Windows.Forms;

namespace ZenviLio.Pritatra
{
    static class Program
    {
        /// <summary>
        /// 程序入口：第一个参数是要打开的工程文件（*.jrzl），如双击工程文件时
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainFrame frame = new mainFrame();
            if (args.Length > 0)
            {
                frame.FilePath = args[0];
            }
            Application.Run(frame);
        }
    }
}
