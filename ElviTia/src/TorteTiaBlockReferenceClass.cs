/*
 * Wraps a COM class that carries the same entity members as the attribute classes, with the same
 * dispatch ids, and adds four of its own for attributes, exploding and the block name. The runtime
 * activates the registered server for the Guid on new and passes every call through unchanged, so
 * results, bounds checks and errors all come from the COM side. Return values marked IDispatch or
 * Struct arrive as plain object and need a cast or a type test.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("AE93F348-4907-4D73-8736-E4A2C25EE4AA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaBlockReferenceClass : ITorteTiaBlockReference, TorteTiaBlockReference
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

        /// <summary>
        /// The bool crosses with default COM interop marshaling, which for an interface method is a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874894)]
        public virtual extern void Highlight([In] bool isHighlight);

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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874900)]
        public virtual extern void TransformBy([In] [MarshalAs(UnmanagedType.Struct)] object transformationMatrix);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874901)]
        public virtual extern void GetBoundingBox([MarshalAs(UnmanagedType.Struct)] out object minPoint, [MarshalAs(UnmanagedType.Struct)] out object maxPoint);

        /// <summary>
        /// The other entity travels as an IDispatch pointer and the extend option as an enum value.
        /// The result is one VARIANT, so its shape is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874902)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object IntersectWith([In] [MarshalAs(UnmanagedType.IDispatch)] object pIntersectObject, [In] [ComAliasName("ElviTia.MCAD_McExtendOption")] MCAD_McExtendOption exOption);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874903)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaResbuf GetXData([In] [MarshalAs(UnmanagedType.BStr)] string pAppName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610874904)]
        public virtual extern void SetXData([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaResbuf pXData);

        /// <summary>
        /// Returns a TorteTiaAttribute interface directly, so unlike Copy no cast is needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940426)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaAttribute AppendAttribute();

        /// <summary>
        /// Explode returns one VARIANT rather than a typed collection, so the caller must check its
        /// runtime type before unpacking it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940427)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Explode();

        /// <summary>
        /// The int index is passed through unchanged. Its valid range, and the result for an index
        /// out of range, are set by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940431)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaAttribute AttributeItem([In] int lItem);

        /// <summary>
        /// The name comes back as a BSTR and is converted into a managed string, so the caller gets
        /// a .NET string and has nothing to free.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940432)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBlockName();
    }
}
