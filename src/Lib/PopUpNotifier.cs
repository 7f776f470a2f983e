/*
 * Notifies by showing the stored message in a modal Windows Forms information box with an OK
 * button.
 */
using System;

using System.Windows.Forms;

namespace CompactTimer.Lib
{
	[Serializable]
	public class PopUpNotifier : INotifier
	{
		private string _message;

		public PopUpNotifier(string message)
		{
			_message = message;
		}

		public void Notify()
		{
			MessageBox.Show(_message, "Notifier",MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
