using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using CompactTimer.Lib;
using CompactTimer.UI;
using Stopwatch = CompactTimer.Lib.Stopwatch;

namespace CompactTimer.App.UI
{
    /// <summary>
    /// Edit Timer Form
    /// </summary>
    public partial class EditTimerForm : Form
    {
        #region Fields
        protected internal CheckBox alarmAudioCheckbox;

        protected internal CheckBox alarmPopUpCheckBox;

        /// <summary>
        /// The list starts empty so that the list view and the action buttons work for timers
        /// without action support.
        /// </summary>
        private List<IAction> actions = new List<IAction>();
        private bool alarmAudio;
        private bool alarmEmail;
        private bool alarmPopUp;
        private bool enableActions;
        /// <summary>
        /// The default DateTime is never later than now, so an end-time timer cannot be submitted
        /// until the picker or a time field sets this.
        /// </summary>
        private DateTime expireTime;
        /// <summary>
        /// A zero run time fails the greater-than-zero check, so duration timers start
        /// unsubmittable until a duration field changes it.
        /// </summary>
        private TimeSpan runTime = new TimeSpan();
        private IMyTimer timerToEdit;
        private string timerDescription = string.Empty;
        private string timerName = string.Empty;
        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="EditTimerForm" /> class.
        /// </summary>
        /// <param name="timer">The timer.</param>
        public EditTimerForm(IMyTimer timer)
        {
            this.InitializeComponent();
            this.timerToEdit = timer;
            // The boxes' TextChanged handlers set TimerName and TimerDescription, and those
            // setters run UpdateView. Type-specific checks still use the defaults until the fields
            // below are loaded.
            this.txtName.Text = timer.Name;
            this.descriptionTextBox.Text = timer.Description;
            // The first matching branch wins. These branches only choose the radio button. The
            // fields are loaded by the interface checks below.
            if (timer is MyCountDownTimer)
            {
                // No Init overload here takes MyCountDownTimer, so this call binds by conversion to
                // one of the other overloads.
                this.Init(timer as MyCountDownTimer);
            }
            else if (timer is MyCountDownToTimer)
            {
                this.Init(timer as MyCountDownToTimer);
            }
            else if (timer is MyCountUpTimer)
            {
                this.Init(timer as MyCountUpTimer);
            }
            else if (timer is MyCountUpToTimer)
            {
                this.Init(timer as MyCountUpToTimer);
            }
            else if (timer is Stopwatch)
            {
                this.Init(timer as Stopwatch);
            }

            // Timers without action support keep the empty default list, and EditTimer then writes
            // no actions back.
            if (timer is MyTimerBase)
            {
                // Add, remove and edit in this form work on a copy of this list, so Cancel leaves
                // the timer's list as it was. EditTimer assigns it back to the timer.
                this.actions = new List<IAction>((timer as MyTimerBase).Actions);
                // The checkbox handler, which sets EnableActions and the action controls, runs
                // only if this changes the box from its current state.
                this.enableCheckBox.Checked = (timer as MyTimerBase).EnabledActions;
            }
            else
            {
                this.enableCheckBox.Checked = false;
            }

            if (timer is ISettable)
            {
                // Each assignment fires ValueChanged only if the value changes, and that handler
                // rebuilds RunTime from all four fields. Milliseconds are dropped: 1.02:03:04.500
                // is kept as 1.02:03:04. A negative RunTime makes the Value setter throw, because
                // it is below the field's Minimum.
                this.nudDays.Value = (timer as ISettable).OriginalTime.Days;
                this.nudHours.Value = (timer as ISettable).OriginalTime.Hours;
                this.nudMinutes.Value = (timer as ISettable).OriginalTime.Minutes;
                this.nudSeconds.Value = (timer as ISettable).OriginalTime.Seconds;
            }

            if (timer is IEndTimeSettable)
            {
                // The picker is set before the three time fields. Each of these four assignments
                // fires a ValueChanged handler that rebuilds ExpireTime from all four controls, so
                // the value is only complete after the last one. A field whose value does not
                // change fires nothing, and its old value is already right. EndTime must lie
                // within the picker's MinDate..MaxDate, or the setter throws.
                this.dateTimePicker1.Value = (timer as IEndTimeSettable).EndTime;
                this.nudHoursTo.Value = (timer as IEndTimeSettable).EndTime.Hour;
                this.nudMinutesTo.Value = (timer as IEndTimeSettable).EndTime.Minute;
                this.nudSecondsTo.Value = (timer as IEndTimeSettable).EndTime.Second;
            }

            if (timer is MyTimerBase)
            {
                // Pop-up is set before audio on purpose: checking the audio box also checks the
                // pop-up box, so when Audio is true the pop-up ends up checked whatever PopUp
                // held. Setting them the other way round would let PopUp overwrite that.
                this.alarmPopUpCheckBox.Checked = (timer as MyTimerBase).AlarmPopUp;
                this.alarmAudioCheckbox.Checked = (timer as MyTimerBase).AlarmAudio;
                this.alarmEmailCheckBox.Checked = (timer as MyTimerBase).AlarmEmail;
            }

            // This runs last so the list view shows the actions loaded above, or nothing.
            this.AddToListView();
        }

