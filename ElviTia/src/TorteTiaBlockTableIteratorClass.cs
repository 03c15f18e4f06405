/*
 * Wraps a COM iterator whose four members are forwarded unchanged to the COM object. GetRecord
 * hands back a TorteTiaBlockTableRecord interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ElviTia
{
  [ComImport]
  [Guid("4043B91D-B5A7-4DD5-A4FD-366EE9DD0785")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  public class TorteTiaBlockTableIteratorClass : ITorteTiaBlockTableIterator, TorteTiaBlockTableIterator
  {
    /// <summary>
    /// Both flags default to true, so Start() passes true for atBeginning and skipDeleted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743808)]
    public virtual extern void Start([In] bool atBeginning = true, [In] bool skipDeleted = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743809)]
    public virtual extern bool Done();

    /// <summary>
    /// Step repeats the defaults of Start, so Step() passes true for forward and skipDeleted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743810)]
    public virtual extern void Step([In] bool forward = true, [In] bool skipDeleted = true);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TorteTiaBlockTableRecord GetRecord();
  }
}
