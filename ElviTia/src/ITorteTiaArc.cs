/*
 * Declares the COM view of an arc so managed code can call an unmanaged object through it; nothing
 * here runs in .NET, and each method only maps to a vtable slot and a DispId. Base members are
 * repeated with new and keep their DispIds, and the curve queries follow. Points, vectors and
 * arrays travel as VARIANTs (object with UnmanagedType.Struct), so their layout is set by the
 * unmanaged side and not checked by the compiler.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Slots follow declaration order, so inserting, removing or reordering any member shifts every
    /// later method and sends calls to the wrong unmanaged function; DispIds matter only for
    /// late-bound IDispatch calls.
    /// </summary>
    [ComImport, Guid("850514AB-DC00-4174-9518-723E2FC40112"), TypeLibType((short) 0x10c0)]
    public interface ITorteTiaArc : ElviTia.ITorteTiaCurve
    {
        /// <summary>
        /// A ComImport interface gets no slots from the interfaces it extends, so these repeats
        /// occupy slots here; deleting them moves every later method to a lower slot.
        /// </summary>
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
        [DispId(0x60040014)]
        new void TransformBy([MarshalAs(UnmanagedType.Struct), In] object transformationMatrix);
        [DispId(0x60040015)]
        new void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// pIntersectObject goes across as an IDispatch pointer and the result returns as a
        /// VARIANT; ComAliasName keeps the type-library name of the enum.
        /// </summary>
        [DispId(0x60040016)][return: MarshalAs(UnmanagedType.Struct)]
        new object IntersectWith([MarshalAs(UnmanagedType.IDispatch), In] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] ElviTia.MCAD_McExtendOption exOption);
        [DispId(0x60040017)][return: MarshalAs(UnmanagedType.Interface)]
        new ElviTia.TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [DispId(0x60040018)]
        new void SetXData([In, MarshalAs(UnmanagedType.Interface)] ElviTia.TorteTiaResbuf pXData);
        /// <summary>
        /// bool without MarshalAs is marshaled as VARIANT_BOOL in COM interop.
        /// </summary>
        [DispId(0x60050000)]
        bool IsClosed();
        [DispId(0x60050001)]
        double GetStartParam();
        [DispId(0x60050002)]
        double GetEndParam();
        [DispId(0x60050003)][return: MarshalAs(UnmanagedType.Struct)]
        object GetStartPoint();
        [DispId(0x60050004)][return: MarshalAs(UnmanagedType.Struct)]
        object GetEndPoint();
        /// <summary>
        /// The point comes back through an out VARIANT while the bool is the method's own return
        /// value, so one call yields both.
        /// </summary>
        [DispId(0x60050005)]
        bool GetPointAtParam([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pPoint);
        [DispId(0x60050006)]
        bool GetParamAtPoint([MarshalAs(UnmanagedType.Struct), In] object point, out double pParam);
        [DispId(0x60050007)]
        bool GetDistAtParam([In] double dParam, out double pDis);
        [DispId(0x60050008)]
        bool GetParamAtDist([In] double dDis, out double pParam);
        [DispId(0x60050009)]
        bool GetDistAtPoint([MarshalAs(UnmanagedType.Struct), In] object point, out double pDis);
        [DispId(0x6005000a)]
        bool GetFirstDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        [DispId(0x6005000b)]
        bool GetFirstDeriv2([MarshalAs(UnmanagedType.Struct), In] object point, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        [DispId(0x6005000c)]
        bool GetSecondDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        [DispId(0x6005000d)]
        bool GetSecondDeriv2([MarshalAs(UnmanagedType.Struct), In] object point, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        [DispId(0x6005000e)]
        bool GetClosestPointTo([MarshalAs(UnmanagedType.Struct), In] object givenPnt, [In] bool isExtend, [MarshalAs(UnmanagedType.Struct)] out object pPointOnCurve);
        [DispId(0x6005000f)]
        bool GetPointAtDist([In] double dDis, [MarshalAs(UnmanagedType.Struct)] out object pPoint);
        [DispId(0x60050010)]
        bool OffsetCurves([In] double dOffsetDist, [MarshalAs(UnmanagedType.Struct), In] object ptOffsetRef, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        [DispId(0x60050011)]
        bool SplitCurves([MarshalAs(UnmanagedType.Struct), In] object aryParam, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        [DispId(0x60050012)]
        bool GetArea(out double pArea);
        /// <summary>
        /// Unlike the point queries, this returns a typed interface pointer rather than a VARIANT.
        /// </summary>
        [DispId(0x60050013)][return: MarshalAs(UnmanagedType.Interface)]
        ElviTia.TorteTiaPoints GetSamplePoints([In] double dApproxEps);
    }
}
