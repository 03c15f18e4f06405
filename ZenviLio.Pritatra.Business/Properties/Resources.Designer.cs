namespace ZenviLio.Pritatra.Business.Properties
{
    /// <summary>
    /// 强类型资源类：树形单元格的展开、收起和根节点图标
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
                    resourceMan = new global::System.Resources.ResourceManager("ZenviLio.Pritatra.Business.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap add
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("add"); }
        }

        internal static global::System.Drawing.Bitmap subtract
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("subtract"); }
        }

        internal static global::System.Drawing.Bitmap root
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("root"); }
        }
    }
}
