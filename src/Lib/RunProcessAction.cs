using System;
using System.Diagnostics;

namespace CompactTimer.Lib
{
    [Serializable()]
    public class RunProcessAction : IAction
    {
        #region IAction Members

        public RunProcessAction(string filename, string directory, string arguments, ProcessWindowStyle windowStyle)
        {
            _filename = filename;
            _directory = directory;
            _arguments = arguments;
            _windowStyle = windowStyle;
        }

        string _filename;
        string _directory;
        string _arguments;
        ProcessWindowStyle _windowStyle;

        public string Filename
        {
            get { return _filename; }
        }

        public string Directory
        {
            get { return _directory; }
        }

        public string Arguments
        {
            get { return _arguments; }
        }

        public ProcessWindowStyle WindowStyle
        {
            get { return _windowStyle; }
        }

        /// <summary>
        /// Starts the file with the stored arguments, in the stored working directory and window
        /// style.
        /// </summary>
        public void Do()
        {
            ProcessStartInfo info = new ProcessStartInfo(_filename, _arguments);
            info.WorkingDirectory = _directory;
            info.WindowStyle = _windowStyle;
            Process.Start(info);
        }

        /// <summary>
        /// The file name doubles as the display name of the action.
        /// </summary>
        public string Name
        {
            get { return _filename; }
        }

        #endregion
    }
}
