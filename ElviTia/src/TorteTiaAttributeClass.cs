/*
 * Binds a managed class to an unmanaged COM object so that code can create it with new and call
 * its members; the runtime starts the COM server registered under the Guid below and routes each
 * call through the two interfaces the class lists. None of the methods has a managed body, so any
 * behaviour, checking or failure comes from the COM object, and an error it returns surfaces in
 * the caller as an exception. Object arguments marked Struct travel as VARIANTs and strings as
 * BSTRs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated for this type, so COM sees
    /// only the interfaces in the class header.
    /// </summary>
    [ComImport]
    [Guid("E4664916-9F54-4C67-A4A5-211DC7F68D39")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaAttributeClass : ITorteTiaAttribute, TorteTiaAttribute
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        public virtual extern void Erase();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874894)]
        public virtual extern void Highlight([In] bool isHighlight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();

        /// <summary>
        /// Both points go across as VARIANTs, so the managed objects passed must be ones the
        /// marshaler can convert to a VARIANT, such as a double array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874896)]
        public virtual extern void Move([In] [MarshalAs(UnmanagedType.Struct)] object fromPoint, [In] [MarshalAs(UnmanagedType.Struct)] object toPoint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874897)]
        public virtual extern void Rotate([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dRotationAngle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874898)]
        public virtual extern void Mirror([In] [MarshalAs(UnmanagedType.Struct)] object point1, [In] [MarshalAs(UnmanagedType.Struct)] object point2);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874899)]
        public virtual extern void ScaleEntity([In] [MarshalAs(UnmanagedType.Struct)] object basePoint, [In] double dScaleFactor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874900)]
        public virtual extern void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        /// <summary>
        /// Both outputs are VARIANTs converted back to managed objects on return, so their runtime
        /// type depends on what the COM object fills in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874901)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        /// <summary>
        /// The app name crosses as a BSTR, and a null string is marshaled as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874904)]
        public virtual extern void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }
}
