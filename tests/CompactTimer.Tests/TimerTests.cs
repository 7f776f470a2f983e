/*
 * Checks the timer kinds directly, without any window: each test starts a timer, waits a set
 * number of milliseconds and then calls TimerTick. The assertions use ranges with about 50 ms of
 * slack, because the state is worked out from the time that has really passed and not from the
 * number of ticks. They cover counting direction, finishing, the value shown after Stop, pausing,
 * and the behaviour of a finished end-time timer. Two further tests run a process action and play
 * the sound alarm repeatedly in a separate C# shell process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using CompactTimer.Lib;
using Xunit;
using Stopwatch = CompactTimer.Lib.Stopwatch;

namespace CompactTimer.Tests
{
    public class TimerTests
    {
        /// <summary>
        /// 600 ms is long enough that a tick at 200 ms still finds the timer running, and short
        /// enough that a second tick 500 ms later (700 ms in all) finds it finished.
        /// </summary>
        static readonly TimeSpan Run = TimeSpan.FromMilliseconds(600);

        /// <summary>
        /// Sleeping before the tick lets real time pass; the timers do not advance between ticks.
        /// </summary>
        static void TickAfter(IMyTimer timer, int milliseconds)
        {
            Thread.Sleep(milliseconds);
            timer.TimerTick();
        }

        [Fact]
        public void CountDownCountsDownFinishesAndShowsItsDurationWhenStopped()
        {
            var timer = new MyCountDownTimer("t", "", false, false, false, Run, new List<IAction>(), false);
            timer.Start();
            TickAfter(timer, 200);
            // After about 200 ms, at most 600 - 150 = 450 ms may remain, which allows 50 ms of
            // timing slack.
            Assert.InRange(timer.CurrentTime, TimeSpan.Zero, Run - TimeSpan.FromMilliseconds(150));
            Assert.Equal(State.Started, timer.TimerState);
            TickAfter(timer, 500);
            Assert.Equal(State.Finished, timer.TimerState);
            timer.Stop();
            // A stopped count-down shows its full duration again.
            Assert.Equal(Run, timer.CurrentTime);
        }

        [Fact]
        public void CountUpCountsUpFromZeroFinishesAtItsDurationAndShowsZeroWhenStopped()
        {
            var timer = new MyCountUpTimer("t", "", false, false, false, Run, new List<IAction>(), false);
            timer.Start();
            TickAfter(timer, 200);
            // A count-up starts from zero, so after about 200 ms it shows at least 150 ms and not
            // yet the full 600 ms.
            Assert.InRange(timer.CurrentTime, TimeSpan.FromMilliseconds(150), Run);
            Assert.Equal(State.Started, timer.TimerState);
            TickAfter(timer, 500);
            Assert.Equal(State.Finished, timer.TimerState);
            // A tick past the end can leave the count above the duration, so only a lower bound is
            // checked.
            Assert.True(timer.CurrentTime >= Run);
            timer.Stop();
            Assert.Equal(TimeSpan.Zero, timer.CurrentTime);
        }

        [Fact]
        public void CountDownToFinishesAtItsEndTimeAndDoesNotStartAgain()
        {
            var timer = new MyCountDownToTimer("t", "", false, false, false, DateTime.Now + Run, new List<IAction>(), false);
            var changes = 0;
            // Counts CurrentDateTimeChanged events; Start plus one tick must raise exactly one.
            timer.CurrentDateTimeChanged += delegate { changes++; };
            timer.Start();
            TickAfter(timer, 200);
            Assert.Equal(1, changes);
            Assert.InRange(timer.CurrentTime, TimeSpan.Zero, Run - TimeSpan.FromMilliseconds(150));
            TickAfter(timer, 500);
            Assert.Equal(State.Finished, timer.TimerState);
            // Once finished, Start does not restart the timer and Stop does not clear the Finished
            // state.
            timer.Start();
            timer.Stop();
            Assert.Equal(State.Finished, timer.TimerState);
        }

        [Fact]
        public void CountUpToCountsTheTimeSinceItsStartAndFinishesAtItsEndTime()
        {
            var timer = new MyCountUpToTimer("t", "", false, false, false, DateTime.Now + Run, new List<IAction>(), false);
            timer.Start();
            TickAfter(timer, 200);
            Assert.InRange(timer.CurrentTime, TimeSpan.FromMilliseconds(150), Run);
            // Stopping resets the shown time to zero, but the end time is absolute, so the next
            // tick after 600 ms still finishes the timer, even though Pause was called while it
            // was stopped.
            timer.Stop();
            Assert.Equal(TimeSpan.Zero, timer.CurrentTime);
            timer.Pause();
            TickAfter(timer, 500);
            Assert.Equal(State.Finished, timer.TimerState);
            timer.Start();
            Assert.Equal(State.Finished, timer.TimerState);
            // Pausing is not offered here, and Start leaves the timer Finished.
            Assert.False(timer.IsPausable);
        }

        [Fact]
        public void StopwatchCountsUpAndShowsZeroWhenStopped()
        {
            var timer = new Stopwatch("t", "");
            timer.Start();
            TickAfter(timer, 200);
            Assert.True(timer.CurrentTime >= TimeSpan.FromMilliseconds(150));
            timer.Stop();
            Assert.Equal(TimeSpan.Zero, timer.CurrentTime);
        }

        [Fact]
        public void PauseAndResumeLeaveOutThePausedTime()
        {
            var hour = TimeSpan.FromHours(1);
            var countDown = new MyCountDownTimer("t", "", false, false, false, hour, new List<IAction>(), false);
            var countUp = new MyCountUpTimer("t", "", false, false, false, hour, new List<IAction>(), false);
            var stopwatch = new Stopwatch("t", "");
            foreach (IMyTimer timer in new IMyTimer[] { countDown, countUp, stopwatch })
            {
                // 100 ms running, 400 ms paused (the tick then must not count it), a second Pause
                // that resumes, and 100 ms more running, so each timer has run for about 200 ms.
                timer.Start();
                TickAfter(timer, 100);
                timer.Pause();
                Assert.Equal(State.Paused, timer.TimerState);
                TickAfter(timer, 400);
                timer.Pause();
                TickAfter(timer, 100);
                Assert.Equal(State.Started, timer.TimerState);
            }
            // Had the 400 ms pause been counted, the elapsed time would be about 600 ms, outside
            // these 150–400 ms windows; the count-down shows the same window subtracted from one
            // hour.
            Assert.InRange(countDown.CurrentTime, hour - TimeSpan.FromMilliseconds(400), hour - TimeSpan.FromMilliseconds(150));
            Assert.InRange(countUp.CurrentTime, TimeSpan.FromMilliseconds(150), TimeSpan.FromMilliseconds(400));
            Assert.InRange(stopwatch.CurrentTime, TimeSpan.FromMilliseconds(150), TimeSpan.FromMilliseconds(400));
        }

        [Fact]
        public void RunProcessActionRunsTheProgramWithItsArgumentsInItsDirectory()
        {
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(directory);
            var made = Path.Combine(directory, "made.txt");

            // touch runs with the new directory as its working directory, so the relative name
            // made.txt lands there.
            new RunProcessAction("/usr/bin/touch", directory, "made.txt", ProcessWindowStyle.Normal).Do();

            // The process runs on its own, so the file is awaited for up to five seconds before
            // the assertion.
            Dialogs.WaitFor(() => File.Exists(made));
            Assert.True(File.Exists(made));
        }

        [Fact]
        public void SoundAlarmPlaysAgainAndAgainWithoutEndingTheProgram()
        {
            // Ten seconds of silence as a 16-bit mono WAV file.
            var wav = Path.GetTempFileName();
            using (var writer = new BinaryWriter(File.Create(wav)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The data size appears here (plus the 36 header bytes that follow), again in the
                // data header, and as the count of zero bytes written, so all three must change
                // together.
                writer.Write(36 + 882000);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(44100);
                writer.Write(88200);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(882000);
                writer.Write(new byte[882000]);
            }
            // The test host lives on past an exception on another thread, where the program ends,
            // so the alarm sounds from Mono's C# shell, a process of its own.
            var script = Path.GetTempFileName() + ".cs";
            // The settings object is looked up by name through reflection from the library
            // assembly, and its alarm file is pointed at the silent WAV. The alarm is then
            // triggered five times, 100 ms apart, while earlier plays may still be running. The
            // final sleep keeps the shell alive while the sound plays.
            File.WriteAllText(script,
                "var settings = (System.Configuration.SettingsBase)typeof(CompactTimer.Lib.AudioNotifier).Assembly.GetType(\"CompactTimer.Properties.Settings\").GetProperty(\"Default\").GetValue(null, null);\n" +
                "settings[\"alarmFileName\"] = @\"" + wav + "\";\n" +
                "for (int i = 0; i < 5; i++) { new CompactTimer.Lib.AudioNotifier(false).Notify(); System.Threading.Thread.Sleep(100); }\n" +
                "System.Threading.Thread.Sleep(500);\n");
            // -r: loads the library assembly into the shell so that the script can reach
            // AudioNotifier; UseShellExecute must be false for standard input to be redirected.
            var start = new ProcessStartInfo("csharp", "\"-r:" + typeof(AudioNotifier).Assembly.Location + "\" \"" + script + "\"") { UseShellExecute = false, RedirectStandardInput = true };
            using (var shell = Process.Start(start))
            {
                // Closing standard input leaves the shell nothing to read after the script, so it
                // exits once the script ends.
                shell.StandardInput.Close();
                shell.WaitForExit();
                // Exit code 0 shows that the repeated alarms did not end the program with an
                // error.
                Assert.Equal(0, shell.ExitCode);
            }
        }
    }
}
