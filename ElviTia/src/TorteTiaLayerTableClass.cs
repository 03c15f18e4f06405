/*
 * Declares a creatable COM class whose members the runtime forwards to the COM object. It has the
 * common Close, Erase and GetExtensionDictionary members, plus name-based operations that add a
 * record, look one up, test for a name and produce an iterator. Records and iterators come back as
 * interface pointers wrapped by the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("B418D7F0-51B9-4174-875A-AB99E2C508E2")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaLayerTableClass : ITorteTiaLayerTable, TorteTiaLayerTable
    {
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();

        /// <summary>
        /// The name crosses as a BSTR, and the new record is returned as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaLayerTableRecord Add([In] [MarshalAs(UnmanagedType.BStr)] string pszName);

        /// <summary>
        /// Each call returns a new iterator COM object, which callers drive through its own Start,
        /// Done, Step and GetRecord members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610940417)]
        public virtual extern TorteTiaLayerTableIterator NewIterator();

        /// <summary>
        /// isGetErased defaults to true, and C# writes that default into each call site that omits
        /// it. GetAt("x") therefore passes true, and changing the default here affects callers only
        /// after they are recompiled.
        /// </summary>
        [DispId(1610940418)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaLayerTableRecord GetAt([In] [MarshalAs(UnmanagedType.BStr)] string pName, [In] bool isGetErased = true);

        /// <summary>
        /// Has returns only a bool, with no record. Without a MarshalAs, that bool is marshaled as
        /// a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610940419)]
        public virtual extern bool Has([In] [MarshalAs(UnmanagedType.BStr)] string pName);
    }
}
