/*
 * Links the panel to the control application through a late-bound COM object and passes its errors
 * on. StartNotify checks the object's Connected property, registers an ErrorNotify sink with
 * Notify, and then launches the optimizer and up to ten CUSTOMEXE helpers. TerminateConnection
 * unregisters the sink, restores visibility and closes those programs. Callbacks from the sink
 * reach private relay handlers, which raise them again as this class's NewError, NewCycleError and
 * NewMessage events. Every launch goes through RunProcess, which writes mOptimizer and
 * mAlreadyRun; DestroyOptimize later reads both. The window-state methods pass Win32 show codes to
 * the object's Show method and do nothing while not connected.
 */
using System.Runtime.CompilerServices;
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RalneVo.CncInizialization.v2
{
    public class CncError
    {
        #region "EVENTI Principali"
        /// <summary>
        /// All three delegates have the same signature as ErrorNotify's delegates, so the relay
        /// handlers pass every argument through unchanged.
        /// </summary>
        public delegate void NewErrorEventHandler(bool add, short nMod, string task, object code, string msg, int numInfo);
        public delegate void NewCycleErrorEventHandler(bool add, short nMod, string task, object code, string msg, int numInfo);
        public delegate void NewMessageEventHandler(bool add, short nMod, string task, object code, string msg, int numInfo);
        /// <summary>
        /// Backing delegates for the events below; each stays null until its first subscriber is
        /// added.
        /// </summary>
        private NewErrorEventHandler NewErrorEvent;
        private NewCycleErrorEventHandler NewCycleErrorEvent;
        private NewMessageEventHandler NewMessageEvent;
        public event NewErrorEventHandler NewError
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler while Combine and Remove rebuild the invocation list.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                NewErrorEvent = (NewErrorEventHandler)System.Delegate.Combine(NewErrorEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                NewErrorEvent = (NewErrorEventHandler)System.Delegate.Remove(NewErrorEvent, value);
            }
        }

        public event NewCycleErrorEventHandler NewCycleError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                NewCycleErrorEvent = (NewCycleErrorEventHandler)System.Delegate.Combine(NewCycleErrorEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                NewCycleErrorEvent = (NewCycleErrorEventHandler)System.Delegate.Remove(NewCycleErrorEvent, value);
            }
        }

        public event NewMessageEventHandler NewMessage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                NewMessageEvent = (NewMessageEventHandler)System.Delegate.Combine(NewMessageEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                NewMessageEvent = (NewMessageEventHandler)System.Delegate.Remove(NewMessageEvent, value);
            }
        }
        #endregion

        #region "Dichiarazioni Oggetti e variabili interne"

        /// <summary>
        /// Backing field of mObjError; write it only through the property so that the event wiring
        /// stays in step with the sink.
        /// </summary>
        private ErrorNotify _mObjError;
        /// <summary>
        /// Registration ID returned by Notify in Albatros32 mode; TerminateConnection hands it back
        /// to UnNotify.
        /// </summary>
        private int mObjErrorID;
        /// <summary>
        /// Visibility that TerminateConnection writes back to the application's Visible property.
        /// </summary>
        private bool mInitialVisibleState;
        /// <summary>
        /// Gate for the window-state methods, AlbatrosVisible and the cleanup in
        /// TerminateConnection; all of them do nothing while it is false.
        /// </summary>
        private bool mAlbyAppConnected;
        /// <summary>
        /// Late-bound application object; every call on it goes through NewLateBinding, so member
        /// names and argument types are only checked at run time.
        /// </summary>
        private object mAlbatrosApplication;
        /// <summary>
        /// Process started by RunProcess for the optimizer; CreateCustomExe restores it after its
        /// helpers. DestroyOptimize only checks that it is non-null.
        /// </summary>
        private Process mOptimizer;
        /// <summary>
        /// Reset by RunProcess for each name it checks; true means a process with that name was
        /// already running, so nothing was launched.
        /// </summary>
        private bool mAlreadyRun;
        private bool mAlbatros24;
        private bool mAlbatros32;
        /// <summary>
        /// Bare executable name of the optimizer, without folder or extension. It defaults to
        /// Optimizer and becomes OptimizerSim once StartNotify receives arguments.
        /// </summary>
        private string mOptimizeName;
        /// <summary>
        /// Win32 ShowWindow codes; the window-state methods below pass the same values to Show as
        /// literals.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_NORMAL = 1;
        private const int SW_MAXIMIZE = 3;
        private const int SW_SHOW = 5;
        private const int SW_MINIMIZE = 6;
        private const int SW_RESTORE = 9;

        #endregion

        #region "Oggetti Interni (Private)"
        private ErrorNotify mObjError
        {
            get
            {
                return _mObjError;
            }

            // Unsubscribes the relay handlers from the old sink, then subscribes them to the new
            // one. New delegate instances are built on each call, and removal still works because
            // delegates with the same target and method compare equal. Assigning null therefore
            // detaches the current sink completely.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ErrorNotify.NewMessageEventHandler NewMessageEventHandler = new ErrorNotify.NewMessageEventHandler(mObjError_NewMessage);
                ErrorNotify.NewErrorEventHandler NewErrorEventHandler = new ErrorNotify.NewErrorEventHandler(mObjError_NewError);
                ErrorNotify.NewCycleErrorEventHandler NewCycleErrorEventHandler = new ErrorNotify.NewCycleErrorEventHandler(mObjError_NewCycleError);
                if (_mObjError is object)
                {
                    _mObjError.NewMessage -= NewMessageEventHandler;
                    _mObjError.NewError -= NewErrorEventHandler;
                    _mObjError.NewCycleError -= NewCycleErrorEventHandler;
                }

                _mObjError = value;
                if (_mObjError is object)
                {
                    _mObjError.NewMessage += NewMessageEventHandler;
                    _mObjError.NewError += NewErrorEventHandler;
                    _mObjError.NewCycleError += NewCycleErrorEventHandler;
                }
            }
        }

        /// <summary>
        /// Raises the sink's cycle error again on this object with identical arguments; when there
        /// are no subscribers nothing happens.
        /// </summary>
        private void mObjError_NewCycleError(bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            NewCycleErrorEvent?.Invoke(add, nMod, task, code, msg, numInfo);
        }

        private void mObjError_NewError(bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            NewErrorEvent?.Invoke(add, nMod, task, code, msg, numInfo);
        }

        private void mObjError_NewMessage(bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            NewMessageEvent?.Invoke(add, nMod, task, code, msg, numInfo);
        }

        #endregion

        #region "Funzioni Interne (Private)"

        /// <summary>
        /// True for any OS major version of 4 or higher; for example, a major version of 6 gives
        /// true.
        /// </summary>
        private bool IsWindowsNT()
        {
            bool functionReturnValue;
            functionReturnValue = (Environment.OSVersion.Version.Major >= 4);
            return functionReturnValue;
        }

        /// <summary>
        /// OpenSubKey returns null for a missing key, so a missing SOFTWARE\Ardence\RTX path throws
        /// on the next call, and the catch turns that, like any other failure, into false. The
        /// result is true only when a ProductVersion value exists.
        /// </summary>
        private bool IsRtxArdenceInstalled()
        {
            bool functionReturnValue;
            try
            {
                functionReturnValue = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Ardence").OpenSubKey("RTX").GetValue("ProductVersion") != null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                functionReturnValue = false;
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Same registry probe as IsRtxArdenceInstalled, under the IntervalZero key.
        /// </summary>
        private bool IsRtxIzeroInstalled()
        {
            bool functionReturnValue;
            try
            {
                functionReturnValue = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("IntervalZero").OpenSubKey("RTX").GetValue("ProductVersion") != null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                functionReturnValue = false;
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Reads Simulation from section cnctpa, defaulting to 0. Any other text, such as 00,
        /// returns true because the comparison is a binary string match against 0.
        /// </summary>
        private bool IsStosEmul()
        {
            string simulation = RalneVo.ClassLibraries.PrinefenIni.GetIniStringInSection("cnctpa", "Simulation", "0");
            return Operators.CompareString(simulation, "0", false) != 0;
        }

        /// <summary>
        /// Launches Albatros.exe from the GetDirExe folder, or Genesis.exe when Albatros.exe is
        /// absent, unless a process named Albatros or Genesis is already running. It returns false
        /// in every case, and a launch failure is thrown again with the exe name in the message.
        /// </summary>
        private bool CreateAlbatros()
        {
            string exeName = @"\Albatros.exe";
            bool functionReturnValue = default;
            try
            {
                // Albatros va avviato se non è già in esecuzione
                Process[] processes = Process.GetProcesses();
                bool bFoundAlb = false;
                if (File.Exists(RalneVo.ClassLibraries.PrinefenIni.GetDirExe() + @"\Albatros.exe"))
                {
                    exeName = @"\Albatros.exe";
                }
                else
                {
                    exeName = @"\Genesis.exe";
                }

                foreach (Process proc2 in processes)
                {
                    // ProcessName carries no .exe extension, so names are compared bare and
                    // case-sensitively.
                    if ((proc2.ProcessName ?? "") == ("Albatros" ?? "") || (proc2.ProcessName ?? "") == ("Genesis" ?? ""))
                    {
                        bFoundAlb = true;
                        break;
                    }
                }

                if (!bFoundAlb)
                {
                    Process.Start(RalneVo.ClassLibraries.PrinefenIni.GetDirExe() + exeName);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exc = ex;
                throw new Exception("Failed to start " + exeName + " Process:" + exc.Message);
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Reads keys CUSTOMEXE1 through CUSTOMEXE10 from section CNCBOARD and passes each to
        /// RunProcess without arguments; a missing key gives an empty name. Each call overwrites
        /// mAlreadyRun, and also mOptimizer whenever something starts; both are restored when the
        /// loop ends. An exception from RunProcess stops the loop and reaches the caller.
        /// </summary>
        private bool CreateCustomExe()
        {
            bool functionReturnValue = default;

            // Vediamo anche quali altre finestre avviare
            Process optimizer = mOptimizer;
            bool alreadyRun = mAlreadyRun;
            int i = 1;
            try
            {
                do
                {
                    string singlePrg = RalneVo.ClassLibraries.PrinefenIni.GetIniStringInSection("CNCBOARD", "CUSTOMEXE" + i.ToString(), "");
                    // vediamo di vedere se ci sono finestre extra da aprire
                    RunProcess(singlePrg, null);
                    i += 1;
                }
                while (i <= 10);
            }
            finally
            {
                mOptimizer = optimizer;
                mAlreadyRun = alreadyRun;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// When arguments are supplied the name switches to OptimizerSim, and the change persists,
        /// so later launches and DestroyOptimize also use OptimizerSim. For example,
        /// StartNotify("x") runs &lt;dir&gt;\OptimizerSim.exe with argument x. Returns false in
        /// every case.
        /// </summary>
        private bool CreateOptimize(string OptimizerArgs)
        {
            mAlreadyRun = false;

            if (!string.IsNullOrEmpty(OptimizerArgs))
            {
                mOptimizeName = "OptimizerSim";
            }

            RunProcess(mOptimizeName, OptimizerArgs);
            bool functionReturnValue = default;
            return functionReturnValue;
        }

        /// <summary>
    /// Start File Exe Passed like Aprgram
    /// </summary>
    /// <param name="processName">Just the name of process or complete path and name of process</param>
    /// <param name="OptimizerArgs"></param>
    /// <returns></returns>
    /// <remarks></remarks>
        public bool RunProcess(string processName, string OptimizerArgs)
        {
            bool functionReturnValue = default;

            //  Search if Process is already running
            try
            {
                // Looks for a running process whose name equals processName exactly. If none is
                // found and <GetDirExe>\processName.exe exists, it starts that file with or
                // without arguments; for example, Optimizer with null arguments starts
                // <dir>\Optimizer.exe. A missing file is skipped without error and the method
                // always returns false. Any failure is thrown again with the fixed text Failed to
                // start Optimizer Process, for helpers as well.
                Process[] processes = Process.GetProcessesByName(processName);
                mAlreadyRun = false;
                foreach (Process proc in processes)
                {
                    if ((proc.ProcessName ?? "") == (processName ?? ""))
                    {
                        mAlreadyRun = true;
                        break;
                    }
                }

                if ((!mAlreadyRun) && File.Exists(RalneVo.ClassLibraries.PrinefenIni.GetDirExe() + @"\" + processName + ".exe"))
                {
                    if (string.IsNullOrEmpty(OptimizerArgs))
                    {
                        mOptimizer = Process.Start(RalneVo.ClassLibraries.PrinefenIni.GetDirExe() + @"\" + processName + ".exe");
                    }
                    else
                    {
                        mOptimizer = Process.Start(RalneVo.ClassLibraries.PrinefenIni.GetDirExe() + @"\" + processName + ".exe", OptimizerArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exc = ex;
                throw new Exception("Failed to start Optimizer Process:" + exc.Message);
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Asks the optimizer to close through SinglePrgCommunication, but only when RunProcess
        /// started it and the optimizer was not already running. Both operands of
        /// &amp; are always evaluated. Failures are thrown again.
        /// </summary>
        private bool DestroyOptimize()
        {
            bool functionReturnValue = default;
            RalneVo.ClassLibraries.SinglePrgCommunication m_SinglePrgobj = new RalneVo.ClassLibraries.SinglePrgCommunication();

            // poichè impiego lo stesso oggetto per accedere al programma vado all'opposto di quel che vorrei
            // raccomadato di utilizzare un oggetto esterno e non lo stesso..
            try
            {
                if (mOptimizer is object & !mAlreadyRun)
                {
                    m_SinglePrgobj.ProgramName = mOptimizeName;
                    m_SinglePrgobj.SendMessage("Close");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception e = ex;
                throw new Exception("Failed to kill Optimizer Process:" + e.Message);
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Sends Close to every non-empty entry from CUSTOMEXE1 to CUSTOMEXE10, whether or not this
        /// object started it. The first failure is thrown again, and the remaining entries are not
        /// closed.
        /// </summary>
        private bool DestroyCustomExe()
        {
            bool functionReturnValue = default;
            RalneVo.ClassLibraries.SinglePrgCommunication m_SinglePrgobj;

            int i = 1;
            do
            {
                string singlePrg = RalneVo.ClassLibraries.PrinefenIni.GetIniStringInSection("CNCBOARD", "CUSTOMEXE" + i.ToString(), "");
                // Chiudiamo le finestre
                try
                {
                    if (singlePrg != null & !string.Equals(singlePrg, ""))
                    {
                        m_SinglePrgobj = new RalneVo.ClassLibraries.SinglePrgCommunication();
                        m_SinglePrgobj.ProgramName = singlePrg;
                        m_SinglePrgobj.SendMessage("Close");
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception e = ex;
                    throw new Exception("Failed to kill Optimizer Process:" + e.Message);
                }

                i += 1;
            }
            while (i <= 10);
            return functionReturnValue;
        }

        private void UnNotifyError()
        {
            object[] args = new object[] { mAlbatros32 ? (object)mObjErrorID : mObjError };
            NewLateBinding.LateCall(mAlbatrosApplication, null, "UnNotify", args, null, null, null, true);
            mObjError = null;
        }

        #endregion

        #region "Oggetti Pubblici"

        /// <summary>
        /// Starts disconnected with the optimizer name Optimizer; set OptimizerName before
        /// StartNotify to change it.
        /// </summary>
        public CncError()
        {
            mOptimizeName = "Optimizer";
            mAlbyAppConnected = false;
        }

        /// <summary>
        /// Obtains the application object late-bound by its ProgID, keeps its visibility for
        /// TerminateConnection and marks the connection. When the application cannot be had the
        /// object stays null, so StartNotify and the window-state methods do nothing.
        /// </summary>
        public bool InitConnection()
        {
            bool functionReturnValue = default;
            try
            {
                mAlbatrosApplication = Interaction.CreateObject("Albatros.Application");
                mInitialVisibleState = Conversions.ToBoolean(NewLateBinding.LateGet(mAlbatrosApplication, null, "Visible", new object[] { }, null, null, null));
                mAlbyAppConnected = true;
                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                mAlbatrosApplication = null;
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Teardown runs only while connected with a live application object; otherwise the method
        /// returns true at once. status records the step reached so the message box can say where a
        /// failure happened. Any exception is shown there and makes the method return false.
        /// </summary>
        public bool TerminateConnection()
        {
            ProjectData.ClearProjectError();

            string status = null;
            bool functionReturnValue = default;
            try
            {

                // If Albatros is not yet aborted, perform some clean-up actions
                if (mAlbyAppConnected && mAlbatrosApplication is object)
                {
                    if (mObjError is object)
                    {
                        status = "Albatros.UnNotify(mObjError)";
                        // Unregisters in the same style as StartNotify registered: the sink itself
                        // in non-32 mode, or the ID that Notify returned in 32 mode.
                        if (!mAlbatros32)
                        {
                            object argo = mAlbatrosApplication;
                            object[] args = new object[] { mObjError };
                            bool[] argse = new bool[] { true };
                            // The true CopyBack flag lets the late-bound call write a by-reference
                            // argument back; when it does, the written value replaces mObjError.
                            NewLateBinding.LateCall(argo, null, "UnNotify", args, null, null, argse, true);
                            if (argse[0])
                            {
                                mObjError = (ErrorNotify)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(ErrorNotify));
                            }
                        }
                        else
                        {
                            object argo = mAlbatrosApplication;
                            object[] args = new object[] { mObjErrorID };
                            bool[] argse = new bool[] { true };
                            NewLateBinding.LateCall(argo, null, "UnNotify", args, null, null, argse, true);
                            if (argse[0])
                            {
                                mObjErrorID = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(int));
                            }
                        }

                        status = "mObjError = Nothing";
                        // Goes through the property setter, which unsubscribes the relay handlers.
                        mObjError = null;
                    }

                    status = "Albatros.Visible = previusVisible";
                    object argo1 = mAlbatrosApplication;
                    object[] args1 = new object[] { mInitialVisibleState };
                    // Restores the visibility recorded in mInitialVisibleState.
                    NewLateBinding.LateSet(argo1, null, "Visible", args1, null, null);
                    status = "Albatros = Nothing";
                    mAlbatrosApplication = null;
                    // Cleared before the helpers are closed, so if DestroyOptimize or
                    // DestroyCustomExe throws, the object is already disconnected and a second
                    // call does nothing.
                    mAlbyAppConnected = false;
                    status = "DestroyOptimize()";
                    DestroyOptimize();
                    DestroyCustomExe();
                }

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("UNKNOW ERROR in CNCERROR:TerminateConnection status=" + status + " err=" + Information.Err().Description, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Starts notification with the current optimizer name and no arguments.
        /// </summary>
        public bool StartNotify()
        {
            return StartNotify(null);
        }

        public bool StartNotify(string OptimizerArgs)
        {
            ProjectData.ClearProjectError();

            bool functionReturnValue = default;
            try
            {
                // Nothing happens, and false is returned, unless the application object exists and
                // its Connected property converts to true.
                if (mAlbatrosApplication is object && Conversions.ToBoolean(NewLateBinding.LateGet(mAlbatrosApplication, null, "Connected", new object[] { }, null, null, null)))
                {
                    // A sink that an earlier call registered is unregistered before a new one is.
                    if (mObjError is object)
                    {
                        UnNotifyError();
                    }

                    // Assigning through the property subscribes the relay handlers before the sink
                    // is registered, so callbacks that arrive right after registration are
                    // relayed.
                    mObjError = new ErrorNotify();
                    if (!mAlbatros32)
                    {
                        object argo = mAlbatrosApplication;
                        object[] args = new object[] { mObjError };
                        bool[] argse = new bool[] { true };
                        NewLateBinding.LateCall(argo, null, "Notify", args, null, null, argse, true);
                        if (argse[0])
                        {
                            mObjError = (ErrorNotify)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(ErrorNotify));
                        }
                    }
                    else
                    {
                        object argo = mAlbatrosApplication;
                        object[] args = new object[] { mObjError };
                        bool[] argse = new bool[] { true };
                        // In 32 mode Notify is read as a function, and its result is kept in
                        // mObjErrorID for UnNotify.
                        object result = NewLateBinding.LateGet(argo, null, "Notify", args, null, null, argse);
                        if (argse[0])
                        {
                            mObjError = (ErrorNotify)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(args[0]), typeof(ErrorNotify));
                        }

                        mObjErrorID = Conversions.ToInteger(result);
                    }

                    // Helpers start only after the sink is registered; a launch failure lands in
                    // the catch below, and the method returns false while the sink stays
                    // registered.
                    CreateOptimize(OptimizerArgs);
                    CreateCustomExe();
                    functionReturnValue = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("UNKNOW ERROR in CNCERROR:StartNotify err=" + Information.Err().Description, MsgBoxStyle.OkOnly);
                ProjectData.ClearProjectError();
            }

            return functionReturnValue;
        }



        /// <summary>
        /// Passes 0, the SW_HIDE value, to the application's Show method.
        /// </summary>
        public void HideAlbatros()
        {
            if (mAlbyAppConnected)
            {
                object argo = mAlbatrosApplication;
                object[] args = new object[] { 0 };
                NewLateBinding.LateCall(argo, null, "Show", args, null, null, null, true);
            }
        }

        /// <summary>
        /// Passes 1, the SW_NORMAL value.
        /// </summary>
        public void NormalAlbatros()
        {
            if (mAlbyAppConnected)
            {
                object argo = mAlbatrosApplication;
                object[] args = new object[] { 1 };
                NewLateBinding.LateCall(argo, null, "Show", args, null, null, null, true);
            }
        }

        /// <summary>
        /// Passes 5, the SW_SHOW value.
        /// </summary>
        public void ShowAlbatros()
        {
            if (mAlbyAppConnected)
            {
                object argo = mAlbatrosApplication;
                object[] args = new object[] { 5 };
                NewLateBinding.LateCall(argo, null, "Show", args, null, null, null, true);
            }
        }

        /// <summary>
        /// Passes 9, the SW_RESTORE value.
        /// </summary>
        public void RestoreAlbatros()
        {
            if (mAlbyAppConnected)
            {
                object argo = mAlbatrosApplication;
                object[] args = new object[] { 9 };
                NewLateBinding.LateCall(argo, null, "Show", args, null, null, null, true);
            }
        }

        /// <summary>
        /// Passes 6, the SW_MINIMIZE value.
        /// </summary>
        public void MinimizeAlbatros()
        {
            if (mAlbyAppConnected)
            {
                object argo = mAlbatrosApplication;
                object[] args = new object[] { 6 };
                NewLateBinding.LateCall(argo, null, "Show", args, null, null, null, true);
            }
        }

        /// <summary>
        /// Passes 3, the SW_MAXIMIZE value.
        /// </summary>
        public void MaximizeAlbatros()
        {
            if (mAlbyAppConnected)
            {
                object argo = mAlbatrosApplication;
                object[] args = new object[] { 3 };
                NewLateBinding.LateCall(argo, null, "Show", args, null, null, null, true);
            }
        }

        #endregion

        #region "Proprietà Esposte"
        /// <summary>
        /// Selects how Notify and UnNotify are called. Set it before StartNotify and leave it
        /// unchanged until TerminateConnection, because teardown must match the style used at
        /// registration.
        /// </summary>
        public bool Albatros32
        {
            get
            {
                return mAlbatros32;
            }

            set
            {
                mAlbatros32 = value;
            }
        }

        /// <summary>
        /// Reads and writes the application's Visible property late-bound; while not connected,
        /// reads return false and writes are dropped.
        /// </summary>
        public bool AlbatrosVisible
        {
            get
            {
                bool functionReturnValue;
                if (mAlbyAppConnected)
                {
                    functionReturnValue = Conversions.ToBoolean(NewLateBinding.LateGet(mAlbatrosApplication, null, "Visible", new object[] { }, null, null, null));
                }
                else
                {
                    functionReturnValue = false;
                }

                return functionReturnValue;
            }

            set
            {
                if (mAlbyAppConnected)
                {
                    object argo = mAlbatrosApplication;
                    object[] args = new object[] { value };
                    NewLateBinding.LateSet(argo, null, "Visible", args, null, null);
                }
            }
        }

        /// <summary>
        /// After StartNotify with arguments, this reports OptimizerSim.
        /// </summary>
        public string OptimizerName
        {
            get
            {
                string functionReturnValue = mOptimizeName;
                return functionReturnValue;
            }

            set
            {
                mOptimizeName = value;
            }
        }

        /// <summary>
        /// Returns the raw late-bound application object, or null when none is held.
        /// </summary>
        public object AlbatrosObject
        {
            get
            {
                object functionReturnValue = RuntimeHelpers.GetObjectValue(mAlbatrosApplication);
                return functionReturnValue;
            }
        }
        #endregion
    }
}
