/*
 * Callback sink with COM visibility, handed to the control application's Notify. The application
 * calls OnErrSysEx, OnErrCycEx and OnMessageEx, and each of these raises the matching .NET event
 * with every argument except the timestamp ora, which is dropped. CncError subscribes to these
 * events and raises them again for its own listeners.
 */
using System.Runtime.CompilerServices;
using System;
using System.Runtime.InteropServices;

namespace RalneVo.CncInizialization.v2
{
    [ComVisible(true)]
    public class ErrorNotify
    {
        /// <summary>
        /// Public fields, both set to true by the constructor.
        /// </summary>
        public bool AllSystemErrors;
        public bool AllCycleErrors;

        // EVENTI
        public delegate void NewErrorEventHandler(bool add, short nMod, string task, object code, string msg, int numInfo);
        /// <summary>
        /// These signatures match CncError's delegates, so its handlers can subscribe directly.
        /// </summary>
        public delegate void NewCycleErrorEventHandler(bool add, short nMod, string task, object code, string msg, int numInfo);
        public delegate void NewMessageEventHandler(bool add, short nMod, string task, object code, string msg, int numInfo);

        // EVENTI INTERNI
        private NewErrorEventHandler NewErrorEvent;
        private NewCycleErrorEventHandler NewCycleErrorEvent;
        private NewMessageEventHandler NewMessageEvent;

        /// <summary>
        /// Add and remove are Synchronized, locking on the instance while the invocation list is
        /// rebuilt.
        /// </summary>
        public event NewErrorEventHandler NewError { [MethodImpl(MethodImplOptions.Synchronized)] add => NewErrorEvent = (NewErrorEventHandler)Delegate.Combine(NewErrorEvent, value); [MethodImpl(MethodImplOptions.Synchronized)] remove => NewErrorEvent = (NewErrorEventHandler)Delegate.Remove(NewErrorEvent, value); }

        public event NewCycleErrorEventHandler NewCycleError { [MethodImpl(MethodImplOptions.Synchronized)] add => NewCycleErrorEvent = (NewCycleErrorEventHandler)Delegate.Combine(NewCycleErrorEvent, value); [MethodImpl(MethodImplOptions.Synchronized)] remove => NewCycleErrorEvent = (NewCycleErrorEventHandler)Delegate.Remove(NewCycleErrorEvent, value); }

        public event NewMessageEventHandler NewMessage { [MethodImpl(MethodImplOptions.Synchronized)] add => NewMessageEvent = (NewMessageEventHandler)Delegate.Combine(NewMessageEvent, value); [MethodImpl(MethodImplOptions.Synchronized)] remove => NewMessageEvent = (NewMessageEventHandler)Delegate.Remove(NewMessageEvent, value); }

        public ErrorNotify()
        {
            AllSystemErrors = true;
            AllCycleErrors = true;
        }

        /// <summary>
        /// Called by the control application for a system error; with no subscriber, the call
        /// returns without effect.
        /// </summary>
        [ComVisible(true)]
        public void OnErrSysEx(DateTime ora, bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            NewErrorEvent?.Invoke(add, nMod, task, code, msg, numInfo);
        }

        /// <summary>
        /// Cycle-error callback; raises NewCycleError.
        /// </summary>
        [ComVisible(true)]
        public void OnErrCycEx(DateTime ora, bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            NewCycleErrorEvent?.Invoke(add, nMod, task, code, msg, numInfo);
        }

        /// <summary>
        /// Message callback; raises NewMessage.
        /// </summary>
        [ComVisible(true)]
        public void OnMessageEx(DateTime ora, bool add, short nMod, string task, object code, string msg, int numInfo)
        {
            NewMessageEvent?.Invoke(add, nMod, task, code, msg, numInfo);
        }
    }
}
