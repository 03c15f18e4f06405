// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmNewTable : BForm
    {
        public frmNewTable(string caption, NewTableEventArgs e) { }
        public string TempletText { get; set; }
        public string[] TableNames { get; private set; }
    }
}
