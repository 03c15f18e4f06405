/*
 * Declares a COM-imported class with no managed method bodies; each call is forwarded through COM
 * to the native object registered under the class GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// ClassInterfaceType.None exposes no class interface, so members are reached through the
    /// implemented interfaces.
    /// </summary>
    [ComImport]
    [Guid("F3EEA507-4038-49F3-986A-94EA3D5DE7CE")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaBlockTableRecordIteratorClass : ITorteTiaBlockTableRecordIterator, TorteTiaBlockTableRecordIterator
    {
        /// <summary>
        /// Both flags default to true when C# callers omit them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void Start([In] bool atBeginning = true, [In] bool skipDeleted = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern bool Done();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void Step([In] bool forward = true, [In] bool skipDeleted = true);

        /// <summary>
        /// The returned COM interface pointer is wrapped as a managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaEntity GetEntity();
    }
}
