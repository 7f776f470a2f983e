/*
 * Dialog that collects a file, a working directory, arguments and a window style, the same four
 * values RunProcessAction takes. The caller reads them from the protected internal controls after
 * ShowDialog returns OK.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CompactTimer.UI
{
    public class AddApp : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label filenameLabel;
        private System.Windows.Forms.Label directoryLabel;
        private System.Windows.Forms.Label argumentsLabel;
        private System.Windows.Forms.Label windowStyleLabel;
        protected internal System.Windows.Forms.TextBox filenameTextBox;
        protected internal System.Windows.Forms.TextBox directoryTextBox;
        protected internal System.Windows.Forms.TextBox argumentsTextBox;
        /// <summary>
        /// Its items are the ProcessWindowStyle names as strings, so the selected item is a name
        /// string, not the enum value.
        /// </summary>
        protected internal System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cancelButton;

        #region common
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
            this.filenameLabel = new System.Windows.Forms.Label();
            this.directoryLabel = new System.Windows.Forms.Label();
            this.argumentsLabel = new System.Windows.Forms.Label();
            this.windowStyleLabel = new System.Windows.Forms.Label();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.directoryTextBox = new System.Windows.Forms.TextBox();
            this.argumentsTextBox = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // filenameLabel
            // 
            this.filenameLabel.Location = new System.Drawing.Point(12, 14);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(70, 15);
            this.filenameLabel.Text = "File:";
            // 
            // directoryLabel
            // 
            this.directoryLabel.Location = new System.Drawing.Point(12, 40);
            this.directoryLabel.Name = "directoryLabel";
            this.directoryLabel.Size = new System.Drawing.Size(70, 15);
            this.directoryLabel.Text = "Directory:";
            // 
            // argumentsLabel
            // 
            this.argumentsLabel.Location = new System.Drawing.Point(12, 66);
            this.argumentsLabel.Name = "argumentsLabel";
            this.argumentsLabel.Size = new System.Drawing.Size(70, 15);
            this.argumentsLabel.Text = "Arguments:";
            // 
            // windowStyleLabel
            // 
            this.windowStyleLabel.Location = new System.Drawing.Point(12, 92);
            this.windowStyleLabel.Name = "windowStyleLabel";
            this.windowStyleLabel.Size = new System.Drawing.Size(70, 15);
            this.windowStyleLabel.Text = "Window:";
            // 
            // filenameTextBox
            // 
            this.filenameTextBox.Location = new System.Drawing.Point(88, 12);
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.Size = new System.Drawing.Size(164, 20);
            this.filenameTextBox.TabIndex = 0;
            // 
            // directoryTextBox
            // 
            this.directoryTextBox.Location = new System.Drawing.Point(88, 38);
            this.directoryTextBox.Name = "directoryTextBox";
            this.directoryTextBox.Size = new System.Drawing.Size(164, 20);
            this.directoryTextBox.TabIndex = 1;
            // 
            // argumentsTextBox
            // 
            this.argumentsTextBox.Location = new System.Drawing.Point(88, 64);
            this.argumentsTextBox.Name = "argumentsTextBox";
            this.argumentsTextBox.Size = new System.Drawing.Size(164, 20);
            this.argumentsTextBox.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.DataSource = Enum.GetNames(typeof(ProcessWindowStyle));
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(88, 90);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(164, 21);
            this.comboBox1.TabIndex = 3;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(96, 121);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(177, 121);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AddApp
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(264, 156);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.argumentsTextBox);
            this.Controls.Add(this.directoryTextBox);
            this.Controls.Add(this.filenameTextBox);
            this.Controls.Add(this.windowStyleLabel);
            this.Controls.Add(this.argumentsLabel);
            this.Controls.Add(this.directoryLabel);
            this.Controls.Add(this.filenameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddApp";
            this.Text = "Add File";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
        public AddApp()
        {
            // The OK and Cancel buttons carry dialog results and are set as the accept and cancel
            // buttons. Enter or Escape therefore closes the dialog with that result, with no click
            // handlers.
            InitializeComponent();
        }
    }
}
