/*
 * Declares a creatable COM class that has only the three common members Close, Erase and
 * GetExtensionDictionary. The runtime forwards each of them to the COM object for this CLSID. The
 * dictionary is returned as an interface pointer wrapped by the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    /// <summary>
    /// ClassInterfaceType.None means this class is reached only through ITorteTiaLayerTableRecord
    /// and TorteTiaLayerTableRecord.
    /// </summary>
    [ComImport]
    [Guid("43B060B6-7BFB-43C7-BEE1-F302AE67D7DC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TorteTiaLayerTableRecordClass : ITorteTiaLayerTableRecord, TorteTiaLayerTableRecord
    {
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Close();

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Erase();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TorteTiaDictionary GetExtensionDictionary();
    }
}
