// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmConnView : BForm
    {
        public frmConnView(FarPoint.Win.Spread.SheetView sheet) { }
    }
}
