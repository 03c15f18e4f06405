// 类型库中由各接口、组件类引用，但导出的互操作代码里缺少声明的类型。
// 它们在这里只作为签名中的类型名出现，项目代码不调用其成员。
namespace ElviTia
{
    // 基接口
    public interface ITorteTiaMcDbObject { }
    /// <summary>
    /// Like the interface above, these declare no members, so an object held through one of them
    /// can only be passed on or cast to another type.
    /// </summary>
    public interface ITorteTiaCurve { }
    public interface ITorteTiaDimension { }
    public interface ITorteTiaSymbolTable { }
    public interface ITorteTiaSymbolTableRecord { }
    // 已有组件类的 I 接口
    public interface ITorteTiaBlockReference { }
    public interface ITorteTiaBlockTable { }
    public interface ITorteTiaBlockTableIterator { }
    public interface ITorteTiaDimOrdinate { }
    public interface ITorteTiaDimRadial { }
    public interface ITorteTiaDimRotated { }
    public interface ITorteTiaDimStyleTable { }
    // 组件类接口
    public interface TorteTiaArc : ITorteTiaArc { }
    public interface TorteTiaAttribute : ITorteTiaAttribute { }
    public interface TorteTiaAttributeDefinition : ITorteTiaAttributeDefinition { }
    public interface TorteTiaBinStream : ITorteTiaBinStream { }
    public interface TorteTiaBlockTableRecordIterator : ITorteTiaBlockTableRecordIterator { }
    public interface TorteTiaEntity : ITorteTiaEntity { }
    public interface TorteTiaEntityImp : ITorteTiaEntityImp { }
    public interface TorteTiaHatch : ITorteTiaHatch { }
    public interface TorteTiaIdMapping : ITorteTiaIdMapping { }
    public interface TorteTiaLayerTable : ITorteTiaLayerTable { }
    public interface TorteTiaLayerTableIterator : ITorteTiaLayerTableIterator { }
    public interface TorteTiaLayerTableRecord : ITorteTiaLayerTableRecord { }
    public interface TorteTiaLayout : ITorteTiaLayout { }
    public interface TorteTiaLine : ITorteTiaLine { }
    public interface TorteTiaLinetypeTable : ITorteTiaLinetypeTable { }
    public interface TorteTiaLinetypeTableIterator : ITorteTiaLinetypeTableIterator { }
    public interface TorteTiaLinetypeTableRecord : ITorteTiaLinetypeTableRecord { }
    public interface TorteTiaMText : ITorteTiaMText { }
    public interface TorteTiaRay : ITorteTiaRay { }
    public interface TorteTiaResbuf : ITorteTiaResbuf { }
    public interface TorteTiaSelectionSet : ITorteTiaSelectionSet { }
    public interface TorteTiaService : ITorteTiaService { }
    public interface TorteTiaText : ITorteTiaText { }
    public interface TorteTiaTextStyleTable : ITorteTiaTextStyleTable { }
    public interface TorteTiaTextStyleTableIterator : ITorteTiaTextStyleTableIterator { }
    public interface TorteTiaTextStyleTableRecord : ITorteTiaTextStyleTableRecord { }
    public interface TorteTiaTolerance : ITorteTiaTolerance { }
    public interface TorteTiaTrace : ITorteTiaTrace { }
    public interface TorteTiaUiPrPoint : ITorteTiaUiPrPoint { }
    public interface TorteTiaUiPrString : ITorteTiaUiPrString { }
    public interface TorteTiaVector3d : ITorteTiaVector3d { }
    /// <summary>
    /// These seven pair with the empty I-interfaces declared above in this file, so neither half of
    /// each pair has any members.
    /// </summary>
    public interface TorteTiaBlockReference : ITorteTiaBlockReference { }
    public interface TorteTiaBlockTable : ITorteTiaBlockTable { }
    public interface TorteTiaBlockTableIterator : ITorteTiaBlockTableIterator { }
    public interface TorteTiaDimOrdinate : ITorteTiaDimOrdinate { }
    public interface TorteTiaDimRadial : ITorteTiaDimRadial { }
    public interface TorteTiaDimRotated : ITorteTiaDimRotated { }
    public interface TorteTiaDimStyleTable : ITorteTiaDimStyleTable { }
    /// <summary>
    /// Adds nothing to _DTorteTiaX, so all its members come from that base.
    /// </summary>
    public interface TorteTiaX : _DTorteTiaX { }
    // 只作参数、返回值类型的接口
    public interface TorteTiaBlockTableRecord { }
    public interface TorteTiaDatabase { }
    public interface TorteTiaDictionary { }
    public interface TorteTiaDimStyleTableIterator { }
    public interface TorteTiaDimStyleTableRecord { }
    public interface TorteTiaPoint { }
    public interface TorteTiaPoints { }
    // 控件事件接口
    public interface _DTorteTiaXEvents_Event { }
}
namespace ElviTia
{
    /// <summary>
    /// CAD 控件的注册接口（CADImageService 在创建控件前调用）。
    /// </summary>
    public interface TorteTiaApplication
    {
        /// <summary>
        /// All five arguments are plain strings bound by position, so the compiler cannot catch two
        /// of them passed in the wrong order.
        /// </summary>
        void InitTorteTiaOcx(string configFile, string userName, string companyName, string serial, string licenseKey);
    }
}
