/*
 * Event data that carries the WindowState value for a window-state change.
 */
using System;

namespace ZenviLio.Pritatra.Common
{
    public class WindowStateChangingEventHandler : EventArgs
    {
        public WindowState WindowState { get; set; }
    }
}
