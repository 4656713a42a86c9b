/*
 * Declares COM bindings for a dispatch-only native control: an interface and a creatable coclass
 * expose three calls (verify a user, read a file, write a file), and an event provider finds the
 * control's event connection point. The coclass declares the same methods as extern members, so
 * each call goes straight to the native object through dispatch. The provider is built from a
 * connection-point container, and Init must run before its connection point or sink list is used.
 */
namespace MivaRia {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Because the interface is IDispatch-only, calls are matched by DispId rather than by
    /// declaration order, so the DispId numbers decide which native member runs.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("6A9DAF25-D035-4CC5-8113-A673FD915D21")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DZenvovelKey {
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string VerifyUser(
                    short market, 
                    [MarshalAs(UnmanagedType.BStr)] string user);
        
        /// <summary>
        /// Both the file name and the returned contents cross the boundary as BSTRs, converted to
        /// and from .NET strings by the marshaler.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReadFile(
                    [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// The result comes back as a bool, and writeType is passed through as a BSTR with no
        /// checks on this side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool WriteFile(
                    [MarshalAs(UnmanagedType.BStr)] string fileName, 
                    [MarshalAs(UnmanagedType.BStr)] string fileContent, 
                    [MarshalAs(UnmanagedType.BStr)] string writeType);
    }
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class _DZenvovelKeyEvents_SinkHelper : _DZenvovelKeyEvents {
        
        public int m_dwCookie;
        
        /// <summary>
        /// The constructor is internal, so only this assembly can create sink helpers, and each one
        /// starts with a cookie of 0.
        /// </summary>
        internal _DZenvovelKeyEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// The source-interface string lists event interface names, each ended by a null character,
    /// with one more null ending the list.
    /// </summary>
    [ComImport]
    [ComSourceInterfacesAttribute("MivaRia._DZenvovelKeyEvents\0\0")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [GuidAttribute("0023145A-18C6-40C7-9C99-1DB6C3288C3A")]
    public class ZenvovelKeyClass : _DZenvovelKey, ZenvovelKey, _DZenvovelKeyEvents_Event {
        
        /// <summary>
        /// These DispIds must match those on _DZenvovelKey, since both dispatch to the same native
        /// methods.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VerifyUser(
                    short market, 
                    [MarshalAs(UnmanagedType.BStr)] string user);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadFile(
                    [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool WriteFile(
                    [MarshalAs(UnmanagedType.BStr)] string fileName, 
                    [MarshalAs(UnmanagedType.BStr)] string fileContent, 
                    [MarshalAs(UnmanagedType.BStr)] string writeType);
    }
    
    internal sealed partial class _DZenvovelKeyEvents_EventProvider : _DZenvovelKeyEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// The container comes from the constructor, while this list and the connection point are
        /// set only by Init.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Init asks the container for the connection point whose GUID is built from the byte
        /// array, keeps it, and starts a fresh empty sink list that replaces any earlier one.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid g = new System.Guid(new byte[] {
                    24,
                    241,
                    85,
                    2,
                    157,
                    189,
                    78,
                    72,
                    188,
                    146,
                    120,
                    208,
                    91,
                    213,
                    62,
                    17});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The constructor only casts, so an object that is not an IConnectionPointContainer throws
        /// InvalidCastException here, and Init is not called yet.
        /// </summary>
        public _DZenvovelKeyEvents_EventProvider(object pointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pointContainer));
        }
        
        /// <summary>
        /// After Finalize runs, SuppressFinalize stops the garbage collector from running the same
        /// cleanup a second time.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
