namespace AxElviTia
{
    /// <summary>
    ///_DTorteTiaXEvents_ImplementCommandEventEvent 事件编组器 
    /// </summary>
    public class _DTorteTiaXEvents_ImplementCommandEventEvent
    {
        
        public short iCommandId;
    
        public _DTorteTiaXEvents_ImplementCommandEventEvent(
                    short iCommandId)
        {
            this.iCommandId = iCommandId;
        }
    }

    /// <summary>
    ///_DTorteTiaXEvents_InputPointToolTipEventEvent 事件编组器 
    /// </summary>
    public class _DTorteTiaXEvents_InputPointToolTipEventEvent
    {
        
        public int lId;
        
        /// <summary>
        /// Handlers may overwrite this field; its value at the end of the raise is returned to the
        /// control.
        /// </summary>
        public System.String pToolTip;
    
        public _DTorteTiaXEvents_InputPointToolTipEventEvent(
                    int lId, 
                    System.String pToolTip)
        {
            this.lId = lId;
            this.pToolTip = pToolTip;
        }
    }

    /// <summary>
    ///_DTorteTiaXEvents_MouseEventEvent 事件编组器 
    /// </summary>
    public class _DTorteTiaXEvents_MouseEventEvent
    {
        
        public int lType;

        public double dX;

        public double dY;

        /// <summary>
        /// Starts with the control's incoming value and may be changed by handlers; the final value
        /// goes back through the ref parameter.
        /// </summary>
        public int lRet;

        public _DTorteTiaXEvents_MouseEventEvent(int lType, double dX, double dY, int lRet)
        {
            this.lType = lType;
            this.dX = dX;
            this.dY = dY;
            this.lRet = lRet;
        }
    }

    /// <summary>
    /// Carries only the event name; nothing is copied back to the control for this event.
    /// </summary>
    public class _DTorteTiaXEvents_CustomEventEvent
    {
        
        public string sEventName;
    
        public _DTorteTiaXEvents_CustomEventEvent(string sEventName)
        {
            this.sEventName = sEventName;
        }
    }

    /// <summary>
    //API event multicaster. This class is the one you'll use if you subscribe 
    //to an event type natively supported by the API _DTorteTiaXEvents interface 
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxTorteTiaXEventMulticaster : ElviTia._DTorteTiaXEvents
    {
        public AxTorteTiaXEventMulticaster(AxTorteTiaX parent)
        {
            this.parent = parent;
        }

        private AxTorteTiaX parent;

        /// <summary>
        ///OnImplementCommandEvent delegate 
        /// </summary>
        virtual public void ImplementCommandEvent(short iCommandId)
        {
            _DTorteTiaXEvents_ImplementCommandEventEvent
                    e = new _DTorteTiaXEvents_ImplementCommandEventEvent(
                    iCommandId);

            // The hosting control is passed as sender, so subscribers see the control they
            // attached to rather than this multicaster.
            parent.RaiseOnImplementCommandEvent(parent, e);
        }
    
        /// <summary>
        ///OnInputPointToolTipEvent delegate 
        /// </summary>
        virtual public void InputPointToolTipEvent(int lId, ref System.String pToolTip)
        {
            _DTorteTiaXEvents_InputPointToolTipEventEvent
                    e = new _DTorteTiaXEvents_InputPointToolTipEventEvent(
                    lId, pToolTip);

            parent.RaiseOnInputPointToolTipEvent(parent, e);
            // Copies the handler's text back through the ref parameter, so a handler that replaces
            // e.pToolTip changes the tooltip the control shows; a handler that does nothing hands
            // back the value it received.
            pToolTip = e.pToolTip;
        }
    
        /// <summary>
        ///OnMouseEvent delegate 
        /// </summary>
        virtual public void MouseEvent(int lType, double dX, double dY, ref int lRet)
        {
            _DTorteTiaXEvents_MouseEventEvent
                e = new _DTorteTiaXEvents_MouseEventEvent(lType, dX, dY, lRet);

            parent.RaiseOnMouseEvent(parent, e);
            // Writes the handler's result back into the ref parameter after all subscribers have
            // run, so the last value left in e.lRet is the one the control receives.
            lRet = e.lRet;
        }

        virtual public void CustomEvent(string sEventName)
        {
            _DTorteTiaXEvents_CustomEventEvent e = new _DTorteTiaXEvents_CustomEventEvent(sEventName);
            parent.RaiseOnCustomEvent(parent, e);
        }
    }
    /// <summary>
    ///OnCustomEvent event handler
    ///(sender: The source of the event) 
    /// </summary>
    public delegate void _DTorteTiaXEvents_CustomEventEventHandler(object sender,
                    _DTorteTiaXEvents_CustomEventEvent e);
    /// <summary>
    ///OnImplementCommandEvent event handler
    ///(sender: The source of the event) 
    /// </summary>
    public delegate void _DTorteTiaXEvents_ImplementCommandEventEventHandler(object sender,
                    _DTorteTiaXEvents_ImplementCommandEventEvent e);
    /// <summary>
    ///OnInputPointToolTipEvent event handler
    ///(sender: The source of the event) 
    /// </summary>
    public delegate void _DTorteTiaXEvents_InputPointToolTipEventEventHandler(object sender,
                    _DTorteTiaXEvents_InputPointToolTipEventEvent e);
    /// <summary>
    ///OnMouseEvent event handler
    ///(sender: The source of the event) 
    /// </summary>
    public delegate void _DTorteTiaXEvents_MouseEventEventHandler(object sender,
                    _DTorteTiaXEvents_MouseEventEvent e);
}
