/*
 * Declares a creatable COM class that has only Close, Erase and GetExtensionDictionary, each
 * forwarded by the runtime to the COM object. Those members carry the same DispIds as the matching
 * members on the other classes here.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// Attribute order has no effect; ComImport with the Guid is what binds this type to the COM
    /// class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F92D678E-E75E-4B1A-9B7F-7633061904C0")]
    [ComImport]
    public class TorteTiaLayoutClass : ITorteTiaLayout, TorteTiaLayout
    {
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
    }
}
