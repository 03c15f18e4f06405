// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmModifyRecord : BForm
    {
        public frmModifyRecord(DictOriginalRecord2GBTable dict) { Dict = dict; }
        public DictOriginalRecord2GBTable Dict { get; private set; }
    }
}
