namespace WizardBaseUIComponent.View
{
    partial class ExportReport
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ReportdataGridView = new System.Windows.Forms.DataGridView();
            this.FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Calendars = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tasks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Journals = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Progress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_Footer = new System.Windows.Forms.Panel();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnSaveReport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ReportdataGridView)).BeginInit();
            this.pnl_Footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportdataGridView
            // 
            this.ReportdataGridView.AllowUserToAddRows = false;
            this.ReportdataGridView.AllowUserToDeleteRows = false;
            this.ReportdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FilePath,
            this.FileSize,
            this.Mails,
            this.Contacts,
            this.Calendars,
            this.Tasks,
            this.Journals,
            this.Progress,
            this.Duration,
            this.Status});
            this.ReportdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportdataGridView.Name = "ReportdataGridView";
            this.ReportdataGridView.ReadOnly = true;
            this.ReportdataGridView.RowHeadersVisible = false;
            this.ReportdataGridView.TabIndex = 0;
            // 
            // FilePath
            // 
            this.FilePath.HeaderText = "File Path";
            this.FilePath.Name = "FilePath";
            this.FilePath.Width = 260;
            // 
            // FileSize
            // 
            this.FileSize.HeaderText = "Size (MB)";
            this.FileSize.Name = "FileSize";
            this.FileSize.Width = 70;
            // 
            // Mails
            // 
            this.Mails.HeaderText = "Mails";
            this.Mails.Name = "Mails";
            this.Mails.Width = 50;
            // 
            // Contacts
            // 
            this.Contacts.HeaderText = "Contacts";
            this.Contacts.Name = "Contacts";
            this.Contacts.Width = 60;
            // 
            // Calendars
            // 
            this.Calendars.HeaderText = "Calendars";
            this.Calendars.Name = "Calendars";
            this.Calendars.Width = 65;
            // 
            // Tasks
            // 
            this.Tasks.HeaderText = "Tasks";
            this.Tasks.Name = "Tasks";
            this.Tasks.Width = 45;
            // 
            // Journals
            // 
            this.Journals.HeaderText = "Journals";
            this.Journals.Name = "Journals";
            this.Journals.Width = 55;
            // 
            // Progress
            // 
            this.Progress.HeaderText = "Progress (%)";
            this.Progress.Name = "Progress";
            this.Progress.Width = 75;
            // 
            // Duration
            // 
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            this.Duration.Width = 150;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.Width = 80;
            // 
            // pnl_Footer
            // 
            this.pnl_Footer.Controls.Add(this.btnPause);
            this.pnl_Footer.Controls.Add(this.btnSaveReport);
            this.pnl_Footer.Controls.Add(this.btnClose);
            this.pnl_Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Footer.Name = "pnl_Footer";
            this.pnl_Footer.Size = new System.Drawing.Size(784, 40);
            this.pnl_Footer.TabIndex = 1;
            // 
            // btnPause
            // 
            this.btnPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPause.Location = new System.Drawing.Point(530, 7);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(110, 27);
            this.btnPause.TabIndex = 0;
            this.btnPause.Text = "Stop";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnSaveReport
            // 
            this.btnSaveReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveReport.Location = new System.Drawing.Point(530, 7);
            this.btnSaveReport.Name = "btnSaveReport";
            this.btnSaveReport.Size = new System.Drawing.Size(110, 27);
            this.btnSaveReport.TabIndex = 1;
            this.btnSaveReport.Text = "Save Report";
            this.btnSaveReport.Visible = false;
            this.btnSaveReport.Click += new System.EventHandler(this.btnSaveReport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(650, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ExportReport
            // 
            this.Controls.Add(this.ReportdataGridView);
            this.Controls.Add(this.pnl_Footer);
            this.Name = "ExportReport";
            this.Size = new System.Drawing.Size(784, 477);
            ((System.ComponentModel.ISupportInitialize)(this.ReportdataGridView)).EndInit();
            this.pnl_Footer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.DataGridView ReportdataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn FilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mails;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Calendars;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tasks;
        private System.Windows.Forms.DataGridViewTextBoxColumn Journals;
        private System.Windows.Forms.DataGridViewTextBoxColumn Progress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.Panel pnl_Footer;
        public System.Windows.Forms.Button btnPause;
        public System.Windows.Forms.Button btnSaveReport;
        public System.Windows.Forms.Button btnClose;
    }
}
