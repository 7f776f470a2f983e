/*
 * A modal dialog that shows an exception's message and stack trace, with the OS version, in a
 * multiline text box the user can copy from. The static Show method builds the dialog, blocks
 * until it closes and then disposes it.
 */
using System;
using System.Windows.Forms;

namespace CompactTimer.UI
{
    public class ExceptionBox : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label errorTitleLabel;
        private System.Windows.Forms.TextBox errorTextBox;
        private System.Windows.Forms.Button OKButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExceptionBox));
            this.errorTitleLabel = new System.Windows.Forms.Label();
            this.errorTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // errorTitleLabel
            // 
            this.errorTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.errorTitleLabel.Location = new System.Drawing.Point(12, 9);
            this.errorTitleLabel.Name = "errorTitleLabel";
            this.errorTitleLabel.Size = new System.Drawing.Size(330, 32);
            this.errorTitleLabel.TabIndex = 0;
            this.errorTitleLabel.Text = "Exception occured! Please copy the text below and send it to admin@mail.example";
            // 
            // errorTextBox
            // 
            this.errorTextBox.Location = new System.Drawing.Point(12, 44);
            this.errorTextBox.Multiline = true;
            this.errorTextBox.Name = "errorTextBox";
            this.errorTextBox.Size = new System.Drawing.Size(330, 232);
            this.errorTextBox.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(267, 291);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // ExceptionBox
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 326);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.errorTextBox);
            this.Controls.Add(this.errorTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExceptionBox";
            this.Text = "Compact Timer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ExceptionBox(Exception ex)
        {
            InitializeComponent();

            // The text is built by appending, in order: OS version, a blank line, the message, a
            // blank line, then the stack trace on its own lines. An exception that was never
            // thrown has a null StackTrace, which leaves that part empty.
            errorTextBox.Text = "OS version: " + Environment.OSVersion;
            errorTextBox.Text += Environment.NewLine;
            errorTextBox.Text += Environment.NewLine;
            errorTextBox.Text += "Exception message: " + ex.Message;
            errorTextBox.Text += Environment.NewLine;
            errorTextBox.Text += Environment.NewLine;
            errorTextBox.Text += "Stack trace: " + Environment.NewLine + ex.StackTrace;

        }

        public static void Show(Exception ex)
        {
            using (ExceptionBox box = new ExceptionBox(ex))
            {
                // ShowDialog returns only after the OK button or the window close ends the dialog,
                // and the using block then disposes it.
                box.ShowDialog();
            }
        }
    }
}
