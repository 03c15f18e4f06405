/*
 * Event data for a summary; Type is SummaryType.All unless it is set.
 */
using System;

namespace ZenviLio.Pritatra.Common
{
    public class SummaryEventArgs : EventArgs
    {
        public SummaryType Type { get; set; } = SummaryType.All;
    }
}
