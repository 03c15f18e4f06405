/*
 * Declares managed wrappers for five creatable COM classes: a linetype table, its iterator, a
 * linetype record, a multi-line text entity and a line. Each class carries its CLSID in Guid, so
 * `new` asks COM to create the object. Every member is an extern InternalCall with no managed
 * body, and the runtime forwards each call to the COM object by its DispId. Strings cross as BSTR,
 * while points, matrices and arrays cross as VARIANTs held in object. The table returns records
 * from Add and GetAt and an iterator from NewIterator, and the iterator's GetRecord returns
 * records, so callers reach records through the table or the iterator.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Close, Erase and GetExtensionDictionary use DispIds 0x60030004 to 0x60030006, the same ids
    /// as in the record, MText and line classes. The table's own members start at 0x60050000.
    /// </summary>
    [ComImport, Guid("5BC50738-F3F8-4A14-82F8-9BD28EE6B56F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaLinetypeTableClass : ITorteTiaLinetypeTable, TorteTiaLinetypeTable
    {
        /// <summary>
        /// None of the members in these classes sets PreserveSig, so a failing HRESULT from the COM
        /// call surfaces as an exception rather than a return code, and a return value is the COM
        /// method's retval.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Erase();
        /// <summary>
        /// MarshalAs Interface delivers the result as a COM interface pointer typed as
        /// TorteTiaDictionary, not as a late-bound IDispatch object.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// The name goes across as a BSTR, and the new record comes back typed by interface.
        /// </summary>
        [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaLinetypeTableRecord Add([In, MarshalAs(UnmanagedType.BStr)] string pszName);
        [DispId(0x60050001), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaLinetypeTableIterator NewIterator();
        /// <summary>
        /// isGetErased is optional with a default of false, so a C# call GetAt(name) sends false,
        /// and a caller must pass true explicitly to set the flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60050002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TorteTiaLinetypeTableRecord GetAt([In, MarshalAs(UnmanagedType.BStr)] string pName, [In, Optional, DefaultParameterValue(false)] bool isGetErased);
        /// <summary>
        /// The bool result uses the default COM interop marshalling for bool, VARIANT_BOOL, and the
        /// name takes the same BSTR form as in GetAt.
        /// </summary>
        [DispId(0x60050003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// Its four members use DispIds 0x60020000 to 0x60020003 and none of the shared 0x6003 ids, so
    /// this class declares no Close, Erase or GetExtensionDictionary.
    /// </summary>
    [ComImport, Guid("E1AFD6B8-91DA-4B50-BED2-750A4F78EF75"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaLinetypeTableIteratorClass : ITorteTiaLinetypeTableIterator, TorteTiaLinetypeTableIterator
    {
        /// <summary>
        /// Both flags default to true, so Start() from C# is sent as Start(true, true).
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Start([In, Optional, DefaultParameterValue(true)] bool atBeginning, [In, Optional, DefaultParameterValue(true)] bool skipDeleted);
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Done();
        /// <summary>
        /// Step() from C# sends forward = true and skipDeleted = true. A caller that passed
        /// skipDeleted = false to Start must pass it again here, because each call takes the flag
        /// on its own.
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Step([In, Optional, DefaultParameterValue(true)] bool forward, [In, Optional, DefaultParameterValue(true)] bool skipDeleted);
        /// <summary>
        /// Returns the record as a typed interface, the same type that the table's Add and GetAt
        /// return.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaLinetypeTableRecord GetRecord();
    }

    /// <summary>
    /// Apart from the three shared 0x6003 members, all members are index-based getter and setter
    /// pairs with DispIds from 0x60050006 upward.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("78CADAE6-EF89-45CD-BF9C-42C5132BE6EA"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TorteTiaLinetypeTableRecordClass : ITorteTiaLinetypeTableRecord, TorteTiaLinetypeTableRecord
    {
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Erase();
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// Managed code does not check the index before the COM call. The getter and
        /// SetDashLengthAt at the next DispId address the same index.
        /// </summary>
        [DispId(0x60050006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double DashLengthAt([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60050007)]
        public virtual extern void SetDashLengthAt([In] int index, [In] double dLen);
        [DispId(0x60050008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ShapeStyleAt([In] int index);
        /// <summary>
        /// This setter for ShapeStyleAt is declared with a lowercase first letter, unlike its
        /// siblings, and C# callers must use that exact spelling.
        /// </summary>
        [DispId(0x60050009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setShapeStyleAt([In] int index, [In] int lId);
        [DispId(0x6005000a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ShapeNumberAt([In] int index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005000b)]
        public virtual extern void SetShapeNumberAt([In] int index, [In] int lNumber);
        /// <summary>
        /// The offset comes back as a VARIANT unpacked into object, and the COM side decides its
        /// concrete type, so callers should check it before casting.
        /// </summary>
        [DispId(0x6005000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ShapeOffsetAt([In] int index);
        /// <summary>
        /// The offset is sent as a VARIANT, and a null object marshals as an empty VARIANT.
        /// </summary>
        [DispId(0x6005000d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShapeOffsetAt([In] int index, [In, MarshalAs(UnmanagedType.Struct)] object offset);
        /// <summary>
        /// The bool result marshals as VARIANT_BOOL, and SetShapeIsUcsOrientedAt writes the same
        /// index.
        /// </summary>
        [DispId(0x60050010), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ShapeIsUcsOrientedAt([In] int index);
        [DispId(0x60050011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShapeIsUcsOrientedAt([In] int index, [In] bool isUcsOriented);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050012)]
        public virtual extern double ShapeRotationAt([In] int index);
        [DispId(0x60050013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetShapeRotationAt([In] int index, [In] double dRotation);
        /// <summary>
        /// The text returns as a BSTR, and a null BSTR arrives as a null string, so callers should
        /// handle null as well as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050014)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string TextAt([In] int index);
        /// <summary>
        /// pszText is sent as a BSTR, and a null string marshals as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050015)]
        public virtual extern void SetTextAt([In] int index, [In, MarshalAs(UnmanagedType.BStr)] string pszText);
    }

    /// <summary>
    /// Multi-line text entity coclass. The entity members use DispIds 0x6004000e to 0x60040018,
    /// which TorteTiaLineClass also uses, so both classes share one entity interface layout.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E322E0CF-6B96-4C32-8F81-0E1772F2B57F"), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaMTextClass : ITorteTiaMText, TorteTiaMText
    {
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Erase();
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        [DispId(0x6004000e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Highlight([In] bool isHighlight);
        /// <summary>
        /// The copy is returned as a late-bound IDispatch object rather than a typed interface, so
        /// callers must cast it or use dynamic to reach its members.
        /// </summary>
        [DispId(0x6004000f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        /// <summary>
        /// Both points are passed as VARIANTs, so any object the COM side accepts as a point can be
        /// supplied, and no managed check applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040010)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040011)]
        public virtual extern void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040013)]
        public virtual extern void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Both corners come back through out VARIANTs. If the call fails, an exception is thrown,
        /// and the out values should not be used.
        /// </summary>
        [DispId(0x60040015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoundingBox([Out, MarshalAs(UnmanagedType.Struct)] out object minPoint, [Out, MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// The other entity is passed as IDispatch, so any COM object with a dispatch interface is
        /// accepted. exOption carries the type library alias MCAD_McExtendOption, and the result
        /// VARIANT holds whatever the COM side returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        /// <summary>
        /// The application name is sent as a BSTR, and the result is a TorteTiaResbuf interface.
        /// </summary>
        [DispId(0x60040017), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        /// <summary>
        /// Unlike GetXData, this method takes no application-name argument, only the resbuf
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)]
        public virtual extern void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// Alongside the shared 0x6003 and 0x6004 ids, its curve members run from 0x60050000 to
    /// 0x60050013. The class is declared with the same attribute set as TorteTiaMTextClass.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("BF3D1C55-1FF1-4B05-A6E2-D8F4CA99FA4F")]
    public class TorteTiaLineClass : ITorteTiaLine, TorteTiaLine
    {
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Erase();
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000e)]
        public virtual extern void Highlight([In] bool isHighlight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6004000f)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040010)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(0x60040011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [DispId(0x60040012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(0x60040013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        [DispId(0x60040014), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(0x60040015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoundingBox([Out, MarshalAs(UnmanagedType.Struct)] out object minPoint, [Out, MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040016)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60040018)]
        public virtual extern void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        /// <summary>
        /// The curve members from here down report their result in a bool retval and return values
        /// through out parameters.
        /// </summary>
        [DispId(0x60050000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsClosed();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050001)]
        public virtual extern double GetStartParam();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050002)]
        public virtual extern double GetEndParam();
        [DispId(0x60050003), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetStartPoint();
        [DispId(0x60050004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetEndPoint();
        /// <summary>
        /// pPoint comes back as a VARIANT through the out parameter. The bool retval is separate
        /// from the HRESULT, which throws on failure.
        /// </summary>
        [DispId(0x60050005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPointAtParam([In] double dParam, [Out, MarshalAs(UnmanagedType.Struct)] out object pPoint);
        /// <summary>
        /// `out double` without [Out] still marshals as an out parameter, because C# out implies
        /// that direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050006)]
        public virtual extern bool GetParamAtPoint([In, MarshalAs(UnmanagedType.Struct)] object point, out double pParam);
        /// <summary>
        /// GetDistAtParam and GetParamAtDist exchange a parameter value and a distance through a
        /// bool retval and an out double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050007)]
        public virtual extern bool GetDistAtParam([In] double dParam, out double pDis);
        [DispId(0x60050008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetParamAtDist([In] double dDis, out double pParam);
        [DispId(0x60050009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDistAtPoint([In, MarshalAs(UnmanagedType.Struct)] object point, out double pDis);
        /// <summary>
        /// This overload takes a parameter value, while GetFirstDeriv2 at the next DispId takes a
        /// point. Both return the derivative as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005000a)]
        public virtual extern bool GetFirstDeriv([In] double dParam, [Out, MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005000b)]
        public virtual extern bool GetFirstDeriv2([In, MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct), Out] out object pFirstDeriv);
        /// <summary>
        /// This method mirrors GetFirstDeriv: it takes a parameter value, while GetSecondDeriv2
        /// takes a point.
        /// </summary>
        [DispId(0x6005000c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetSecondDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct), Out] out object pSecDeriv);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6005000d)]
        public virtual extern bool GetSecondDeriv2([In, MarshalAs(UnmanagedType.Struct)] object point, [Out, MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        /// <summary>
        /// isExtend is sent as a plain bool, and the point on the curve comes back through an out
        /// VARIANT.
        /// </summary>
        [DispId(0x6005000e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetClosestPointTo([In, MarshalAs(UnmanagedType.Struct)] object givenPnt, [In] bool isExtend, [Out, MarshalAs(UnmanagedType.Struct)] out object pPointOnCurve);
        [DispId(0x6005000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPointAtDist([In] double dDis, [MarshalAs(UnmanagedType.Struct), Out] out object pPoint);
        /// <summary>
        /// ptOffsetRef is sent as a VARIANT, and aryNewId comes back as a VARIANT whose element
        /// type the COM side decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60050010)]
        public virtual extern bool OffsetCurves([In] double dOffsetDist, [In, MarshalAs(UnmanagedType.Struct)] object ptOffsetRef, [Out, MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        /// <summary>
        /// The split parameters are sent as a VARIANT, so callers must pack them into a form the
        /// COM side accepts. The new ids return the same way as in OffsetCurves.
        /// </summary>
        [DispId(0x60050011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SplitCurves([In, MarshalAs(UnmanagedType.Struct)] object aryParam, [Out, MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        [DispId(0x60050012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetArea(out double pArea);
        /// <summary>
        /// dApproxEps is sent as a plain double, and the samples come back as a TorteTiaPoints
        /// interface rather than a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60050013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TorteTiaPoints GetSamplePoints([In] double dApproxEps);
    }
}
