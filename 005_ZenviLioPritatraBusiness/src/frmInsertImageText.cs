// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmInsertImageText : BForm
    {
        public LocalSystemSet SystemSet { get; set; }
        public System.Drawing.Image GetImage() { return null; }
        public string GetText() { return null; }
    }
}
