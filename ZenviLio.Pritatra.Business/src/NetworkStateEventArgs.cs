/*
 * Event data that hands one settable boolean, NetworkState, to handlers.
 */
using System;

namespace ZenviLio.Pritatra.Business
{
    public class NetworkStateEventArgs : EventArgs
    {
        public bool NetworkState { get; set; }
    }
}
