/*
 * Contract for a timer whose starting duration can be read and replaced.
 */
using System;

namespace CompactTimer.Lib
{
	public interface ISettable
	{
		TimeSpan OriginalTime { get; set; }
	}
}
