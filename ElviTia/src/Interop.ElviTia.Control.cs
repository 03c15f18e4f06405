/*
 * Declares a late-bound COM view of an ActiveX drawing control so that managed code can call it
 * through IDispatch. The ComImport attribute and the fixed Guid bind this interface to the
 * control's dispatch interface. Each member's DispId, not its name, selects the method that Invoke
 * runs. Strings cross as BSTRs, object parameters marked Struct cross as VARIANTs, and members
 * marked IDispatch return late-bound COM objects. No managed code stands behind these members, so
 * every call runs in the native control.
 */
using System;
using System.Runtime.InteropServices;

namespace ElviTia
{
    #pragma warning disable 1591

    /// <summary>
    /// Because the interface is InterfaceIsIDispatch, calls are routed by DispId rather than by
    /// vtable slot. Reordering members or leaving gaps in the DispId sequence therefore changes
    /// nothing. Editing a DispId sends the call to a different method or to none. The Guid must
    /// match an interface the control answers to in QueryInterface, or casting a control reference
    /// to this type fails.
    /// </summary>
    [ComImport()]
    [Guid("02FD347E-11E6-4148-B630-7FD7A160B854")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTorteTiaX
    {
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX that COM controls reserve for showing their About
        /// dialog.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        /// <summary>
        /// The path is sent as a BSTR and the control's VARIANT_BOOL comes back as a bool. A false
        /// return, or a COMException raised by Invoke, is the only failure signal this signature
        /// exposes.
        /// </summary>
        [DispId(5)]
        bool OpenDwgFile([MarshalAs(UnmanagedType.BStr)] string pszDwgFile);
        [DispId(6)]
        bool OpenWebDwgFile([MarshalAs(UnmanagedType.BStr)] string pszWebDwgFile);
        /// <summary>
        /// The command id is a 16-bit short, so only values from -32768 to 32767 can be passed.
        /// </summary>
        [DispId(7)]
        bool DoCommand(short iCommandId);
        [DispId(8)]
        bool SaveDwgFile([MarshalAs(UnmanagedType.BStr)] string pFileName);
        [DispId(9)]
        bool SaveBmpFile([MarshalAs(UnmanagedType.BStr)] string pszFile, int lWidth, int lHeight);
        [DispId(10)]
        bool EnableToolBarButton([MarshalAs(UnmanagedType.BStr)] string pButtonName, bool isEnable);
        [DispId(11)]
        bool SendStringToExecute([MarshalAs(UnmanagedType.BStr)] string pszCmd);
        /// <summary>
        /// The runtime copies the returned BSTR into a managed string and frees the native one, so
        /// the caller owns nothing to release.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileName();
        [DispId(14)]
        bool TwinkeEnt(int lId);
        [DispId(15)]
        bool StopTwinkeEnt(int lId);
        [DispId(16)]
        bool StopAllTwinkeEnt();
        /// <summary>
        /// The argument is marshaled as a VARIANT whose type follows the managed object's type; for
        /// example, a double[] becomes a SAFEARRAY of doubles. This signature does not fix which
        /// layout the control accepts.
        /// </summary>
        [DispId(17)]
        bool SetInputCursorPos([MarshalAs(UnmanagedType.Struct)] object pos);
        [DispId(18)]
        int GetWndHandle();
        /// <summary>
        /// Both corner points travel as VARIANTs, like the other Struct parameters, while the file
        /// name is a BSTR.
        /// </summary>
        [DispId(19)]
        bool SavePartDwg([MarshalAs(UnmanagedType.Struct)] object pt1, [MarshalAs(UnmanagedType.Struct)] object pt2, [MarshalAs(UnmanagedType.BStr)] string pszFileName);
        /// <summary>
        /// DocToViewCoord and ViewToDocCoord take and return untyped VARIANTs, so the caller must
        /// cast the result to whatever the control placed in it.
        /// </summary>
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DocToViewCoord([MarshalAs(UnmanagedType.Struct)] object ptDoc);
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ViewToDocCoord([MarshalAs(UnmanagedType.Struct)] object ptView);
        /// <summary>
        /// The returned IDispatch is wrapped in a runtime callable wrapper, whose members are
        /// reachable only through dynamic or reflection calls. The wrapper keeps a COM reference
        /// until it is released or collected.
        /// </summary>
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDatabase();
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOcxAppPath();
        /// <summary>
        /// The result here, as in CustomInsertBlock, is a 16-bit short, unlike the int returned by
        /// the Draw members.
        /// </summary>
        [DispId(24)]
        short InsertBlock([MarshalAs(UnmanagedType.BStr)] string pszDwgFileName, [MarshalAs(UnmanagedType.BStr)] string pszBlockName);
        [DispId(25)]
        bool SaveJpgFile([MarshalAs(UnmanagedType.BStr)] string pszFileName, int lWidth, int lHeight);
        [DispId(26)]
        bool SaveDwgToURL([MarshalAs(UnmanagedType.BStr)] string pszServerUrl, [MarshalAs(UnmanagedType.BStr)] string pszServerProgramUrl, [MarshalAs(UnmanagedType.BStr)] string pszComponentName, [MarshalAs(UnmanagedType.BStr)] string pszPort);
        /// <summary>
        /// The prompt goes as a BSTR, while both the seed point and the picked result are VARIANTs
        /// whose contents are set by the control.
        /// </summary>
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPoint([MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.BStr)] string pszPrompt);
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetEntity([MarshalAs(UnmanagedType.BStr)] string pszPrompt);
        [DispId(38)]
        bool ShowToolBar([MarshalAs(UnmanagedType.BStr)] string pszToolBarName, bool isShow);
        [DispId(39)]
        int DrawLine(double dX1, double dY1, double dX2, double dY2);
        [DispId(40)]
        void UpdateDisplay();
        [DispId(41)]
        void ZoomAll();
        [DispId(42)]
        void ZoomWindow(double dLBx, double dLBy, double dRTx, double dRTy);
        [DispId(45)]
        int AddLinetype([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszLineDefine);
        [DispId(47)]
        int AddLayer([MarshalAs(UnmanagedType.BStr)] string pszName);
        /// <summary>
        /// The Path members take coordinates and return nothing. Only DrawPathToPolyline,
        /// DrawPathToSpline and DrawPathToHatch return an int, so no value from the Path calls
        /// themselves is available to check.
        /// </summary>
        [DispId(49)]
        void PathMoveTo(double dX, double dY);
        [DispId(50)]
        void PathMoveToEx(double dX, double dY, double dStartWidth, double dEndWidth, double dBulge);
        [DispId(51)]
        void PathLineTo(double dX, double dY);
        [DispId(52)]
        void PathLineToEx(double dX, double dY, double dStartWidth, double dEndWidth, double dBulge);
        [DispId(53)]
        int DrawPathToPolyline();
        [DispId(54)]
        void PathMakeClosed();
        [DispId(55)]
        int DrawCircle(double dCenterX, double dCenterY, double dRadius);
        [DispId(56)]
        int DrawArc1(double dCenterX, double dCenterY, double dRadius, double dStartAng, double dEndAng);
        [DispId(57)]
        int DrawArc2(double dStartPointX, double dStartPointY, double dMidPointX, double dMidPointY, double dEndPointX, double dEndPointY);
        [DispId(58)]
        int DrawArc3(double dStartPointX, double dStartPointY, double dEndPointX, double dEndPointY, double dBulge);
        [DispId(59)]
        int DrawEllipse(double dCenterX, double dCenterY, double dMajorAxisX, double dMajorAxisY, double dRadiusRatio);
        [DispId(60)]
        int DrawEllipseArc(double dCenterX, double dCenterY, double dMajorAxisX, double dMajorAxisY, double dRadiusRatio, double dStartAng, double dEndAng);
        [DispId(61)]
        int DrawPoint(double dX, double dY);
        [DispId(62)]
        int DrawPathToSpline();
        [DispId(63)]
        int AddTextStyle1([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszFileName, [MarshalAs(UnmanagedType.BStr)] string pszBigFontFileName, double dXScale);
        [DispId(64)]
        int AddTextStyle2([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszTrueTypeFontName, double dXScale);
        /// <summary>
        /// The two alignment modes are 16-bit shorts passed unchanged to the control, and the
        /// rotation is a plain double.
        /// </summary>
        [DispId(66)]
        int DrawText(double dPosX, double dPosY, [MarshalAs(UnmanagedType.BStr)] string pszText, double dHeight, double dRotation, short horizontalMode, short verticalMode);
        [DispId(67)]
        bool AddPatternDefinition([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszPatternDefinition);
        [DispId(69)]
        void PathMakeExclude(bool isExclude);
        [DispId(70)]
        int DrawPathToHatch(double dPatternScale);
        [DispId(71)]
        short CustomInsertBlock([MarshalAs(UnmanagedType.BStr)] string pszDwgFileName, [MarshalAs(UnmanagedType.BStr)] string pszBlockName);
        [DispId(72)]
        int DrawBlockReference(double dPosX, double dPosY, [MarshalAs(UnmanagedType.BStr)] string pszBlkName, double dScale, double dAng);
        [DispId(73)]
        int DrawImage(double dPosX, double dPosY, double dScale, double dAng, [MarshalAs(UnmanagedType.BStr)] string pszFilePath);
        [DispId(74)]
        int AddLinetypeEx([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszLineDefine, [MarshalAs(UnmanagedType.BStr)] string pszTextStyle);
        [DispId(83)]
        bool SetCurrentLayout([MarshalAs(UnmanagedType.BStr)] string pszLayoutName);
        [DispId(85)]
        bool LoadToolBar([MarshalAs(UnmanagedType.BStr)] string pszToolBarFilePath, bool isShow);
        [DispId(88)]
        void MakeCurrentOcx();
        /// <summary>
        /// The CallCustomFunction members pick the target by a string name. CallCustomFunction
        /// passes its argument as one BSTR, CallCustomFunctionEx passes an IDispatch, and the typed
        /// variants pass fixed counts of int or double values. Each returns an IDispatch result.
        /// </summary>
        [DispId(89)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunction([MarshalAs(UnmanagedType.BStr)] string pszFunName, [MarshalAs(UnmanagedType.BStr)] string pszFunParam);
        /// <summary>
        /// This member takes no arguments and returns an IDispatch, while SetCustomEventResult
        /// sends back a single BSTR.
        /// </summary>
        [DispId(91)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CustomEventParam();
        [DispId(93)]
        void SetCustomEventResult([MarshalAs(UnmanagedType.BStr)] string pszResult);
        [DispId(94)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionEx([MarshalAs(UnmanagedType.BStr)] string pszFunName, [MarshalAs(UnmanagedType.IDispatch)] object pParam);
        [DispId(95)]
        int DrawMText(double dPosX, double dPosY, [MarshalAs(UnmanagedType.BStr)] string pszContents, double dHeight, double dWidth, double dRotation, short iAttachment);
        [DispId(96)]
        int AddDimStyle([MarshalAs(UnmanagedType.BStr)] string pszName, [MarshalAs(UnmanagedType.BStr)] string pszDoubleData, [MarshalAs(UnmanagedType.BStr)] string pszIntData, [MarshalAs(UnmanagedType.BStr)] string pszStringData, [MarshalAs(UnmanagedType.BStr)] string pszIdData);
        [DispId(98)]
        int DrawDimAligned(double dExtLine1PointX, double dExtLine1PointY, double dExtLine2PointX, double dExtLine2PointY, double dTextPositionX, double dTextPositionY);
        [DispId(99)]
        int DrawDimAngular(double dAngleVertexX, double dAngleVertexY, double dFirstEndPointX, double dFirstEndPointY, double dSecondEndPointX, double dSecondEndPointY, double dTextPointX, double dTextPointY);
        [DispId(100)]
        int DrawDimDiametric(double dChordPointX, double dChordPointY, double dFarChordPointX, double dFarChordPointY, double dLeaderLength);
        [DispId(101)]
        int DrawDimRotated(double dExtLine1PointX, double dExtLine1PointY, double dExtLine2PointX, double dExtLine2PointY, double dDimLineLocationX, double dDimLineLocationY, double dRotationAngle);
        [DispId(102)]
        int DrawDimOrdinate(double dDefinitionPointX, double dDefinitionPointY, double dDeaderEndPointX, double dDeaderEndPointY, bool isUseXAxis);
        [DispId(103)]
        int DrawDimRadial(double dCenterX, double dCenterY, double dChordPointX, double dChordPointY, double dLeaderLength);
        [DispId(104)]
        bool Erase(int lId);
        [DispId(105)]
        bool Show(int lId);
        [DispId(106)]
        bool Hide(int lId);
        [DispId(107)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionLongParam1([MarshalAs(UnmanagedType.BStr)] string pszFunName, int lV);
        [DispId(108)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionDoubleParam1([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dV);
        [DispId(109)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionPointParam1([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dX, double dY, double dZ);
        [DispId(110)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionLongParam2([MarshalAs(UnmanagedType.BStr)] string pszFunName, int lV1, int lV2);
        [DispId(111)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionDoubleParam2([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dV1, double dV2);
        [DispId(112)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionPointParam2([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dX1, double dY1, double dZ1, double dX2, double dY2, double dZ2);
        [DispId(113)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionLongParam3([MarshalAs(UnmanagedType.BStr)] string pszFunName, int lV1, int lV2, int lV3);
        [DispId(114)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CallCustomFunctionDoubleParam3([MarshalAs(UnmanagedType.BStr)] string pszFunName, double dV1, double dV2, double dV3);
        /// <summary>
        /// The VARIANT is passed by reference, so after the call pVarBinArray holds whatever
        /// VARIANT the control wrote back, replacing the caller's original object. ReadBinStream,
        /// by contrast, passes its array by value.
        /// </summary>
        [DispId(115)]
        bool WriteBinStream([MarshalAs(UnmanagedType.Struct)] ref object pVarBinArray, [MarshalAs(UnmanagedType.BStr)] string sPassword, int iVersion);
        [DispId(116)]
        bool ReadBinStream([MarshalAs(UnmanagedType.Struct)] object varBinArray, [MarshalAs(UnmanagedType.BStr)] string sPassword, int lReadContent);
        /// <summary>
        /// ComAliasName only records the OLE_COLOR alias, and the raw 32-bit value comes back as a
        /// uint. Casting it to int allows ColorTranslator.FromOle to turn it into a Color.
        /// </summary>
        [DispId(117)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint ReturnViewColor();
        /// <summary>
        /// The time values here and in SetToolTipPopTime are unsigned 32-bit, so negative numbers
        /// cannot be expressed.
        /// </summary>
        [DispId(118)]
        void SetToolTipInitialTime(uint ulTime);
        [DispId(119)]
        void SetToolTipPopTime(uint ulTime);
        /// <summary>
        /// Two BSTR arguments and a bool are sent, and an int comes back. That int has the same
        /// type as the values the Draw and Add members return.
        /// </summary>
        [DispId(120)]
        int LoadLinetypeFromFile([MarshalAs(UnmanagedType.BStr)] string pszLinetypeFile, [MarshalAs(UnmanagedType.BStr)] string pszsLinetypeName, bool isReLoad);
        [DispId(121)]
        void ShowPropertyEditWindow(bool isShow);
        [DispId(122)]
        void SetTwinkeTime(int lTime);
        /// <summary>
        /// The argument is marshaled as an IDispatch pointer, so it must be an object that exposes
        /// IDispatch. A managed object is wrapped in a COM callable wrapper for the call.
        /// </summary>
        [DispId(123)]
        void SetTwinkeColor([MarshalAs(UnmanagedType.IDispatch)] object pColorResbuf);
        /// <summary>
        /// The position comes back as an IDispatch object, while SetInputCursorPos takes a VARIANT,
        /// so the two members do not exchange the same value type.
        /// </summary>
        [DispId(124)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetInputCursorPos();
        [DispId(125)]
        void ShowRulerWindow(bool isShow);
        [DispId(126)]
        bool UnLoadToolBar([MarshalAs(UnmanagedType.BStr)] string sToolBarName);
        [DispId(128)]
        bool HideMenuBarControl([MarshalAs(UnmanagedType.BStr)] string pszControlName, bool isHide);
        /// <summary>
        /// The id is a 32-bit int, the same type used by Erase, Show, Hide and the TwinkeEnt
        /// members.
        /// </summary>
        [DispId(129)]
        bool Clear(int lId);
    }

    #pragma warning restore 1591
}
