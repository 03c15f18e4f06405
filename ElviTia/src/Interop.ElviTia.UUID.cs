/*
 * Declares three COM interfaces that let managed code drive native drawing objects: a polyline
 * with curve queries and per-vertex editing, a raster image with an orientation, and a raster
 * image definition. Each is marked ComImport, so the runtime supplies a wrapper and every call is
 * forwarded to the native object; no C# body runs. Points, matrices and arrays travel as VARIANTs
 * boxed in object, names as BSTRs, and related objects as interface pointers. All three start with
 * Close, Erase and GetExtensionDictionary. The two entity interfaces then repeat the same block of
 * transform and extended-data methods before adding their own members.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The vtable slots of a ComImport interface come only from the members declared on it, in
    /// declaration order, so the inherited curve and entity methods are declared again here.
    /// Reordering, removing or inserting any member shifts every later slot, and calls then reach
    /// the wrong native method. The DispIds serve callers that bind late through IDispatch.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10C0), Guid("AAEEA92C-511E-4ABE-A868-B7B898D6FC51")]
    public interface ITorteTiaPolyline : ITorteTiaCurve
    {
        /// <summary>
        /// Close carries the same DispId in all three interfaces, and every redeclared shared
        /// member keeps one id wherever it appears.
        /// </summary>
        [DispId(0x60030004)]
        void Close();
        [DispId(0x60030005)]
        void Erase();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030006)]
        TorteTiaDictionary GetExtensionDictionary();
        [DispId(0x6004000E)]
        void Highlight([In] bool isHighlight);
        /// <summary>
        /// The copy comes back as a bare IDispatch pointer in object, so it must be cast to a
        /// concrete interface before its typed members can be called.
        /// </summary>
        [DispId(0x6004000F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        [DispId(0x60040010)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(0x60040011)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [DispId(0x60040012)]
        void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(0x60040013)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        [DispId(0x60040014)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from any of these methods is raised as a
        /// COMException, and the out corners are not read.
        /// </summary>
        [DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// The whole intersection result comes back as one VARIANT. exOption is passed as a plain
        /// enum value, and ComAliasName only records its type-library name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60040016)]
        object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [ComAliasName("ElviTia.MCAD_McExtendOption"), In] MCAD_McExtendOption exOption);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60040017)]
        TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [DispId(0x60040018)]
        void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        [DispId(0x60050000)]
        bool IsClosed();
        [DispId(0x60050001)]
        double GetStartParam();
        [DispId(0x60050002)]
        double GetEndParam();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60050003)]
        object GetStartPoint();
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60050004)]
        object GetEndPoint();
        /// <summary>
        /// In query methods of this shape, the bool is the native method's own return value and is
        /// separate from the HRESULT, so a false result arrives without any exception.
        /// </summary>
        [DispId(0x60050005)]
        bool GetPointAtParam([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pPoint);
        [DispId(0x60050006)]
        bool GetParamAtPoint([In, MarshalAs(UnmanagedType.Struct)] object point, out double pParam);
        [DispId(0x60050007)]
        bool GetDistAtParam([In] double dParam, out double pDis);
        [DispId(0x60050008)]
        bool GetParamAtDist([In] double dDis, out double pParam);
        [DispId(0x60050009)]
        bool GetDistAtPoint([In, MarshalAs(UnmanagedType.Struct)] object point, out double pDis);
        [DispId(0x6005000A)]
        bool GetFirstDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        [DispId(0x6005000B)]
        bool GetFirstDeriv2([In, MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        [DispId(0x6005000C)]
        bool GetSecondDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        [DispId(0x6005000D)]
        bool GetSecondDeriv2([In, MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        [DispId(0x6005000E)]
        bool GetClosestPointTo([In, MarshalAs(UnmanagedType.Struct)] object givenPnt, [In] bool isExtend, [MarshalAs(UnmanagedType.Struct)] out object pPointOnCurve);
        [DispId(0x6005000F)]
        bool GetPointAtDist([In] double dDis, [MarshalAs(UnmanagedType.Struct)] out object pPoint);
        /// <summary>
        /// aryNewId comes back as a VARIANT-wrapped array, and the caller unboxes it from object.
        /// </summary>
        [DispId(0x60050010)]
        bool OffsetCurves([In] double dOffsetDist, [In, MarshalAs(UnmanagedType.Struct)] object ptOffsetRef, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        /// <summary>
        /// aryParam must be passed as a managed array boxed into object so it can be marshalled as
        /// a VARIANT.
        /// </summary>
        [DispId(0x60050011)]
        bool SplitCurves([In, MarshalAs(UnmanagedType.Struct)] object aryParam, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        [DispId(0x60050012)]
        bool GetArea(out double pArea);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60050013)]
        TorteTiaPoints GetSamplePoints([In] double dApproxEps);
        /// <summary>
        /// Callers may omit the last three arguments. The C# compiler then fills in 0.0 for bulge
        /// and -1.0 for each width from the DefaultParameterValue attributes.
        /// </summary>
        [DispId(0x6006000A)]
        void AddVertexAt([In, MarshalAs(UnmanagedType.Struct)] object point, [In, Optional, DefaultParameterValue(0.0)] double bulge, [In, Optional, DefaultParameterValue(-1.0)] double startWidth, [In, Optional, DefaultParameterValue(-1.0)] double endWidth);
        /// <summary>
        /// The index is passed straight through with no managed check, so any range handling
        /// happens on the native side.
        /// </summary>
        [DispId(0x6006000B)]
        void RemoveVertexAt([In] int index);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x6006000D)]
        object GetPointAt([In] int index);
        [DispId(0x6006000E)]
        double GetBulgeAt([In] int index);
        /// <summary>
        /// Both widths of one vertex come back from a single call, through two out doubles.
        /// </summary>
        [DispId(0x6006000F)]
        void GetWidthsAt([In] int index, out double pStartWidth, out double pEndWidth);
        [DispId(0x60060010)]
        void SetPointAt([In] int index, [In, MarshalAs(UnmanagedType.Struct)] object point);
        [DispId(0x60060011)]
        void SetBulgeAt([In] int index, [In] double bulge);
        [DispId(0x60060012)]
        void SetWidthsAt([In] int index, [In] double dStartWidth, [In] double dEndWidth);
    }

    /// <summary>
    /// The same redeclaration rule applies here. After the shared entity block, this interface adds
    /// only the two orientation members, which must stay last.
    /// </summary>
    [ComImport, Guid("1024545A-7280-4E50-979C-A6070ECBA47A"), TypeLibType((short) 0x10C0)]
    public interface ITorteTiaRasterImage : ITorteTiaEntity
    {
        [DispId(0x60030004)]
        void Close();
        [DispId(0x60030005)]
        void Erase();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030006)]
        TorteTiaDictionary GetExtensionDictionary();
        [DispId(0x6004000E)]
        void Highlight([In] bool isHighlight);
        [DispId(0x6004000F)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        [DispId(0x60040010)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(0x60040011)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [DispId(0x60040012)]
        void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(0x60040013)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        [DispId(0x60040014)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        [DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [ComAliasName("ElviTia.MCAD_McExtendOption"), In] MCAD_McExtendOption exOption);
        [DispId(0x60040017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [DispId(0x60040018)]
        void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        /// <summary>
        /// SetOrientation and GetOrientation take the same three VARIANT points in the same order:
        /// Origin, uCorner, vOnPlane.
        /// </summary>
        [DispId(0x60050000)]
        void SetOrientation([In, MarshalAs(UnmanagedType.Struct)] object Origin, [In, MarshalAs(UnmanagedType.Struct)] object uCorner, [In, MarshalAs(UnmanagedType.Struct)] object vOnPlane);
        [DispId(0x60050001)]
        void GetOrientation([MarshalAs(UnmanagedType.Struct)] out object Origin, [MarshalAs(UnmanagedType.Struct)] out object uCorner, [MarshalAs(UnmanagedType.Struct)] out object vOnPlane);
    }

    /// <summary>
    /// Declares only the three members shared with the other interfaces, in the same order and with
    /// the same DispIds. Its slots therefore line up with the first three slots of the other two
    /// interfaces.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10C0), Guid("81EE1C4F-7EDE-4617-8F7E-2B137F10BF5C")]
    public interface ITorteTiaRasterImageDef : ITorteTiaMcDbObject
    {
        [DispId(0x60030004)]
        void Close();
        [DispId(0x60030005)]
        void Erase();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030006)]
        TorteTiaDictionary GetExtensionDictionary();
    }
}
