/*
 * Declares a second creatable COM class, bound to its own CLSID, whose methods are all forwarded
 * by the runtime to that COM object. It implements ITorteTiaEntityImp and TorteTiaEntityImp rather
 * than the interfaces of TorteTiaEntityClass. An instance therefore cannot be used where those
 * interfaces are expected, unless a runtime QueryInterface for them succeeds. Attribute order
 * varies from member to member and has no effect.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// Same member set and DispIds as TorteTiaEntityClass but under a different class Guid; the two
    /// are separate COM classes.
    /// </summary>
    [ComImport]
    [Guid("F780C222-DDE2-4822-9C20-3BE33BDA5916")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TorteTiaEntityImpClass : ITorteTiaEntityImp, TorteTiaEntityImp
    {
        /// <summary>
        /// Each extern member here is the implementation of the matching interface member, so
        /// renaming it or changing its signature stops the class from compiling against
        /// ITorteTiaEntityImp.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern void Close();

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();

        /// <summary>
        /// The returned dictionary is a distinct COM object wrapped by the runtime, not part of
        /// this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874894)]
        public virtual extern void Highlight([In] bool isHighlight);

        /// <summary>
        /// The copy is handed back as IDispatch, so it must be cast to the needed interface before
        /// its typed members can be called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();

        /// <summary>
        /// fromPoint and toPoint are boxed into VARIANTs, so passing a value of the wrong shape
        /// compiles and fails only inside the COM call.
        /// </summary>
        [DispId(1610874896)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        /// <summary>
        /// The angle is passed unchanged as a double, and the base point travels as a VARIANT like
        /// the other point arguments.
        /// </summary>
        [DispId(1610874897)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);

        [DispId(1610874898)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Mirror([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2);

        /// <summary>
        /// The scale factor is passed as a double, and the COM object decides how it treats values
        /// such as zero or negatives.
        /// </summary>
        [DispId(1610874899)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);

        [DispId(1610874900)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// Both out VARIANTs are written by the COM object and converted to managed objects only
        /// after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610874901)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// The result VARIANT arrives as an object, so the caller must inspect its runtime type
        /// before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610874902)]
        public virtual extern object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        /// <summary>
        /// The application name is marshaled as a BSTR, and a null string goes across as a null
        /// BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610874903)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        /// <summary>
        /// The resbuf is passed as an interface pointer, so the caller keeps its own reference to
        /// it after the call.
        /// </summary>
        [DispId(1610874904)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }
}
