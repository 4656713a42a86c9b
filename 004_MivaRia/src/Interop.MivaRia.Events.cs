namespace MivaRia {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The key's event interface (the connection point that Init looks up). No event is used.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("0255F118-BD9D-484E-BC92-78D05BD53E11")]
    public interface _DZenvovelKeyEvents {
    }

    [ComVisible(false)]
    public interface _DZenvovelKeyEvents_Event {
    }

    /// <summary>
    /// The key's coclass interface: the default interface with its events.
    /// </summary>
    [ComImport]
    [GuidAttribute("6A9DAF25-D035-4CC5-8113-A673FD915D21")]
    [CoClass(typeof(ZenvovelKeyClass))]
    public interface ZenvovelKey : _DZenvovelKey, _DZenvovelKeyEvents_Event {
    }

    internal sealed partial class _DZenvovelKeyEvents_EventProvider {

        /// <summary>
        /// Unadvises every sink and releases the connection point.
        /// </summary>
        private void Finalize() {
            if (this.m_ConnectionPoint != null) {
                foreach (_DZenvovelKeyEvents_SinkHelper sink in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
        }
    }
}
