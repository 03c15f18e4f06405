/*
 * Declares runtime-callable wrapper classes for COM coclasses. Each class is marked ComImport with
 * a class Guid, so constructing one with new asks COM to create that coclass. Every method is an
 * extern stub: the runtime supplies its body by forwarding the call through the matching COM
 * interface. The text, tolerance and trace classes share one block of entity members with
 * identical dispatch ids, and the trace class adds indexed point access. The style table hands out
 * record and iterator wrappers declared here, and the two prompt classes pair a go call that
 * returns a status with value and keyword accessors.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 文字实例。
    /// </summary>
    [ComImport, Guid("AA8FB406-38FA-4EE1-894F-CFC90989C954"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaTextClass : ITorteTiaText, TorteTiaText
    {
        /// <summary>
        /// Declared extern with InternalCall and MethodCodeType.Runtime, so there is no managed
        /// body. The runtime routes the call to the COM object's member for this DispId. A failing
        /// HRESULT from the object surfaces in managed code as an exception rather than a return
        /// value.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();
        /// <summary>
        /// Shares its dispatch id with Erase in the style table, its record, the tolerance and the
        /// trace classes. A late-bound caller therefore reaches the same slot whichever of these
        /// objects it holds.
        /// </summary>
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();
        /// <summary>
        /// The returned interface pointer is wrapped as TorteTiaDictionary. Any COM failure raises
        /// an exception instead of returning a value, so callers only have to handle what a
        /// successful call gives back.
        /// </summary>
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// The flag crosses the boundary as a plain bool parameter. The method returns nothing, so
        /// there is no status to check beyond a possible exception.
        /// </summary>
        [DispId(1610874894), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Highlight([In] bool isHighlight);
        /// <summary>
        /// The copy comes back as an IDispatch pointer typed only as object. Callers must cast it
        /// to the entity interface they expect, because the signature does not fix the concrete
        /// type.
        /// </summary>
        [DispId(1610874895), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        /// <summary>
        /// Both points are declared as VARIANTs, since UnmanagedType.Struct is applied to object.
        /// The marshaler builds the VARIANT from whatever managed value is passed; for example, a
        /// double[] of three coordinates becomes a SAFEARRAY of doubles inside it.
        /// </summary>
        [DispId(1610874896), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// The base point follows the same VARIANT convention as Move, while the angle is passed
        /// directly as a double.
        /// </summary>
        [DispId(1610874897), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        /// <summary>
        /// The two points are passed as separate VARIANTs in the same way as the points of Move.
        /// </summary>
        [DispId(1610874898), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        /// <summary>
        /// Takes a base point as a VARIANT and the factor as a double. No check on the factor, such
        /// as zero or a negative value, happens on the managed side.
        /// </summary>
        [DispId(1610874899), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        /// <summary>
        /// The matrix travels as a single VARIANT, so its element layout is whatever the managed
        /// value marshals to. An array argument becomes a SAFEARRAY.
        /// </summary>
        [DispId(1610874900), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Both corners come back as out VARIANTs that the marshaler converts to managed objects; a
        /// SAFEARRAY of doubles arrives as a double[]. Read them only after the call returns
        /// without an exception.
        /// </summary>
        [DispId(1610874901), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// The other entity is passed as IDispatch, and the enum crosses as its underlying integer
        /// value. The intersection result is a VARIANT returned as object, so callers must inspect
        /// its runtime type before using it.
        /// </summary>
        [DispId(1610874902), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        /// <summary>
        /// The lookup is keyed by an application name marshalled as a BSTR. The result is wrapped
        /// as a TorteTiaResbuf interface.
        /// </summary>
        [DispId(1610874903), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        /// <summary>
        /// Takes only the resbuf with no separate name argument. Everything stored therefore comes
        /// from that one object.
        /// </summary>
        [DispId(1610874904), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// 文字样式表。
    /// </summary>
    [ComImport, Guid("4D1D7CE1-F060-4291-A46B-18A4A33AD01C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaTextStyleTableClass : ITorteTiaTextStyleTable, TorteTiaTextStyleTable
    {
        /// <summary>
        /// The table shares the first three dispatch ids with the entity classes above, so these
        /// calls behave uniformly across them for late-bound callers.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// The name is sent as a BSTR, and the new record is returned already wrapped. A rejected
        /// name, such as a duplicate, would show up as an exception from the COM call.
        /// </summary>
        [DispId(1610940416), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaTextStyleTableRecord Add([In, MarshalAs(UnmanagedType.BStr)] string pszName);
        /// <summary>
        /// Each call returns a separate iterator wrapper. Its Start, Done, Step and GetRecord
        /// members are declared in the iterator class below.
        /// </summary>
        [DispId(1610940417), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaTextStyleTableIterator NewIterator();
        /// <summary>
        /// The default of false for isGetErased is compiled into each caller's call site. Changing
        /// it here does not alter callers that were already built.
        /// </summary>
        [DispId(1610940418), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaTextStyleTableRecord GetAt([In, MarshalAs(UnmanagedType.BStr)] string pName, [In] bool isGetErased = false);
        /// <summary>
        /// Gives a yes-or-no answer for a name without returning a record wrapper, unlike GetAt.
        /// </summary>
        [DispId(1610940419), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Has([In, MarshalAs(UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// 文字样式表迭代器。
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A0DE146A-C6C1-45B1-9063-69D6DB4AE9B7"), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaTextStyleTableIteratorClass : ITorteTiaTextStyleTableIterator, TorteTiaTextStyleTableIterator
    {
        /// <summary>
        /// Both defaults are true and, like every C# optional parameter, are filled in at the call
        /// site. A caller can begin a pass here and then alternate GetRecord and Step until Done
        /// returns true.
        /// </summary>
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Start([In] bool atBeginning = true, [In] bool skipDeleted = true);
        /// <summary>
        /// Takes no arguments and returns the iterator's end-of-sequence state as a bool.
        /// </summary>
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Done();
        /// <summary>
        /// Its skipDeleted default matches the one on Start. Callers that override it on one call
        /// may need to pass the same value to the other to walk a consistent set of records.
        /// </summary>
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Step([In] bool forward = true, [In] bool skipDeleted = true);
        /// <summary>
        /// Returns the record at the current position as the same wrapper type that the table's Add
        /// and GetAt produce.
        /// </summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaTextStyleTableRecord GetRecord();
    }

    /// <summary>
    /// 文字样式表记录。
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E0F44102-B15D-4AC8-88EE-9E4CCD8C3CA3"), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaTextStyleTableRecordClass : ITorteTiaTextStyleTableRecord, TorteTiaTextStyleTableRecord
    {
        /// <summary>
        /// The record reuses the shared close, erase and extension-dictionary dispatch ids.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// The typeface goes out as a BSTR, followed by four by-value arguments. The order is
        /// typeface, bold, italic, charset, pitchAndFamily.
        /// </summary>
        [DispId(1610940434), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetFont([In, MarshalAs(UnmanagedType.BStr)] string pTypeface, [In] bool bold, [In] bool italic, [In] int charset, [In] int pitchAndFamily);
        /// <summary>
        /// Reads back the same five values, in the same order SetFont takes them, as out
        /// parameters. A round trip pairs each argument positionally.
        /// </summary>
        [DispId(1610940435), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Font([MarshalAs(UnmanagedType.BStr)] out string pTypeface, out bool bold, out bool italic, out int charset, out int pitchAndFamily);
    }

    /// <summary>
    /// 公差实例。
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("07EDF47F-52DA-4FD8-AFFD-93486F2C67B6")]
    public class TorteTiaToleranceClass : ITorteTiaTolerance, TorteTiaTolerance
    {
        /// <summary>
        /// Same shared members and dispatch ids as the text class. Code written against one
        /// entity's Close, Erase and transform calls applies here unchanged.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// Dispatch ids from here through SetXData match the text class member for member.
        /// </summary>
        [DispId(1610874894), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Highlight([In] bool isHighlight);
        [DispId(1610874895), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        [DispId(1610874896), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(1610874897), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [DispId(1610874898), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(1610874899), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        /// <summary>
        /// The matrix is passed as one VARIANT, exactly as in the text class.
        /// </summary>
        [DispId(1610874900), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(1610874901), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// Shares the intersection signature of the text class, with an IDispatch argument, an enum
        /// option and a VARIANT result.
        /// </summary>
        [DispId(1610874902), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        [DispId(1610874903), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        /// <summary>
        /// Takes only the resbuf, matching SetXData on the other entity classes.
        /// </summary>
        [DispId(1610874904), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }

    /// <summary>
    /// 实体实例。
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("430C3F8A-5F4E-4A84-9632-ED9EB6E9C758")]
    public class TorteTiaTraceClass : ITorteTiaTrace, TorteTiaTrace
    {
        /// <summary>
        /// Starts with the same shared entity block as the text and tolerance classes, then adds
        /// the two point accessors at the end.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        [DispId(1610874894), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Highlight([In] bool isHighlight);
        [DispId(1610874895), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();
        [DispId(1610874896), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Struct)] object fromPoint, [In, MarshalAs(UnmanagedType.Struct)] object toPoint);
        [DispId(1610874897), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Rotate([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);
        [DispId(1610874898), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Mirror([In, MarshalAs(UnmanagedType.Struct)] object point1, [In, MarshalAs(UnmanagedType.Struct)] object point2);
        [DispId(1610874899), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ScaleEntity([In, MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);
        [DispId(1610874900), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void TransformBy([In, MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        [DispId(1610874901), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// Intersection follows the same IDispatch-in, VARIANT-out convention as the other
        /// entities.
        /// </summary>
        [DispId(1610874902), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In, MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In, ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        [DispId(1610874903), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In, MarshalAs(UnmanagedType.BStr)] string pAppName);
        [DispId(1610874904), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetXData([In, MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        /// <summary>
        /// The index is a plain int, and the point comes back as a VARIANT converted to object. The
        /// managed side does no range check, so an out-of-range index fails inside the COM call.
        /// </summary>
        [DispId(1610940416), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPointAt([In] int index);
        /// <summary>
        /// Takes the same int index as GetPointAt and a point marshalled as a VARIANT. This
        /// dispatch id equals one used by the style table, but dispatch ids are scoped to each
        /// interface, so there is no clash.
        /// </summary>
        [DispId(1610940417), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetPointAt([In] int index, [In, MarshalAs(UnmanagedType.Struct)] object point);
    }

    /// <summary>
    /// 选择坐标点接口。
    /// </summary>
    [ComImport, Guid("EF0AF688-2601-4991-A33A-6C3012014AE4"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaUiPrPointClass : ITorteTiaUiPrPoint, TorteTiaUiPrPoint
    {
        /// <summary>
        /// Returns the picked keyword as a BSTR converted to a managed string.
        /// </summary>
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string keyWordPicked();
        /// <summary>
        /// Tests a candidate keyword passed as a BSTR and returns a bool, as an alternative to
        /// comparing the string from keyWordPicked.
        /// </summary>
        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool isKeyWordPicked([In, MarshalAs(UnmanagedType.BStr)] string pszKeyWord);
        /// <summary>
        /// Returns the prompt outcome as an MCAD_McUiPrStatus. The ComAliasName on the return value
        /// only records the type library alias and does not change how the enum is marshalled.
        /// </summary>
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: ComAliasName("ElviTia.MCAD_McUiPrStatus")]
        public virtual extern MCAD_McUiPrStatus go();
        /// <summary>
        /// Returns the point as a TorteTiaPoint interface wrapper rather than a VARIANT, unlike the
        /// entity point accessors above.
        /// </summary>
        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaPoint value();
        /// <summary>
        /// Takes a single bool setting and returns nothing.
        /// </summary>
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void setUseBasePt([In] bool isUse);
    }

    /// <summary>
    /// 选择字符串接口。
    /// </summary>
    [ComImport, Guid("DC915270-13D3-4267-9B2C-66E9B1DF6018"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaUiPrStringClass : ITorteTiaUiPrString, TorteTiaUiPrString
    {
        /// <summary>
        /// These dispatch ids start two lower than those of the point prompt's members with the
        /// same names. Late-bound callers must use this class's own interface to reach them.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string keyWordPicked();
        /// <summary>
        /// Same keyword test as the point prompt, under a different dispatch id.
        /// </summary>
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool isKeyWordPicked([In, MarshalAs(UnmanagedType.BStr)] string pszKeyWord);
        /// <summary>
        /// Returns the same status enum type as the point prompt's go.
        /// </summary>
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: ComAliasName("ElviTia.MCAD_McUiPrStatus")]
        public virtual extern MCAD_McUiPrStatus go();
        /// <summary>
        /// Returns the entered text as a BSTR converted to a managed string, where the point prompt
        /// returns an interface wrapper.
        /// </summary>
        [DispId(1610743817), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string value();
    }
}
