/*
 * Declares a COM interface whose members have no managed bodies: the runtime forwards each call to
 * the COM object, and every bool parameter defaults to true, so callers may omit them.
 */
namespace ElviTia {
    /// <summary>
    /// ComImport with this Guid ties the interface to an existing COM definition; if the GUID does
    /// not match the object's interface identifier, casting to this interface fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(4288), System.Runtime.InteropServices.Guid("A31D9B5F-DE74-4556-BF36-32FB4768D5C6")]
    public interface ITorteTiaBlockTableRecordIterator {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        void Start([System.Runtime.InteropServices.In] bool atBeginning = true, [System.Runtime.InteropServices.In] bool skipDeleted = true);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        bool Done();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        void Step([System.Runtime.InteropServices.In] bool forward = true, [System.Runtime.InteropServices.In] bool skipDeleted = true);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TorteTiaEntity GetEntity();
    }
}
