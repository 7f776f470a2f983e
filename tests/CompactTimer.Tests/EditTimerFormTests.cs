/*
 * Exercises the timer edit dialog, opened without a modal loop so that the test can set its
 * controls and click its buttons directly. Each timer kind must select its own radio button and
 * show either the duration fields or the end-time fields. OK and OK-and-run write the values back
 * to the timer, the second also starting it, while Cancel leaves the timer untouched. The OK
 * buttons are enabled only for a usable name and time, and the actions tab adds, edits and removes
 * process and link actions through dialogs answered with Answer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CompactTimer.App.UI;
using CompactTimer.Lib;
using CompactTimer.UI;
using Xunit;
using Stopwatch = CompactTimer.Lib.Stopwatch;
using static CompactTimer.Tests.Dialogs;

namespace CompactTimer.Tests
{
    public class EditTimerFormTests
    {
        /// <summary>
        /// A 5-minute count-down timer with the pop-up alarm and its actions enabled, used wherever
        /// the timer kind does not matter.
        /// </summary>
        static MyCountDownTimer CountDown(List<IAction> actions)
        {
            return new MyCountDownTimer("Tea", "Green", true, false, false, TimeSpan.FromMinutes(5), actions, true);
        }

        /// <summary>
        /// Show rather than ShowDialog lets the test keep control; each caller disposes the form
        /// through using.
        /// </summary>
        static EditTimerForm Open(IMyTimer timer)
        {
            var form = new EditTimerForm(timer);
            form.Show();
            return form;
        }

        /// <summary>
        /// Returns the first-column text of each action row, in list order.
        /// </summary>
        static string[] Listed(EditTimerForm form)
        {
            return Find<ListView>(form, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void EachKindOpensWithItsOptionAndItsOwnFields()
        {
            // Maps each timer kind to the radio button the dialog must check for it; the stopwatch
            // is the only kind built without alarm flags or actions.
            var cases = new Dictionary<IMyTimer, string>
            {
                { CountDown(new List<IAction>()), "rdoCountDown" },
                { new MyCountDownToTimer("t", "", false, false, false, DateTime.Now.AddDays(1), new List<IAction>(), false), "rdoCountDownTo" },
                { new MyCountUpTimer("t", "", false, false, false, TimeSpan.FromMinutes(1), new List<IAction>(), false), "rdoCountUp" },
                { new MyCountUpToTimer("t", "", false, false, false, DateTime.Now.AddDays(1), new List<IAction>(), false), "rdoCountUpTo" },
                { new Stopwatch("t", ""), "rdoStopWatch" },
            };
            foreach (var pair in cases)
            {
                using (var form = Open(pair.Key))
                {
                    // The radio button name is passed as the message, so a failure names the kind
                    // that went wrong.
                    Assert.True(Find<RadioButton>(form, pair.Value).Checked, pair.Value);
                    // Kinds with an end time show the tlpTimerTo panel and hide the duration panel
                    // tlpTimer; the other kinds do the reverse.
                    var endTime = pair.Key is IEndTimeSettable;
                    Assert.Equal(!endTime, Find<TableLayoutPanel>(form, "tlpTimer").Visible);
                    Assert.Equal(endTime, Find<TableLayoutPanel>(form, "tlpTimerTo").Visible);
                    var stopwatch = pair.Key is Stopwatch;
                    // For stopwatches the duration panel must be disabled. For end-time kinds the
                    // or-clause makes the check pass whatever Enabled the hidden panel reports.
                    Assert.Equal(!stopwatch, Find<TableLayoutPanel>(form, "tlpTimer").Enabled || endTime);
                    // Only the stopwatch has its notifications group disabled.
                    Assert.Equal(!stopwatch, Find<GroupBox>(form, "notificationsGroupBox").Enabled);
                }
            }
        }

        [Fact]
        public void OkShowsAndWritesBackTheTimersValues()
        {
            var link = new OpenLinkAction("http://localhost/");
            var timer = CountDown(new List<IAction> { link });
            using (var form = Open(timer))
            {
                Assert.Equal("Tea", Find<TextBox>(form, "txtName").Text);
                Assert.Equal("Green", Find<TextBox>(form, "descriptionTextBox").Text);
                // The 5-minute duration is shown in the minutes field.
                Assert.Equal(5, Find<NumericUpDown>(form, "nudMinutes").Value);
                Assert.True(form.alarmPopUpCheckBox.Checked);
                Assert.Equal(new[] { "http://localhost/" }, Listed(form));

                Find<TextBox>(form, "txtName").Text = "Coffee";
                Find<TextBox>(form, "descriptionTextBox").Text = "Black";
                // Only seconds change, so the duration written back is the kept 5 minutes plus 30
                // seconds, checked below as 0:05:30.
                Find<NumericUpDown>(form, "nudSeconds").Value = 30;
                form.alarmAudioCheckbox.Checked = true;
                form.alarmEmailCheckBox.Checked = true;
                // Unchecking enableCheckBox turns the actions off but keeps them, so after OK the
                // list still holds the same link instance while EnabledActions becomes false.
                Find<CheckBox>(form, "enableCheckBox").Checked = false;
                Find<Button>(form, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("Coffee", timer.Name);
            Assert.Equal("Black", timer.Description);
            Assert.Equal(new TimeSpan(0, 5, 30), timer.OriginalTime);
            Assert.True(timer.AlarmPopUp && timer.AlarmAudio && timer.AlarmEmail);
            Assert.Equal(new IAction[] { link }, timer.Actions);
            Assert.False(timer.EnabledActions);
            // Saving an edited timer leaves it Stopped; only OK-and-run starts it.
            Assert.Equal(State.Stopped, timer.TimerState);

            var tomorrow = DateTime.Today.AddDays(1);
            // An end time of 09:00 tomorrow; editing the hour and minute fields must keep that
            // date.
            var countDownTo = new MyCountDownToTimer("t", "", false, false, false, tomorrow.AddHours(9), new List<IAction>(), false);
            using (var form = Open(countDownTo))
            {
                Find<NumericUpDown>(form, "nudHoursTo").Value = 18;
                Find<NumericUpDown>(form, "nudMinutesTo").Value = 30;
                Find<Button>(form, "okButton").PerformClick();
            }
            // 18 hours plus 30 minutes gives 18:30 on the same day, which is 18.5 hours after
            // midnight.
            Assert.Equal(tomorrow.AddHours(18.5), countDownTo.EndTime);
        }

        [Fact]
        public void CancelLeavesTheTimerAsItWas()
        {
            var timer = CountDown(new List<IAction>());
            using (var form = Open(timer))
            {
                Find<TextBox>(form, "txtName").Text = "Coffee";
                Find<NumericUpDown>(form, "nudSeconds").Value = 30;
                form.alarmAudioCheckbox.Checked = true;
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                // Setting DialogResult closes the modal link dialog as if OK were pressed, so a
                // link row is added to the dialog before Cancel is clicked.
                Answer(f => { ((AddLinkForm)f).linkTextBox.Text = "http://localhost/"; f.DialogResult = DialogResult.OK; return true; });
                Find<Button>(form, "addLinkButton").PerformClick();
                Find<Button>(form, "cancelButton").PerformClick();
            }
            Assert.Equal("Tea", timer.Name);
            Assert.Equal(TimeSpan.FromMinutes(5), timer.OriginalTime);
            Assert.False(timer.AlarmAudio);
            // The link added before Cancel never reaches the timer: like the other fields, the
            // action list is written back only on OK.
            Assert.Empty(timer.Actions);
        }

        [Fact]
        public void OkAndRunWritesBackAndStartsTheTimer()
        {
            var timer = CountDown(new List<IAction>());
            using (var form = Open(timer))
            {
                Find<TextBox>(form, "txtName").Text = "Coffee";
                Find<Button>(form, "okAndRunButton").PerformClick();
            }
            Assert.Equal("Coffee", timer.Name);
            // OK-and-run both writes the name back and starts the timer.
            Assert.Equal(State.Started, timer.TimerState);
        }

        [Fact]
        public void SubmitStaysDisabledWhileTheNameIsBlankTheDurationZeroOrTheEndTimePast()
        {
            // A count-up timer with an empty name and zero duration starts with both submit
            // buttons disabled.
            var timer = new MyCountUpTimer("", "", false, false, false, TimeSpan.Zero, new List<IAction>(), false);
            using (var form = Open(timer))
            {
                var ok = Find<Button>(form, "okButton");
                var okAndRun = Find<Button>(form, "okAndRunButton");
                Assert.False(ok.Enabled || okAndRun.Enabled);
                Find<TextBox>(form, "txtName").Text = "t";
                // A name alone is not enough while the duration is still zero.
                Assert.False(ok.Enabled || okAndRun.Enabled);
                Find<NumericUpDown>(form, "nudSeconds").Value = 1;
                Assert.True(ok.Enabled && okAndRun.Enabled);
                // A name made only of a space counts as blank again.
                Find<TextBox>(form, "txtName").Text = " ";
                Assert.False(ok.Enabled || okAndRun.Enabled);
            }

            // An end time one minute in the past keeps OK disabled until the picker moves it a day
            // ahead.
            var countUpTo = new MyCountUpToTimer("t", "", false, false, false, DateTime.Now.AddMinutes(-1), new List<IAction>(), false);
            using (var form = Open(countUpTo))
            {
                var ok = Find<Button>(form, "okButton");
                Assert.False(ok.Enabled);
                Find<DateTimePicker>(form, "dateTimePicker1").Value = DateTime.Now.AddDays(1);
                Assert.True(ok.Enabled);
            }
        }

        [Fact]
        public void ActionsAreAddedByNameAndOnlyWhenEnabled()
        {
            var timer = new MyCountDownTimer("t", "", false, false, false, TimeSpan.FromMinutes(1), new List<IAction>(), false);
            using (var form = Open(timer))
            {
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                var buttons = new[] { "addAppButton", "addLinkButton", "editButton", "removeButton" }.Select(n => Find<Button>(form, n)).ToList();
                // With actions disabled, the four action buttons and the list are all disabled;
                // checking enableCheckBox turns all of them on, even with no row selected.
                Assert.DoesNotContain(buttons, b => b.Enabled);
                Assert.False(Find<ListView>(form, "listView1").Enabled);
                Find<CheckBox>(form, "enableCheckBox").Checked = true;
                Assert.All(buttons, b => Assert.True(b.Enabled));
                Assert.True(Find<ListView>(form, "listView1").Enabled);

                // Fills the add-application dialog. The combo box item text Minimized becomes
                // ProcessWindowStyle.Minimized on the new action, as the checks after OK show.
                Answer(f =>
                {
                    var app = (AddApp)f;
                    app.filenameTextBox.Text = "/usr/bin/touch";
                    app.directoryTextBox.Text = "/tmp";
                    app.argumentsTextBox.Text = "made.txt";
                    app.comboBox1.SelectedItem = "Minimized";
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                buttons[0].PerformClick();
                Answer(f => { ((AddLinkForm)f).linkTextBox.Text = "http://localhost/"; f.DialogResult = DialogResult.OK; return true; });
                buttons[1].PerformClick();
                // Rows keep the order in which the actions were added: the process row shows its
                // file name and the link row shows its address.
                Assert.Equal(new[] { "/usr/bin/touch", "http://localhost/" }, Listed(form));
                Find<Button>(form, "okButton").PerformClick();
            }
            // The first action keeps the file name, directory and arguments typed into the dialog,
            // and the second one is a link action whose Name is its address.
            var run = Assert.IsType<RunProcessAction>(timer.Actions[0]);
            Assert.Equal(new[] { "/usr/bin/touch", "/tmp", "made.txt" }, new[] { run.Filename, run.Directory, run.Arguments });
            Assert.Equal(ProcessWindowStyle.Minimized, run.WindowStyle);
            Assert.Equal("http://localhost/", Assert.IsType<OpenLinkAction>(timer.Actions[1]).Name);
            Assert.True(timer.EnabledActions);
        }

        [Fact]
        public void EditShowsTheSelectedActionAndOkReplacesItAndRemoveRemovesIt()
        {
            var actions = new List<IAction>
            {
                new RunProcessAction("/usr/bin/touch", "/tmp", "made.txt", ProcessWindowStyle.Hidden),
                new OpenLinkAction("http://localhost/"),
            };
            var timer = CountDown(actions);
            using (var form = Open(timer))
            {
                Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                var list = Find<ListView>(form, "listView1");
                var shown = new List<string>();

                // The edit button opens a dialog chosen by the kind of the selected action:
                // EditAction for a process and EditLinkForm for a link.
                list.Items[0].Selected = true;
                Answer(f =>
                {
                    var edit = (EditAction)f;
                    // Collects the values the dialog was opened with; the window style Hidden
                    // shows up as the combo box item text.
                    shown.AddRange(new[] { edit.filenameTextBox.Text, edit.directoryTextBox.Text, edit.argumentsTextBox.Text, (string)edit.comboBox1.SelectedItem });
                    edit.filenameTextBox.Text = "/bin/true";
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                Find<Button>(form, "editButton").PerformClick();

                list.Items[1].Selected = true;
                Answer(f =>
                {
                    var edit = (EditLinkForm)f;
                    shown.Add(edit.linkTextBox.Text);
                    edit.linkTextBox.Text = "http://127.0.0.1/";
                    f.DialogResult = DialogResult.OK;
                    return true;
                });
                Find<Button>(form, "editButton").PerformClick();
                // Each edit dialog opened with the current values of the selected action.
                Assert.Equal(new[] { "/usr/bin/touch", "/tmp", "made.txt", "Hidden", "http://localhost/" }, shown);
                // OK in each edit dialog replaced the row: the process row now shows the new file
                // name and the link row the new address.
                Assert.Equal(new[] { "/bin/true", "http://127.0.0.1/" }, Listed(form));

                // Removing the first row leaves only the link, and OK writes that one-item list
                // back to the timer.
                list.Items[0].Selected = true;
                Find<Button>(form, "removeButton").PerformClick();
                Assert.Equal(new[] { "http://127.0.0.1/" }, Listed(form));
                Find<Button>(form, "okButton").PerformClick();
            }
            Assert.Equal("http://127.0.0.1/", Assert.Single(timer.Actions).Name);
        }
    }
}
