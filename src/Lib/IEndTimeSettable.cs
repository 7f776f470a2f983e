using System;

namespace CompactTimer.Lib
{
	/// <summary>
	/// A timer whose end time can be changed after it is created.
	/// </summary>
	public interface IEndTimeSettable
	{
		DateTime EndTime { get; set; }
	}
}
