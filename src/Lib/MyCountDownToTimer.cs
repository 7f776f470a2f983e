/*
 * Counts down to a fixed end time, recomputing the remaining time from the system clock rather
 * than accumulating elapsed ticks. A caller drives it: Start moves it to Started, then repeated
 * TimerTick calls refresh the remaining time and switch it to Finished once the clock reaches
 * EndTime. Changes go through the TimerState and CurrentTime setters, which raise the base class's
 * StateChanged and CurrentDateTimeChanged events only when the value differs. Once Finished, Start
 * and Stop leave the state as it is.
 */
using System;
using System.Collections.Generic;
namespace CompactTimer.Lib
{
    [Serializable]
    public class MyCountDownToTimer : MyTimerBase, IMyTimer, IEndTimeSettable
    {
        private DateTime m_endTime;
        private TimeSpan m_currentTime;
        private bool _isPusable;

        public DateTime EndTime
        {
            get { return m_endTime; }
            set { m_endTime = value; }
        }

        private State m_state = State.Stopped;

        public MyCountDownToTimer(string name, string description, bool popUpAlarm, bool soundAlarm, bool emailAlarm, DateTime endTime, List<IAction> actions, bool actionsEnabled)
            : base(TimerType.CountDownTo, name, description, popUpAlarm, soundAlarm, emailAlarm, actions, actionsEnabled)
        {
            m_endTime = endTime;
        }

        public void TimerTick()
        {
            //calculate the delta time
            if (m_state == State.Started)
            {
                // Goes through the setter so listeners hear of each new value; for example, an end
                // of 10:00:00 read at 09:59:30 gives 30 seconds, and past the end the result turns
                // negative.
                CurrentTime = m_endTime.Subtract(DateTime.Now);

                if (DateTime.Now >= m_endTime)
                    TimerState = State.Finished;
            }
        }

        public void Start()
        {
            if (m_state != State.Finished)
            {
                TimerState = State.Started;
                // Writes the field directly, so no CurrentDateTimeChanged event is raised here.
                m_currentTime = m_endTime.Subtract(DateTime.Now);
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
            if (m_state != State.Finished && m_state == State.Stopped)
                TimerState = State.Started;
        }

        public TimeSpan CurrentTime
        {
            get
            {
                switch (m_state)
                {
                    case State.Started:
                        return this.EndTime.Subtract(DateTime.Now);
                }
                // Every state gets the same value from the clock, so the stored m_currentTime
                // never shapes what this getter returns.
                return EndTime.Subtract(DateTime.Now);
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
