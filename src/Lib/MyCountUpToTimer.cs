/*
 * Counts up from when it is started toward a fixed wall-clock end time, and advances only when
 * TimerTick is called. Start records the start time. Each tick while Started stores the elapsed
 * time and switches to Finished at the end time. Both setters notify only on a real change.
 */
using System;
using System.Collections.Generic;
namespace CompactTimer.Lib
{
    [Serializable]
    public class MyCountUpToTimer : MyTimerBase, IMyTimer, IEndTimeSettable
    {
        private DateTime m_endTime;
        private DateTime m_startTime;
        private TimeSpan m_currentTime;
        /// <summary>
        /// False unless set, since the constructor never assigns it.
        /// </summary>
        private bool _isPusable;

        public DateTime EndTime
        {
            get { return m_endTime; }
            // If the end time is set to a moment already past, the next tick of a started timer
            // finishes it.
            set { m_endTime = value; }
        }

        private State m_state = State.Stopped;

        public MyCountUpToTimer(string name, string description, bool popUpAlarm, bool soundAlarm, bool emailAlarm, DateTime endTime, List<IAction> actions, bool actionsEnabled)
            : base(TimerType.CountUpTo, name, description, popUpAlarm, soundAlarm, emailAlarm, actions, actionsEnabled)
        {
            m_endTime = endTime;
        }

        /// <summary>
        /// Only a started timer updates the time since it was started; once the end time is
        /// reached it moves to Finished, which Start and Stop then leave unchanged.
        /// </summary>
        public void TimerTick()
        {
            if (m_state == State.Started)
            {
                // For example, a timer started at 10:00 with its end at 10:05 stores two minutes
                // on a tick at 10:02. The tick at or after 10:05 stores about five minutes and
                // finishes the timer.
                CurrentTime = DateTime.Now.Subtract(m_startTime);

                if (DateTime.Now >= m_endTime)
                    TimerState = State.Finished;
            }
        }

        public void Start()
        {
            if (m_state != State.Finished)
            {
                m_startTime = DateTime.Now;
                TimerState = State.Started;
                CurrentTime = TimeSpan.Zero;
            }
        }

        public void Stop()
        {
            if (m_state != State.Finished)
            {
                TimerState = State.Stopped;
            }
        }

        public void Pause()
        {
            // Pause never pauses this timer: it only starts a stopped one and leaves other states
            // alone.
            if (m_state == State.Stopped)
                Start();
        }

        public TimeSpan CurrentTime
        {
            get
            {
                // While Started the time is computed live. Paused and Finished show the value
                // stored by the last tick, so a finished timer stays at its final time.
                switch (m_state)
                {
                    case State.Started:
                        return DateTime.Now.Subtract(m_startTime);
                    case State.Stopped:
                        return TimeSpan.Zero;
                }
                return m_currentTime;
            }
            set
            {
                if (m_currentTime != value)
                {
                    m_currentTime = value;
                    OnCurrentDateTimeChanged();
                }
            }
        }

        public State TimerState
        {
            get { return m_state; }
            set
            {
                if (m_state != value)
                {
                    m_state = value;
                    OnStateChanged(m_state);
                }
            }
        }

        public bool IsPausable
        {
            get { return _isPusable; }
            set { _isPusable = value; }
        }
    }
}
