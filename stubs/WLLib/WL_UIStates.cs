// Stand-in for the viewer's WLLib type library: the application's UI states. The host (the viewer)
// moves the state and reports operations; the listeners are called on each change.
using System.Collections.Generic;
using System.Threading;

namespace WLLib
{
    public interface WL_IUIStates
    {
        WL_ApplicationState state { get; }
        WL_ApplicationState nextState { get; }
        void Init();
        void InitializationFinished();
        string OperationTypeToString(WL_OperationType op);
        void RegisterListener(WL_IUIStatesListener pListener);
        void UnRegisterListener(WL_IUIStatesListener pListener);
    }

    public class WL_UIStates : WL_IUIStates
    {
        private static readonly object s_lock = new object();
        private static readonly List<WL_IUIStatesListener> s_listeners = new List<WL_IUIStatesListener>();
        private static WL_ApplicationState s_state = WL_ApplicationState.WL_APP_INITIALIZING;

        public WL_ApplicationState state { get { lock (s_lock) return s_state; } }
        /// <summary>The state the application is about to enter: the host announces none before it moves to it.</summary>
        public WL_ApplicationState nextState { get { return state; } }

        public void Init()
        {
        }

        private static WL_IUIStatesListener[] Listeners()
        {
            lock (s_lock)
                return s_listeners.ToArray();
        }

        /// <summary>
        /// Initialisation is over: the listeners are told, and an application still initialising becomes
        /// idle after this call returns, as the host posts it to its UI thread (at once when the caller has
        /// no UI thread); one that has moved on (a study selected or loaded) stays where it is.
        /// </summary>
        public void InitializationFinished()
        {
            foreach (WL_IUIStatesListener l in Listeners())
                l.InitializationFinished();
            SynchronizationContext ui = SynchronizationContext.Current;
            if (ui != null)
                ui.Post(delegate { Idle(); }, null);
            else
                Idle();
        }

        private void Idle()
        {
            if (state == WL_ApplicationState.WL_APP_INITIALIZING)
                SetState(WL_ApplicationState.WL_APP_IDLE);
        }

        /// <summary>Moves to a state (the host's call) and tells the listeners.</summary>
        public void SetState(WL_ApplicationState eState)
        {
            lock (s_lock)
                s_state = eState;
            foreach (WL_IUIStatesListener l in Listeners())
                l.StateChanged(eState);
        }

        public void StartOperation(WL_OperationType op)
        {
            foreach (WL_IUIStatesListener l in Listeners())
                l.OperationStarted(op);
        }

        public void FinishOperation(WL_OperationType op, bool bSuccess, int nReasonCode, string sReason)
        {
            foreach (WL_IUIStatesListener l in Listeners())
                l.OperationFinished(op, bSuccess ? 1 : 0, nReasonCode, sReason ?? "");
        }

        public string OperationTypeToString(WL_OperationType op)
        {
            return op.ToString();
        }

        public void RegisterListener(WL_IUIStatesListener pListener)
        {
            lock (s_lock)
                if (pListener != null && !s_listeners.Contains(pListener))
                    s_listeners.Add(pListener);
        }

        public void UnRegisterListener(WL_IUIStatesListener pListener)
        {
            lock (s_lock)
                s_listeners.Remove(pListener);
        }
    }

    public class WL_UIStatesClass : WL_UIStates
    {
    }
}
