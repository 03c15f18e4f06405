// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmInsertSingleCode : BForm
    {
        public string TableNO { get; set; }
        public string ImagePath { get; set; }
    }
}
