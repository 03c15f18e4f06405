// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmESignature : BForm
    {
        public frmESignature(ZenviLio.Pritatra.Data.IDataBase db) { }
        public LocalSystemSet SystemSet { get; set; }
        public void EnabledSignnature() { }
        public System.Drawing.Image SignnatureImage { get; private set; }
    }
}
