/*
 * Declares the .NET bindings for a COM control, an ActiveX-style control whose CLSID is given on
 * TpaViewSynClass. Callers use the TpaViewSyn interface, which creates TpaViewSynClass and
 * forwards calls through the _DTpaViewSyn dispatch interface. On the event side there is an empty
 * _DTpaViewSynEvents interface, a sink helper that holds a cookie, and a provider that looks up a
 * connection point on a container. The provider must run Init before it has any connection point
 * or sink list.
 */
#pragma warning disable CS1591

namespace Interop.TpaViewSynLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The event dispinterface declares no members, so there are no events for a sink to receive.
    /// </summary>
    [ComImport()]
    [Guid("EE48B4AB-7277-424C-8704-9E4BFB8E1900")]
    [TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDispatchable)]
    public interface _DTpaViewSynEvents
    {
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _DTpaViewSynEvents_SinkHelper : _DTpaViewSynEvents
    {
        
        /// <summary>
        /// Cookie slot that the internal constructor sets to zero; the code here never assigns any
        /// other value to it.
        /// </summary>
        public int m_dwCookie;
        
        internal _DTpaViewSynEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface _DTpaViewSynEvents_Event
    {
    }
    
    /// <summary>
    /// Holds the container given to the constructor, plus the connection point and sink list that
    /// Init fills in.
    /// </summary>
    internal sealed class _DTpaViewSynEvents_EventProvider : _DTpaViewSynEvents_Event, IDisposable
    {
        
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The 16 bytes are passed to Guid(byte[]) and form the interface ID that
            // FindConnectionPoint looks up.
            System.Guid g = new System.Guid(new byte[] {
                    141,
                    124,
                    205,
                    116,
                    23,
                    255,
                    123,
                    78,
                    131,
                    238,
                    40,
                    106,
                    57,
                    52,
                    155,
                    119});
            // The ComTypes signature returns void, so a failing HRESULT from the container
            // surfaces as a COMException.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            this.m_ConnectionPoint = pCP;
            // Each call to Init creates a new list, so any sink helpers stored before are dropped.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _DTpaViewSynEvents_EventProvider(object container)
        {
            // Throws InvalidCastException if the object does not implement
            // IConnectionPointContainer, and Init depends on this field being set.
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        public void Dispose()
        {
            // Only suppresses finalization; the connection point and sink list are left as they
            // are.
            GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Because of CoClass, C# code can write new TpaViewSyn() and the runtime will create a
    /// TpaViewSynClass.
    /// </summary>
    [ComImport()]
    [Guid("CEF115D2-E90E-4323-8537-6915B83C5091")]
    [CoClass(typeof(TpaViewSynClass))]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public interface TpaViewSyn : _DTpaViewSyn, _DTpaViewSynEvents_Event
    {
    }
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CEF115D2-E90E-4323-8537-6915B83C5091")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("Interop.TpaViewSynLib._DTpaViewSynEvents\0\0")]
    public class TpaViewSynClass : _DTpaViewSyn, TpaViewSyn, _DTpaViewSynEvents_Event
    {
        
        /// <summary>
        /// The extern InternalCall body is supplied by the runtime's COM interop. Strings are
        /// marshalled as BSTRs, and the DispIds 1 to 6 must match those on _DTpaViewSyn.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int OpenSyn([MarshalAs(UnmanagedType.BStr)] string pathSyn, [MarshalAs(UnmanagedType.BStr)] string pathTpaIni);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void CloseSyn();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void EnableTooltip(int abilita);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int OpenSynAndPage([MarshalAs(UnmanagedType.BStr)] string pathSyn, [MarshalAs(UnmanagedType.BStr)] string pathTpaIni, [MarshalAs(UnmanagedType.BStr)] string gotopage);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSynPathName();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSynPage();
    }
    
    /// <summary>
    /// Calls are bound through IDispatch by DispId, so changing a DispId here or on TpaViewSynClass
    /// would send the call to a different member.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("92DD3C37-0C34-4FE1-8413-7C9E808ACB7E")]
    public interface _DTpaViewSyn
    {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        int OpenSyn([MarshalAs(UnmanagedType.BStr)] string pathSyn, [MarshalAs(UnmanagedType.BStr)] string pathTpaIni);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void CloseSyn();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void EnableTooltip(int abilita);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        int OpenSynAndPage([MarshalAs(UnmanagedType.BStr)] string pathSyn, [MarshalAs(UnmanagedType.BStr)] string pathTpaIni, [MarshalAs(UnmanagedType.BStr)] string gotopage);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSynPathName();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSynPage();
    }
}
