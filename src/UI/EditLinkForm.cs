using CompactTimer.Lib;

namespace CompactTimer.UI
{
    public class EditLinkForm : AddLinkForm
    {
        private System.ComponentModel.IContainer components;

        #region Common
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
            // EditLinkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(234, 80);
            this.Name = "EditLinkForm";
            this.Text = "Edit Link";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

        /// <summary>
        /// Fills the link box inherited from AddLinkForm with the current link, so the user edits
        /// it rather than entering a new one.
        /// </summary>
        public EditLinkForm(OpenLinkAction action)
        {
            InitializeComponent();
            // Name returns the stored link, so this shows the full link text.
            linkTextBox.Text = action.Name;
        }
    }
}
