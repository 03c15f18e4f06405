// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class CaptureImageTool : System.Windows.Forms.Form
    {
        public System.Drawing.Image Image { get; private set; }
    }
}
