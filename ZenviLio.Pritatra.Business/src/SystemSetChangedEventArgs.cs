/*
 * Event data that passes one LocalSystemSet instance to change handlers.
 */
using System;

namespace ZenviLio.Pritatra.Business
{
    public class SystemSetChangedEventArgs : EventArgs
    {
        public LocalSystemSet SystemSet { get; set; }  
    }
}
