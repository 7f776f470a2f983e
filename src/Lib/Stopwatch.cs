/*
 * Counts elapsed time upward from a start moment stored in orgTime. While the stopwatch is
 * Started, each TimerTick call sets CurrentTime to now minus that moment. Start, Stop and Pause
 * move it between Stopped, Started and Paused. The property setters raise the base change
 * notifications only when a value really changes. Ticks are ignored while Paused, which freezes
 * the time, and resuming moves orgTime forward so the paused interval is not counted.
 */
using System;
using System.Collections.Generic;

namespace CompactTimer.Lib
{
    [Serializable()]
    public class Stopwatch : MyTimerBase, IMyTimer
    {
        TimeSpan m_currentTime;
        TimeSpan m_originalTime;
        DateTime orgTime;
        State m_state = State.Stopped;

        bool _isPusable = true;
        public Stopwatch(string name, string description)
            : base(TimerType.Stopwatch, name, description, false, false, false, new List<IAction>(), false)
        {
            m_originalTime = new TimeSpan();
        }

        public DateTime EndTime
        {
            get { return orgTime; }
        }

        public virtual void TimerTick()
        {
            if (m_state == State.Started)
                CurrentTime = DateTime.Now.Subtract(orgTime);
        }

        public void Start()
        {
            CurrentTime = new TimeSpan();
            // The state is set before orgTime, so a StateChanged listener that reads EndTime still
            // sees the previous start moment.
            TimerState = State.Started;
            orgTime = DateTime.Now;
        }

        public void Stop()
        {
            CurrentTime = new TimeSpan();
            TimerState = State.Stopped;
        }

        public void Pause()
        {
            if (m_state == State.Started)
            {
                this.TimerState = State.Paused;
            }
            else if (m_state == State.Paused)
            {
                // OriginalTime stays zero unless it is set, so this gives now minus the elapsed
                // time. For example, if 90 seconds had elapsed when resuming, the start becomes 90
                // seconds ago and the next tick continues from 1:30.
                orgTime = DateTime.Now.Add(this.m_originalTime.Subtract(this.m_currentTime));
                TimerState = State.Started;
            }
            else
            {
                Start();
            }
        }

        public TimeSpan CurrentTime
        {
            get { return m_currentTime; }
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

        public TimeSpan OriginalTime
        {
            get { return m_originalTime; }
            set { m_originalTime = value; }
        }

        public bool IsPausable
        {
            get
            {
                return _isPusable;
            }
            set
            {
                _isPusable = value;
            }
        }
    }
}
