/*
 * Cleanup detaches the event sinks under a lock on the provider. It unadvises each sink helper by
 * its cookie, empties the helper list, then releases and nulls the connection point. Because the
 * connection point is null afterwards, a second call skips the whole block and does nothing.
 */
namespace ElviTia
{
    /// <summary>
    /// 事件提供者的另一部分：Dispose 时断开所有事件接收器。
    /// </summary>
    internal sealed partial class _DTorteTiaXEvents_EventProvider
    {
        private void Cleanup()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null) && (this.m_aEventSinkHelpers != null))
                {
                    foreach (_DTorteTiaXEvents_SinkHelper sh in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    }
                    this.m_aEventSinkHelpers.Clear();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
