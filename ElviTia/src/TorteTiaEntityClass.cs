/*
 * Declares a creatable COM class under a fixed CLSID. None of its methods has a managed body: each
 * call is passed by the runtime to the COM object created for that CLSID. Creating it with new
 * asks COM for that object, and throws a COMException if the class is not registered. Points,
 * matrices and intersection results cross as VARIANTs, names as BSTRs, and returned objects as
 * interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// ComImport with this Guid binds the type to an existing COM class. ClassInterfaceType.None
    /// means callers reach it only through the interfaces listed on the class, and FCanCreate marks
    /// it as creatable.
    /// </summary>
    [ComImport]
    [Guid("D42A24C9-C037-4798-AE93-2EC06D440A36")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaEntityClass : ITorteTiaEntity, TorteTiaEntity
    {
        /// <summary>
        /// InternalCall with the Runtime code type leaves the body to the runtime, which forwards
        /// the call to the COM object. The DispId is the identifier that late-bound IDispatch
        /// callers use for the same member.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern void Erase();

        /// <summary>
        /// The dictionary comes back as an interface pointer that the runtime wraps, so it is a
        /// separate COM object from this entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();

        [DispId(1610874894)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Highlight([In] bool isHighlight);

        /// <summary>
        /// Copy returns the new object only as IDispatch. Callers cast it to the interface they
        /// need, and that cast is a QueryInterface that can fail.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();

        /// <summary>
        /// Both points are typed object and marshaled as VARIANTs, so any value that converts to a
        /// VARIANT compiles here. Whether the COM object accepts it is decided only when the call
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874896)]
        public virtual extern void Move([In] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874897)]
        public virtual extern void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);

        [DispId(1610874898)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Mirror([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2);

        [DispId(1610874899)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874900)]
        public virtual extern void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// The COM object fills both VARIANTs, and the runtime converts them back to managed
        /// objects after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874901)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// The other entity must expose IDispatch. The result VARIANT comes back as a plain object
        /// whose contents the caller has to test.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        /// <summary>
        /// A null pAppName is marshaled as a null BSTR.
        /// </summary>
        [DispId(1610874903)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874904)]
        public virtual extern void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }
}
