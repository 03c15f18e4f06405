/*
 * Declares the numeric enumerations used by a drawing automation interface, plus an arc entity
 * class whose methods all run inside an external COM object. Nine enums appear twice: once
 * prefixed MCAD_ with a type-library GUID, and once plain. Each pair holds the same names and
 * values, so a value moves between them by casting through int. McColor and McLineWeight exist
 * only in plain form. The arc class has no managed bodies: creating it activates the COM object
 * named by its GUID, and every call is forwarded there by dispatch ID, with points and arrays
 * passed as VARIANT-wrapped objects.
 */
namespace ElviTia {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The values run row by row, top row first and left to right, so value = 3 × row + column with
    /// row counted from 0 and column from 1. MiddleCenter is therefore 3 × 1 + 2 = 5.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("43966744-085C-485C-9C82-7FAA2FD709DC")]
    public enum MCAD_McAttachmentPoint {
        
        mcAttachmentPointTopLeft = 1,
        
        mcAttachmentPointTopCenter = 2,
        
        mcAttachmentPointTopRight = 3,
        
        mcAttachmentPointMiddleLeft = 4,
        
        mcAttachmentPointMiddleCenter = 5,
        
        mcAttachmentPointMiddleRight = 6,
        
        mcAttachmentPointBottomLeft = 7,
        
        mcAttachmentPointBottomCenter = 8,
        
        mcAttachmentPointBottomRight = 9,
    }
    
    /// <summary>
    /// Apart from Normal, each member is a distinct power of two, so modes combine with bitwise OR.
    /// For example, Invisible | Constant gives 3, which has no named member of its own.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("3B2C2A00-32FF-47BF-81D6-9E81AE918707")]
    public enum MCAD_McAttributeMode {
        
        /// <summary>
        /// Normal is the absence of every bit, so (mode &amp; mcAttributeModeNormal) != 0 is false
        /// for every mode; test for it with == instead.
        /// </summary>
        mcAttributeModeNormal = 0,
        
        mcAttributeModeInvisible = 1,
        
        mcAttributeModeConstant = 2,
        
        mcAttributeModeVerify = 4,
        
        mcAttributeModePreset = 8,
        
        mcAttributeModeLockPosition = 16,
        
        mcAttributeModeMultipleLine = 32,
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(MCAD_McColorMethod), the value of an unassigned field, is
    /// 0 and matches no named member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A1007E10-B0F5-4152-8349-F08C9A2AE6D1")]
    public enum MCAD_McColorMethod {
        
        mcColorMethodByLayer = 1,
        
        mcColorMethodByBlock = 2,
        
        mcColorMethodByRGB = 3,
        
        mcColorMethodByACI = 4,
        
        mcColorMethodForeground = 5,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("ED77E9A0-0B05-47FA-807B-47B49369E09D")]
    public enum MCAD_McDrawingDirection {
        
        mcLeftToRight = 1,
        
        mcRightToLeft = 2,
        
        mcTopToBottom = 3,
        
        mcBottomToTop = 4,
        
        mcByStyle = 5,
    }
    
    /// <summary>
    /// Both equals ThisEntity | OtherEntity (1 | 2 = 3), so the two single options can be read as
    /// bits of it. IntersectWith on the arc class takes this type.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("39B5B093-BAA6-48D8-A9B9-EC8926B24333")]
    public enum MCAD_McExtendOption {
        
        mcExtendNone = 0,
        
        mcExtendThisEntity = 1,
        
        mcExtendOtherEntity = 2,
        
        mcExtendBoth = 3,
    }
    
    /// <summary>
    /// Left is 0, so an uninitialised alignment reads as Left rather than as an invalid value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("25839BE4-63B0-4E2E-9762-A7969A373000")]
    public enum MCAD_McHorizontalAlignment {
        
        mcHorizontalAlignmentLeft = 0,
        
        mcHorizontalAlignmentCenter = 1,
        
        mcHorizontalAlignmentRight = 2,
        
        mcHorizontalAlignmentAligned = 3,
        
        mcHorizontalAlignmentMiddle = 4,
        
        mcHorizontalAlignmentFit = 5,
    }
    
