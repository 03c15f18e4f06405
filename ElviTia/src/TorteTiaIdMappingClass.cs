/*
 * Declares a creatable COM class with two integer lookups that the runtime forwards to the COM
 * object. Item takes an index, returns one int and fills lId1 through an out parameter. Find takes
 * a key id and returns an int.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("DB2F6CE1-3F37-4A98-8510-CB0B1F0B8845")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaIdMappingClass : ITorteTiaIdMapping, TorteTiaIdMapping
    {
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Item([In] int index, out int lId1);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Find([In] int lKeyId);
    }
}
