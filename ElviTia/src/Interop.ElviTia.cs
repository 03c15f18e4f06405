/*
 * Connects events raised by a COM object to .NET delegates through its connection point. The
 * provider takes an object implementing IConnectionPointContainer and looks up one connection
 * point the first time a handler is added. Each add creates its own sink helper, advises it on
 * that connection point, and keeps it in a list together with its cookie. The COM source then
 * calls the sink's interface methods, and the sink passes each call to the one delegate it holds.
 * A remove unadvises the first sink whose delegate equals the given one; when that sink was the
 * last, it also releases the connection point. Every add and remove locks on the provider
 * instance.
 */
namespace ElviTia
{
    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface and no generated
    /// class interface, and FHidden keeps the type out of type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DTorteTiaXEvents_SinkHelper : _DTorteTiaXEvents
    {
        /// <summary>
        /// A helper made by the provider's add methods gets exactly one of these four delegates
        /// set. The other three stay null, so calls to their interface methods do nothing.
        /// </summary>
        public _DTorteTiaXEvents_ImplementCommandEventEventHandler m_ImplementCommandEventDelegate;
        public _DTorteTiaXEvents_InputPointToolTipEventEventHandler m_InputPointToolTipEventDelegate;
        public _DTorteTiaXEvents_MouseEventEventHandler m_MouseEventDelegate;
        public _DTorteTiaXEvents_CustomEventEventHandler m_CustomEventDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The provider passes it back
        /// to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes the command value to the stored handler. When no handler is stored for this
        /// event, the call returns without effect.
        /// </summary>
        public void ImplementCommandEvent(short a)
        {
            if ((this.m_ImplementCommandEventDelegate != null))
            {
                {
                    this.m_ImplementCommandEventDelegate(a);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Because b is passed on by reference, a handler that assigns it changes the string the
        /// COM caller gets back.
        /// </summary>
        public void InputPointToolTipEvent(int a, ref System.String b)
        {
            if ((this.m_InputPointToolTipEventDelegate != null))
            {
                {
                    this.m_InputPointToolTipEventDelegate(a, ref b);
                    return;
                }
            }
        }
        
        /// <summary>
        /// The handler gets the first three values as they are and may overwrite d, which goes back
        /// to the caller through the ref parameter.
        /// </summary>
        public void MouseEvent(int a, double b, double c, ref int d)
        {
            if ((this.m_MouseEventDelegate != null))
            {
                {
                    this.m_MouseEventDelegate(a, b, c, ref d);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Passes the string to the stored handler, or does nothing when none is set.
        /// </summary>
        public void CustomEvent(System.String a)
        {
            if ((this.m_CustomEventDelegate != null))
            {
                {
                    this.m_CustomEventDelegate(a);
                    return;
                }
            }
        }
        
        /// <summary>
        /// Starts with a zero cookie and no handlers. The provider fills in the cookie and one
        /// delegate right after calling Advise.
        /// </summary>
        internal _DTorteTiaXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ImplementCommandEventDelegate = null;
            this.m_InputPointToolTipEventDelegate = null;
            this.m_MouseEventDelegate = null;
            this.m_CustomEventDelegate = null;
        }
    }
    internal sealed partial class _DTorteTiaXEvents_EventProvider : _DTorteTiaXEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container given to the constructor. Init uses it to look up the connection point lazily,
        /// so one provider can connect and disconnect many times.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, in the order they were added. The list is null before the first
        /// add and again after the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means the provider is not connected. Every add checks it and calls Init when it
        /// finds null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty sink list. It
        /// runs again after a full disconnect, and each run replaces both fields.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = default;
            // These sixteen bytes build the interface ID that is passed to FindConnectionPoint to
            // pick which outgoing interface to connect to.
            System.Guid tmp = new System.Guid(new global::System.Byte[] {
                            212,
                            251,
                            124,
                            99,
                            66,
                            212,
                            29,
                            79,
                            136,
                            87,
                            187,
                            196,
                            239,
                            202,
                            21,
                            137});
            System.Guid MyGUID = tmp;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref MyGUID, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Every add creates a new sink and a new COM advise, even for a delegate that is already
        /// registered. Adding the same handler twice makes it fire twice and needs two removes.
        /// </summary>
        public void add_ImplementCommandEvent(_DTorteTiaXEvents_ImplementCommandEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                // The ref flag turns true only once the lock is actually taken, so the finally
                // block exits the monitor only when it was entered.
                System.Threading.Monitor.Enter(this, ref fLock1);
                _DTorteTiaXEvents_SinkHelper sh;
                int dwCookie;
                // Connects on first use, or again after the last remove released the connection
                // point.
                if ((m_ConnectionPoint == null))
                {
                    {
                        Init();
                    }
                }
                sh = new _DTorteTiaXEvents_SinkHelper();
                dwCookie = 0;
                // The sink is advised before its delegate is stored. An event raised between these
                // lines reaches a helper with a null delegate and is ignored.
                m_ConnectionPoint.Advise(sh, out dwCookie);
                sh.m_dwCookie = dwCookie;
                sh.m_ImplementCommandEventDelegate = e;
                // The cookie kept on the sink lets remove unadvise exactly this registration
                // later.
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes at most one registration: the first sink, in list order, whose
        /// ImplementCommandEvent delegate equals e. Delegate equality compares target and method,
        /// so passing an equivalent new delegate also matches. If nothing matches, nothing changes.
        /// </summary>
        public void remove_ImplementCommandEvent(_DTorteTiaXEvents_ImplementCommandEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                int num;
                int num2;
                _DTorteTiaXEvents_SinkHelper sh;
                // A null list means nothing is connected, so removing before any add, or after the
                // last remove, does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Count is read before anything is removed. The loop breaks right after its
                    // single RemoveAt, so the shifted indexes are never visited.
                    num = this.m_aEventSinkHelpers.Count;
                    for (num2 = 0; (num2 < num); num2 = (num2 + 1))
                    {
                        sh = ((_DTorteTiaXEvents_SinkHelper)(this.m_aEventSinkHelpers[num2]));
                        if (((sh.m_ImplementCommandEventDelegate != null) 
                                    && ((sh.m_ImplementCommandEventDelegate.Equals(e) == true) 
                                    && (sh.m_ImplementCommandEventDelegate.Equals(e) == true))))
                        {
                            {
                                // The sink leaves the list before Unadvise is called, using the
                                // cookie saved when it was added.
                                m_aEventSinkHelpers.RemoveAt(num2);
                                m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                // Here num is the count before removal. With two sinks, num is 2,
                                // so the loop breaks and the connection stays open. With one sink,
                                // num is 1, so the list is now empty and the code falls through to
                                // disconnect.
                                if ((num > 1))
                                {
                                    {
                                        break;
                                    }
                                }
                                // Releases the runtime's reference to the connection point and
                                // clears both fields, so the next add runs Init and connects
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Same steps as add_ImplementCommandEvent, except the handler goes into the tool-tip slot
        /// of a new sink.
        /// </summary>
        public void add_InputPointToolTipEvent(_DTorteTiaXEvents_InputPointToolTipEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                _DTorteTiaXEvents_SinkHelper sh;
                int dwCookie;
                if ((m_ConnectionPoint == null))
                {
                    {
                        Init();
                    }
                }
                sh = new _DTorteTiaXEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(sh, out dwCookie);
                sh.m_dwCookie = dwCookie;
                sh.m_InputPointToolTipEventDelegate = e;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Matches only on the tool-tip delegate, so a sink registered for another event is never
        /// removed here even if it wraps the same method.
        /// </summary>
        public void remove_InputPointToolTipEvent(_DTorteTiaXEvents_InputPointToolTipEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                int num;
                int num2;
                _DTorteTiaXEvents_SinkHelper sh;
                if ((this.m_aEventSinkHelpers != null))
                {
                    num = this.m_aEventSinkHelpers.Count;
                    for (num2 = 0; (num2 < num); num2 = (num2 + 1))
                    {
                        sh = ((_DTorteTiaXEvents_SinkHelper)(this.m_aEventSinkHelpers[num2]));
                        if (((sh.m_InputPointToolTipEventDelegate != null) 
                                    && ((sh.m_InputPointToolTipEventDelegate.Equals(e) == true) 
                                    && (sh.m_InputPointToolTipEventDelegate.Equals(e) == true))))
                        {
                            {
                                m_aEventSinkHelpers.RemoveAt(num2);
                                m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                // As in the other removes, the connection is released only when
                                // the sink just removed was the only one in the list.
                                if ((num > 1))
                                {
                                    {
                                        break;
                                    }
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Registers a mouse handler on its own advised sink, connecting first if needed.
        /// </summary>
        public void add_MouseEvent(_DTorteTiaXEvents_MouseEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                _DTorteTiaXEvents_SinkHelper sh;
                int dwCookie;
                if ((m_ConnectionPoint == null))
                {
                    {
                        Init();
                    }
                }
                sh = new _DTorteTiaXEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(sh, out dwCookie);
                sh.m_dwCookie = dwCookie;
                sh.m_MouseEventDelegate = e;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes the first sink whose mouse delegate equals e, and disconnects when it was the
        /// last sink of any event type.
        /// </summary>
        public void remove_MouseEvent(_DTorteTiaXEvents_MouseEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                int num;
                int num2;
                _DTorteTiaXEvents_SinkHelper sh;
                if ((this.m_aEventSinkHelpers != null))
                {
                    num = this.m_aEventSinkHelpers.Count;
                    for (num2 = 0; (num2 < num); num2 = (num2 + 1))
                    {
                        sh = ((_DTorteTiaXEvents_SinkHelper)(this.m_aEventSinkHelpers[num2]));
                        if (((sh.m_MouseEventDelegate != null) 
                                    && ((sh.m_MouseEventDelegate.Equals(e) == true) 
                                    && (sh.m_MouseEventDelegate.Equals(e) == true))))
                        {
                            {
                                m_aEventSinkHelpers.RemoveAt(num2);
                                m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                if ((num > 1))
                                {
                                    {
                                        break;
                                    }
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Registers a custom-event handler in the same way as the other adds.
        /// </summary>
        public void add_CustomEvent(_DTorteTiaXEvents_CustomEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                _DTorteTiaXEvents_SinkHelper sh;
                int dwCookie;
                if ((m_ConnectionPoint == null))
                {
                    {
                        Init();
                    }
                }
                sh = new _DTorteTiaXEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(sh, out dwCookie);
                sh.m_dwCookie = dwCookie;
                sh.m_CustomEventDelegate = e;
                m_aEventSinkHelpers.Add(sh);
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes one matching custom-event sink. When that was the only sink left, the connection
        /// point is released.
        /// </summary>
        public void remove_CustomEvent(_DTorteTiaXEvents_CustomEventEventHandler e)
        {
            bool fLock1 = default;
            try
            {
                System.Threading.Monitor.Enter(this, ref fLock1);
                int num;
                int num2;
                _DTorteTiaXEvents_SinkHelper sh;
                if ((this.m_aEventSinkHelpers != null))
                {
                    num = this.m_aEventSinkHelpers.Count;
                    for (num2 = 0; (num2 < num); num2 = (num2 + 1))
                    {
                        sh = ((_DTorteTiaXEvents_SinkHelper)(this.m_aEventSinkHelpers[num2]));
                        if (((sh.m_CustomEventDelegate != null) 
                                    && ((sh.m_CustomEventDelegate.Equals(e) == true) 
                                    && (sh.m_CustomEventDelegate.Equals(e) == true))))
                        {
                            {
                                m_aEventSinkHelpers.RemoveAt(num2);
                                m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                if ((num > 1))
                                {
                                    {
                                        break;
                                    }
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (fLock1)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when container does not implement
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public _DTorteTiaXEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Cleanup, then tells the garbage collector not to run a finaliser for this
        /// provider.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }
}