    /// <summary>
    /// The ten members run contiguously from 0 to 9. C# does not range-check casts into an enum, so
    /// (MCAD_McSelect)12 is accepted; Enum.IsDefined is the way to reject it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2E0DF425-CCA5-4F87-8CD0-FBC742C4E55B")]
    public enum MCAD_McSelect {
        
        mcSelectionSetWindow = 0,
        
        mcSelectionSetCrossing = 1,
        
        mcSelectionSetFence = 2,
        
        mcSelectionSetPrevious = 3,
        
        mcSelectionSetLast = 4,
        
        mcSelectionSetAll = 5,
        
        mcSelectionSetWindowPolygon = 6,
        
        mcSelectionSetCrossingPolygon = 7,
        
        mcSelectionSetUserSelect = 8,
        
        mcSelectionImpliedSelectSelect = 9,
    }
    
    /// <summary>
    /// Cancel is 0, so a status variable that was never assigned reads as Cancel, not as Ok.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ABB6B32E-2694-474B-9858-361EDA262566")]
    public enum MCAD_McUiPrStatus {
        
        mcCancel = 0,
        
        mcNone = 1,
        
        mcKeyWord = 2,
        
        mcOk = 3,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("1F4D11C2-0682-4556-9901-B7FCB8E12640")]
    public enum MCAD_McVerticalAlignment {
        
        mcVerticalAlignmentBaseline = 0,
        
        mcVerticalAlignmentBottom = 1,
        
        mcVerticalAlignmentMiddle = 2,
        
        mcVerticalAlignmentTop = 3,
    }
    
    /// <summary>
    /// Same names and values as MCAD_McAttachmentPoint, so
    /// (McAttachmentPoint)(int)MCAD_McAttachmentPoint.mcAttachmentPointBottomRight yields
    /// mcAttachmentPointBottomRight, 9.
    /// </summary>
    public enum McAttachmentPoint {
        
        mcAttachmentPointTopLeft = 1,
        
        mcAttachmentPointTopCenter = 2,
        
        mcAttachmentPointTopRight = 3,
        
        mcAttachmentPointMiddleLeft = 4,
        
        mcAttachmentPointMiddleCenter = 5,
        
        mcAttachmentPointMiddleRight = 6,
        
        mcAttachmentPointBottomLeft = 7,
        
        mcAttachmentPointBottomCenter = 8,
        
        mcAttachmentPointBottomRight = 9,
    }
    
    /// <summary>
    /// No [Flags] attribute is applied, so ToString on a combined value such as Invisible |
    /// Constant prints "3", not the member names.
    /// </summary>
    public enum McAttributeMode {
        
        mcAttributeModeNormal = 0,
        
        mcAttributeModeInvisible = 1,
        
        mcAttributeModeConstant = 2,
        
        mcAttributeModeVerify = 4,
        
        mcAttributeModePreset = 8,
        
        mcAttributeModeLockPosition = 16,
        
        mcAttributeModeMultipleLine = 32,
    }
    
    /// <summary>
    /// ByBlock (0) and ByLayer (256) sit outside the 1 to 7 span of the named colours, so a check
    /// of 1 to 7 alone misses both of them.
    /// </summary>
    public enum McColor {
        
        mcByBlock = 0,
        
        mcRed = 1,
        
        mcYellow = 2,
        
        mcGreen = 3,
        
        mcCyan = 4,
        
        mcBlue = 5,
        
        mcMagenta = 6,
        
        mcWhite = 7,
        
        mcByLayer = 256,
    }
    
    public enum McColorMethod {
        
        mcColorMethodByLayer = 1,
        
        mcColorMethodByBlock = 2,
        
        mcColorMethodByRGB = 3,
        
        mcColorMethodByACI = 4,
        
        mcColorMethodForeground = 5,
    }
    
    public enum McDrawingDirection {
        
        mcLeftToRight = 1,
        
        mcRightToLeft = 2,
        
        mcTopToBottom = 3,
        
        mcBottomToTop = 4,
        
        mcByStyle = 5,
    }
    
    public enum McExtendOption {
        
        mcExtendNone = 0,
        
        mcExtendThisEntity = 1,
        
        mcExtendOtherEntity = 2,
        
        mcExtendBoth = 3,
    }
    
