using System;
using System.Collections.Generic;

namespace CompactTimer.Lib
{
	/// <summary>
	/// Count-up timer that runs from zero to its original duration on wall-clock time and reports
	/// progress only through TimerTick calls.
	/// </summary>
	[Serializable]
	public class MyCountUpTimer : MyTimerBase, IMyTimer, ISettable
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

		public MyCountUpTimer(string name, string description, bool popUpAlarm, bool soundAlarm, bool emailAlarm, TimeSpan dateTime, List<IAction> actions, bool actionsEnabled)
			: base(TimerType.CountUp, name, description, popUpAlarm, soundAlarm, emailAlarm, actions, actionsEnabled)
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
				// When stopped, zero is reported instead of the last tick's value.
				if (m_state == State.Stopped)
				{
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
				// The time run so far is the original duration less what is left to the end time.
				CurrentTime = m_originalTime.Subtract(m_endTime.Subtract(DateTime.Now));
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
			CurrentTime = TimeSpan.Zero;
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
				// Resuming moves the end time forward by the time still to run, so the paused
				// interval is not counted.
				TimerState = State.Started;
				m_endTime = DateTime.Now.Add(m_originalTime.Subtract(m_currentTime));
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
