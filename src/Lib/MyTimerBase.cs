/*
 * Holds the settings shared by each timer kind (name, description, type, alarm flags and a list of
 * actions) and the two change events that derived timers raise through the protected On...
 * methods. A derived class passes its settings to the protected constructor, which trims the text
 * and shrinks the action list's spare capacity. Afterwards most settings are plain read-write
 * properties, while Type can only be set by that constructor.
 */
using System.Collections.Generic;
using System;
namespace CompactTimer.Lib
{
    [Serializable]
    public abstract class MyTimerBase
    {
        #region events

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public event EventHandler<EventArgs> CurrentDateTimeChanged;
        #endregion

        //set public members
        #region public Members
        public List<IAction> Actions { get { return _actions; } set { _actions = value; } }
        #endregion

        #region member properties

        private string m_name = string.Empty;
        private string m_description;
        private TimerType m_timerType;
        // alarm flags
        private bool m_alarmEmail;
        private bool m_alarmPopUp;
        private bool m_alarmAudio;
        private List<IAction> _actions;
        private bool _actionsEnabled;

        #endregion
        #region public interface

        protected MyTimerBase(TimerType type, string name, string description, bool popUpAlarm, bool soundAlarm, bool emailAlarm, List<IAction> actions, bool actionsEnabled)
            : this()
        {
            m_timerType = type;
            // Name, description and actions must not be null, since Trim and TrimExcess are called
            // on them directly.
            m_name = name.Trim();
            m_description = description.Trim();
            m_alarmAudio = soundAlarm;
            m_alarmEmail = emailAlarm;
            m_alarmPopUp = popUpAlarm;
            _actionsEnabled = actionsEnabled;
            _actions = actions;
            // Trims the caller's own list, as the same list object is stored rather than a copy.
            _actions.TrimExcess();
        }

        protected MyTimerBase()
        {
        }

        protected virtual void OnCurrentDateTimeChanged()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave it null.
            var handler = CurrentDateTimeChanged;

            if (handler != null)
            {
                // Invokes the delegates.
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Derived timers call this from their state setter, passing the new state into the event
        /// arguments.
        /// </summary>
        protected virtual void OnStateChanged(State state)
        {
            var handler = StateChanged;

            if (handler != null)
            {
                // Invokes the delegates.
                handler(this, new StateChangedEventArgs(null, state));
            }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Read-only, so the kind chosen at construction stays fixed.
        /// </summary>
        public TimerType Type
        {
            get { return m_timerType; }
        }

        public bool AlarmEmail
        {
            get { return m_alarmEmail; }
            set { m_alarmEmail = value; }
        }

        public bool AlarmPopUp
        {
            get { return m_alarmPopUp; }
            set { m_alarmPopUp = value; }
        }

        public bool AlarmAudio
        {
            get { return m_alarmAudio; }
            set { m_alarmAudio = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public bool EnabledActions
        {
            get { return _actionsEnabled; }
            set { _actionsEnabled = value; }
        }
        #endregion
    }
}
