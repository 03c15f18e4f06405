// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmInput : BForm
    {
        public frmInput(string caption, string text) { }
        public string ReturnText { get; private set; }
        public void SetPasswordChar(char c) { }
    }
}