        /// <summary>
        /// Sets a value indicating whether submit is enable
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool SubmitEnabled
        {
            set
            {
                // Both submit paths are enabled or disabled together, so neither can save data
                // that fails validation.
                this.okButton.Enabled = value;
                this.okAndRunButton.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to enable actions.
        /// </summary>
        /// <value><c>true</c> if enable actions; otherwise, <c>false</c>.</value>
        public bool EnableActions
        {
            get
            {
                return this.enableActions;
            }

            set
            {
                this.enableActions = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets the reminder message.
        /// </summary>
        /// <value>The reminder message.</value>
        public string ReminderMessage
        {
            get
            {
                // ReminderMessage and TimerDescription share the same field, so setting either one
                // changes both.
                return this.timerDescription;
            }

            set
            {
                this.timerDescription = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets the timer name.
        /// </summary>
        /// <value>The timer name.</value>
        public string TimerName
        {
            get
            {
                return this.timerName;
            }

            set
            {
                // Every setter in this form revalidates, so any edit immediately updates the two
                // submit buttons.
                this.timerName = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets the timer description.
        /// </summary>
        /// <value>The timer description.</value>
        public string TimerDescription
        {
            get
            {
                return this.timerDescription;
            }

            set
            {
                this.timerDescription = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets the run time.
        /// </summary>
        public TimeSpan RunTime
        {
            get
            {
                return this.runTime;
            }

            set
            {
                this.runTime = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets when the timer is expiring.
        /// </summary>
        public DateTime ExpireTime
        {
            get
            {
                return this.expireTime;
            }

            set
            {
                this.expireTime = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets the list of actions.
        /// </summary>
        public List<IAction> Actions
        {
            get
            {
                return this.actions;
            }

            set
            {
                this.actions = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [play sound on end].
        /// </summary>
        /// <value><c>true</c> if [play sound on end]; otherwise, <c>false</c>.</value>
        public bool AlarmAudio
        {
            get
            {
                return this.alarmAudio;
            }

            set
            {
                this.alarmAudio = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [alarm email].
        /// </summary>
        /// <value><c>true</c> if [alarm email]; otherwise, <c>false</c>.</value>
        public bool AlarmEmail
        {
            get
            {
                return this.alarmEmail;
            }

            set
            {
                this.alarmEmail = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [show dialog on end].
        /// </summary>
        /// <value><c>true</c> if [show dialog on end]; otherwise, <c>false</c>.</value>
        public bool AlarmPopUp
        {
            get
            {
                return this.alarmPopUp;
            }

            set
            {
                this.alarmPopUp = value;
                this.UpdateView();
            }
        }

        public Type TimerType
        {
            get
            {
                // This is the runtime type of the edited timer, not the radio selection.
                return this.timerToEdit.GetType();
            }
        }

        /// <summary>
        /// Check if all informations have been collected
        /// </summary>
        private bool AllInformationIsCollected()
        {
            var result = true;
            // The name must contain at least one non-whitespace character. A null name also fails.
            result &= this.timerName != null && this.timerName.Trim().Length > 0;
            // The type check is an exact match on the runtime type, so a subclass of these types
            // matches neither branch and only the name is required.
            if (this.TimerType == typeof(MyCountDownToTimer) || this.TimerType == typeof(MyCountUpToTimer))
            {
                // The time is compared with the clock only when UpdateView runs. If the chosen
                // time passes while the dialog stays open, the buttons stay enabled until the next
                // edit.
                result &= this.expireTime > DateTime.Now;
            }
            if (this.TimerType == typeof(MyCountDownTimer) || this.TimerType == typeof(MyCountUpTimer))
            {
                // A zero duration blocks submit. The stopwatch has no time requirement.
                result &= this.runTime.TotalSeconds > 0;
            }

            return result;
        }

        private void UpdateView()
        {
            if (this.AllInformationIsCollected())
            {
                this.SubmitEnabled = true;
                return;
            }

            this.SubmitEnabled = false;
        }

        /// <summary>
        /// Inits the specified timer.
        /// </summary>
        /// <param name="timer">The timer.</param>
        private void Init(MyTimerBase timer)
        {
            // This overload takes MyTimerBase and checks the count-down option.
            this.rdoCountDown.Checked = true;
        }

        /// <summary>
        /// Inits the specified timer.
        /// </summary>
        /// <param name="timer">The timer.</param>
        private void Init(MyCountDownToTimer timer)
        {
            this.rdoCountDownTo.Checked = true;
        }

        /// <summary>
        /// Inits the specified timer.
        /// </summary>
        /// <param name="timer">The timer.</param>
        private void Init(MyCountUpTimer timer)
        {
            this.rdoCountUp.Checked = true;
        }

        /// <summary>
        /// Inits the specified timer.
        /// </summary>
        /// <param name="timer">The timer.</param>
        private void Init(MyCountUpToTimer timer)
        {
            this.rdoCountUpTo.Checked = true;
        }

        /// <summary>
        /// Inits the specified timer.
        /// </summary>
        /// <param name="timer">The timer.</param>
        private void Init(Stopwatch timer)
        {
            this.rdoStopWatch.Checked = true;
        }

        /// <summary>
        /// Gets the expire time.
        /// </summary>
        private DateTime GetExpireTime()
        {
            var date = this.dateTimePicker1.Value;
            // The date comes from the picker and the time of day comes from the three fields. The
            // picker's own time is dropped. Example: the picker on some day at 10:15 with fields
            // 18, 30, 0 gives that day at 18:30:00. The field maxima of 23 and 59 keep the
            // constructor arguments in range.
            return new DateTime(date.Year, date.Month, date.Day, Convert.ToInt32(this.nudHoursTo.Value), Convert.ToInt32(this.nudMinutesTo.Value), Convert.ToInt32(this.nudSecondsTo.Value));
        }

        /// <summary>
        /// Edits the timer.
        /// </summary>
        private void EditTimer()
        {
            // This is else-if, so a timer that implements both interfaces gets only RunTime
            // written and its EndTime is left as it was.
            if (this.timerToEdit is ISettable)
            {
                (this.timerToEdit as ISettable).OriginalTime = this.runTime;
            }
            else if (this.timerToEdit is IEndTimeSettable)
            {
                (this.timerToEdit as IEndTimeSettable).EndTime = this.expireTime;
            }

            this.timerToEdit.Name = this.timerName;
            this.timerToEdit.Description = this.timerDescription;

            if (this.timerToEdit is MyTimerBase)
            {
                (this.timerToEdit as MyTimerBase).AlarmPopUp = this.alarmPopUp;
                (this.timerToEdit as MyTimerBase).AlarmAudio = this.alarmAudio;
                (this.timerToEdit as MyTimerBase).AlarmEmail = this.alarmEmail;
            }

            if (this.timerToEdit is MyTimerBase)
            {
                (this.timerToEdit as MyTimerBase).Actions = this.actions;
                (this.timerToEdit as MyTimerBase).EnabledActions = this.enableActions;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoCountDownTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoCountDownTo_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button being unchecked and on the newly checked
            // one, so only the checked one rearranges the panels. The radio choice changes only
            // the layout. Saving and validation always use the type of timerToEdit.
            if (this.rdoCountDownTo.Checked)
            {
                this.tlpTimer.Enabled = false;
                this.tlpTimer.Visible = false;
                this.tlpTimerTo.Enabled = true;
                this.tlpTimerTo.Visible = true;

                this.notificationsGroupBox.Enabled = true;
                this.descriptionTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoCountDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoCountDown_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoCountDown.Checked)
            {
                this.tlpTimerTo.Enabled = false;
                this.tlpTimerTo.Visible = false;
                this.tlpTimer.Enabled = true;
                this.tlpTimer.Visible = true;

                this.notificationsGroupBox.Enabled = true;
                this.descriptionTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoCountUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoCountUp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoCountUp.Checked)
            {
                this.tlpTimerTo.Enabled = false;
                this.tlpTimerTo.Visible = false;
                this.tlpTimer.Enabled = true;
                this.tlpTimer.Visible = true;

                this.notificationsGroupBox.Enabled = true;
                this.descriptionTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoCountUpTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoCountUpTo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoCountUpTo.Checked)
            {
                this.tlpTimer.Enabled = false;
                this.tlpTimer.Visible = false;
                this.tlpTimerTo.Enabled = true;
                this.tlpTimerTo.Visible = true;

                this.notificationsGroupBox.Enabled = true;
                this.descriptionTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdoStopWatch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void rdoStopWatch_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoStopWatch.Checked)
            {
                this.tlpTimerTo.Enabled = false;
                this.tlpTimerTo.Visible = false;
                this.tlpTimer.Enabled = false;
                // The stopwatch keeps the duration panel visible but disabled, and it also
                // disables notifications and description.
                this.tlpTimer.Visible = true;

                this.notificationsGroupBox.Enabled = false;
                this.descriptionTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The changes are written to the timer before the dialog result is set. Cancel skips
            // EditTimer, so the timer's properties keep their values.
            this.EditTimer();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the addAppButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void addAppButton_Click(object sender, EventArgs e)
        {
            var filename = string.Empty;

            using (var f = new AddApp())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    filename = f.filenameTextBox.Text;
                    // Enum.Parse requires the combo's SelectedValue to be a ProcessWindowStyle
                    // name or number. Any other value throws ArgumentException, and a null
                    // SelectedValue throws before the parse.
                    this.actions.Add(new RunProcessAction(filename, f.directoryTextBox.Text, f.argumentsTextBox.Text, (ProcessWindowStyle)Enum.Parse(typeof(ProcessWindowStyle), f.comboBox1.SelectedValue.ToString())));
                    this.AddToListView();
                }
            }
        }

        /// <summary>
        /// Adds to list view.
        /// </summary>
        private void AddToListView()
        {
            // The list is rebuilt in full so that row i always shows actions[i]. RemoveAction and
            // the edit handler rely on this alignment to map the selected row to the action.
            this.listView1.Items.Clear();
            foreach (var act in this.actions)
            {
                this.listView1.Items.Add(act.Name);
            }
        }

        /// <summary>
        /// Removes the action.
        /// </summary>
        private void RemoveAction()
        {
            // Precondition: exactly one row is selected. removeButton_Click checks this, and the
            // designer sets MultiSelect to false.
            var index = this.listView1.SelectedIndices[0];
            // The same index is removed from the collection and from the view, so both stay
            // aligned without a rebuild.
            this.actions.RemoveAt(index);
            this.listView1.Items.RemoveAt(index);
        }

        /// <summary>
        /// Handles the Click event of the addLinkButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void addLinkButton_Click(object sender, EventArgs e)
        {
            using (var f = new AddLinkForm())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.actions.Add(new OpenLinkAction(f.linkTextBox.Text));
                    this.AddToListView();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the removeButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void removeButton_Click(object sender, EventArgs e)
        {
            // With no row or several rows selected, nothing is removed.
            if (this.listView1.SelectedIndices.Count != 1)
            {
                return;
            }

            this.RemoveAction();
        }

        /// <summary>
        /// Handles the Click event of the editButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void editButton_Click(object sender, EventArgs e)
        {
            // An action is edited only when exactly one row is selected.
            if (this.listView1.SelectedIndices.Count != 1)
            {
                return;
            }

            var index = this.listView1.SelectedIndices[0];
            var c = this.actions[index];
            if (c is OpenLinkAction)
            {
                using (var f = new EditLinkForm(c as OpenLinkAction))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // The entry is replaced with a new action rather than changed in place.
                        // Action types other than links and processes have no editor and are left
                        // untouched.
                        this.actions[index] = new OpenLinkAction(f.linkTextBox.Text);
                        this.AddToListView();
                    }
                }
            }
            else if (c is RunProcessAction)
            {
                using (var f = new EditAction(c as RunProcessAction))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // This has the same ProcessWindowStyle parsing rule as adding an
                        // application.
                        this.actions[index] = new RunProcessAction(f.filenameTextBox.Text, f.directoryTextBox.Text, f.argumentsTextBox.Text, (ProcessWindowStyle)System.Enum.Parse(typeof(ProcessWindowStyle), f.comboBox1.SelectedValue.ToString()));
                        this.AddToListView();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the enableCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void enableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // EnableActions revalidates, but the enabled flag does not affect whether the form can
            // be submitted.
            this.EnableActions = this.enableCheckBox.Checked;

            this.listView1.Enabled = ((CheckBox)sender).Checked;
            this.addAppButton.Enabled = ((CheckBox)sender).Checked;
            this.editButton.Enabled = ((CheckBox)sender).Checked;
            this.removeButton.Enabled = ((CheckBox)sender).Checked;
            this.addLinkButton.Enabled = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Handles the TextChanged event of the txtName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            this.TimerName = this.txtName.Text;
        }

        /// <summary>
        /// Handles the TextChanged event of the descriptionTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void descriptionTextBox_TextChanged(object sender, EventArgs e)
        {
            this.TimerDescription = this.descriptionTextBox.Text;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the alarmEmailCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void alarmEmailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.AlarmEmail = this.alarmEmailCheckBox.Checked;
        }

        /// <summary>
        /// Handles the ValueChanged event of the dateTimePicker1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            this.ExpireTime = this.GetExpireTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudHoursTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudHoursTo_ValueChanged(object sender, EventArgs e)
        {
            this.ExpireTime = this.GetExpireTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudMinutesTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudMinutesTo_ValueChanged(object sender, EventArgs e)
        {
            this.ExpireTime = this.GetExpireTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudSecondsTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudSecondsTo_ValueChanged(object sender, EventArgs e)
        {
            this.ExpireTime = this.GetExpireTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudDays control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudDays_ValueChanged(object sender, EventArgs e)
        {
            this.RunTime = this.GetRunTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudHours control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudHours_ValueChanged(object sender, EventArgs e)
        {
            this.RunTime = this.GetRunTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudMinutes control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudMinutes_ValueChanged(object sender, EventArgs e)
        {
            this.RunTime = this.GetRunTime();
        }

        /// <summary>
        /// Handles the ValueChanged event of the nudSeconds control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudSeconds_ValueChanged(object sender, EventArgs e)
        {
            this.RunTime = this.GetRunTime();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the alarmAudioCheckbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void alarmAudioCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            this.AlarmAudio = this.alarmAudioCheckbox.Checked;
            // Audio drives pop-up. Checking audio checks pop-up, and unchecking audio clears it.
            // Pop-up can still be toggled on its own afterwards, but the next audio change
            // overrides it.
            this.alarmPopUpCheckBox.Checked = this.AlarmAudio;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the alarmPopUpCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void alarmPopUpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.AlarmPopUp = this.alarmPopUpCheckBox.Checked;
        }

        /// <summary>
        /// Gets the run time.
        /// </summary>
        private TimeSpan GetRunTime()
        {
            // Example: fields 1, 2, 3, 4 give 1.02:03:04, which is 93784 seconds in total.
            // Convert.ToInt32 throws OverflowException for a value beyond Int32 range.
            return new TimeSpan(Convert.ToInt32(this.nudDays.Value), Convert.ToInt32(this.nudHours.Value), Convert.ToInt32(this.nudMinutes.Value), Convert.ToInt32(this.nudSeconds.Value));
        }

        /// <summary>
        /// Handles the Click event of the okAndRunButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okAndRunButton_Click(object sender, EventArgs e)
        {
            this.EditTimer();
            // Start runs after the edits are written back. The form is not closed here; the
            // designer gives this button DialogResult.OK, and that closes the modal dialog after
            // this handler returns.
            this.timerToEdit.Start();
        }
    }
}
