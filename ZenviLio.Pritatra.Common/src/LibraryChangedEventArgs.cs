/*
 * Event data that names a library by its short name and ID.
 */
using System;

namespace ZenviLio.Pritatra.Common
{
    public class LibraryChangedEventArgs : EventArgs
    {
        public string LibraryShortName { get; set; }
        public string LibraryID { get; set; }


    }
}
