namespace MSGToNSFConverter
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Name = "MainForm";
            this.ReaderType = WizardBaseUIComponent.Model.Reader.MSG;
            this.Text = "MSG To NSF Converter";
            this.ResumeLayout(false);
        }

        private void InitializeComponent(string p_LicType, string p_actCode)
        {
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CheckAccessToFileSystem = true;
            this.CheckLotusNotes = true;
            this.CheckLotusNotesComponent = true;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.IsChkCalendar = false;
            this.IsChkContact = false;
            this.IsChkJournal = false;
            this.IsChkTask = false;
            this.Name = "MainForm";
            this.ReaderType = WizardBaseUIComponent.Model.Reader.MSG;
            this.Text = "MSG To NSF Converter";
            this.ResumeLayout(false);
        }
    }
}
