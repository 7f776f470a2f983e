/*
 * Contract for a named operation that runs when Do is called.
 */
namespace CompactTimer.Lib
{
	public interface IAction
	{
		void Do();

		string Name { get; }
	}
}
