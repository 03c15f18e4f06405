/*
 * Managed proxy for a COM control class identified by the GUID on the class below. The class
 * declares no fields and no bodies. Every member is an extern InternalCall method, so the runtime
 * routes each call to the native object through the interfaces the class lists, and any state
 * lives in that native object. The DispId on each member fixes the dispatch identifier used for
 * late-bound calls, so those numbers must stay as they are. Arguments cross the boundary as plain
 * numbers, BSTR strings, VARIANTs or IDispatch pointers, as each parameter's MarshalAs attribute
 * states. Events arrive through the _DTorteTiaXEvents_Event interface.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with the Guid makes `new TorteTiaXClass()` activate the registered COM
    /// class with that CLSID instead of building a managed object. FCanCreate and FControl mark the
    /// coclass as creatable and as a control. ClassInterfaceType.None means no extra class
    /// interface is generated, so callers work through the listed interfaces. The
    /// ComSourceInterfaces string is a null-separated list ending in a double null, and here it
    /// names one event interface.
    /// </summary>
    [ComImport, Guid("6EEC44E0-338B-408A-983E-B43E6F22B929"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ElviTia._DTorteTiaXEvents\0\0")]
    public class TorteTiaXClass : _DTorteTiaX, TorteTiaX, _DTorteTiaXEvents_Event
    {
        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX. A host that invokes the stock about-box
        /// identifier reaches this member even without knowing its name.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void AboutBox();
        /// <summary>
        /// A C# bool in a COM signature marshals by default as VARIANT_BOOL, so a native -1 arrives
        /// as true and 0 as false. The string goes over as a BSTR, and a null reference is passed
        /// as a null BSTR rather than an empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(5)]
        public virtual extern bool OpenDwgFile([MarshalAs(UnmanagedType.BStr)] string pszDwgFile);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(6)]
        public virtual extern bool OpenWebDwgFile([MarshalAs(UnmanagedType.BStr)] string pszWebDwgFile);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(7)]
        public virtual extern bool DoCommand(short iCommandId);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(8)]
        public virtual extern bool SaveDwgFile([MarshalAs(UnmanagedType.BStr)] string pFileName);
        /// <summary>
        /// Width and height are 32-bit ints passed by value. Their units and accepted range are
        /// decided by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(9)]
        public virtual extern bool SaveBmpFile([MarshalAs(UnmanagedType.BStr)] string pszFile, int lWidth, int lHeight);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(10)]
        public virtual extern bool EnableToolBarButton([MarshalAs(UnmanagedType.BStr)] string pButtonName, bool isEnable);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(11)]
        public virtual extern bool SendStringToExecute([MarshalAs(UnmanagedType.BStr)] string pszCmd);
        /// <summary>
        /// The returned BSTR is copied into a managed string and the native buffer is freed by the
        /// marshaler. A null BSTR comes back as a null reference, so check for null before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFileName();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(14)]
        public virtual extern bool TwinkeEnt(int lId);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(15)]
        public virtual extern bool StopTwinkeEnt(int lId);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(16)]
        public virtual extern bool StopAllTwinkeEnt();
        /// <summary>
        /// UnmanagedType.Struct sends the object as a VARIANT converted by the CLR's standard
        /// rules. For example, a boxed double[] { 1.5, 2.0 } becomes a VARIANT holding a SAFEARRAY
        /// of VT_R8, and a null reference becomes an empty VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(17)]
        public virtual extern bool SetInputCursorPos([MarshalAs(UnmanagedType.Struct)] object pos);
        /// <summary>
        /// The window handle comes back as a 32-bit int. A caller that needs an IntPtr must wrap it
        /// with `new IntPtr(value)`.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(18)]
        public virtual extern int GetWndHandle();
        /// <summary>
        /// Both corner points are VARIANTs built by the same conversion rules as the other Struct
        /// parameters. The file name is a separate BSTR that follows them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(19)]
        public virtual extern bool SavePartDwg([MarshalAs(UnmanagedType.Struct)] object pt1, [MarshalAs(UnmanagedType.Struct)] object pt2, [MarshalAs(UnmanagedType.BStr)] string pszFileName);
        /// <summary>
        /// The returned VARIANT is converted back to a managed object by its runtime type. A
        /// SAFEARRAY of doubles arrives as double[], and an empty VARIANT arrives as null. Callers
        /// therefore cast according to what actually comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object DocToViewCoord([MarshalAs(UnmanagedType.Struct)] object ptDoc);
        /// <summary>
        /// Mirrors DocToViewCoord with the same VARIANT in and VARIANT out marshaling. A round trip
        /// only gives back the same kind of object if both directions use matching shapes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ViewToDocCoord([MarshalAs(UnmanagedType.Struct)] object ptView);
        /// <summary>
        /// An IDispatch return reaches managed code as a runtime callable wrapper that is typed
        /// only as object. Members on it are reached late-bound, for example through `dynamic` or
        /// reflection, and Marshal.ReleaseComObject releases it early if needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(22)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDatabase();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOcxAppPath();
        /// <summary>
        /// Unlike the bool-returning members, this one yields a 16-bit short. Its meaning can only
        /// be judged by comparing the value itself, not by treating it as a success flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(24)]
        public virtual extern short InsertBlock([MarshalAs(UnmanagedType.BStr)] string pszDwgFileName, [MarshalAs(UnmanagedType.BStr)] string pszBlockName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(25)]
        public virtual extern bool SaveJpgFile([MarshalAs(UnmanagedType.BStr)] string pszFileName, int lWidth, int lHeight);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(26)]
        public virtual extern bool SaveDwgToURL([MarshalAs(UnmanagedType.BStr)] string pszServerUrl, [MarshalAs(UnmanagedType.BStr)] string pszServerProgramUrl, [MarshalAs(UnmanagedType.BStr)] string pszComponentName, [MarshalAs(UnmanagedType.BStr)] string pszPort);
        /// <summary>
        /// The point travels out as a VARIANT and the answer comes back as a VARIANT. An empty
        /// result surfaces as null and must be checked before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(28)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPoint([MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.BStr)] string pszPrompt);
        /// <summary>
        /// The prompt goes out as a BSTR and the result is an IDispatch wrapper. It is null when
        /// the native side returns a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(29)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetEntity([MarshalAs(UnmanagedType.BStr)] string pszPrompt);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(38)]
        public virtual extern bool ShowToolBar([MarshalAs(UnmanagedType.BStr)] string pszToolBarName, bool isShow);
        /// <summary>
        /// Coordinates are passed as doubles by value. The int result is returned unchanged to the
        /// caller, and the same int-returning pattern runs through the other Draw* members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(39)]
        public virtual extern int DrawLine(double dX1, double dY1, double dX2, double dY2);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(40)]
        public virtual extern void UpdateDisplay();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(41)]
        public virtual extern void ZoomAll();
        /// <summary>
        /// Arguments are x and y of one corner followed by x and y of the other, in the order the
        /// LB and RT prefixes give. Swapping the pairs changes which values reach each native
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(42)]
        public virtual extern void ZoomWindow(double dLBx, double dLBy, double dRTx, double dRTy);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(45)]
        public virtual extern int AddLinetype([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszLineDefine);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(47)]
        public virtual extern int AddLayer([MarshalAs(UnmanagedType.BStr)] string pszName);
        /// <summary>
        /// Returns void, so this call reports nothing back. The same holds for PathMoveToEx,
        /// PathLineTo, PathLineToEx, PathMakeClosed and PathMakeExclude.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(49)]
        public virtual extern void PathMoveTo(double dX, double dY);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(50)]
        public virtual extern void PathMoveToEx(double dX, double dY, double dStartWidth, double dEndWidth, double dBulge);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(51)]
        public virtual extern void PathLineTo(double dX, double dY);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(52)]
        public virtual extern void PathLineToEx(double dX, double dY, double dStartWidth, double dEndWidth, double dBulge);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(53)]
        public virtual extern int DrawPathToPolyline();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(54)]
        public virtual extern void PathMakeClosed();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(55)]
        public virtual extern int DrawCircle(double dCenterX, double dCenterY, double dRadius);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(56)]
        public virtual extern int DrawArc1(double dCenterX, double dCenterY, double dRadius, double dStartAng, double dEndAng);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(57)]
        public virtual extern int DrawArc2(double dStartPointX, double dStartPointY, double dMidPointX, double dMidPointY, double dEndPointX, double dEndPointY);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(58)]
        public virtual extern int DrawArc3(double dStartPointX, double dStartPointY, double dEndPointX, double dEndPointY, double dBulge);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(59)]
        public virtual extern int DrawEllipse(double dCenterX, double dCenterY, double dMajorAxisX, double dMajorAxisY, double dRadiusRatio);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(60)]
        public virtual extern int DrawEllipseArc(double dCenterX, double dCenterY, double dMajorAxisX, double dMajorAxisY, double dRadiusRatio, double dStartAng, double dEndAng);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(61)]
        public virtual extern int DrawPoint(double dX, double dY);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(62)]
        public virtual extern int DrawPathToSpline();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(63)]
        public virtual extern int AddTextStyle1([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszFileName, [MarshalAs(UnmanagedType.BStr)] string pszBigFontFileName, double dXScale);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(64)]
        public virtual extern int AddTextStyle2([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszTrueTypeFontName, double dXScale);
        /// <summary>
        /// horizontalMode and verticalMode are 16-bit shorts passed by value. Any enum or int a
        /// caller uses for them must be cast down to short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(66)]
        public virtual extern int DrawText(double dPosX, double dPosY, [MarshalAs(UnmanagedType.BStr)] string pszText, double dHeight, double dRotation, short horizontalMode, short verticalMode);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(67)]
        public virtual extern bool AddPatternDefinition([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszPatternDefinition);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(69)]
        public virtual extern void PathMakeExclude(bool isExclude);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(70)]
        public virtual extern int DrawPathToHatch(double dPatternScale);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(71)]
        public virtual extern short CustomInsertBlock([MarshalAs(UnmanagedType.BStr)] string pszDwgFileName, [MarshalAs(UnmanagedType.BStr)] string pszBlockName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(72)]
        public virtual extern int DrawBlockReference(double dPosX, double dPosY, [MarshalAs(UnmanagedType.BStr)] string pszBlkName, double dScale, double dAng);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(73)]
        public virtual extern int DrawImage(double dPosX, double dPosY, double dScale, double dAng, [MarshalAs(UnmanagedType.BStr)] string pszFilePath);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(74)]
        public virtual extern int AddLinetypeEx([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszLineDefine, [MarshalAs(UnmanagedType.BStr)] string pszTextStyle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(83)]
        public virtual extern bool SetCurrentLayout([MarshalAs(UnmanagedType.BStr)] string pszLayoutName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(85)]
        public virtual extern bool LoadToolBar([MarshalAs(UnmanagedType.BStr)] string pszToolBarFilePath, bool isShow);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(88)]
        public virtual extern void MakeCurrentOcx();
        /// <summary>
        /// Both the function name and its parameter text are BSTRs, and the result is an IDispatch
        /// wrapper. The CallCustomFunction* variants differ only in how the arguments are typed on
        /// the wire.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(89)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunction([MarshalAs(UnmanagedType.BStr)] string pszFunName, [MarshalAs(UnmanagedType.BStr)] string pszFunParam);
        /// <summary>
        /// Takes no arguments and returns an IDispatch wrapper, which is null when the native side
        /// hands back no object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(91)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CustomEventParam();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(93)]
        public virtual extern void SetCustomEventResult([MarshalAs(UnmanagedType.BStr)] string pszResult);
        /// <summary>
        /// The object passed is handed over as an IDispatch pointer. That works for an existing
        /// runtime callable wrapper, which yields its native pointer, or for a COM-visible managed
        /// object, which gets a callable wrapper created for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(94)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionEx([MarshalAs(UnmanagedType.BStr)] string pszFunName, [MarshalAs(UnmanagedType.IDispatch)] object pParam);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(95)]
        public virtual extern int DrawMText(double dPosX, double dPosY, [MarshalAs(UnmanagedType.BStr)] string pszContents, double dHeight, double dWidth, double dRotation, short iAttachment);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(96)]
        public virtual extern int AddDimStyle([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszDoubleData, [MarshalAs(UnmanagedType.BStr)] string pszIntData, [MarshalAs(UnmanagedType.BStr)] string pszStringData, [MarshalAs(UnmanagedType.BStr)] string pszIdData);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(98)]
        public virtual extern int DrawDimAligned(double dExtLine1PointX, double dExtLine1PointY, double dExtLine2PointX, double dExtLine2PointY, double dTextPositionX, double dTextPositionY);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(99)]
        public virtual extern int DrawDimAngular(double dAngleVertexX, double dAngleVertexY, double dFirstEndPointX, double dFirstEndPointY, double dSecondEndPointX, double dSecondEndPointY, double dTextPointX, double dTextPointY);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(100)]
        public virtual extern int DrawDimDiametric(double dChordPointX, double dChordPointY, double dFarChordPointX, double dFarChordPointY, double dLeaderLength);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(101)]
        public virtual extern int DrawDimRotated(double dExtLine1PointX, double dExtLine1PointY, double dExtLine2PointX, double dExtLine2PointY, double dDimLineLocationX, double dDimLineLocationY, double dRotationAngle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(102)]
        public virtual extern int DrawDimOrdinate(double dDefinitionPointX, double dDefinitionPointY, double dDeaderEndPointX, double dDeaderEndPointY, bool isUseXAxis);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(103)]
        public virtual extern int DrawDimRadial(double dCenterX, double dCenterY, double dChordPointX, double dChordPointY, double dLeaderLength);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(104)]
        public virtual extern bool Erase(int lId);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(105)]
        public virtual extern bool Show(int lId);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(106)]
        public virtual extern bool Hide(int lId);
        /// <summary>
        /// The int is sent as a 32-bit VT_I4 value. A 64-bit long would have to be narrowed by the
        /// caller first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(107)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionLongParam1([MarshalAs(UnmanagedType.BStr)] string pszFunName, int lV);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(108)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionDoubleParam1([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dV);
        /// <summary>
        /// The point is sent as three separate doubles, not as a VARIANT. No array needs to be
        /// built, in contrast to the Struct-typed point parameters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(109)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionPointParam1([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dX, double dY, double dZ);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(110)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionLongParam2([MarshalAs(UnmanagedType.BStr)] string pszFunName, int lV1, int lV2);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(111)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionDoubleParam2([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dV1, double dV2);
        /// <summary>
        /// Takes two points as six doubles in x1, y1, z1, x2, y2, z2 order. Mixing up the order
        /// passes coordinates into the wrong slots without any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(112)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionPointParam2([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dX1, double dY1, double dZ1, double dX2, double dY2, double dZ2);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(113)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionLongParam3([MarshalAs(UnmanagedType.BStr)] string pszFunName, int lV1, int lV2, int lV3);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(114)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object CallCustomFunctionDoubleParam3([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dV1, double dV2, double dV3);
        /// <summary>
        /// The VARIANT is passed by reference, so the native side can replace its contents. After
        /// the call the caller's variable holds whatever object was converted back, which may be a
        /// byte array or something else.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(115)]
        public virtual extern bool WriteBinStream([MarshalAs(UnmanagedType.Struct)] ref object pVarBinArray, [MarshalAs(UnmanagedType.BStr)] string sPassword, int iVersion);
        /// <summary>
        /// Unlike WriteBinStream, the VARIANT here is passed by value. Changes made on the native
        /// side are not copied back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(116)]
        public virtual extern bool ReadBinStream([MarshalAs(UnmanagedType.Struct)] object varBinArray, [MarshalAs(UnmanagedType.BStr)] string sPassword, int lReadContent);
        /// <summary>
        /// OLE_COLOR packs colors as 0x00BBGGRR, so 0x000000FF is pure red. A high byte of 0x80
        /// marks a system color index instead, and ColorTranslator.FromOle decodes both forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(117)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint ReturnViewColor();
        /// <summary>
        /// The time is an unsigned 32-bit value. Negative numbers cannot be passed without an
        /// unchecked cast, and values above int.MaxValue are allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(118)]
        public virtual extern void SetToolTipInitialTime(uint ulTime);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(119)]
        public virtual extern void SetToolTipPopTime(uint ulTime);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(120)]
        public virtual extern int LoadLinetypeFromFile([MarshalAs(UnmanagedType.BStr)] string pszLinetypeFile, [MarshalAs(UnmanagedType.BStr)] string pszsLinetypeName, bool isReLoad);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(121)]
        public virtual extern void ShowPropertyEditWindow(bool isShow);
        /// <summary>
        /// Unlike the tooltip setters, this takes a signed int. A negative value is therefore
        /// passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(122)]
        public virtual extern void SetTwinkeTime(int lTime);
        /// <summary>
        /// The color argument is marshaled as an IDispatch pointer, so a plain number or string
        /// cannot be passed here. It has to be a COM object or a COM-visible managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(123)]
        public virtual extern void SetTwinkeColor([MarshalAs(UnmanagedType.IDispatch)] object pColorResbuf);
        /// <summary>
        /// Returns an IDispatch wrapper, while SetInputCursorPos takes a VARIANT. A value read here
        /// is not necessarily in the shape that setter expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(124)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetInputCursorPos();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(125)]
        public virtual extern void ShowRulerWindow(bool isShow);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(126)]
        public virtual extern bool UnLoadToolBar([MarshalAs(UnmanagedType.BStr)] string sToolBarName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(128)]
        public virtual extern bool HideMenuBarControl([MarshalAs(UnmanagedType.BStr)] string pszControlName, bool isHide);
        /// <summary>
        /// Takes an int id and returns a VARIANT_BOOL, following the same pattern as Erase, Show
        /// and Hide.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(129)]
        public virtual extern bool Clear(int lId);
    }
}
