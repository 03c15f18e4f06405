/*
 * Gives managed code typed access to a native diametric-dimension object through a dual COM
 * interface. The runtime implements every member by forwarding to the COM object, keyed by vtable
 * slot for early binding and by DispId for IDispatch. Geometric inputs and outputs pass as
 * VARIANTs, and extended data and extension dictionaries pass as interface pointers. Dimension
 * variables are read and written through value-kind-specific pairs keyed by an integer code,
 * followed by a block recompute.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declaration order here is the vtable order the native object expects, which is why the
    /// inherited members are listed again. Adding a member anywhere but the end changes the slot
    /// every later member calls.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("A31C3F3F-9B54-4028-8972-B98F3D78E0D4")]
    public interface ITorteTiaDimDiametric : ITorteTiaDimension
    {
        /// <summary>
        /// The DispId ranges identify the member to late-bound callers, and early-bound calls
        /// ignore them and use slot position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        void Erase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)] [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// In a COM interface method, a bool marshals as VARIANT_BOOL by default, since this
        /// parameter declares no other marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)]
        void Highlight([In] bool isHighlight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000f)] [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040010)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// The angle is passed as a raw double, and its unit is whatever the native object expects,
        /// because no conversion happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040011)]
        void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040012)]
        void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040013)]
        void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        /// <summary>
        /// The matrix is one VARIANT, so any boxed array reaches the native side unchecked. A shape
        /// it refuses surfaces as a COM exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040014)]
        void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040015)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)] [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040017)] [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)]
        void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050018)]
        int GetDimVarInt([In] int iType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050019)]
        void SetDimVarInt([In] int iType, [In] int iValue);
        /// <summary>
        /// The double accessors use the same integer codes as the int, string and object-id
        /// accessors. Pick the pair that matches the variable's kind.
        /// </summary>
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
        /// <summary>
        /// The id is a plain 32-bit int, the same kind GetDimVarObjectId returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005001f)]
        void SetDimVarObjectId([In] int iType, [In] int lId);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050020)]
        void RecomputeDimBlock([In] bool forceUpdate);
    }
}
