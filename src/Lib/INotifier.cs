/*
 * Contract for an object that delivers a notification when Notify is called.
 */
namespace CompactTimer.Lib
{
	public interface INotifier
	{
		void Notify();
	}
}
