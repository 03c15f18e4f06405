/*
 * Declares the COM view of an attribute, extending ITorteTiaText and repeating with new the
 * inherited members, each with the same DispId used by ITorteTiaArc and the other entity
 * interfaces. It adds no members of its own, so what it gives callers is a distinct interface type
 * and Guid for the unmanaged attribute.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID asked of the COM object when casting to this type; member order
    /// fixes the vtable slots and must stay as written.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("169510F4-6902-4F4D-8760-6D2C2EBB1787")]
    public interface ITorteTiaAttribute : ElviTia.ITorteTiaText
    {
        [DispId(0x60030004)]
        new void Close();
        [DispId(0x60030005)]
        new void Erase();
        [DispId(0x60030006)][return: MarshalAs(UnmanagedType.Interface)]
        new ElviTia.TorteTiaDictionary GetExtensionDictionary();
        [DispId(0x6004000e)]
        new void Highlight([In] bool isHighlight);
        [DispId(0x6004000f)][return: MarshalAs(UnmanagedType.IDispatch)]
        new object Copy();
        [DispId(0x60040010)]
        new void Move([MarshalAs(UnmanagedType.Struct), In] object fromPoint, [MarshalAs(UnmanagedType.Struct), In] object toPoint);
        [DispId(0x60040011)]
        new void Rotate([MarshalAs(UnmanagedType.Struct), In] object basePoint, [In] double dRotationAngle);
        [DispId(0x60040012)]
        new void Mirror([MarshalAs(UnmanagedType.Struct), In] object point1, [MarshalAs(UnmanagedType.Struct), In] object point2);
        [DispId(0x60040013)]
        new void ScaleEntity([MarshalAs(UnmanagedType.Struct), In] object basePoint, [In] double dScaleFactor);
        /// <summary>
        /// Whether In comes before or after MarshalAs inside the brackets has no effect on
        /// marshaling.
        /// </summary>
        [DispId(0x60040014)]
        new void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(0x60040015)]
        new void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        [DispId(0x60040016)][return: MarshalAs(UnmanagedType.Struct)]
        new object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [ComAliasName("ElviTia.MCAD_McExtendOption"), In] ElviTia.MCAD_McExtendOption exOption);
        [DispId(0x60040017)][return: MarshalAs(UnmanagedType.Interface)]
        new ElviTia.TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [DispId(0x60040018)]
        new void SetXData([MarshalAs(UnmanagedType.Interface), In] ElviTia.TorteTiaResbuf pXData);
    }
}
