/*
 * Declares the COM interface for a typed item list held by the component. Items are read by index
 * through AtDouble, AtLong, AtString and AtPoint, appended through the Add methods, and removed
 * one at a time or all at once. ItemDataType reports each item's type code. Every member is an
 * InternalCall stub, and a failing HRESULT is thrown as a COMException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ElviTia
{
    [Guid("0EE990F7-2D73-4CC4-874B-A771696A72E0")]
    [ComImport]
    [TypeLibType(4288)]
    public interface ITorteTiaResbuf
    {
        /// <summary>
        /// lItem is a 32-bit index whose valid range and base are set by the component; the At
        /// method must match the stored item's type, which ItemDataType reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        double AtDouble([In] int lItem);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AtLong([In] int lItem);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string AtString([In] int lItem);


        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaPoint AtPoint([In] int lItem);

        /// <summary>
        /// lDataType is optional in all four Add methods: if it is omitted, the runtime passes -10,
        /// and otherwise the given code is sent along with the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void AddDouble([In] double dVal, [Optional] [In] [DefaultParameterValue(-10)] int lDataType);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddLong([In] int lVal, [Optional] [In] [DefaultParameterValue(-10)] int lDataType);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddString([In] [MarshalAs(UnmanagedType.BStr)] string pszVal, [Optional] [In] [DefaultParameterValue(-10)] int lDataType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void AddPoint([In] [MarshalAs(UnmanagedType.Interface)] TorteTiaPoint pVal, [Optional] [In] [DefaultParameterValue(-10)] int lDataType);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        void Remove([In] int lItem);


        /// <summary>
        /// The explicit I4 markings match the default marshaling of int, so both the index and the
        /// returned code are plain 32-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(1610743819)]
        int ItemDataType([In] [MarshalAs(UnmanagedType.I4)] int lItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        void PrintData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        void AddAppName([In] [MarshalAs(UnmanagedType.BStr)] string pszAppName);
    }
}
