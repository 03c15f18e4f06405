/*
 * Exposes a COM byte buffer to managed code one byte at a time: GetCount, GetByte and SetByte
 * address it with a 32-bit int index, and sizing goes through MallocMemory with an int length and
 * through FreeMemory. Each call crosses into the COM object, so reading n bytes through GetByte
 * costs n calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
    [ComImport]
    [Guid("F455B96C-EC28-40B5-8D65-E77116663A75")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TorteTiaBinStreamClass : ITorteTiaBinStream, TorteTiaBinStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern int GetCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern byte GetByte([In] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void SetByte([In] int lIndex, [In] byte value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void MallocMemory([In] int lLen);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void FreeMemory();
    }
}
