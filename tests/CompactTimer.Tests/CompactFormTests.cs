/*
 * Drives the main timer window end to end: a timer created through the edit dialog and started
 * from the list, finished timers running only their enabled actions, an email alarm delivered to a
 * throwaway SMTP server on loopback, and a failing alarm step that is reported while the next ones
 * still run. Two helpers build a zero-length count-down timer and finish it with one start and one
 * tick. Modal dialogs are answered by callbacks registered with Answer before the click that opens
 * them. Effects that happen later are awaited with WaitFor, which gives up after five seconds and
 * leaves the failure to the assertion after it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CompactTimer.App.UI;
using CompactTimer.Lib;
using CompactTimer.Properties;
using CompactTimer.UI;
using Xunit;
using static CompactTimer.Tests.Dialogs;

namespace CompactTimer.Tests
{
    public class CompactFormTests
    {
        /// <summary>
        /// Builds a count-down timer with zero duration, so that a single tick after Start finishes
        /// it. Only the pop-up flag, the email flag and the actions vary; the other alarm flag
        /// stays false.
        /// </summary>
        static MyCountDownTimer Finishing(bool popUp, bool email, List<IAction> actions, bool actionsEnabled)
        {
            return new MyCountDownTimer("Tea", "Green", popUp, false, email, TimeSpan.Zero, actions, actionsEnabled);
        }

        /// <summary>
        /// Adds the timer to the window before starting it, so that the finish is handled by the
        /// window with its alarms and actions; with the zero durations built by Finishing, the one
        /// tick is the finish.
        /// </summary>
        static void Finish(CompactForm main, IMyTimer timer)
        {
            main.AddTimer(timer);
            timer.Start();
            timer.TimerTick();
        }

        [Fact]
        public void NewCountDownTimerIsListedAndFinishesWhenStarted()
        {
            using (var main = new CompactForm())
            {
                main.Show();
                ListViewItem row = null;
                string stateWhilePopUp = null;
                // Registered before the New click because that click opens the edit dialog modally
                // and does not return until the dialog closes; the callback runs from a timer
                // inside that modal loop.
                Answer(f =>
                {
                    // Returning false for the edit dialog keeps the callback watching, so that the
                    // next new window, the alarm pop-up, reaches it too.
                    if (f is EditTimerForm)
                    {
                        Find<TextBox>(f, "txtName").Text = "Tea";
                        Find<NumericUpDown>(f, "nudSeconds").Value = 1;
                        Find<CheckBox>(f, "alarmPopUpCheckBox").Checked = true;
                        Find<Button>(f, "okButton").PerformClick();
                        return false;
                    }
                    // row is assigned only after the New click returns, but before Start is
                    // clicked, so the closure sees it by the time the pop-up opens. Reading the
                    // state column here checks that the list already says Finished while the
                    // pop-up is still open.
                    stateWhilePopUp = row.SubItems[3].Text;
                    f.Close();
                    return true;
                });
                Find<Button>(main, "newButton").PerformClick();

                // Single fails the test if the edit dialog added no row or more than one row.
                row = Find<ListView>(main, "timersListView").Items.Cast<ListViewItem>().Single();
                // The columns are name, kind, duration and state; the duration of 1 second entered
                // in the dialog appears as 00:00:01.
                Assert.Equal(new[] { "Tea", "CountDown", "00:00:01", "Stopped" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // Start acts on the selected row, so the row has to be selected first.
                row.Selected = true;
                Find<Button>(main, "startButton").PerformClick();
                // The pop-up opens after Start has returned, so messages are pumped until the
                // callback has recorded the state.
                WaitFor(() => stateWhilePopUp != null);
                Assert.Equal("Finished", stateWhilePopUp);
            }
        }

        [Fact]
        public void FinishedTimerRunsItsEnabledActionsOnly()
        {
            // A fresh directory named by a new GUID keeps this run apart from files left by other
            // runs.
            var directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(directory);
            // touch creates an empty file with the given name in its working directory, which is
            // the new directory, so each file shows which action ran.
            Func<string, List<IAction>> touch = name => new List<IAction> { new RunProcessAction("/usr/bin/touch", directory, name, ProcessWindowStyle.Normal) };
            using (var main = new CompactForm())
            {
                // Both timers finish, but only the second one has its actions enabled.
                Finish(main, Finishing(false, false, touch("disabled.txt"), false));
                Finish(main, Finishing(false, false, touch("enabled.txt"), true));
            }
            WaitFor(() => File.Exists(Path.Combine(directory, "enabled.txt")));
            // After the expected file appears, the test waits a little longer so that a wrongly
            // started disabled action would have time to create its file before the listing is
            // taken.
            Thread.Sleep(200);
            Assert.Equal(new[] { "enabled.txt" }, Directory.GetFiles(directory).Select(Path.GetFileName));
        }

        [Fact]
        public void EmailAlarmReachesTheServerWithTheTimersNameAsSubject()
        {
            // Port 0 lets the system pick a free port; the chosen port is read back from
            // LocalEndpoint once the listener has started.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var mails = new List<string>();
            // A minimal SMTP server: it greets each client, answers EHLO, answers QUIT and ends
            // the session, and accepts every other command with 250. After DATA it collects the
            // lines up to the lone dot, stores them joined by newlines as one mail, and replies
            // 250.
            var server = new Thread(() =>
            {
                try
                {
                    // Clients are served one at a time until the listener is stopped, which makes
                    // AcceptTcpClient throw and ends the thread through the catch below.
                    while (true)
                        using (var client = listener.AcceptTcpClient())
                        using (var reader = new StreamReader(client.GetStream()))
                        using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            var data = new List<string>();
                            writer.WriteLine("220 localhost");
                            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                            {
                                if (line.StartsWith("EHLO")) writer.WriteLine("250 localhost");
                                else if (line == "DATA") { writer.WriteLine("354 go on"); for (line = reader.ReadLine(); line != "."; line = reader.ReadLine()) data.Add(line); lock (mails) mails.Add(string.Join("\n", data)); data.Clear(); writer.WriteLine("250 ok"); }
                                else if (line == "QUIT") { writer.WriteLine("221 bye"); break; }
                                else writer.WriteLine("250 ok");
                            }
                        }
                }
                catch (SocketException)
                {
                    // The listener is stopped at the end of the test.
                }
            }) { IsBackground = true };
            // IsBackground keeps this thread from holding the test process open if the accept loop
            // is still waiting.
            server.Start();
            try
            {
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // The window reads its email setup from the shared settings object. The finally
                // block reloads those settings so that these values do not reach later tests.
                Settings.Default["smtpHost"] = "127.0.0.1";
                Settings.Default["smtpPort"] = port;
                Settings.Default["smtpUsername"] = "user";
                Settings.Default["smtpPassword"] = "secret";
                Settings.Default["emailFrom"] = "timer@localhost";
                Settings.Default["emailTo"] = "user@localhost";
                using (var main = new CompactForm())
                {
                    // Email is the only alarm turned on, so no dialog opens and the mail is
                    // awaited with WaitFor.
                    Finish(main, Finishing(false, true, new List<IAction>(), false));
                    WaitFor(() => mails.Count == 1);
                }
                // The subject comes from the timer name Tea and the body contains its description
                // Green.
                Assert.Contains("Subject: Tea", mails[0]);
                Assert.Contains("Green", mails[0]);

                // One notifier sends again once its first send has completed; until then Notify throws.
                using (var notifier = new EmailNotifier(false, "user", "secret", "127.0.0.1", port, "timer@localhost", "user@localhost", "Tea", "Green"))
                {
                    notifier.Notify();
                    WaitFor(() => mails.Count == 2);
                    WaitFor(() => { try { notifier.Notify(); return true; } catch (InvalidOperationException) { return false; } });
                    WaitFor(() => mails.Count == 3);
                }
                // Exactly three mails: each Notify that did not throw sent once, and none of the
                // calls that threw sent anything.
                Assert.Equal(3, mails.Count);
            }
            finally
            {
                Settings.Default.Reload();
                listener.Stop();
            }
        }

        [Fact]
        public void FailingStepIsReportedAndTheNextStepsStillRun()
        {
            var shown = new List<string>();
            // Records the error text of an ExceptionBox, or the title of any other form, closes
            // it, and stops watching after the second form.
            Answer(f =>
            {
                shown.Add(f is ExceptionBox ? Find<TextBox>(f, "errorTextBox").Text : f.Text);
                f.Close();
                return shown.Count == 2;
            });
            using (var main = new CompactForm())
            {
                // Pop-up and email are both on. Since Settings was reloaded by the previous test,
                // the email step here does not get the values set there.
                Finish(main, Finishing(true, true, new List<IAction>(), false));
            }
            // No WaitFor is used, so both dialogs must have opened and been closed by the callback
            // before Finish returned.
            Assert.Equal(2, shown.Count);
            // The first dialog is the error report for the email step, and its text mentions the
            // username. The second dialog is the pop-up titled Notifier, which shows that the
            // failure did not stop the steps after it.
            Assert.Contains("username", shown[0]);
            Assert.Equal("Notifier", shown[1]);
        }
    }
}
