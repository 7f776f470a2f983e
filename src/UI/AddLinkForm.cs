/*
 * Dialog asking for a single link, which the caller reads from the protected internal text box
 * once ShowDialog returns OK. Enter and Escape map to OK and Cancel.
 */
using System.Windows.Forms;

namespace CompactTimer.UI
{
    public class AddLinkForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label linkLabel;
        protected internal System.Windows.Forms.TextBox linkTextBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button cancelButton;

        #region Common
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose call and only when it exists. The
            // base class disposes the controls in Controls.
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
            this.linkLabel = new System.Windows.Forms.Label();
            this.linkTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // linkLabel
            // 
            this.linkLabel.Location = new System.Drawing.Point(12, 14);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(32, 15);
            this.linkLabel.Text = "Link:";
            // 
            // linkTextBox
            // 
            this.linkTextBox.Location = new System.Drawing.Point(50, 12);
            this.linkTextBox.Name = "linkTextBox";
            this.linkTextBox.Size = new System.Drawing.Size(172, 20);
            this.linkTextBox.TabIndex = 0;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(66, 45);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(147, 45);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AddLinkForm
            // 
            this.AcceptButton = this.OKButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(234, 80);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.linkTextBox);
            this.Controls.Add(this.linkLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddLinkForm";
            this.Text = "Add Link";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        public AddLinkForm()
        {
            InitializeComponent();
        }
    }
}
