/*
 * Defines the timer kinds and lifecycle states, along with the contract every timer exposes. That
 * contract covers start, stop and pause control, change events, alarm flags, attached actions and
 * TimerTick.
 */
using System;
using System.Collections.Generic;

namespace CompactTimer.Lib
{
	[Serializable]
	public enum TimerType
	{
		CountDown,
		CountDownTo,
		CountUp,
		CountUpTo,
		Stopwatch
	}

	[Serializable]
	public enum State
	{
		Started,
		Stopped,
		Paused,
		Finished
	}

	public interface IMyTimer
	{
		event EventHandler<StateChangedEventArgs> StateChanged;
		event EventHandler<EventArgs> CurrentDateTimeChanged;
		void Stop();
		void Start();
        void Pause();
        
        /// <summary>
        /// Time only advances when a caller invokes this repeatedly, since the shown implementation
        /// does nothing on its own.
        /// </summary>
        void TimerTick();
		TimeSpan CurrentTime { get;  }
		DateTime EndTime { get;  }
		State TimerState { get; }
		TimerType Type { get; }
		string Name { get; set; }
		bool AlarmEmail { get; }
        bool AlarmPopUp { get; }
        bool AlarmAudio { get; }
        string Description { get; set; }
        List<IAction> Actions { get; }
        bool EnabledActions { get; set; }
        bool IsPausable { get; set; }
	}

}