    public enum McHorizontalAlignment {
        
        mcHorizontalAlignmentLeft = 0,
        
        mcHorizontalAlignmentCenter = 1,
        
        mcHorizontalAlignmentRight = 2,
        
        mcHorizontalAlignmentAligned = 3,
        
        mcHorizontalAlignmentMiddle = 4,
        
        mcHorizontalAlignmentFit = 5,
    }
    
    /// <summary>
    /// The non-negative members carry the digits of their names as values, so mcLnWt025 is 25. The
    /// three special members are negative.
    /// </summary>
    public enum McLineWeight {
        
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
        /// Because ByLayer, ByBlock and the default are -1, -2 and -3, sorting or comparing with
        /// &lt; places them below every real weight, including mcLnWt000.
        /// </summary>
        mcLnWtByLayer = -1,
        
        mcLnWtByBlock = -2,
        
        mcLnWtByLwDefault = -3,
    }
    
    /// <summary>
    /// Mirrors MCAD_McSelect value for value; casting through int converts in either direction.
    /// </summary>
    public enum McSelect {
        
        mcSelectionSetWindow = 0,
        
        mcSelectionSetCrossing = 1,
        
        mcSelectionSetFence = 2,
        
        mcSelectionSetPrevious = 3,
        
        mcSelectionSetLast = 4,
        
        mcSelectionSetAll = 5,
        
        mcSelectionSetWindowPolygon = 6,
        
        mcSelectionSetCrossingPolygon = 7,
        
        mcSelectionSetUserSelect = 8,
        
        mcSelectionImpliedSelectSelect = 9,
    }
    
    /// <summary>
    /// Mirrors MCAD_McUiPrStatus, including Cancel at 0.
    /// </summary>
    public enum McUiPrStatus {
        
        mcCancel = 0,
        
        mcNone = 1,
        
        mcKeyWord = 2,
        
        mcOk = 3,
    }
    
    public enum McVerticalAlignment {
        
        mcVerticalAlignmentBaseline = 0,
        
        mcVerticalAlignmentBottom = 1,
        
        mcVerticalAlignmentMiddle = 2,
        
