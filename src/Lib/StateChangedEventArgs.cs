/*
 * Event data that carries a message and, optionally, a timer state.
 */
using System;

namespace CompactTimer.Lib
{
    public class StateChangedEventArgs : EventArgs
    {
        readonly State m_state;
        /// <summary>
        /// Both constructors overwrite this initial value, so a null message argument gives a null
        /// Message.
        /// </summary>
        readonly string m_message = string.Empty;

        /// <summary>
        /// The state is left at the default value of State.
        /// </summary>
        public StateChangedEventArgs(string message)
        {
            m_message = message;
        }

        public StateChangedEventArgs(string message, State state)
        {
            m_message = message;
            m_state = state;
        }

        public string Message
        {
            get { return m_message; }
        }

        public State TimerState
        {
            get { return m_state; }
        }
    }
}
