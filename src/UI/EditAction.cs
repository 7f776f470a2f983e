using System;
using System.Diagnostics;
using CompactTimer.Lib;

namespace CompactTimer.UI
{
    public class EditAction : AddApp
    {
        private System.ComponentModel.IContainer components;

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
            this.SuspendLayout();
            // 
            // EditAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(264, 156);
            this.Name = "EditAction";
            this.Text = "Edit File";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
        public EditAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the dialog inherited from AddApp from an existing action, so the user edits its
        /// current values rather than starting blank.
        /// </summary>
        public EditAction(RunProcessAction action)
        {
            InitializeComponent();
            filenameTextBox.Text = action.Filename;
            argumentsTextBox.Text = action.Arguments;
            directoryTextBox.Text = action.Directory;
            // The data source must be set before SelectedItem, because the selection is matched
            // against this list of enum names.
            comboBox1.DataSource = Enum.GetNames(typeof(ProcessWindowStyle));
            // Selection is by the enum name string, since the combo box holds the names and not
            // the enum values themselves.
            comboBox1.SelectedItem = action.WindowStyle.ToString();
        }
    }
}
