/*
 * Declares a COM interface over a byte store addressed by int index, with a count query and
 * separate calls that take a length and release memory.
 */
namespace ElviTia
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A2887F31-C543-498A-AF40-76A6E2EF86D9"), TypeLibType((short) 0x10c0)]
    public interface ITorteTiaBinStream
    {
        [DispId(0x60020000)]
        int GetCount();
        [DispId(0x60020001)]
        byte GetByte([In] int lIndex);
        [DispId(0x60020002)]
        void SetByte([In] int lIndex, [In] byte value);
        [DispId(0x60020003)]
        void MallocMemory([In] int lLen);
        [DispId(0x60020004)]
        void FreeMemory();
    }
}
