/*
 * Hosts an ActiveX viewer control in a Windows Forms container and forwards calls to it. AxHost
 * creates the COM object from the class id, then AttachInterfaces stores its typed interface in
 * ocx. Every public method throws InvalidActiveXStateException until that has happened, then calls
 * the control directly and returns its result unchanged. CreateSink connects an event sink object
 * to the control through a connection point, and DetachSink disconnects it using the saved cookie.
 */
namespace AxInterop.TpaViewSynLib
{
    using System;
    using System.ComponentModel;

    using System.Runtime.InteropServices;

    using System.Windows.Forms;
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{cef115d2-e90e-4323-8537-6915b83c5091}")]
    public class AxTpaViewSyn : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Stays null until AttachInterfaces casts the created control successfully, which is why
        /// every public method checks it first.
        /// </summary>
        private Interop.TpaViewSynLib._DTpaViewSyn ocx;
        
        private AxTpaViewSynEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set by CreateSink and used only by DetachSink; if CreateSink failed it stays null, and
        /// the resulting exception in DetachSink is caught there.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The GUID passed to the base constructor matches the Clsid attribute, so AxHost creates
        /// that COM class.
        /// </summary>
        public AxTpaViewSyn() : 
                base("cef115d2-e90e-4323-8537-6915b83c5091")
        {
        }
        
        public virtual int OpenSyn(string pathSyn, string pathTpaIni)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenSyn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = default(int);
            // The int return code is passed back exactly as the control reports it.
            retVal = this.ocx.OpenSyn(pathSyn, pathTpaIni);
            return retVal;
        }
        
        public virtual void CloseSyn()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseSyn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseSyn();
        }
        
        /// <summary>
        /// The flag is an int, not a bool, and is passed to the control as given.
        /// </summary>
        public virtual void EnableTooltip(int abilita)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableTooltip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableTooltip(abilita);
        }
        
        public virtual int OpenSynAndPage(string pathSyn, string pathTpaIni, string gotopage)
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenSynAndPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = default(int);
            // Works like OpenSyn, but also passes gotopage to the control as a string.
            retVal = this.ocx.OpenSynAndPage(pathSyn, pathTpaIni, gotopage);
            return retVal;
        }
        
        public virtual string GetSynPathName()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSynPathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = default(string);
            retVal = this.ocx.GetSynPathName();
            return retVal;
        }
        
        public virtual string GetSynPage()
        {
            if ((ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSynPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = default(string);
            retVal = this.ocx.GetSynPage();
            return retVal;
        }
        
        protected override void CreateSink()
        {
            try 
            {
                this.eventMulticaster = new AxTpaViewSynEventMulticaster(this);
                // Connects the control's _DTpaViewSynEvents connection point to the multicaster;
                // any failure is swallowed, leaving cookie null.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Interop.TpaViewSynLib._DTpaViewSynEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try 
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Attachs the specific inteface.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try 
            {
                // If the control does not implement _DTpaViewSyn, the cast throws and the
                // exception is caught, so ocx stays null and the public methods throw instead.
                this.ocx = ((Interop.TpaViewSynLib._DTpaViewSyn)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    ///Provide a EventMulticaster for the ActiveX
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public  class AxTpaViewSynEventMulticaster : Interop.TpaViewSynLib._DTpaViewSynEvents
    {   
        /// <summary>
        /// Holds the host control that CreateSink passes in.
        /// </summary>
        private AxTpaViewSyn parent;
        
        public AxTpaViewSynEventMulticaster(AxTpaViewSyn parent)
        {
            this.parent = parent;
        }
    }
}
