/*
 * Shows the newest entry of three lists (messages, cycle errors, system errors) in three text
 * boxes, fed by events from a CncError connection. The constructor opens the connection and starts
 * a 5-second timer; only when it ticks are the NewError, NewCycleError and NewMessage handlers
 * attached and notification started. Each add inserts at index 0, caps the list at 100 by dropping
 * the oldest entry, then ProcessMessages refreshes the boxes, going through BeginInvoke once the
 * control handle exists. The same three ArrayList instances are handed to the MessageControl in
 * the popup form and to StateChanged subscribers, so a change made in any of these places is seen
 * by all of them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RalneVo.CncInizialization.v2;
using RalneVo.Synoptic.v2.Properties;

namespace RalneVo.Synoptic.v2
{
    public partial class MessagesBarCTRL : UserControl
    {
        #region - Constants-
        private const string IPC_MESSAGE = "IpcMessage";
        private const int IPC_STRING_LENGTH = 256;
        /// <summary>
        /// Used for the starting width of the three text boxes: starting at x = 3, a width of 804
        /// ends at 807, just left of the 52-pixel button placed at x = 812.
        /// </summary>
        private const int MSG_WIDTH_NORMAL_PIXEL = 804;
        private const int MSG_WIDTH_LONG_PIXEL = 850;
        #endregion

        #region - Fields -
        /// <summary>
        /// Each list is ordered newest first and holds at most 100 entries; the MessageControl
        /// reads these same instances.
        /// </summary>
        private ArrayList _messages = new ArrayList();
        private ArrayList _cycleErr = new ArrayList();
        private ArrayList _systemErr = new ArrayList();
        private ArrayList _msgToProcess = new ArrayList();

        /// <summary>
        /// Created with the control and connected in the constructor; CloseConnection sets it to
        /// null, which Dispose checks before terminating the connection.
        /// </summary>
        private CncError _alby = new CncError();
        private MessageControl _tmc;
        /// <summary>
        /// Used as a one-shot delay: its tick handler disables it before starting notification.
        /// </summary>
        private Timer _tmrNotifyStart = new Timer();
        /// <summary>
        /// A single form is reused for every popup and is disposed together with this control.
        /// </summary>
        private MessageForm _messForm = new MessageForm();
        private PrinefenLanguage _prinefenLang = new PrinefenLanguage();
        /// <summary>
        /// Loaded on first use by CheckExternalMessageManagement and cached; stays null while the
        /// language file does not exist.
        /// </summary>
        private PrinefenLanguage _prinefenLangExternal;
        private PrinefenLanguage _prinefenLangSysErr;
        #endregion

        #region - Enum & deleghe & costanti-

        // Event to refresh messages -----------------------------------------------------------
        public event ClearAllMessage_eventHandler EventClearAllMessage;
        public event ClearAllErrCycle_eventHandler EventClearAllErrCycle;
        public event ClearAllError_eventHandler EventClearAllError;
        /// <summary>
        /// Receives the live lists, not snapshots, so subscribers see later additions and removals.
        /// </summary>
        public delegate void StateChangeDel(ArrayList mex, ArrayList cycErr, ArrayList sysErr);
        public event StateChangeDel StateChanged;
        private delegate void ProcessMessagesBarDel(ArrayList listMsg);

        #endregion

        #region - Delegate -
        /// <summary>
        /// Assigned in InitMessForm, which runs in the constructor; ProcessMessages calls them
        /// directly or through BeginInvoke.
        /// </summary>
        private ProcessMessagesBarDel ProcessMessagesBar;
        private ProcessMessagesBarDel ProcessErrCycBar;
        private ProcessMessagesBarDel ProcessErrSysBar;

        /// <summary>
        /// Shows only index 0, the newest entry because adds insert at the front; an empty list
        /// blanks the box.
        /// </summary>
        private void ProcessMessagesMsgUpdate(ArrayList listMsg)
        {
            this.txtMessages.Text = listMsg.Count == 0 ? string.Empty : ((Message)listMsg[0]).message;
        }

        private void ProcessMessagesErrSysUpdate(ArrayList listMsg)
        {
            this.txtSystemErr.Text = listMsg.Count == 0 ? string.Empty : ((Message)listMsg[0]).message;

        }

        private void ProcessMessagesErrCycUpdate(ArrayList listMsg)
        {
            this.txtCycleErr.Text = listMsg.Count == 0 ? string.Empty : ((Message)listMsg[0]).message;
        }
        #endregion

        public MessagesBarCTRL()
        {
            InitializeComponent();

            // True only when the ini value is exactly "1"; a missing key falls back to "0", which
            // gives false.
            _alby.Albatros32 = PrinefenIni.GetIniStringInSection("PRINEFEN", "Albatros32", "0") == "1";
            _alby.InitConnection();
            // Notification begins about 5 seconds after construction, not immediately.
            _tmrNotifyStart.Interval = 5000;
            _tmrNotifyStart.Tick += tmrNotifyStart_Tick;
            _tmrNotifyStart.Start();
            // The timer and the popup form are owned here, so they are released when the control
            // is disposed.
            Disposed += (s, e) => { _tmrNotifyStart.Dispose(); _messForm.Dispose(); };

            InitMessForm();
        }

        /// <summary>
        /// Widths come from the control's current Width: at 870 pixels, visible gives 800 and
        /// hidden gives 863, so set this after the control has been sized.
        /// </summary>
        public bool AlbatrosVisibility
        {
            set
            {
                if (value)
                {
                    btnAlby.Visible = true;

                    txtMessages.Width = this.Width - 70;
                    txtCycleErr.Width = this.Width - 70;
                    txtSystemErr.Width = this.Width - 70;
                }
                else
                {
                    btnAlby.Visible = false;

                    txtMessages.Width = this.Width - 7;
                    txtCycleErr.Width = this.Width - 7;
                    txtSystemErr.Width = this.Width - 7;
                }
            }
        }

        #region - Tooltip messages -
        private void InitMessForm()
        {
            // The language file must be loaded here, because CheckExternalMessageManagement reads
            // its ISO code on every translated message.
            _prinefenLang.OpenRead(PrinefenIni.GetDirLanguage() + "\\Synoptic.xmlng");

            // Control creation
            _tmc = new MessageControl(_messages, _cycleErr, _systemErr, _prinefenLang);
            // Raised by the popup when the user clears one category.
            _tmc.clearErrors += tmc_clearErrors;

            // Message form display
            _messForm.tab.Visible = false;
            _messForm.Controls.Add(_tmc);
            _tmc.Dock = DockStyle.Fill;

            // Init delegates for asynchronous invokes
            ProcessMessagesBar = ProcessMessagesMsgUpdate;
            ProcessErrCycBar = ProcessMessagesErrCycUpdate;
            ProcessErrSysBar = ProcessMessagesErrSysUpdate;
        }

        private void DeleteAllMessages()
        {
            _messages.Clear();
            _cycleErr.Clear();
            _systemErr.Clear();
            ProcessMessages();
        }

        private void ProcessMessages()
        {
            // Control.BeginInvoke throws while no window handle exists, so before that the boxes
            // are updated directly on the calling thread.
            if (!IsHandleCreated)
            {
                ProcessMessagesBar(_messages);
                ProcessErrCycBar(_cycleErr);
                ProcessErrSysBar(_systemErr);
                return;
            }
            // Each update is queued to the UI thread and reads the list when it runs, so it shows
            // whatever entry is first at that moment.
            txtMessages.BeginInvoke(ProcessMessagesBar, _messages);

            txtCycleErr.BeginInvoke(ProcessErrCycBar, _cycleErr);

            txtSystemErr.BeginInvoke(ProcessErrSysBar, _systemErr);
        }

        /// <summary>
        /// The description is first stored raw, then replaced by the translated text if
        /// CheckExternalMessageManagement finds one.
        /// </summary>
        public void AddSystemError(int module, int nErrorId, string description, string task)
        {
            Message m = new Message();
            m.message = description;
            m.messNum = nErrorId;
            m.task = task;
            m.module = module;
            m.type = Message.MessTypeEnum.SystemError;
            CheckExternalMessageManagement(nErrorId, ref description, true);
            m.message = description;
            // At 100 entries the last, oldest, item is removed before inserting, so the count
            // never exceeds 100.
            if (_systemErr.Count >= 100)
            {
                _systemErr.RemoveAt(_systemErr.Count - 1);
            }
            _systemErr.Insert(0, m);
            ProcessMessages();
        }

        /// <summary>
        /// No translation is done here; cncError_NewCycleError has already done it before calling
        /// this method.
        /// </summary>
        public void AddCycleError(int module, int nErrorId, string description, string task, int pos, string device)
        {
            Message m = new Message();
            m.message = description;
            m.messNum = nErrorId;
            m.pos = pos;
            m.device = device;
            m.task = task;
            m.module = module;
            m.type = Message.MessTypeEnum.CycleError;
            if (_cycleErr.Count >= 100)
            {
                _cycleErr.RemoveAt(_cycleErr.Count - 1);
            }
            _cycleErr.Insert(0, m);
            ProcessMessages();
        }

        public void AddMessage(int module, int nErrorId, string description, string task, int pos, string device)
        {
            Message m = new Message();
            m.message = description;
            m.messNum = nErrorId;
            m.pos = pos;
            m.device = device;
            m.task = task;
            m.module = module;
            m.type = Message.MessTypeEnum.Message;
            if (_messages.Count >= 100)
            {
                _messages.RemoveAt(_messages.Count - 1);
            }
            _messages.Insert(0, m);
            ProcessMessages();
        }
        #endregion

        #region - External messages management -
        /// <summary>
        /// Translation happens only when the UI language ISO code is CHS (compared
        /// case-insensitively) and the code is a boxed int, so device strings such as "DEV:12" keep
        /// their text. System errors look up ERRSYS.xmlng and every other caller uses
        /// USERMSG.xmlng, cycle errors included. When the file is missing nothing is cached, so the
        /// existence check is repeated on the next call.
        /// </summary>
        private void CheckExternalMessageManagement(object code, ref string msg, bool bSystemError)
        {
            string appMsg;
            string extensionFile = bSystemError ? PrinefenIni.GetDirWsc() + @"\ERRSYS.xmlng" : PrinefenIni.GetDirWsc() + @"\USERMSG.xmlng";
            if (_prinefenLang.GetLanguageISO().ToUpperInvariant() == "CHS" && code.GetType() == typeof(int))
            {
                PrinefenLanguage external = bSystemError ? _prinefenLangSysErr : _prinefenLangExternal;
                if (external == null)
                {
                    if (System.IO.File.Exists(extensionFile))
                    {
                        external = new PrinefenLanguage();
                        external.OpenRead(extensionFile);
                        if (bSystemError)
                            _prinefenLangSysErr = external;
                        else
                            _prinefenLangExternal = external;
                    }
                }
                if (external != null)
                {
                    appMsg = external.GetMessage((int)code);

                    // A result starting with "???" is taken as no entry, and the original text is
                    // kept.
                    if (!appMsg.StartsWith("???"))
                    {
                        msg = appMsg;
                    }
                }
            }
        }
        #endregion

        #region - Event handler -

        #region Message form

        /// <summary>
        /// Clears the list shared with the popup and the matching box, then raises the category's
        /// clear event so the owner can act on it.
        /// </summary>
        private void tmc_clearErrors(Message.MessTypeEnum type)
        {
            switch (type)
            {
                case Message.MessTypeEnum.Message:
                    _messages.Clear();
                    txtMessages.Clear();
                    if (EventClearAllMessage != null)
                    {
                        EventClearAllMessage();
                    }
                    break;

                case Message.MessTypeEnum.CycleError:
                    _cycleErr.Clear();
                    txtCycleErr.Clear();
                    if (EventClearAllErrCycle != null)
                    {
                        EventClearAllErrCycle();
                    }
                    break;

                case Message.MessTypeEnum.SystemError:
                    _systemErr.Clear();
                    txtSystemErr.Clear();
                    if (EventClearAllError != null)
                    {
                        EventClearAllError();
                    }
                    break;

                default:
                    break;
            }

        }
        #endregion Message form

        private void tmrNotifyStart_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the tick run once, so the handlers are attached only a single
            // time.
            _tmrNotifyStart.Enabled = false;
            _alby.NewError += cncError_NewError;
            _alby.NewCycleError += cncError_NewCycleError;
            _alby.NewMessage += cncError_NewMessage;
            _alby.StartNotify();
        }

        /// <summary>
        /// Only add notices are handled here: a removal notice leaves the system error list
        /// unchanged and raises no StateChanged. The code is cast to int, so it must arrive as a
        /// boxed int.
        /// </summary>
        private void cncError_NewError(bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            if (add)
            {
                AddSystemError(nMod, (int)code, msg, task);
                if (StateChanged != null)
                {
                    StateChanged(_messages, _cycleErr, _systemErr);
                }
            }
        }

        /// <summary>
        /// A string code "DEV:12" gives device "DEV" and number 12; "DEV" alone gives number 0; a
        /// non-numeric part after the colon also leaves 0 because TryParse sets its out value to 0
        /// on failure. Any other code is cast to int and leaves the device empty.
        /// </summary>
        private void cncError_NewMessage(bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            string deviceName = "";
            int numErr = -1;

            if (add)
            {
                CheckExternalMessageManagement(code, ref msg, false);
            }

            if (code.GetType().ToString() == "System.String")
            {
                if (code.ToString().Contains(":"))
                {
                    deviceName = code.ToString().Split(':')[0];

                    if (int.TryParse(code.ToString().Split(':')[1], out numErr))
                        numErr = Int32.Parse(code.ToString().Split(':')[1]);
                }
                else
                {
                    deviceName = code.ToString();
                    numErr = 0;
                }
            }
            else
            {
                numErr = (int)code;
            }

            if (add)
            {
                AddMessage(nMod, numErr, msg, task, numInfo, deviceName);
            }
            else
            {
                // An empty text together with an empty code string means remove every message.
                if (msg == "" && code.ToString() == "")
                {
                    _messages.Clear();
                    ProcessMessages();
                }
                else
                {
                    // Removes every entry with the same number whose device matches; an empty
                    // device name, as with int codes, removes that number on every device.
                    for (int i = 0; i < _messages.Count; i++)
                    {
                        Message m = (Message)_messages[i];
                        if (m.messNum == numErr)
                        {
                            if (m.device == deviceName || deviceName == "")
                            {
                                _messages.Remove(m);
                                ProcessMessages();
                                // Stepping back after a removal keeps the following entry, which
                                // has moved into this index, from being skipped.
                                i--;
                            }
                        }
                    }
                }
            }

            // Raised after both adds and removals, on the thread that raised the CncError event.
            if (StateChanged != null)
            {
                StateChanged(_messages, _cycleErr, _systemErr);
            }
        }

        /// <summary>
        /// Same code parsing and removal rules as cncError_NewMessage, applied to the cycle error
        /// list.
        /// </summary>
        private void cncError_NewCycleError(bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            string deviceName = "";
            int numErr = -1;

            if (add)
            {
                CheckExternalMessageManagement(code, ref msg, false);
            }

            if (code.GetType().ToString() == "System.String")
            {
                if (code.ToString().Contains(":"))
                {
                    deviceName = code.ToString().Split(':')[0];

                    if (int.TryParse(code.ToString().Split(':')[1], out numErr))
                        numErr = Int32.Parse(code.ToString().Split(':')[1]);
                }
                else
                {
                    deviceName = code.ToString();
                    numErr = 0;
                }
            }
            else
            {
                numErr = (int)code;
            }

            if (add)
            {
                AddCycleError(nMod, numErr, msg, task, numInfo, deviceName);
            }
            else
            {
                if (msg == "" && code.ToString() == "")
                {
                    _cycleErr.Clear();
                    ProcessMessages();
                }
                else
                {
                    for (int i = 0; i < _cycleErr.Count; i++)
                    {
                        Message m = (Message)_cycleErr[i];
                        if (m.messNum == numErr)
                        {
                            if (m.device == deviceName || deviceName == "")
                            {
                                _cycleErr.Remove(m);
                                ProcessMessages();
                                i--;
                            }
                        }
                    }
                }
            }

            if (StateChanged != null)
            {
                StateChanged(_messages, _cycleErr, _systemErr);
            }
        }

        private void btnAlby_MouseDown(object sender, MouseEventArgs e)
        {
            // Each click toggles between showing and hiding, depending on the current state
            // reported by the connection.
            if (_alby.AlbatrosVisible)
            {
                _alby.HideAlbatros();
            }
            else
            {
                _alby.ShowAlbatros();
            }
        }

        private void txtSystemErr_MouseDown(object sender, MouseEventArgs e)
        {
            // Unchecking first makes setting it to true a real change, so the radio button reacts
            // even when it was already checked; the popup then opens modally over the parent form.
            _tmc.systemRb.Checked = false;
            _tmc.systemRb.Checked = true;
            _messForm.ShowDialog(this.ParentForm);
        }

        private void txtCycleErr_MouseDown(object sender, MouseEventArgs e)
        {
            // Same reset and modal display as the system error box, for the cycle error tab.
            _tmc.cycleRb.Checked = false;
            _tmc.cycleRb.Checked = true;
            _messForm.ShowDialog(this.ParentForm);
        }

        private void txtMessages_MouseDown(object sender, MouseEventArgs e)
        {
            // Same reset and modal display, for the message tab.
            _tmc.messageRb.Checked = false;
            _tmc.messageRb.Checked = true;
            _messForm.ShowDialog(this.ParentForm);
        }
        #endregion Event handler

        #region - Object life time management -
        /// <summary>
        /// Stops the timer in case notification has not started yet, then ends the connection;
        /// after this Dispose finds _alby null and does not terminate it again.
        /// </summary>
        public void CloseConnection()
        {
            _tmrNotifyStart.Stop();
            _alby.TerminateConnection();
            _alby = null;
        }
        #endregion Object life time management
    }
}
