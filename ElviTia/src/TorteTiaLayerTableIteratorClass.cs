/*
 * Declares a creatable COM class whose four members the runtime forwards to the iterator COM
 * object. Start and Step take optional bool arguments that all default to true. Those defaults are
 * compiled into each caller: Start() sends true for atBeginning and skipDeleted, and Step() sends
 * true for forward and skipDeleted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("DD87E137-6F1C-46B0-AA62-C60E57FB10B7")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TorteTiaLayerTableIteratorClass : ITorteTiaLayerTableIterator, TorteTiaLayerTableIterator
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610743808)]
        public virtual extern void Start([In] bool atBeginning = true, [In] bool skipDeleted = true);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Done();

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Step([In] bool forward = true, [In] bool skipDeleted = true);

        /// <summary>
        /// The record comes back as an interface pointer wrapped by the runtime.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaLayerTableRecord GetRecord();
    }
}
