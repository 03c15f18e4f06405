/*
 * Declares the COM interface for a selection set held by the component. Item returns a selected
 * entity by index, and the Select methods fill the set using a mode with two corner points, a
 * single point, or a polygon. The first three methods take a filter as two VARIANTs, filterType
 * and filterData, while the methods ending in 2 take one TorteTiaResbuf instead. Every member is
 * an InternalCall stub.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ElviTia
{
    [Guid("13951ECF-2A79-4EF7-9533-B3A8C2A1426A")]
    [ComImport]
    [TypeLibType(4288)]
    public interface ITorteTiaSelectionSet
    {
        /// <summary>
        /// The index is sent as a 32-bit I4, and the result is wrapped as a TorteTiaEntity.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaEntity Item([In] [MarshalAs(UnmanagedType.I4)] int index);

        /// <summary>
        /// The optional object parameters have no default value, so C# fills any omitted ones with
        /// Type.Missing, which reaches the component as a VARIANT meaning the parameter was not
        /// found.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Select([In] [ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object point1, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object point2, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object filterType, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object filterData);


        /// <summary>
        /// All three VARIANTs are required here, so to select without filtering, a caller must
        /// still pass explicit values.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectAtPoint([In] [MarshalAs(UnmanagedType.Struct)] object point, [In] [MarshalAs(UnmanagedType.Struct)] object filterType, [In] [MarshalAs(UnmanagedType.Struct)] object filterData);

        /// <summary>
        /// The polygon is passed as an TorteTiaPoints collection, and mode chooses how the component
        /// uses it.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectByPolygon([In] [ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [In] [MarshalAs(UnmanagedType.Interface)] TorteTiaPoints points, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object filterType, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object filterData);

        /// <summary>
        /// Same as Select, but the filter is a single TorteTiaResbuf; leaving it null sends no
        /// filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        void Select2([In] [ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object point1, [Optional] [In] [MarshalAs(UnmanagedType.Struct)] object point2, [Optional] [In] [MarshalAs(UnmanagedType.Interface)] [DefaultParameterValue(null)] TorteTiaResbuf filterData);

        /// <summary>
        /// Omitting filterData sends a null interface pointer, as in Select2.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectAtPoint2([In] [MarshalAs(UnmanagedType.Struct)] object point, [Optional] [In] [MarshalAs(UnmanagedType.Interface)] [DefaultParameterValue(null)] TorteTiaResbuf filterData);

        /// <summary>
        /// The polygon is passed as the same TorteTiaPoints type that SelectByPolygon takes, but
        /// the filter is a single optional TorteTiaResbuf.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelectByPolygon2([In] [ComAliasName("ElviTia.MCAD_McSelect")] MCAD_McSelect mode, [In] [MarshalAs(UnmanagedType.Interface)] TorteTiaPoints points, [Optional] [In] [MarshalAs(UnmanagedType.Interface)] [DefaultParameterValue(null)] TorteTiaResbuf filterData);
    }
}
