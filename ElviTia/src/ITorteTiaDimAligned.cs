/*
 * Wraps a native COM object as an aligned-dimension entity for managed callers. The interface is
 * dual: callers reach the native object either through its vtable or through IDispatch by each
 * member's DispId, and the runtime supplies every method body. Points, matrices and intersection
 * results cross the boundary as VARIANTs boxed in object, strings as BSTRs, and dictionary and
 * extended-data objects as interface pointers. The members cover object lifetime, geometric edits,
 * extended data, and typed get/set pairs for dimension variables chosen by an integer code.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The base interface's members are declared again here because COM interop builds the vtable
    /// only from members written in this interface. Their order must match the native slot order,
    /// so inserting, removing or reordering a member moves every later early-bound call onto the
    /// wrong native method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("1AEAB63E-D91B-411C-A2FC-83E4500FB3C1")]
    public interface ITorteTiaDimAligned : ITorteTiaDimension
    {
        /// <summary>
        /// A bodiless InternalCall member forwards straight to the COM object. Its DispId is what a
        /// late-bound caller uses, so it must keep the value the type library assigns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void Erase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)]
        void Highlight([In] bool isHighlight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000f)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        /// <summary>
        /// Both points marshal as VARIANTs (UnmanagedType.Struct). The compiler accepts any boxed
        /// value here, and a shape the native side rejects fails only at run time as a COM
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040010)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040011)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040012)]
        void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040013)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040014)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Both corners are out VARIANTs that the native side fills in. The caller has to unbox
        /// them to read coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)] [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040017)] [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)]
        void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        /// <summary>
        /// The get/set pairs below all take one integer code that picks a dimension variable. Each
        /// pair handles one value kind: int, double, string or object id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050018)]
        int GetDimVarInt([In] int iType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050019)]
        void SetDimVarInt([In] int iType, [In] int iValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001a)]
        double GetDimVarDouble([In] int iType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001b)]
        void SetDimVarDouble([In] int iType, [In] double dValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001c)] [return: MarshalAs(UnmanagedType.BStr)]
        string GetDimVarString([In] int iType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001d)]
        void SetDimVarString([In] int iType, [In, MarshalAs(UnmanagedType.BStr)] string value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001e)]
        int GetDimVarObjectId([In] int iType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001f)]
        void SetDimVarObjectId([In] int iType, [In] int lId);
        /// <summary>
        /// The flag goes unchanged to the native object, and what a forced update does differently
        /// is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050020)]
        void RecomputeDimBlock([In] bool forceUpdate);
    }
}