        mcVerticalAlignmentTop = 3,
    }
    
    
    /// <summary>
    /// ComImport with this GUID makes new TorteTiaArcClass() activate the COM class registered
    /// under it. ClassInterfaceType.None exposes only the listed interfaces, and FCanCreate marks
    /// the class as creatable.
    /// </summary>
    [GuidAttribute("D94EDB51-6FFA-410D-AC11-97DB6D68525D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    public class TorteTiaArcClass : ITorteTiaArc, TorteTiaArc {
        
        /// <summary>
        /// InternalCall with no body means the runtime forwards the call to the COM object. The
        /// DispId values are the fixed identifiers that late-bound callers use, so they must stay
        /// unchanged.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Erase();
        
        /// <summary>
        /// The dictionary comes back as an interface pointer marshalled to TorteTiaDictionary, so
        /// no cast is needed.
        /// </summary>
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
        
        [DispId(1610874894)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Highlight([In()] bool isHighlight);
        
        /// <summary>
        /// Copy returns an IDispatch-marshalled object, so callers must cast it to a concrete
        /// interface before using typed members.
        /// </summary>
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Copy();
        
        /// <summary>
        /// Both points travel as VARIANTs (UnmanagedType.Struct), so the managed object must be
        /// something the marshaller can turn into a VARIANT, such as a double array.
        /// </summary>
        [DispId(1610874896)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Move([In()][MarshalAs(UnmanagedType.Struct)] object fromPoint, [In()][MarshalAs(UnmanagedType.Struct)] object toPoint);
        
        /// <summary>
        /// The base point is a VARIANT and the angle a plain double; the COM object alone
        /// interprets the angle's units.
        /// </summary>
        [DispId(1610874897)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rotate([In()][MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dRotationAngle);
        
        [DispId(1610874898)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Mirror([In()][MarshalAs(UnmanagedType.Struct)] object point1, [In()][MarshalAs(UnmanagedType.Struct)] object point2);
        
        [DispId(1610874899)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScaleEntity([In()][MarshalAs(UnmanagedType.Struct)] object basePoint, [In()] double dScaleFactor);
        
        /// <summary>
        /// The matrix is passed as a single VARIANT, in the same way as the points in Move and
        /// Rotate.
        /// </summary>
        [DispId(1610874900)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TransformBy([In()][MarshalAs(UnmanagedType.Struct)] object transformationMatrix);
        
        /// <summary>
        /// Both corners come back through out parameters as VARIANT objects, so both must be read
        /// and cast after the call.
        /// </summary>
        [DispId(1610874901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);
        
        /// <summary>
        /// The extend option is marshalled as the MCAD_ variant named by ComAliasName; a plain
        /// McExtendOption has to be cast through int first.
        /// </summary>
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object IntersectWith([In()][MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In()] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);
        
        /// <summary>
        /// The application name is sent as a BSTR. The result is a TorteTiaResbuf interface, which
        /// SetXData accepts in return.
        /// </summary>
        [DispId(1610874903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TorteTiaResbuf GetXData([In()][MarshalAs(UnmanagedType.BStr)] string pAppName);
        
        [DispId(1610874904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetXData([In()][MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
        
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsClosed();
        
        /// <summary>
        /// GetStartParam and GetEndParam bound the parameter range that the parameter-based methods
        /// below take as dParam.
        /// </summary>
        [DispId(1610940417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetStartParam();
        
        [DispId(1610940418)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetEndParam();
        
        [DispId(1610940419)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetStartPoint();
        
        [DispId(1610940420)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetEndPoint();
        
        /// <summary>
        /// From here on, the methods return a bool alongside their out value; the shown code gives
        /// no other success signal, so read the bool before trusting the out value.
        /// </summary>
        [DispId(1610940421)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPointAtParam([In()] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pPoint);
        
        [DispId(1610940422)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetParamAtPoint([In()][MarshalAs(UnmanagedType.Struct)] object point, out double pParam);
        
        [DispId(1610940423)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDistAtParam([In()] double dParam, out double pDis);
        
        [DispId(1610940424)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetParamAtDist([In()] double dDis, out double pParam);
        
        [DispId(1610940425)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDistAtPoint([In()][MarshalAs(UnmanagedType.Struct)] object point, out double pDis);
        
        [DispId(1610940426)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetFirstDeriv([In()] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        
        /// <summary>
        /// Takes a point where GetFirstDeriv takes a parameter. Each has its own name and DispId
        /// rather than being an overload; GetSecondDeriv2 follows the same pattern.
        /// </summary>
        [DispId(1610940427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetFirstDeriv2([In()][MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);
        
        [DispId(1610940428)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetSecondDeriv([In()] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        
        [DispId(1610940429)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetSecondDeriv2([In()][MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);
        
        /// <summary>
        /// isExtend is passed straight to the COM object together with the given point; the nearest
        /// point comes back as a VARIANT out value.
        /// </summary>
        [DispId(1610940430)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetClosestPointTo([In()][MarshalAs(UnmanagedType.Struct)] object givenPnt, [In()] bool isExtend, [MarshalAs(UnmanagedType.Struct)] out object pPointOnCurve);
        
        [DispId(1610940431)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPointAtDist([In()] double dDis, [MarshalAs(UnmanagedType.Struct)] out object pPoint);
        
        /// <summary>
        /// The new object IDs arrive as one VARIANT out value, an array that the caller must
        /// unpack.
        /// </summary>
        [DispId(1610940432)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OffsetCurves([In()] double dOffsetDist, [In()][MarshalAs(UnmanagedType.Struct)] object ptOffsetRef, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        
        /// <summary>
        /// The split parameters go in as a single VARIANT array, and the resulting IDs come back in
        /// the same form as in OffsetCurves.
        /// </summary>
        [DispId(1610940433)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SplitCurves([In()][MarshalAs(UnmanagedType.Struct)] object aryParam, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);
        
        [DispId(1610940434)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetArea(out double pArea);
        
        /// <summary>
        /// dApproxEps is handed to the COM object unchanged, and the sampled points come back as a
        /// TorteTiaPoints interface.
        /// </summary>
        [DispId(1610940435)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern TorteTiaPoints GetSamplePoints([In()] double dApproxEps);
    }
}
