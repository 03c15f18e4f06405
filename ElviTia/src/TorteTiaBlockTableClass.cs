/*
 * Wraps a COM table keyed by name strings: Add and GetAt return a TorteTiaBlockTableRecord, Has
 * returns a bool, and NewIterator returns a TorteTiaBlockTableIterator. The first three members
 * share dispatch ids with the entity classes, and every name crosses as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("00A00FAC-7100-452A-94B5-8EEAF598B09A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaBlockTableClass : ITorteTiaBlockTable, TorteTiaBlockTable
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
        [DispId(1610940416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaBlockTableRecord Add([In] [MarshalAs(UnmanagedType.BStr)] string pszName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaBlockTableIterator NewIterator();

        /// <summary>
        /// isGetErased defaults to false, so a plain GetAt(name) call passes false, and C# fills
        /// that default in at the call site when it compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940418)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaBlockTableRecord GetAt([In] [MarshalAs(UnmanagedType.BStr)] string pName, [In] bool isGetErased = false);

        /// <summary>
        /// Has takes the same name argument as GetAt but returns only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610940419)]
        public virtual extern bool Has([In] [MarshalAs(UnmanagedType.BStr)] string pName);
    }
}
