namespace WizardBaseUIComponent.View
{
    partial class MSGToNSFView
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
            this.gb_Source = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.FolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gb_DateFilter = new System.Windows.Forms.GroupBox();
            this.chkBoxDateFilter = new System.Windows.Forms.CheckBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtToDate = new System.Windows.Forms.DateTimePicker();
            this.gb_Destination = new System.Windows.Forms.GroupBox();
            this.txtBoxDestinationPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkBoxMaintainFoldHierarchy = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.gb_Source.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.gb_DateFilter.SuspendLayout();
            this.gb_Destination.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Source
            // 
            this.gb_Source.Controls.Add(this.dataGridView1);
            this.gb_Source.Controls.Add(this.btnAdd);
            this.gb_Source.Controls.Add(this.btnRemove);
            this.gb_Source.Location = new System.Drawing.Point(12, 8);
            this.gb_Source.Name = "gb_Source";
            this.gb_Source.Size = new System.Drawing.Size(760, 210);
            this.gb_Source.TabIndex = 0;
            this.gb_Source.TabStop = false;
            this.gb_Source.Text = "Source folders holding MSG files";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FolderPath});
            this.dataGridView1.Location = new System.Drawing.Point(12, 20);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(640, 178);
            this.dataGridView1.TabIndex = 0;
            // 
            // FolderPath
            // 
            this.FolderPath.HeaderText = "Folder Path";
            this.FolderPath.Name = "FolderPath";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(664, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(84, 27);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(664, 55);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(84, 27);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // gb_DateFilter
            // 
            this.gb_DateFilter.Controls.Add(this.chkBoxDateFilter);
            this.gb_DateFilter.Controls.Add(this.lblFrom);
            this.gb_DateFilter.Controls.Add(this.dtFromDate);
            this.gb_DateFilter.Controls.Add(this.lblTo);
            this.gb_DateFilter.Controls.Add(this.dtToDate);
            this.gb_DateFilter.Location = new System.Drawing.Point(12, 226);
            this.gb_DateFilter.Name = "gb_DateFilter";
            this.gb_DateFilter.Size = new System.Drawing.Size(760, 80);
            this.gb_DateFilter.TabIndex = 1;
            this.gb_DateFilter.TabStop = false;
            this.gb_DateFilter.Text = "Date filter";
            // 
            // chkBoxDateFilter
            // 
            this.chkBoxDateFilter.AutoSize = true;
            this.chkBoxDateFilter.Location = new System.Drawing.Point(12, 20);
            this.chkBoxDateFilter.Name = "chkBoxDateFilter";
            this.chkBoxDateFilter.TabIndex = 0;
            this.chkBoxDateFilter.Text = "Export only mails dated between";
            this.chkBoxDateFilter.CheckedChanged += new System.EventHandler(this.chkBoxDateFilter_CheckedChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 50);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From :";
            // 
            // dtFromDate
            // 
            this.dtFromDate.Enabled = false;
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFromDate.Location = new System.Drawing.Point(60, 46);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(150, 20);
            this.dtFromDate.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(240, 50);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To :";
            // 
            // dtToDate
            // 
            this.dtToDate.Enabled = false;
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.Location = new System.Drawing.Point(280, 46);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(150, 20);
            this.dtToDate.TabIndex = 2;
            // 
            // gb_Destination
            // 
            this.gb_Destination.Controls.Add(this.txtBoxDestinationPath);
            this.gb_Destination.Controls.Add(this.btnBrowse);
            this.gb_Destination.Controls.Add(this.chkBoxMaintainFoldHierarchy);
            this.gb_Destination.Location = new System.Drawing.Point(12, 314);
            this.gb_Destination.Name = "gb_Destination";
            this.gb_Destination.Size = new System.Drawing.Size(760, 80);
            this.gb_Destination.TabIndex = 2;
            this.gb_Destination.TabStop = false;
            this.gb_Destination.Text = "Destination folder for the NSF files";
            // 
            // txtBoxDestinationPath
            // 
            this.txtBoxDestinationPath.Location = new System.Drawing.Point(12, 22);
            this.txtBoxDestinationPath.Name = "txtBoxDestinationPath";
            this.txtBoxDestinationPath.ReadOnly = true;
            this.txtBoxDestinationPath.Size = new System.Drawing.Size(640, 20);
            this.txtBoxDestinationPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(664, 18);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(84, 27);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkBoxMaintainFoldHierarchy
            // 
            this.chkBoxMaintainFoldHierarchy.AutoSize = true;
            this.chkBoxMaintainFoldHierarchy.Checked = true;
            this.chkBoxMaintainFoldHierarchy.Location = new System.Drawing.Point(12, 52);
            this.chkBoxMaintainFoldHierarchy.Name = "chkBoxMaintainFoldHierarchy";
            this.chkBoxMaintainFoldHierarchy.TabIndex = 2;
            this.chkBoxMaintainFoldHierarchy.Text = "Maintain folder hierarchy";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(676, 410);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(96, 30);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MSGToNSFView
            // 
            this.Controls.Add(this.gb_Source);
            this.Controls.Add(this.gb_DateFilter);
            this.Controls.Add(this.gb_Destination);
            this.Controls.Add(this.btnExport);
            this.Name = "MSGToNSFView";
            this.Size = new System.Drawing.Size(784, 477);
            this.gb_Source.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.gb_DateFilter.ResumeLayout(false);
            this.gb_DateFilter.PerformLayout();
            this.gb_Destination.ResumeLayout(false);
            this.gb_Destination.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Source;
        internal System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn FolderPath;
        private System.Windows.Forms.Button btnAdd;
        internal System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox gb_DateFilter;
        internal System.Windows.Forms.CheckBox chkBoxDateFilter;
        private System.Windows.Forms.Label lblFrom;
        internal System.Windows.Forms.DateTimePicker dtFromDate;
        private System.Windows.Forms.Label lblTo;
        internal System.Windows.Forms.DateTimePicker dtToDate;
        private System.Windows.Forms.GroupBox gb_Destination;
        internal System.Windows.Forms.TextBox txtBoxDestinationPath;
        private System.Windows.Forms.Button btnBrowse;
        internal System.Windows.Forms.CheckBox chkBoxMaintainFoldHierarchy;
        private System.Windows.Forms.Button btnExport;
    }
}
