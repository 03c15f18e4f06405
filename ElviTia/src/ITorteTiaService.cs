/*
 * Declares the COM interface for a service that opens a drawing file, exposes its database and
 * writes output. The output methods export a JPEG, place an image file, save a DWG file, set the
 * view color and switch layouts. Each method is an InternalCall stub, and most report through a
 * returned VARIANT_BOOL, while a failing HRESULT is thrown as a COMException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ElviTia
{
    [Guid("6C41D1D8-99C7-43D1-87B7-046D0DB3CCF7")]
    [ComImport]
    [TypeLibType(4288)]
    public interface ITorteTiaService
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool Open([In] [MarshalAs(UnmanagedType.BStr)] string pszFileName);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TorteTiaDatabase GetDatabase();

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MakeCurrent();


        /// <summary>
        /// The file name is sent as a BSTR, and the width and height as 32-bit ints.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool WriteJpg([In] [MarshalAs(UnmanagedType.BStr)] string pszFileName, [In] int lWidth, [In] int lHeight);

        /// <summary>
        /// Position, scale and angle are sent as doubles and the path as a BSTR; the I4 result is a
        /// plain int whose meaning is set by the component.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        int DrawImage([In] double dPosX, [In] double dPosY, [In] double dScale, [In] double dAng, [In] [MarshalAs(UnmanagedType.BStr)] string pszFilePath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SaveDwgFile([In] [MarshalAs(UnmanagedType.BStr)] string pFileName);

        /// <summary>
        /// Each channel is a byte, so values are limited to 0 through 255 and are sent unsigned.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetViewColor([In] byte red, [In] byte green, [In] byte blue);

        /// <summary>
        /// The layout name goes in and comes out as a BSTR, so GetCurrentLayout can report the name
        /// after SetCurrentLayout has been called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SetCurrentLayout([In] [MarshalAs(UnmanagedType.BStr)] string pszLayoutName);


        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCurrentLayout();
    }
}
