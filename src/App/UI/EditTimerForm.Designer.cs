namespace CompactTimer.App.UI
{
    partial class EditTimerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTimerForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dateTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.tlpTimer = new System.Windows.Forms.TableLayoutPanel();
            this.nudDays = new System.Windows.Forms.NumericUpDown();
            this.nudHours = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudSeconds = new System.Windows.Forms.NumericUpDown();
            this.tlpTimerTo = new System.Windows.Forms.TableLayoutPanel();
            this.nudHoursTo = new System.Windows.Forms.NumericUpDown();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.nudMinutesTo = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.nudSecondsTo = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.notificationsGroupBox = new System.Windows.Forms.GroupBox();
            this.alarmAudioCheckbox = new System.Windows.Forms.CheckBox();
            this.alarmPopUpCheckBox = new System.Windows.Forms.CheckBox();
            this.alarmEmailCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdoCountUpTo = new System.Windows.Forms.RadioButton();
            this.rdoCountUp = new System.Windows.Forms.RadioButton();
            this.rdoCountDown = new System.Windows.Forms.RadioButton();
            this.rdoStopWatch = new System.Windows.Forms.RadioButton();
            this.rdoCountDownTo = new System.Windows.Forms.RadioButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.editButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.addLinkButton = new System.Windows.Forms.Button();
            this.addAppButton = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.enableCheckBox = new System.Windows.Forms.CheckBox();
            this.okAndRunButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.dateTimeGroupBox.SuspendLayout();
            this.tlpTimer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).BeginInit();
            this.tlpTimerTo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoursTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutesTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecondsTo)).BeginInit();
            this.notificationsGroupBox.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // okButton
            //
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.btnOK_Click);
            //
            // cancelButton
            //
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.dateTimeGroupBox);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.descriptionTextBox);
            this.tabPage1.Controls.Add(this.notificationsGroupBox);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.txtName);
            this.tabPage1.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // dateTimeGroupBox
            //
            this.dateTimeGroupBox.Controls.Add(this.tlpTimer);
            this.dateTimeGroupBox.Controls.Add(this.tlpTimerTo);
            resources.ApplyResources(this.dateTimeGroupBox, "dateTimeGroupBox");
            this.dateTimeGroupBox.Name = "dateTimeGroupBox";
            this.dateTimeGroupBox.TabStop = false;
            //
            // tlpTimer
            //
            resources.ApplyResources(this.tlpTimer, "tlpTimer");
            this.tlpTimer.Controls.Add(this.nudDays, 0, 1);
            this.tlpTimer.Controls.Add(this.nudHours, 1, 1);
            this.tlpTimer.Controls.Add(this.label10, 0, 0);
            this.tlpTimer.Controls.Add(this.label11, 1, 0);
            this.tlpTimer.Controls.Add(this.nudMinutes, 2, 1);
            this.tlpTimer.Controls.Add(this.label12, 2, 0);
            this.tlpTimer.Controls.Add(this.label13, 3, 0);
            this.tlpTimer.Controls.Add(this.nudSeconds, 3, 1);
            this.tlpTimer.Name = "tlpTimer";
            //
            // nudDays
            //
            resources.ApplyResources(this.nudDays, "nudDays");
            this.nudDays.Maximum = new decimal(new int[] { 1215752191, 23, 0, 0 });
            this.nudDays.Name = "nudDays";
            this.nudDays.ValueChanged += new System.EventHandler(this.nudDays_ValueChanged);
            //
            // nudHours
            //
            resources.ApplyResources(this.nudHours, "nudHours");
            this.nudHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudHours.Name = "nudHours";
            this.nudHours.ValueChanged += new System.EventHandler(this.nudHours_ValueChanged);
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            //
            // nudMinutes
            //
            resources.ApplyResources(this.nudMinutes, "nudMinutes");
            this.nudMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudMinutes.Name = "nudMinutes";
            this.nudMinutes.ValueChanged += new System.EventHandler(this.nudMinutes_ValueChanged);
            //
            // label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            //
            // label13
            //
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            //
            // nudSeconds
            //
            resources.ApplyResources(this.nudSeconds, "nudSeconds");
            this.nudSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.ValueChanged += new System.EventHandler(this.nudSeconds_ValueChanged);
            //
            // tlpTimerTo
            //
            resources.ApplyResources(this.tlpTimerTo, "tlpTimerTo");
            this.tlpTimerTo.Controls.Add(this.nudHoursTo, 1, 1);
            this.tlpTimerTo.Controls.Add(this.dateTimePicker1, 0, 1);
            this.tlpTimerTo.Controls.Add(this.label5, 0, 0);
            this.tlpTimerTo.Controls.Add(this.nudMinutesTo, 2, 1);
            this.tlpTimerTo.Controls.Add(this.label14, 1, 0);
            this.tlpTimerTo.Controls.Add(this.label15, 2, 0);
            this.tlpTimerTo.Controls.Add(this.label16, 3, 0);
            this.tlpTimerTo.Controls.Add(this.nudSecondsTo, 3, 1);
            this.tlpTimerTo.Name = "tlpTimerTo";
            //
            // nudHoursTo
            //
            resources.ApplyResources(this.nudHoursTo, "nudHoursTo");
            this.nudHoursTo.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.nudHoursTo.Name = "nudHoursTo";
            this.nudHoursTo.ValueChanged += new System.EventHandler(this.nudHoursTo_ValueChanged);
            //
            // dateTimePicker1
            //
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            //
            // nudMinutesTo
            //
            resources.ApplyResources(this.nudMinutesTo, "nudMinutesTo");
            this.nudMinutesTo.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudMinutesTo.Name = "nudMinutesTo";
            this.nudMinutesTo.ValueChanged += new System.EventHandler(this.nudMinutesTo_ValueChanged);
            //
            // label14
            //
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            //
            // label15
            //
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            //
            // label16
            //
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            //
            // nudSecondsTo
            //
            resources.ApplyResources(this.nudSecondsTo, "nudSecondsTo");
            this.nudSecondsTo.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nudSecondsTo.Name = "nudSecondsTo";
            this.nudSecondsTo.ValueChanged += new System.EventHandler(this.nudSecondsTo_ValueChanged);
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // descriptionTextBox
            //
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
            //
            // notificationsGroupBox
            //
            this.notificationsGroupBox.Controls.Add(this.alarmAudioCheckbox);
            this.notificationsGroupBox.Controls.Add(this.alarmPopUpCheckBox);
            this.notificationsGroupBox.Controls.Add(this.alarmEmailCheckBox);
            resources.ApplyResources(this.notificationsGroupBox, "notificationsGroupBox");
            this.notificationsGroupBox.Name = "notificationsGroupBox";
            this.notificationsGroupBox.TabStop = false;
            //
            // alarmAudioCheckbox
            //
            resources.ApplyResources(this.alarmAudioCheckbox, "alarmAudioCheckbox");
            this.alarmAudioCheckbox.Name = "alarmAudioCheckbox";
            this.alarmAudioCheckbox.UseVisualStyleBackColor = true;
            this.alarmAudioCheckbox.CheckedChanged += new System.EventHandler(this.alarmAudioCheckbox_CheckedChanged);
            //
            // alarmPopUpCheckBox
            //
            resources.ApplyResources(this.alarmPopUpCheckBox, "alarmPopUpCheckBox");
            this.alarmPopUpCheckBox.Name = "alarmPopUpCheckBox";
            this.alarmPopUpCheckBox.UseVisualStyleBackColor = true;
            this.alarmPopUpCheckBox.CheckedChanged += new System.EventHandler(this.alarmPopUpCheckBox_CheckedChanged);
            //
            // alarmEmailCheckBox
            //
            resources.ApplyResources(this.alarmEmailCheckBox, "alarmEmailCheckBox");
            this.alarmEmailCheckBox.Name = "alarmEmailCheckBox";
            this.alarmEmailCheckBox.UseVisualStyleBackColor = true;
            this.alarmEmailCheckBox.CheckedChanged += new System.EventHandler(this.alarmEmailCheckBox_CheckedChanged);
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.rdoCountUpTo);
            this.groupBox5.Controls.Add(this.rdoCountUp);
            this.groupBox5.Controls.Add(this.rdoCountDown);
            this.groupBox5.Controls.Add(this.rdoStopWatch);
            this.groupBox5.Controls.Add(this.rdoCountDownTo);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            //
            // rdoCountUpTo
            //
            resources.ApplyResources(this.rdoCountUpTo, "rdoCountUpTo");
            this.rdoCountUpTo.Name = "rdoCountUpTo";
            this.rdoCountUpTo.TabStop = true;
            this.rdoCountUpTo.UseVisualStyleBackColor = true;
            this.rdoCountUpTo.CheckedChanged += new System.EventHandler(this.rdoCountUpTo_CheckedChanged);
            //
            // rdoCountUp
            //
            resources.ApplyResources(this.rdoCountUp, "rdoCountUp");
            this.rdoCountUp.Name = "rdoCountUp";
            this.rdoCountUp.TabStop = true;
            this.rdoCountUp.UseVisualStyleBackColor = true;
            this.rdoCountUp.CheckedChanged += new System.EventHandler(this.rdoCountUp_CheckedChanged);
            //
            // rdoCountDown
            //
            resources.ApplyResources(this.rdoCountDown, "rdoCountDown");
            this.rdoCountDown.Checked = true;
            this.rdoCountDown.Name = "rdoCountDown";
            this.rdoCountDown.TabStop = true;
            this.rdoCountDown.UseVisualStyleBackColor = true;
            this.rdoCountDown.CheckedChanged += new System.EventHandler(this.rdoCountDown_CheckedChanged);
            //
            // rdoStopWatch
            //
            resources.ApplyResources(this.rdoStopWatch, "rdoStopWatch");
            this.rdoStopWatch.Name = "rdoStopWatch";
            this.rdoStopWatch.TabStop = true;
            this.rdoStopWatch.UseVisualStyleBackColor = true;
            this.rdoStopWatch.CheckedChanged += new System.EventHandler(this.rdoStopWatch_CheckedChanged);
            //
            // rdoCountDownTo
            //
            resources.ApplyResources(this.rdoCountDownTo, "rdoCountDownTo");
            this.rdoCountDownTo.Name = "rdoCountDownTo";
            this.rdoCountDownTo.TabStop = true;
            this.rdoCountDownTo.UseVisualStyleBackColor = true;
            this.rdoCountDownTo.CheckedChanged += new System.EventHandler(this.rdoCountDownTo_CheckedChanged);
            //
            // txtName
            //
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.editButton);
            this.tabPage2.Controls.Add(this.removeButton);
            this.tabPage2.Controls.Add(this.addLinkButton);
            this.tabPage2.Controls.Add(this.addAppButton);
            this.tabPage2.Controls.Add(this.listView1);
            this.tabPage2.Controls.Add(this.enableCheckBox);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // editButton
            //
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            //
            // removeButton
            //
            resources.ApplyResources(this.removeButton, "removeButton");
            this.removeButton.Name = "removeButton";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            //
            // addLinkButton
            //
            resources.ApplyResources(this.addLinkButton, "addLinkButton");
            this.addLinkButton.Name = "addLinkButton";
            this.addLinkButton.UseVisualStyleBackColor = true;
            this.addLinkButton.Click += new System.EventHandler(this.addLinkButton_Click);
            //
            // addAppButton
            //
            resources.ApplyResources(this.addAppButton, "addAppButton");
            this.addAppButton.Name = "addAppButton";
            this.addAppButton.UseVisualStyleBackColor = true;
            this.addAppButton.Click += new System.EventHandler(this.addAppButton_Click);
            //
            // listView1
            //
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            //
            // enableCheckBox
            //
            resources.ApplyResources(this.enableCheckBox, "enableCheckBox");
            this.enableCheckBox.Name = "enableCheckBox";
            this.enableCheckBox.UseVisualStyleBackColor = true;
            this.enableCheckBox.CheckedChanged += new System.EventHandler(this.enableCheckBox_CheckedChanged);
            //
            // okAndRunButton
            //
            resources.ApplyResources(this.okAndRunButton, "okAndRunButton");
            this.okAndRunButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okAndRunButton.Name = "okAndRunButton";
            this.okAndRunButton.UseVisualStyleBackColor = true;
            this.okAndRunButton.Click += new System.EventHandler(this.okAndRunButton_Click);
            //
            // EditTimerForm
            //
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okAndRunButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTimerForm";
            this.ShowIcon = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.dateTimeGroupBox.ResumeLayout(false);
            this.tlpTimer.ResumeLayout(false);
            this.tlpTimer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).EndInit();
            this.tlpTimerTo.ResumeLayout(false);
            this.tlpTimerTo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoursTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutesTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSecondsTo)).EndInit();
            this.notificationsGroupBox.ResumeLayout(false);
            this.notificationsGroupBox.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.GroupBox notificationsGroupBox;
        protected internal System.Windows.Forms.CheckBox alarmEmailCheckBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdoCountUpTo;
        private System.Windows.Forms.RadioButton rdoCountUp;
        private System.Windows.Forms.RadioButton rdoCountDown;
        private System.Windows.Forms.RadioButton rdoStopWatch;
        private System.Windows.Forms.RadioButton rdoCountDownTo;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addLinkButton;
        private System.Windows.Forms.Button addAppButton;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.CheckBox enableCheckBox;
        private System.Windows.Forms.GroupBox dateTimeGroupBox;
        private System.Windows.Forms.TableLayoutPanel tlpTimer;
        private System.Windows.Forms.NumericUpDown nudDays;
        private System.Windows.Forms.NumericUpDown nudHours;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudMinutes;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudSeconds;
        private System.Windows.Forms.TableLayoutPanel tlpTimerTo;
        private System.Windows.Forms.NumericUpDown nudHoursTo;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudMinutesTo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nudSecondsTo;
        private System.Windows.Forms.Button okAndRunButton;
    }
}
