/*
 * Wraps a second unmanaged COM class, with its own Guid, whose member list and dispatch ids match
 * the attribute class member for member, so the same calls and argument shapes work on both.
 * Creating an instance with new asks COM to activate that Guid, and this throws if no server for
 * it is registered. Every method is an extern InternalCall, so the runtime forwards it to the COM
 * object through the interfaces in the class header and nothing runs in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("4FE70691-CD9A-40BF-8C97-D0CBF5D9413F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaAttributeDefinitionClass : ITorteTiaAttributeDefinition, TorteTiaAttributeDefinition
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

        /// <summary>
        /// The copy comes back as an IDispatch pointer wrapped as a plain object, so a caller must
        /// cast it to the interface it expects before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874895)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Copy();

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

        /// <summary>
        /// The matrix is passed as one VARIANT. Its layout is whatever the COM object reads from
        /// it, because nothing here checks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874900)]
        public virtual extern void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874901)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        /// <summary>
        /// SetXData takes the same TorteTiaResbuf interface type that GetXData returns, so a buffer
        /// read from one entity can be handed straight back to another.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874904)]
        public virtual extern void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);
    }
}
