/*
 * Declares managed views of five dual COM interfaces: a line entity with curve queries, a linetype
 * symbol table, an iterator over that table, a linetype table record, and a text entity. Each is
 * ComImport with a fixed GUID, so the runtime never implements them and instead uses the GUID to
 * query native objects for them. Early-bound calls go through the vtable in declaration order,
 * while the DispIds serve late-bound IDispatch callers. The table hands out iterator and record
 * objects, and the iterator hands out records, so code reaches records either by name or by
 * walking the table.
 */
namespace ElviTia {
    /// <summary>
    /// Interface ITorteTiaLine
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("EF77781E-DEE5-4130-9EEA-E940EB611CC6"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface ITorteTiaLine : ITorteTiaCurve {
    
        /// <summary>
        /// Close, Erase and GetExtensionDictionary are declared again here, with the same DispIds
        /// as in the other interfaces. A ComImport interface's vtable is built only from the
        /// members declared in it, after the seven IUnknown and IDispatch slots of a dual
        /// interface. Members inherited through ITorteTiaCurve therefore occupy slots only in the
        /// order written here, and reordering or dropping one makes every later call land on the
        /// wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030004)]
        void Close();

        /// <summary>
        /// No member in this file uses PreserveSig, so a failure HRESULT from the native side
        /// surfaces as a managed exception rather than as a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030005)]
        void Erase();

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper typed as
        /// TorteTiaDictionary, and a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030006)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();

        /// <summary>
        /// In a COM interface a bool marshals by default as VARIANT_BOOL, so true crosses as -1 and
        /// false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6004000E)]
        void Highlight([System.Runtime.InteropServices.In] bool isHighlight);

        /// <summary>
        /// The result is marshaled as an IDispatch pointer and typed object, so the caller must
        /// cast it or use late binding to reach the copy's members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6004000F)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();

        /// <summary>
        /// Both points are marshaled as VARIANTs. A double[] passed here becomes a VARIANT holding
        /// a SAFEARRAY of doubles, and this declaration does not fix which shapes the native side
        /// accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040010)]
        void Move([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// The base point crosses as a VARIANT and the angle as a plain double by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040011)]
        void Rotate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, double dRotationAngle);

        /// <summary>
        /// The two points defining the mirror crosses as separate VARIANTs, converted the same way
        /// as in Move.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040012)]
        void Mirror([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);

        /// <summary>
        /// The scale factor is a plain double, and the base point is a VARIANT like the other point
        /// arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040013)]
        void ScaleEntity([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, double dScaleFactor);

        /// <summary>
        /// The matrix is passed as one VARIANT, so a managed array given here is converted to a
        /// SAFEARRAY before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040014)]
        void TransformBy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// Both results are out VARIANTs that the marshaler converts back to managed objects, so a
        /// returned SAFEARRAY arrives as a managed array the caller must cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040015)]
        void GetBoundingBox([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object minPoint, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// The other object crosses as IDispatch, so any COM object exposing IDispatch can be
        /// passed. ComAliasName keeps the type library's name for the option enum, which itself
        /// marshals as its underlying integer, and the intersection result returns as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040016)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIntersectObject, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        /// <summary>
        /// The application name is marshaled as a BSTR. The returned resbuf is wrapped as
        /// TorteTiaResbuf, and a null interface pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040017)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAppName);

        /// <summary>
        /// The resbuf is passed as an interface pointer, so it must be a COM object that answers
        /// for that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040018)]
        void SetXData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorteTiaResbuf pXData);

        /// <summary>
        /// The declared bool is the method's retval, converted from VARIANT_BOOL after the HRESULT
        /// has been checked.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050000)]
        bool IsClosed();

        /// <summary>
        /// Start and end parameters are returned as plain doubles through the retval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050001)]
        double GetStartParam();

        [System.Runtime.InteropServices.DispId(0x60050002)]
        double GetEndParam();

        /// <summary>
        /// The point comes back as a VARIANT converted to object, so its managed type depends on
        /// what the native side stores in it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetStartPoint();

        /// <summary>
        /// Returned like GetStartPoint, as a VARIANT converted to object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050004)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetEndPoint();

        /// <summary>
        /// Two separate results come back here: the bool retval and the point written through the
        /// out VARIANT. A call can succeed at the HRESULT level and still return false, so check
        /// the bool before using pPoint.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050005)]
        bool GetPointAtParam(double dParam, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPoint);

        /// <summary>
        /// The point goes in as a VARIANT and the parameter comes out through a pointer to double,
        /// alongside the bool retval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050006)]
        bool GetParamAtPoint([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, out double pParam);

        /// <summary>
        /// Parameter in and distance out, both plain doubles, with the bool retval as the success
        /// flag.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050007)]
        bool GetDistAtParam(double dParam, out double pDis);

        /// <summary>
        /// The inverse direction of GetDistAtParam, with the same bool-plus-out shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050008)]
        bool GetParamAtDist(double dDis, out double pParam);

        /// <summary>
        /// Takes a VARIANT point and writes the distance through an out double.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050009)]
        bool GetDistAtPoint([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, out double pDis);

        /// <summary>
        /// This form takes a parameter value, and the derivative returns in an out VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000A)]
        bool GetFirstDeriv([System.Runtime.InteropServices.In] double dParam, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pFirstDeriv);

        /// <summary>
        /// COM has no overloading, so the point-based form of the first-derivative query needs its
        /// own name and DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000B)]
        bool GetFirstDeriv2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pFirstDeriv);

        /// <summary>
        /// Parameter-based second derivative, returned in an out VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000C)]
        bool GetSecondDeriv(double dParam, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pSecDeriv);

        /// <summary>
        /// Point-based counterpart of GetSecondDeriv, with its own name for the same reason as
        /// GetFirstDeriv2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000D)]
        bool GetSecondDeriv2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pSecDeriv);

        /// <summary>
        /// The bool isExtend goes in as VARIANT_BOOL. The found point comes out as a VARIANT,
        /// separate from the bool retval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000E)]
        bool GetClosestPointTo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object givenPnt, [System.Runtime.InteropServices.In] bool isExtend, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPointOnCurve);

        /// <summary>
        /// Distance in as a double, point out as a VARIANT, with the bool retval as the success
        /// flag.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000F)]
        bool GetPointAtDist(double dDis, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPoint);

        /// <summary>
        /// The reference point goes in and the new ids come out as VARIANTs, so a returned
        /// SAFEARRAY arrives as a managed array to cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050010)]
        bool OffsetCurves(double dOffsetDist, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ptOffsetRef, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object aryNewId);

        /// <summary>
        /// The split parameters are sent as one VARIANT, for example a double[] converted to a
        /// SAFEARRAY. The new ids come back the same way as in OffsetCurves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050011)]
        bool SplitCurves([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object aryParam, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object aryNewId);

        /// <summary>
        /// The area is written through an out double, and the bool retval reports whether it was
        /// produced.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050012)]
        bool GetArea(out double pArea);

        /// <summary>
        /// The tolerance is passed by value, and the points come back wrapped as a TorteTiaPoints
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050013)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaPoints GetSamplePoints([System.Runtime.InteropServices.In] double dApproxEps);
    }

    /// <summary>
    /// Interface ITorteTiaLinetypeTable
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("9DA84999-9844-43A8-B160-92EA8B61BC10"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface ITorteTiaLinetypeTable : ITorteTiaSymbolTable {
    
        /// <summary>
        /// Same redeclaration rule as in ITorteTiaLine, here for members reached through
        /// ITorteTiaSymbolTable. These three must keep their place ahead of the table's own
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030004)]
        void Close();

        /// <summary>
        /// Erase shares DispId 0x60030005 with the other interfaces, so late-bound callers reach it
        /// the same way on any of them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030005)]
        void Erase();

        /// <summary>
        /// Wrapped as TorteTiaDictionary, and a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030006)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();

        /// <summary>
        /// The name crosses as a BSTR, and the new record returns as an interface pointer wrapped
        /// as TorteTiaLinetypeTableRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050000)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLinetypeTableRecord Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszName);

        /// <summary>
        /// Each call returns an iterator wrapped as TorteTiaLinetypeTableIterator, whose Start,
        /// Done, Step and GetRecord members are declared below.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050001)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLinetypeTableIterator NewIterator();

        /// <summary>
        /// isGetErased is marked optional with a default of false, so callers may omit it and false
        /// is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLinetypeTableRecord GetAt([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool isGetErased);

        /// <summary>
        /// Takes the name as a BSTR and returns VARIANT_BOOL converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050003)]
        bool Has([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pName);
    }

    /// <summary>
    /// Interface ITorteTiaLinetypeTableIterator
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("77417EAC-88C3-4619-AE64-CA8131C790F6"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface ITorteTiaLinetypeTableIterator {
    
        /// <summary>
        /// Both flags default to true, so Start() with no arguments passes true for atBeginning and
        /// for skipDeleted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020000)]
        void Start([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] bool atBeginning, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] bool skipDeleted);

        /// <summary>
        /// Returns the retval as bool. Together with Step and GetRecord, this gives a loop of
        /// Start, then test Done, read GetRecord, and Step.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020001)]
        bool Done();

        /// <summary>
        /// Like Start, both flags default to true when omitted, so Step() passes forward = true and
        /// skipDeleted = true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020002)]
        void Step([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] bool forward, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(true)] bool skipDeleted);

        /// <summary>
        /// The record returns as an interface pointer wrapped as TorteTiaLinetypeTableRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60020003)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaLinetypeTableRecord GetRecord();
    }

    /// <summary>
    /// Interface ITorteTiaLinetypeTableRecord
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("3F4790FC-997C-4596-8DC4-320D0211F0C2"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface ITorteTiaLinetypeTableRecord : ITorteTiaSymbolTableRecord {
    
        /// <summary>
        /// Same redeclaration rule again, for members reached through ITorteTiaSymbolTableRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030004)]
        void Close();

        /// <summary>
        /// Erase keeps the shared DispId and its fixed slot position.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030005)]
        void Erase();

        /// <summary>
        /// Wrapped as TorteTiaDictionary, and a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030006)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();

        /// <summary>
        /// Each indexed accessor takes a 32-bit int index, passed by value as a COM LONG.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050006)]
        double DashLengthAt(int index);

        /// <summary>
        /// The setters pair with the getters by index, and each setter is declared right after its
        /// getter, which fixes their vtable order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050007)]
        void SetDashLengthAt(int index, double dLen);

        /// <summary>
        /// Returns a 32-bit int by value through the retval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050008)]
        int ShapeStyleAt(int index);

        /// <summary>
        /// Early-bound calls use the vtable slot, so the lowercase name does not change which
        /// native method runs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050009)]
        void setShapeStyleAt(int index, int lId);

        /// <summary>
        /// Returns an int through the retval, like ShapeStyleAt.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000A)]
        int ShapeNumberAt(int index);

        /// <summary>
        /// Takes the index and the new number, both as 32-bit ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000B)]
        void SetShapeNumberAt(int index, int lNumber);

        /// <summary>
        /// The offset returns as a VARIANT, so its managed type depends on what the native side
        /// stores.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000C)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ShapeOffsetAt(int index);

        /// <summary>
        /// The offset goes in as a VARIANT, converted from whatever managed object is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6005000D)]
        void SetShapeOffsetAt(int index, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object offset);

        /// <summary>
        /// Returns VARIANT_BOOL converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050010)]
        bool ShapeIsUcsOrientedAt(int index);

        /// <summary>
        /// The flag crosses as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050011)]
        void SetShapeIsUcsOrientedAt(int index, bool isUcsOriented);

        /// <summary>
        /// Returns a double through the retval.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050012)]
        double ShapeRotationAt(int index);

        /// <summary>
        /// Takes the rotation as a double by value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050013)]
        void SetShapeRotationAt(int index, double dRotation);

        /// <summary>
        /// The text returns as a BSTR, which the marshaler converts to a managed string and then
        /// frees.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050014)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string TextAt(int index);

        /// <summary>
        /// The text is marshaled in as a BSTR, and a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60050015)]
        void SetTextAt(int index, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszText);
    }

    /// <summary>
    /// Interface ITorteTiaMText
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("94B31D34-4D36-4F48-9C43-814663FCC954"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible)]
    public interface ITorteTiaMText : ITorteTiaEntity {
    
        /// <summary>
        /// This interface derives from ITorteTiaEntity, not ITorteTiaCurve. It redeclares the
        /// object and entity members with the same DispIds used in ITorteTiaLine, but has no curve
        /// queries, so its vtable ends after SetXData.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030004)]
        void Close();

        /// <summary>
        /// Erase keeps DispId 0x60030005 here too.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030005)]
        void Erase();

        /// <summary>
        /// Wrapped as TorteTiaDictionary, and a null pointer comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60030006)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaDictionary GetExtensionDictionary();

        /// <summary>
        /// The flag is marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6004000E)]
        void Highlight([System.Runtime.InteropServices.In] bool isHighlight);

        /// <summary>
        /// Returned as IDispatch typed object, so the copy must be cast before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x6004000F)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();

        /// <summary>
        /// Both points cross as VARIANTs, as in ITorteTiaLine.Move.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040010)]
        void Move([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// Base point as a VARIANT and angle as a double, in the same slot order as ITorteTiaLine.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040011)]
        void Rotate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, double dRotationAngle);

        /// <summary>
        /// Two VARIANT points, the same as the line form.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040012)]
        void Mirror([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);

        /// <summary>
        /// VARIANT base point and double factor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040013)]
        void ScaleEntity([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint, double dScaleFactor);

        /// <summary>
        /// The matrix crosses as one VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040014)]
        void TransformBy([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// Both corners come back as out VARIANTs converted to managed objects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040015)]
        void GetBoundingBox([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object minPoint, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// Accepts any IDispatch object and returns the intersection result as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040016)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIntersectObject, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        /// <summary>
        /// Takes a BSTR name and returns a wrapped resbuf, or null for a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040017)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAppName);

        /// <summary>
        /// As the last declared member, this sets the end of this interface's vtable layout.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x60040018)]
        void SetXData([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }
}
