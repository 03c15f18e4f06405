namespace ZenviLio.Pritatra.Properties
{
    /// <summary>
    /// 强类型资源类：主窗口背景图和最近工程列表图标
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ZenviLio.Pritatra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap bg180316
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bg180316"); }
        }

        internal static global::System.Drawing.Bitmap logo32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("logo32"); }
        }
    }
}
