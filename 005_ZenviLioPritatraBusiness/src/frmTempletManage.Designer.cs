// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    partial class frmTempletManage
    {
        private void InitializeComponent() { }
        private void LoadFont() { }
        private void Rename() { }
    }
}
