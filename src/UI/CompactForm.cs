/*
 * Main window that keeps every timer in the list view itself, with each row's Tag holding its
 * timer. A 250 ms WinForms timer ticks every listed timer and rewrites its row, and the toolbar
 * buttons act on the single selected row. When a timer reports Finished through StateChanged, its
 * row is refreshed and its alarms and actions run from the configured settings. Each of these
 * steps is guarded so that one failure does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CompactTimer.App.UI;
using CompactTimer.Lib;
using CompactTimer.Properties;

namespace CompactTimer.UI
{
    /// <summary>
    /// The main window: lists the timers, creates and edits them, sets them going and raises
    /// their alarms when they finish. Nothing is saved between runs.
    /// </summary>
    public class CompactForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button pauseButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.ListView timersListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader typeColumnHeader;
        private System.Windows.Forms.ColumnHeader timeColumnHeader;
        private System.Windows.Forms.ColumnHeader stateColumnHeader;
        /// <summary>
        /// Enabled from the start with a 250 ms interval, so rows refresh about four times a second
        /// on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer tickTimer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.newButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.pauseButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.timersListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.timeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.stateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tickTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // typeComboBox
            // 
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.Items.AddRange(Enum.GetNames(typeof(TimerType)));
            this.typeComboBox.Location = new System.Drawing.Point(12, 12);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(110, 21);
            this.typeComboBox.TabIndex = 0;
            // 
            // newButton
            // 
            this.newButton.Location = new System.Drawing.Point(128, 11);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(60, 23);
            this.newButton.TabIndex = 1;
            this.newButton.Text = "New";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(194, 11);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(60, 23);
            this.editButton.TabIndex = 2;
            this.editButton.Text = "Edit";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(260, 11);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(60, 23);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // pauseButton
            // 
            this.pauseButton.Location = new System.Drawing.Point(326, 11);
            this.pauseButton.Name = "pauseButton";
            this.pauseButton.Size = new System.Drawing.Size(60, 23);
            this.pauseButton.TabIndex = 4;
            this.pauseButton.Text = "Pause";
            this.pauseButton.UseVisualStyleBackColor = true;
            this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(392, 11);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(60, 23);
            this.stopButton.TabIndex = 5;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // timersListView
            // 
            this.timersListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.timersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.typeColumnHeader,
            this.timeColumnHeader,
            this.stateColumnHeader});
            this.timersListView.FullRowSelect = true;
            this.timersListView.HideSelection = false;
            this.timersListView.Location = new System.Drawing.Point(12, 41);
            this.timersListView.MultiSelect = false;
            this.timersListView.Name = "timersListView";
            this.timersListView.Size = new System.Drawing.Size(440, 209);
            this.timersListView.TabIndex = 6;
            this.timersListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 150;
            // 
            // typeColumnHeader
            // 
            this.typeColumnHeader.Text = "Type";
            this.typeColumnHeader.Width = 95;
            // 
            // timeColumnHeader
            // 
            this.timeColumnHeader.Text = "Time";
            this.timeColumnHeader.Width = 95;
            // 
            // stateColumnHeader
            // 
            this.stateColumnHeader.Text = "State";
            this.stateColumnHeader.Width = 75;
            // 
            // tickTimer
            // 
            this.tickTimer.Enabled = true;
            this.tickTimer.Interval = 250;
            this.tickTimer.Tick += new System.EventHandler(this.tickTimer_Tick);
            // 
            // CompactForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 262);
            this.Controls.Add(this.timersListView);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.pauseButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.typeComboBox);
            this.Name = "CompactForm";
            this.Text = "Compact Timer";
            this.ResumeLayout(false);

        }

        #endregion

        public CompactForm()
        {
            InitializeComponent();
            // Selecting the first name up front keeps typeComboBox.SelectedItem from being null
            // when New is clicked.
            typeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes a blank timer of the given kind, with no alarms and no actions.
        /// </summary>
        private static IMyTimer CreateTimer(TimerType type)
        {
            // Any type not matched below gets a Stopwatch, which takes only a name and a
            // description.
            switch (type)
            {
                case TimerType.CountDown:
                    return new MyCountDownTimer(string.Empty, string.Empty, false, false, false, TimeSpan.Zero, new List<IAction>(), false);
                case TimerType.CountDownTo:
                    // Timers that run to a date start with the moment of creation as their end
                    // time. Those that run for a length start with zero.
                    return new MyCountDownToTimer(string.Empty, string.Empty, false, false, false, DateTime.Now, new List<IAction>(), false);
                case TimerType.CountUp:
                    return new MyCountUpTimer(string.Empty, string.Empty, false, false, false, TimeSpan.Zero, new List<IAction>(), false);
                case TimerType.CountUpTo:
                    return new MyCountUpToTimer(string.Empty, string.Empty, false, false, false, DateTime.Now, new List<IAction>(), false);
                default:
                    return new Stopwatch(string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Lists the timer and listens for it to finish.
        /// </summary>
        internal void AddTimer(IMyTimer timer)
        {
            // Four empty cells let UpdateItem write SubItems 0 to 3 by index.
            ListViewItem item = new ListViewItem(new string[4]);
            item.Tag = timer;
            timersListView.Items.Add(item);
            // Only timers added here are listened to, and each AddTimer call subscribes once.
            timer.StateChanged += new EventHandler<StateChangedEventArgs>(timer_StateChanged);
            UpdateItem(item);
        }

        private static void UpdateItem(ListViewItem item)
        {
            IMyTimer timer = (IMyTimer)item.Tag;
            // The time is read once so every cell shows the same moment. For example, 1 day
            // 2:03:04.75 shows as 1.02:03:04.
            TimeSpan time = timer.CurrentTime;
            item.SubItems[0].Text = timer.Name;
            item.SubItems[1].Text = timer.Type.ToString();
            // Fractions of a second are not shown.
            item.SubItems[2].Text = new TimeSpan(time.Days, time.Hours, time.Minutes, time.Seconds).ToString();
            item.SubItems[3].Text = timer.TimerState.ToString();
        }

        private IMyTimer SelectedTimer
        {
            get
            {
                // MultiSelect is off, so this yields null only when nothing is selected.
                if (timersListView.SelectedItems.Count != 1)
                    return null;
                return (IMyTimer)timersListView.SelectedItems[0].Tag;
            }
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            IMyTimer timer = CreateTimer((TimerType)Enum.Parse(typeof(TimerType), (string)typeComboBox.SelectedItem));
            using (EditTimerForm form = new EditTimerForm(timer))
            {
                // A cancelled dialog drops the new timer, so it is never listed or ticked.
                if (form.ShowDialog(this) == DialogResult.OK)
                    AddTimer(timer);
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            IMyTimer timer = SelectedTimer;
            if (timer == null)
                return;
            using (EditTimerForm form = new EditTimerForm(timer))
            {
                form.ShowDialog(this);
            }
            // The row is refreshed whatever result the dialog returned.
            UpdateItem(timersListView.SelectedItems[0]);
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // SelectedTimer re-reads the selection on each use, but both reads return the same row
            // here.
            if (SelectedTimer != null)
                SelectedTimer.Start();
        }

        private void pauseButton_Click(object sender, EventArgs e)
        {
            // Timers that are not pausable ignore the button. MyCountUpToTimer reports false here
            // unless IsPausable was set.
            if (SelectedTimer != null && SelectedTimer.IsPausable)
                SelectedTimer.Pause();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            if (SelectedTimer != null)
                SelectedTimer.Stop();
        }

        /// <summary>
        /// Moves every timer on and shows its time and state.
        /// </summary>
        private void tickTimer_Tick(object sender, EventArgs e)
        {
            // Stopped, paused and finished timers are redrawn too. For the two count-up kinds,
            // TimerTick changes nothing in those states.
            foreach (ListViewItem item in timersListView.Items)
            {
                ((IMyTimer)item.Tag).TimerTick();
                UpdateItem(item);
            }
        }

        private void timer_StateChanged(object sender, StateChangedEventArgs e)
        {
            // Other state changes raise nothing here, and the next tick shows them.
            if (e.TimerState == State.Finished)
            {
                // The row shows the finish before the alarms, which may wait for the user.
                foreach (ListViewItem item in timersListView.Items)
                    if (item.Tag == sender)
                        UpdateItem(item);
                RaiseAlarms((IMyTimer)sender);
            }
        }

        /// <summary>
        /// Raises the alarms of a finished timer and runs its actions. Each step reports its own
        /// failure in ExceptionBox, and the steps after it still run; the pop-up comes last, since
        /// it waits for the user.
        /// </summary>
        private void RaiseAlarms(IMyTimer timer)
        {
            // The message is the name, a line break, then the description.
            string message = timer.Name + Environment.NewLine + timer.Description;
            if (timer.AlarmAudio)
                Try(delegate { new AudioNotifier(string.IsNullOrEmpty(Settings.Default.alarmFileName)).Notify(); });
            if (timer.AlarmEmail)
                Try(delegate
                {
                    Settings settings = Settings.Default;
                    // Settings are read as each alarm fires, not when the timer is created.
                    new EmailNotifier(settings.smtpSsl, settings.smtpUsername, settings.smtpPassword, settings.smtpHost, settings.smtpPort, settings.emailFrom, settings.emailTo, timer.Name, message).Notify();
                });
            // Actions run only when enabled, each in its own Try, so one failing action does not
            // stop the rest.
            if (timer.EnabledActions)
                foreach (IAction action in timer.Actions)
                    Try(action.Do);
            if (timer.AlarmPopUp)
                Try(delegate { new PopUpNotifier(message).Notify(); });
        }

        /// <summary>
        /// Any exception from the step is shown and swallowed, so RaiseAlarms goes on to its next
        /// step.
        /// </summary>
        private static void Try(Action step)
        {
            try
            {
                step();
            }
            catch (Exception ex)
            {
                ExceptionBox.Show(ex);
            }
        }
    }
}
