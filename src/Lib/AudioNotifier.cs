/*
 * Plays an alarm sound as a notification, using either the embedded alarm resource or the file
 * path saved in application settings, depending on the flag given to the constructor. Notify
 * simply calls the private playback method.
 */
using System;
using System.Media;

namespace CompactTimer.Lib
{
    [Serializable()]
    public class AudioNotifier : INotifier
    {
        private bool _useBuiltInAlarm;

        public AudioNotifier(bool useBuiltinAlarm)
        {
            _useBuiltInAlarm = useBuiltinAlarm;
        }

        private void PlayAudio()
        {
            try
            {
                using (SoundPlayer player = new SoundPlayer())
                {
                    if (_useBuiltInAlarm)
                    {
                        player.Stream = CompactTimer.Properties.Resources.alarm1;
                    }
                    else
                        player.SoundLocation = CompactTimer.Properties.Settings.Default.alarmFileName;
                    // Play returns without waiting for the sound to finish.
                    player.Play();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region INotifier Members

        public void Notify()
        {
            PlayAudio();
        }

        #endregion
    }
}
