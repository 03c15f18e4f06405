// SKELETON — to be written
namespace ZenviLio.Pritatra.Business
{
    public class frmNewEngineer : BForm
    {
        public frmNewEngineer(ZenviLio.Pritatra.Data.IDataBase library, ZenviLio.Pritatra.Data.IDataBase local) { }
        public ZenviLio.Pritatra.Data.IDataBase IDBDataFile { get; private set; }
        public EngineerInfo EnginInfo { get; private set; }
        public string EngineerPassword { get; private set; }
        public string LibraryID { get; private set; }
        public string EngineerName { get; private set; }
        public string EngineerNO { get; private set; }
    }
}
