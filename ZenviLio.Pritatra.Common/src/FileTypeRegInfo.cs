/*
 * Holds one file extension with its icon path, executable path and a description that has a fixed
 * default.
 */
namespace ZenviLio.Pritatra.Common
{
    public class FileTypeRegInfo
    {
        public string ExtendName;
        public string IcoPath;
        public string ExePath;
        public string Description = "this is zl file";

        public FileTypeRegInfo()
        {
            
        }
        public FileTypeRegInfo(string extendName)
        {
            ExtendName = extendName;
        }
    }
}
