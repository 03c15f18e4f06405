/*
 * Declares an IDispatch event interface imported from a type library, with one delegate per event
 * so .NET handlers can be attached. The GUID and each DispId must match the type library's
 * numbering, because COM calls dispatch by ID, not by name.
 */
namespace ElviTia {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// 支持类型库中的“_DTorteTiaXEvents”接口对应的事件
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("637CFBD4-D442-4F1D-8857-BBC4EFCA1589")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _DTorteTiaXEvents {
        
        [DispId(1)]
        void ImplementCommandEvent(short iCommandId);
        
        /// <summary>
        /// The tooltip is a by-ref BSTR, so a handler can replace the text and the caller reads it
        /// back.
        /// </summary>
        [DispId(2)]
        void InputPointToolTipEvent(int lId, [MarshalAs(UnmanagedType.BStr)] ref string pToolTip);
        
        /// <summary>
        /// 鼠标键盘事件
        /// </summary>
        [DispId(3)]
        void MouseEvent(int lType, double dX, double dY, ref int lRet);
        
        /// <summary>
        /// 用户自定义事件
        /// </summary>
        [DispId(4)]
        void CustomEvent([MarshalAs(UnmanagedType.BStr)] string sEventName);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM exposure, and each signature mirrors its
    /// interface method.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DTorteTiaXEvents_CustomEventEventHandler([MarshalAs(UnmanagedType.BStr)] string sEventName);
    
    [ComVisibleAttribute(false)]
    public delegate void _DTorteTiaXEvents_ImplementCommandEventEventHandler(short iCommandId);
    
    [ComVisibleAttribute(false)]
    public delegate void _DTorteTiaXEvents_InputPointToolTipEventEventHandler(int lId, [MarshalAs(UnmanagedType.BStr)] ref string pToolTip);
    
    /// <summary>
    /// The by-ref lRet lets a handler pass a result back to the event source.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _DTorteTiaXEvents_MouseEventEventHandler(int lType, double dX, double dY, ref int lRet);
}
