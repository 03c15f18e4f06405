/*
 * Declares a managed view of a COM automation library: two int-backed enums of color and
 * line-weight codes, and four ComImport interfaces for interactive input, 3D vector arithmetic,
 * XRecord data and an Xline curve. None of the methods has a managed body, so every call goes to
 * the COM object behind the reference, through its vtable or through IDispatch by DispId. Objects
 * pass between the interfaces as TorteTiaEntity, TorteTiaPoints, TorteTiaResbuf or
 * TorteTiaDictionary references, or as VARIANTs. The derived interfaces restate their base members
 * in slot order before their own, and each GUID and DispId has to match what the server registers.
 */
namespace ElviTia
{
    /// <summary>
    /// Members cross the COM boundary as plain ints, so each member's number is the contract with
    /// the server, not its name; renumbering a member changes what the server receives without any
    /// compile error.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E695B908-3CEB-4644-A88C-D5BB81D32F20")]
    public enum MCAD_COLOR : int
    {
        /// <summary>
        /// mcByBlock is 0 and mcByLayer is 256, so the two inherit-style entries sit outside the
        /// 1..7 run of named colors.
        /// </summary>
        mcByBlock = 0,
        /// <summary>
        /// C# allows any int to be cast to this enum, so (MCAD_COLOR)42 compiles and reaches the
        /// server as 42, even though no member is declared for it.
        /// </summary>
        mcRed = 1,
        mcYellow = 2,
        mcGreen = 3,
        mcCyan = 4,
        mcBlue = 5,
        mcMagenta = 6,
        mcWhite = 7,
        mcByLayer = 256,
    }
    /// <summary>
    /// Each member name carries its value in three digits: mcLnWt025 is 25 and mcLnWt211 is 211, so
    /// the name tells you the number that is passed.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("11426C87-DC88-4BBA-AD11-A36145B788A8")]
    public enum MCAD_LWEIGHT : int
    {
        /// <summary>
        /// Zero is a listed weight in its own right, not an "unset" marker; the inherit-style
        /// choices are the negative members at the end.
        /// </summary>
        mcLnWt000 = 0,
        mcLnWt005 = 5,
        mcLnWt009 = 9,
        mcLnWt013 = 13,
        mcLnWt015 = 15,
        mcLnWt018 = 18,
        mcLnWt020 = 20,
        mcLnWt025 = 25,
        mcLnWt030 = 30,
        mcLnWt035 = 35,
        mcLnWt040 = 40,
        mcLnWt050 = 50,
        mcLnWt053 = 53,
        mcLnWt060 = 60,
        mcLnWt070 = 70,
        mcLnWt080 = 80,
        mcLnWt090 = 90,
        mcLnWt100 = 100,
        mcLnWt106 = 106,
        mcLnWt120 = 120,
        mcLnWt140 = 140,
        mcLnWt158 = 158,
        mcLnWt200 = 200,
        mcLnWt211 = 211,
        /// <summary>
        /// The three sentinels are negative, so they can never equal any of the non-negative
        /// weights above: ByLayer is -1, ByBlock -2 and LwDefault -3. Code that sorts or compares
        /// weights by number places all three below mcLnWt000.
        /// </summary>
        mcLnWtByLayer = -1,
        mcLnWtByBlock = -2,
        mcLnWtByLwDefault = -3,
    }
    /// <summary>
    /// The dual and dispatchable flags let the same object be called through its vtable or
    /// late-bound by DispId. Non-extensible fixes the dispatch member set to the one declared in
    /// the type library.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("3E554993-0D7D-4A4F-9456-A3E6F5E914A2")]
    public interface ITorteTiaUtility
    {
        /// <summary>
        /// The int is passed through to the server unchanged. keyWordList is an optional VARIANT,
        /// so the managed side does not check whether a caller passes a string, an array or
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        void InitializeUserInput(
            [System.Runtime.InteropServices.In()] int bits,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object keyWordList);
        /// <summary>
        /// A failing HRESULT from the server is turned into a COMException by the runtime, because
        /// no method here uses PreserveSig. The returned int is therefore always a real answer,
        /// never an error code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int GetInteger(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// Each Prompt here is an object marshaled as a VARIANT, so a string or any other
        /// VARIANT-compatible value fits. The [Optional] attribute lets the interop layer send a
        /// missing-argument marker when the caller leaves it out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double GetReal(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// The BSTR result is converted to a managed string, and the marshaler frees the native
        /// copy, so the caller owns only the managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetKeyword(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// pormpt and defval are both optional objects in this order. Swapping them still compiles,
        /// but sends the default value where the prompt is expected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetString(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pormpt,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object defval);
        /// <summary>
        /// The optional point comes before the prompt, so a caller that wants only a prompt must
        /// pass a missing-argument value in the first position, or use a named argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        double GetAngle(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// Unlike its neighbors, GetCorner has no [Optional] on point, so every call must supply
        /// it; only Prompt may be left out. The corner comes back as a VARIANT in object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetCorner(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// Both arguments are optional VARIANTs, and the distance returns as a plain double rather
        /// than a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        double GetDistance(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// The point returns as a VARIANT whose shape the server decides, so callers must cast the
        /// object to the type they expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetPoint(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// Gives two results: the picked entity as a TorteTiaEntity interface, and the pick
        /// location through the out VARIANT. The out parameter comes first, so a positional call is
        /// GetEntity(out var pick, prompt).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaEntity GetEntity(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPickPoint,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Prompt);
        /// <summary>
        /// Takes a BSTR rather than a VARIANT, so only a string can be passed. It shares its name
        /// with the Prompt parameters of the methods above, which are separate arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        void Prompt(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);
        /// <summary>
        /// The polyline arrives as a TorteTiaPoints reference and the test point as two separate
        /// doubles with no z value. The bool is computed entirely by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        bool PointInPolyline(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaPoints pPointArray,
            [System.Runtime.InteropServices.In()] double dX,
            [System.Runtime.InteropServices.In()] double dY);
        /// <summary>
        /// Both names are marshaled as BSTRs, and the result comes back as a TorteTiaResbuf
        /// interface rather than as managed data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaResbuf TableSearch(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszSpaceName,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pszTableHead);
    }
    /// <summary>
    /// Same ComImport contract as ITorteTiaUtility: the GUID and declaration order must mirror the
    /// registered interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("64456999-A00A-41F8-A57E-BD09B6C63B3F")]
    public interface ITorteTiaVector3d
    {
        /// <summary>
        /// MakeXAxis, MakeYAxis and MakeZAxis take no argument and return nothing, so whatever they
        /// do happens to this vector object itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        void MakeXAxis();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        void MakeYAxis();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        void MakeZAxis();
        /// <summary>
        /// pAxis defaults to null, so RotateBy(angle) sends a null interface pointer, and the
        /// server decides the axis in that case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        void RotateBy(
            [System.Runtime.InteropServices.In()] double dAng,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pAxis = null);
        /// <summary>
        /// Mult, Add, Sub and Negate return void and so act on this vector itself. Every holder of
        /// the same reference sees the changed value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        void Mult(
            [System.Runtime.InteropServices.In()] double dScl);
        /// <summary>
        /// The operand is a TorteTiaVector3d interface pointer, so it must be a COM vector object,
        /// not a managed array of doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        void Add(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pVector);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        void Sub(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pVector);
        /// <summary>
        /// Negate takes no operand and returns nothing; calling it twice brings the vector back to
        /// its original direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        void Negate();
        /// <summary>
        /// pRefVec defaults to null, so AngleTo(v) passes a null reference vector; any meaning
        /// given to a reference vector is the server's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        double AngleTo(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pVector,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pRefVec = null);
        /// <summary>
        /// IsZeroLength lets a caller check a vector before Normalize; how Normalize handles a zero
        /// vector is left to the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        void Normalize();
        /// <summary>
        /// Length is a method, not a property, so each read is a COM call. Store the value when it
        /// is needed repeatedly, for example inside a loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        double Length();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        bool IsZeroLength();
        /// <summary>
        /// DotProduct returns a plain double, while CrossProduct below returns a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double DotProduct(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pVector);
        /// <summary>
        /// The cross product comes back as a VARIANT, not a TorteTiaVector3d, so it cannot be
        /// passed straight to Add, Sub or DotProduct without first being turned into a vector
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object CrossProduct(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pVector);
        /// <summary>
        /// Equality is decided by the server, not by comparing references, so two distinct COM
        /// objects can compare equal here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        bool IsEqualTo(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaVector3d pVector);
        /// <summary>
        /// Angle takes no argument, unlike AngleTo, and returns the result as a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        double Angle();
    }
    /// <summary>
    /// An XRecord is a database object. It derives from ITorteTiaMcDbObject and repeats the inherited
    /// members first, because a COM interop interface must list base methods in vtable order before
    /// its own.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("F73934CE-1B84-450A-98E3-4A2AB3B81DE5")]
    public interface ITorteTiaXRecord : ElviTia.ITorteTiaMcDbObject
    {
        /// <summary>
        /// These three carry the same DispIds, 1610809348 to 1610809350, as the matching three in
        /// ITorteTiaXline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        /// <summary>
        /// The dictionary is returned as a TorteTiaDictionary interface reference, not as a
        /// VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// Type and value come back as two separate out VARIANTs. SetXRecordData takes the same
        /// pair in the same order, so a pair read from one record can be passed to another
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874880)]
        void GetXRecordData(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object xRecordDataType,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object xRecordDataValue);
        /// <summary>
        /// Both inputs are VARIANTs, so this declaration does not check that the type and value
        /// shapes agree; any mismatch is reported by the server as a COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874881)]
        void SetXRecordData(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object xRecordDataType,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object xRecordDataValue);
        /// <summary>
        /// GetXRecordData2 and SetXRecordData2 move the record's data as one TorteTiaResbuf
        /// reference, instead of the type/value VARIANT pair used by the two methods above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874884)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaResbuf GetXRecordData2();
        /// <summary>
        /// Takes the resbuf as an interface pointer, so a resbuf returned by GetXRecordData2 or
        /// GetXData can be handed straight back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874885)]
        void SetXRecordData2(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaResbuf pXData);
    }
    /// <summary>
    /// Like ITorteTiaXRecord, this interface restates its inherited members before its own, in
    /// three DispId blocks: Close to GetExtensionDictionary, then Highlight to SetXData, then
    /// IsClosed to GetSamplePoints. Reordering or removing any member shifts every later vtable
    /// slot, so early-bound calls would reach the wrong server method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("3BFA942E-AF88-4C75-BD9E-29A99B610F4B")]
    public interface ITorteTiaXline : ElviTia.ITorteTiaCurve
    {
        /// <summary>
        /// Same DispIds as the Close, Erase and GetExtensionDictionary restated in
        /// ITorteTiaXRecord.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        void Close();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        void Erase();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaDictionary GetExtensionDictionary();
        /// <summary>
        /// In a COM interface a C# bool is marshaled as VARIANT_BOOL by default, so true and false
        /// reach the server in that form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874894)]
        void Highlight(
            [System.Runtime.InteropServices.In()] bool isHighlight);
        /// <summary>
        /// The copy is returned as an IDispatch in object, so the caller casts it to the interface
        /// it expects; a failed cast throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874895)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object Copy();
        /// <summary>
        /// The point arguments of Move, Rotate, Mirror and ScaleEntity are VARIANTs, while the
        /// angle and scale factor are plain doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874896)]
        void Move(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object fromPoint,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object toPoint);
        /// <summary>
        /// Takes one base point and an angle as a double; this declaration fixes no unit for the
        /// angle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874897)]
        void Rotate(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint,
            [System.Runtime.InteropServices.In()] double dRotationAngle);
        /// <summary>
        /// Both mirror points are required VARIANTs; neither is marked [Optional].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874898)]
        void Mirror(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point1,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point2);
        /// <summary>
        /// Takes a base point VARIANT and the factor as a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874899)]
        void ScaleEntity(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object basePoint,
            [System.Runtime.InteropServices.In()] double dScaleFactor);
        /// <summary>
        /// The whole matrix travels as a single VARIANT, and the server sets its required layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874900)]
        void TransformBy(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object transformationMatrix);
        /// <summary>
        /// Gives the two corners through out VARIANTs and has no return value, so errors appear
        /// only as COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874901)]
        void GetBoundingBox(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object minPoint,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object maxPoint);
        /// <summary>
        /// The other object is taken as IDispatch, so any automation object can be passed.
        /// ComAliasName keeps the type-library name of the extend-option enum for tools that read
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874902)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object IntersectWith(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pIntersectObject,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("ElviTia.MCAD_McExtendOption")] ElviTia.MCAD_McExtendOption exOption);
        /// <summary>
        /// GetXData takes the application name as a BSTR and returns a TorteTiaResbuf. SetXData
        /// below takes only the resbuf and no name argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874903)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaResbuf GetXData(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pAppName);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610874904)]
        void SetXData(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviTia.TorteTiaResbuf pXData);
        /// <summary>
        /// From here on the members are the curve queries, whose DispIds form the third block
        /// starting at 1610940416.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940416)]
        bool IsClosed();
        /// <summary>
        /// GetStartParam and GetEndParam return their values directly as doubles, unlike the
        /// bool-plus-out queries that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940417)]
        double GetStartParam();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940418)]
        double GetEndParam();
        /// <summary>
        /// GetStartPoint and GetEndPoint return their points as VARIANTs, which callers must cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940419)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetStartPoint();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940420)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetEndPoint();
        /// <summary>
        /// This and the queries after it return a bool and deliver their real result through an out
        /// parameter. For example, GetPointAtParam writes a point VARIANT into pPoint; a caller
        /// must supply the out argument even when it discards it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940421)]
        bool GetPointAtParam(
            [System.Runtime.InteropServices.In()] double dParam,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPoint);
        /// <summary>
        /// Takes a point VARIANT and writes the matching parameter into the out double pParam.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940422)]
        bool GetParamAtPoint(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            out double pParam);
        /// <summary>
        /// GetDistAtParam and GetParamAtDist convert between a parameter and a distance, both in
        /// plain doubles, with the answer in the out argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940423)]
        bool GetDistAtParam(
            [System.Runtime.InteropServices.In()] double dParam,
            out double pDis);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940424)]
        bool GetParamAtDist(
            [System.Runtime.InteropServices.In()] double dDis,
            out double pParam);
        /// <summary>
        /// Takes a point VARIANT and writes the distance into the out double pDis.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940425)]
        bool GetDistAtPoint(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            out double pDis);
        /// <summary>
        /// GetFirstDeriv and GetSecondDeriv take a parameter; their "2" forms take a point VARIANT
        /// instead. All four return the derivative through an out VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940426)]
        bool GetFirstDeriv(
            [System.Runtime.InteropServices.In()] double dParam,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pFirstDeriv);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940427)]
        bool GetFirstDeriv2(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pFirstDeriv);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940428)]
        bool GetSecondDeriv(
            [System.Runtime.InteropServices.In()] double dParam,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pSecDeriv);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940429)]
        bool GetSecondDeriv2(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object point,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pSecDeriv);
        /// <summary>
        /// The input bool isExtend sits between the given point and the out result, so positional
        /// calls must keep that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940430)]
        bool GetClosestPointTo(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object givenPnt,
            [System.Runtime.InteropServices.In()] bool isExtend,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPointOnCurve);
        /// <summary>
        /// Takes a distance as a double and writes the point into an out VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940431)]
        bool GetPointAtDist(
            [System.Runtime.InteropServices.In()] double dDis,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pPoint);
        /// <summary>
        /// The offset reference point is a VARIANT, and the new curves come back as an out VARIANT
        /// named aryNewId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940432)]
        bool OffsetCurves(
            [System.Runtime.InteropServices.In()] double dOffsetDist,
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ptOffsetRef,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object aryNewId);
        /// <summary>
        /// Both the parameters to split at and the resulting new ids travel as VARIANTs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940433)]
        bool SplitCurves(
            [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object aryParam,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object aryNewId);
        /// <summary>
        /// The area comes back in the out double; the bool return carries the server's status for
        /// the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940434)]
        bool GetArea(
            out double pArea);
        /// <summary>
        /// Takes dApproxEps as a double and returns the points as a TorteTiaPoints, the same type
        /// that PointInPolyline accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610940435)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ElviTia.TorteTiaPoints GetSamplePoints(
            [System.Runtime.InteropServices.In()] double dApproxEps);
    }
}
