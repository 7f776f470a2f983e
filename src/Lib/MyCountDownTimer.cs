/*
 * Counts down from a set duration by fixing an end time at start. On each external tick it
 * recomputes the remaining time as end time minus now. Setters raise change events only when a
 * value actually differs. Reaching the end time moves the state to Finished.
 */
using System;
using System.Collections.Generic;

namespace CompactTimer.Lib
{
	[Serializable]
	public class MyCountDownTimer : MyTimerBase, IMyTimer, ISettable
	{
		DateTime m_endTime;
		TimeSpan m_currentTime;
		TimeSpan m_originalTime;

		public DateTime EndTime
		{
			get { return m_endTime; }
		}

		State m_state = State.Stopped;

		private bool _isPusable = true;

		public MyCountDownTimer(string name, string description, bool popUpAlarm, bool soundAlarm, bool emailAlarm, TimeSpan dateTime, List<IAction> actions, bool actionsEnabled)
            : base(TimerType.CountDown, name, description, popUpAlarm, soundAlarm, emailAlarm, actions, actionsEnabled)
		{
			m_originalTime = dateTime;
		}

		public TimeSpan OriginalTime
		{
			set
			{
				m_originalTime = value;
			}
			get
			{
				return m_originalTime;
			}
		}

		public TimeSpan CurrentTime
		{
			get
			{
				// When stopped, this returns the full original duration; in every other state it
				// returns the last computed remaining time.
				switch (m_state)
				{
					case State.Started:
						return m_currentTime;
					case State.Paused:
						return m_currentTime;
					case State.Finished:
						return m_currentTime;
					default:
						return m_originalTime;
				}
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
			set
			{
				if (m_state != value)
				{
					m_state = value;
					OnStateChanged(m_state);
				}
			}
			get { return m_state; }
		}

		public virtual void TimerTick()
		{
			if (m_state == State.Started)
			{
				// On the tick that passes the end time, this value becomes zero or negative before
				// the state turns Finished.
				CurrentTime = m_endTime.Subtract(DateTime.Now);
				if (DateTime.Now >= m_endTime)
				{
					TimerState = State.Finished;
				}
			}		
		}

		public void Start()
		{
			m_endTime = DateTime.Now.Add(m_originalTime);
			TimerState = State.Started;
			CurrentTime = m_endTime.Subtract(DateTime.Now);
		}

		public void Stop()
		{
			TimerState = State.Stopped;
		}

		public void Pause()
		{
			if (m_state == State.Started)
			{
				TimerState = State.Paused;
			}
			else if (m_state == State.Paused)
			{
				TimerState = State.Started;
				// Resuming shifts the end time so that the remaining time frozen at pause (say 30
				// s) counts from now, not from the original start.
				m_endTime = DateTime.Now.Add(m_currentTime);
			}
			else
			{
				Start();
			}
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
