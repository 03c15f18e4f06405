/*
 * Declares a creatable COM class whose calls all go through the runtime to the COM object for its
 * CLSID. It carries the same entity members and DispIds as the other entity classes, plus two
 * members that manage pattern definitions. A failing HRESULT from the COM object surfaces as an
 * exception in the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// ClassInterfaceType.None leaves ITorteTiaHatch and TorteTiaHatch as the only ways to reach
    /// this class's members from COM.
    /// </summary>
    [ComImport]
    [Guid("A4553F08-F8A7-444B-9ABE-DA0ADC3B2AF0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TorteTiaHatchClass : ITorteTiaHatch, TorteTiaHatch
    {
        /// <summary>
        /// InternalCall with the Runtime code type has the runtime supply the body, which forwards
        /// the call to the wrapped COM object.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern void Erase();

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();

        [DispId(1610874894)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Highlight([In] bool isHighlight);

        /// <summary>
        /// Copy yields an IDispatch reference, so it must be cast to a hatch interface before the
        /// pattern members can be called on the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();

        /// <summary>
        /// The points cross as VARIANTs, so their shape is checked only when the COM call runs.
        /// </summary>
        [DispId(1610874896)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// The base point is a VARIANT and the angle is a plain double passed unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874897)]
        public virtual extern void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);

        [DispId(1610874898)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Mirror([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2);

        /// <summary>
        /// The scale factor is sent as a double, with no range check in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874899)]
        public virtual extern void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);

        [DispId(1610874900)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// The runtime converts the two VARIANTs the COM object fills into managed objects after
        /// the call returns.
        /// </summary>
        [DispId(1610874901)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// The other object must expose IDispatch, and the result comes back as an object whose
        /// contents the caller must test.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        /// <summary>
        /// A null pAppName goes across as a null BSTR.
        /// </summary>
        [DispId(1610874903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        /// <summary>
        /// The resbuf travels as an interface pointer, and the caller's reference to it stays valid
        /// after the call.
        /// </summary>
        [DispId(1610874904)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);

        /// <summary>
        /// The definition text crosses as a BSTR and the scale as a double. With no MarshalAs on
        /// the return, the bool result is marshaled as a VARIANT_BOOL.
        /// </summary>
        [DispId(1610940419)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool AddPatternDefinition([In] [MarshalAs(UnmanagedType.BStr)] string pszDefinitionData, [In] double dScale);

        /// <summary>
        /// The lower-case name must match the member declared on the hatch interfaces; renaming it
        /// here would stop the class from implementing them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610940420)]
        public virtual extern void clearPatternDefinition();
    }
}
