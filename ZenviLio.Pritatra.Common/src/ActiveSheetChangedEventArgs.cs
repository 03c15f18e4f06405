/*
 * Event data that carries the FpSpread grid whose active sheet has changed.
 */
using System;

namespace ZenviLio.Pritatra.Common
{
    public class ActiveSheetChangedEventArgs : EventArgs
    {
        public FarPoint.Win.Spread.FpSpread ExcelGrid { get; set; }
    }
}
