/*
 * Declares the COM interface through which managed code drives a ray object implemented in an
 * external component. Every member is an InternalCall stub, so each call is marshaled through the
 * runtime callable wrapper to the component, and no body runs in managed code. Points, matrices
 * and arrays cross as VARIANTs boxed in object, names as BSTRs, and flags as VARIANT_BOOL. The
 * members cover entity editing and extended data, plus curve queries that convert between
 * parameters, distances and points and return their answers through out parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ElviTia
{
    /// <summary>
    /// The Guid must equal the interface ID the component answers to, or casting a wrapper to this
    /// interface throws InvalidCastException; TypeLibType 4288 combines the dual, nonextensible and
    /// dispatchable flags.
    /// </summary>
    [Guid("A140D45E-DE9D-4FB5-A66F-84BD5629A64A")]
    [ComImport]
    [TypeLibType(4288)]
    public interface ITorteTiaRay : ITorteTiaCurve
    {
        /// <summary>
        /// Each DispId is the dispatch identifier used by late-bound callers and is independent of
        /// declaration order, so it must stay as the component defines it.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Erase();

        /// <summary>
        /// The returned interface pointer is wrapped as a TorteTiaDictionary, so no cast is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809350)]
        TorteTiaDictionary GetExtensionDictionary();

        /// <summary>
        /// isHighlight is sent as VARIANT_BOOL, so true arrives as -1 and false as 0.
        /// </summary>
        [DispId(1610874894)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Highlight([In] [MarshalAs(UnmanagedType.VariantBool)] bool isHighlight);

        /// <summary>
        /// The copy comes back as a bare IDispatch in object, and casting it to a specific
        /// interface triggers a QueryInterface that throws if the component does not support it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Copy();

        /// <summary>
        /// Each point object is converted to a VARIANT by the runtime, so a managed array becomes a
        /// SAFEARRAY; which point layouts are accepted is decided by the component, not by this
        /// declaration.
        /// </summary>
        [DispId(1610874896)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Move([In] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874897)]
        void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);

        [DispId(1610874898)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Mirror([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874899)]
        void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);

        [DispId(1610874900)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// No member uses PreserveSig, so a failing HRESULT is thrown as a COMException and out
        /// values such as minPoint and maxPoint must not be relied on after a throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874901)]
        void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// The other entity is passed as IDispatch, and exOption is sent as the underlying integer
        /// of MCAD_McExtendOption; the intersections come back as a single VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);


        /// <summary>
        /// GetXData looks up entries by application name and returns them as a TorteTiaResbuf;
        /// SetXData takes the same type, so data read here can be edited and written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        [DispId(1610874904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);

        /// <summary>
        /// No MarshalAs is needed here because COM interop marshals bool as VARIANT_BOOL by
        /// default, matching the explicitly marked methods.
        /// </summary>
        [DispId(1610940416)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsClosed();

        [DispId(1610940417)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetStartParam();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940418)]
        double GetEndParam();

        [DispId(1610940419)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object GetStartPoint();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940420)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetEndPoint();

        /// <summary>
        /// From here on, most queries return a VARIANT_BOOL and put their value in an out
        /// parameter, so a caller receives both and must check the flag alongside the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940421)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetPointAtParam([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pPoint);

        [DispId(1610940422)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetParamAtPoint([In] [MarshalAs(UnmanagedType.Struct)] object point, out double pParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940423)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetDistAtParam([In] double dParam, out double pDis);

        [DispId(1610940424)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetParamAtDist([In] double dDis, out double pParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940425)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetDistAtPoint([In] [MarshalAs(UnmanagedType.Struct)] object point, out double pDis);

        [DispId(1610940426)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetFirstDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);

        /// <summary>
        /// Takes a point VARIANT where GetFirstDeriv takes a double parameter; GetSecondDeriv2
        /// follows the same pattern.
        /// </summary>
        [DispId(1610940427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetFirstDeriv2([In] [MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pFirstDeriv);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940428)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetSecondDeriv([In] double dParam, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940429)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetSecondDeriv2([In] [MarshalAs(UnmanagedType.Struct)] object point, [MarshalAs(UnmanagedType.Struct)] out object pSecDeriv);

        /// <summary>
        /// isExtend is sent as VARIANT_BOOL next to the point, and the result is written to
        /// pPointOnCurve.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940430)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetClosestPointTo([In] [MarshalAs(UnmanagedType.Struct)] object givenPnt, [In] [MarshalAs(UnmanagedType.VariantBool)] bool isExtend, [MarshalAs(UnmanagedType.Struct)] out object pPointOnCurve);

        [DispId(1610940431)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetPointAtDist([In] double dDis, [MarshalAs(UnmanagedType.Struct)] out object pPoint);


        /// <summary>
        /// The new objects' identifiers come back packed in one out VARIANT, aryNewId, rather than
        /// as a typed collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940432)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool OffsetCurves([In] double dOffsetDist, [In] [MarshalAs(UnmanagedType.Struct)] object ptOffsetRef, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);


        /// <summary>
        /// aryParam goes in as a single VARIANT holding the split values, and the resulting
        /// identifiers come out in aryNewId, as with OffsetCurves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940433)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SplitCurves([In] [MarshalAs(UnmanagedType.Struct)] object aryParam, [MarshalAs(UnmanagedType.Struct)] out object aryNewId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940434)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetArea(out double pArea);

        /// <summary>
        /// dApproxEps is the sampling tolerance passed to the component; the points come back as an
        /// TorteTiaPoints collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610940435)]
        TorteTiaPoints GetSamplePoints([In] double dApproxEps);


    }
}
