/*
 * Opens a stored link by passing it to Process.Start, which lets the shell choose the program, and
 * uses that same link as the action's name.
 */
using System;
using System.Diagnostics;

namespace CompactTimer.Lib
{
    [Serializable()]
    public class OpenLinkAction : IAction
    {
        #region IAction Members

        public OpenLinkAction(string link)
        {
            _link = link;
        }

        string _link;
        public void Do()
        {
            Process.Start(_link);

        }

        public string Name
        {
            get { return _link; }
        }

        #endregion
    }
}
