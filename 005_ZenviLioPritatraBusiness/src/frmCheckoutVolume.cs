// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmCheckoutVolume : BForm
    {
        public int DuyBase { get; set; }
        public int AloneBase { get; set; }
        public int BaseSlot { get; set; }
    }
}
