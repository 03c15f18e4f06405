/*
 * Declares the COM contract through which managed code drives an angular-dimension object
 * implemented natively. Each call is routed by the runtime to the COM object, early-bound by
 * vtable position or late-bound through IDispatch by DispId. Geometry arguments travel as
 * VARIANTs, names as BSTRs, and related objects as interface pointers. Beyond the members shared
 * with other entities, it exposes typed accessors for dimension variables and a recompute call.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Inherited members are repeated in vtable order because interop ignores base-interface layout
    /// when building this interface's vtable. Keep this list in step with the other dimension
    /// interfaces that share these DispIds.
    /// </summary>
    [ComImport, Guid("A789EDDD-1D91-4587-A9EF-B4DADDF80E25"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITorteTiaDimAngular : ITorteTiaDimension
    {
        /// <summary>
        /// Every member has InternalCall and no body, so its behavior lives entirely in the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void Erase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)]
        void Highlight([In] bool isHighlight);
        /// <summary>
        /// The new object comes back as an IDispatch reference boxed in object. Callers cast it to
        /// a specific interface or call it late-bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000f)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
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
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// The other entity is passed as IDispatch, and the enum chooses how extension is applied.
        /// Found points return as a single VARIANT, which the caller unboxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)] [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        /// <summary>
        /// Extended data is looked up by an application name sent as a BSTR and returned as a
        /// resbuf interface. SetXData writes the same kind of object back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040017)] [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)]
        void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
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
        /// <summary>
        /// Object ids travel as 32-bit ints in both directions, matching SetDimVarObjectId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001e)]
        int GetDimVarObjectId([In] int iType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001f)]
        void SetDimVarObjectId([In] int iType, [In] int lId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050020)]
        void RecomputeDimBlock([In] bool forceUpdate);
    }
}
