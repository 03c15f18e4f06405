// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class MyEditorControl : System.Windows.Forms.TextBox
    {
    }
}
