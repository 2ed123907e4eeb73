using WizardBaseUIComponent.Classes;
namespace WizardBaseUIComponent.View
{
    partial class CloudCredential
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.main_tlpanel = new System.Windows.Forms.TableLayoutPanel();
            this.signType_tabControl = new System.Windows.Forms.TabControl();
            this.domain_tabPage = new System.Windows.Forms.TabPage();
            this.tlp_Credential = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_lblPass = new System.Windows.Forms.Panel();
            this.lbl_pwd = new System.Windows.Forms.Label();
            this.pnl_btnLogin = new System.Windows.Forms.Panel();
            this.btn_Login = new System.Windows.Forms.Button();
            this.pnl_txtPass = new System.Windows.Forms.Panel();
            this.txt_AdminPass = new System.Windows.Forms.TextBox();
            this.pnl_txtAdminID = new System.Windows.Forms.Panel();
            this.txt_AdminID = new System.Windows.Forms.TextBox();
            this.pnl_lblAdmin = new System.Windows.Forms.Panel();
            this.lbl_AdminID = new System.Windows.Forms.Label();
            this.pnl_csvlbl = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_csvTxtbx = new System.Windows.Forms.Panel();
            this.txt_CSVFile = new System.Windows.Forms.TextBox();
            this.pnl_browseBtn = new System.Windows.Forms.Panel();
            this.btn_browse = new System.Windows.Forms.Button();
            this.pnl_linklbl = new System.Windows.Forms.Panel();
            this.linklbl_sampleCSV = new System.Windows.Forms.LinkLabel();
            this.pnl_Userlistcntl = new System.Windows.Forms.Panel();
            this.dgv_InputCredentials = new System.Windows.Forms.DataGridView();
            this.pnl_Navigation = new System.Windows.Forms.Panel();
            this.lbl_warning = new System.Windows.Forms.Label();
            this.btn_CreateCSV = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.CheckState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.main_tlpanel.SuspendLayout();
            this.signType_tabControl.SuspendLayout();
            this.domain_tabPage.SuspendLayout();
            this.tlp_Credential.SuspendLayout();
            this.pnl_lblPass.SuspendLayout();
            this.pnl_btnLogin.SuspendLayout();
            this.pnl_txtPass.SuspendLayout();
            this.pnl_txtAdminID.SuspendLayout();
            this.pnl_lblAdmin.SuspendLayout();
            this.pnl_csvlbl.SuspendLayout();
            this.pnl_csvTxtbx.SuspendLayout();
            this.pnl_browseBtn.SuspendLayout();
            this.pnl_linklbl.SuspendLayout();
            this.pnl_Userlistcntl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_InputCredentials)).BeginInit();
            this.pnl_Navigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // main_tlpanel
            // 
            this.main_tlpanel.ColumnCount = 1;
            this.main_tlpanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.main_tlpanel.Controls.Add(this.signType_tabControl, 0, 0);
            this.main_tlpanel.Controls.Add(this.pnl_Userlistcntl, 0, 1);
            this.main_tlpanel.Controls.Add(this.pnl_Navigation, 0, 2);
            this.main_tlpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main_tlpanel.Location = new System.Drawing.Point(0, 0);
            this.main_tlpanel.Margin = new System.Windows.Forms.Padding(0);
            this.main_tlpanel.Name = "main_tlpanel";
            this.main_tlpanel.RowCount = 3;
            this.main_tlpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.91768F));
            this.main_tlpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 82.08232F));
            this.main_tlpanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.main_tlpanel.Size = new System.Drawing.Size(629, 455);
            this.main_tlpanel.TabIndex = 0;
            // 
            // signType_tabControl
            // 
            this.signType_tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.signType_tabControl.Controls.Add(this.domain_tabPage);
            this.signType_tabControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.signType_tabControl.Location = new System.Drawing.Point(0, 0);
            this.signType_tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.signType_tabControl.Name = "signType_tabControl";
            this.signType_tabControl.SelectedIndex = 0;
            this.signType_tabControl.Size = new System.Drawing.Size(629, 74);
            this.signType_tabControl.TabIndex = 0;
            // 
            // domain_tabPage
            // 
            this.domain_tabPage.Controls.Add(this.tlp_Credential);
            this.domain_tabPage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.domain_tabPage.Location = new System.Drawing.Point(4, 23);
            this.domain_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.domain_tabPage.Name = "domain_tabPage";
            this.domain_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.domain_tabPage.Size = new System.Drawing.Size(621, 47);
            this.domain_tabPage.TabIndex = 0;
            this.domain_tabPage.Text = "Domain User";
            this.domain_tabPage.UseVisualStyleBackColor = true;
            // 
            // tlp_Credential
            // 
            this.tlp_Credential.ColumnCount = 5;
            this.tlp_Credential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.05179F));
            this.tlp_Credential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.52324F));
            this.tlp_Credential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.38461F));
            this.tlp_Credential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04036F));
            this.tlp_Credential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlp_Credential.Controls.Add(this.pnl_lblPass, 2, 0);
            this.tlp_Credential.Controls.Add(this.pnl_btnLogin, 4, 0);
            this.tlp_Credential.Controls.Add(this.pnl_txtPass, 3, 0);
            this.tlp_Credential.Controls.Add(this.pnl_txtAdminID, 1, 0);
            this.tlp_Credential.Controls.Add(this.pnl_lblAdmin, 0, 0);
            this.tlp_Credential.Controls.Add(this.pnl_csvlbl, 0, 1);
            this.tlp_Credential.Controls.Add(this.pnl_csvTxtbx, 1, 1);
            this.tlp_Credential.Controls.Add(this.pnl_browseBtn, 2, 1);
            this.tlp_Credential.Controls.Add(this.pnl_linklbl, 3, 1);
            this.tlp_Credential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Credential.Location = new System.Drawing.Point(3, 3);
            this.tlp_Credential.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Credential.Name = "tlp_Credential";
            this.tlp_Credential.RowCount = 2;
            this.tlp_Credential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlp_Credential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Credential.Size = new System.Drawing.Size(615, 41);
            this.tlp_Credential.TabIndex = 5;
            // 
            // pnl_lblPass
            // 
            this.pnl_lblPass.Controls.Add(this.lbl_pwd);
            this.pnl_lblPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_lblPass.Location = new System.Drawing.Point(402, 0);
            this.pnl_lblPass.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_lblPass.Name = "pnl_lblPass";
            this.pnl_lblPass.Size = new System.Drawing.Size(94, 1);
            this.pnl_lblPass.TabIndex = 0;
            // 
            // lbl_pwd
            // 
            this.lbl_pwd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_pwd.AutoSize = true;
            this.lbl_pwd.Location = new System.Drawing.Point(17, 25);
            this.lbl_pwd.Name = "lbl_pwd";
            this.lbl_pwd.Size = new System.Drawing.Size(72, 16);
            this.lbl_pwd.TabIndex = 2;
            this.lbl_pwd.Text = "Password :";
            // 
            // pnl_btnLogin
            // 
            this.pnl_btnLogin.Controls.Add(this.btn_Login);
            this.pnl_btnLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_btnLogin.Location = new System.Drawing.Point(613, 0);
            this.pnl_btnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_btnLogin.Name = "pnl_btnLogin";
            this.pnl_btnLogin.Size = new System.Drawing.Size(2, 1);
            this.pnl_btnLogin.TabIndex = 0;
            // 
            // btn_Login
            // 
            this.btn_Login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Login.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Login.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_Login.Location = new System.Drawing.Point(-94, 23);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(75, 27);
            this.btn_Login.TabIndex = 4;
            this.btn_Login.Text = "Login";
            this.btn_Login.UseVisualStyleBackColor = true;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // pnl_txtPass
            // 
            this.pnl_txtPass.Controls.Add(this.txt_AdminPass);
            this.pnl_txtPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_txtPass.Location = new System.Drawing.Point(496, 0);
            this.pnl_txtPass.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_txtPass.Name = "pnl_txtPass";
            this.pnl_txtPass.Size = new System.Drawing.Size(117, 1);
            this.pnl_txtPass.TabIndex = 0;
            // 
            // txt_AdminPass
            // 
            this.txt_AdminPass.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_AdminPass.Location = new System.Drawing.Point(14, 25);
            this.txt_AdminPass.Name = "txt_AdminPass";
            this.txt_AdminPass.Size = new System.Drawing.Size(75, 23);
            this.txt_AdminPass.TabIndex = 3;
            this.txt_AdminPass.UseSystemPasswordChar = true;
            // 
            // pnl_txtAdminID
            // 
            this.pnl_txtAdminID.Controls.Add(this.txt_AdminID);
            this.pnl_txtAdminID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_txtAdminID.Location = new System.Drawing.Point(86, 0);
            this.pnl_txtAdminID.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_txtAdminID.Name = "pnl_txtAdminID";
            this.pnl_txtAdminID.Size = new System.Drawing.Size(316, 1);
            this.pnl_txtAdminID.TabIndex = 0;
            // 
            // txt_AdminID
            // 
            this.txt_AdminID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_AdminID.Location = new System.Drawing.Point(13, 25);
            this.txt_AdminID.Margin = new System.Windows.Forms.Padding(0);
            this.txt_AdminID.Name = "txt_AdminID";
            this.txt_AdminID.Size = new System.Drawing.Size(289, 23);
            this.txt_AdminID.TabIndex = 1;
            // 
            // pnl_lblAdmin
            // 
            this.pnl_lblAdmin.Controls.Add(this.lbl_AdminID);
            this.pnl_lblAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_lblAdmin.Location = new System.Drawing.Point(0, 0);
            this.pnl_lblAdmin.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_lblAdmin.Name = "pnl_lblAdmin";
            this.pnl_lblAdmin.Size = new System.Drawing.Size(86, 1);
            this.pnl_lblAdmin.TabIndex = 0;
            // 
            // lbl_AdminID
            // 
            this.lbl_AdminID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_AdminID.AutoSize = true;
            this.lbl_AdminID.Location = new System.Drawing.Point(12, 25);
            this.lbl_AdminID.Name = "lbl_AdminID";
            this.lbl_AdminID.Size = new System.Drawing.Size(69, 16);
            this.lbl_AdminID.TabIndex = 0;
            this.lbl_AdminID.Text = "Admin ID :";
            // 
            // pnl_csvlbl
            // 
            this.pnl_csvlbl.Controls.Add(this.label1);
            this.pnl_csvlbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_csvlbl.Location = new System.Drawing.Point(0, 0);
            this.pnl_csvlbl.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_csvlbl.Name = "pnl_csvlbl";
            this.pnl_csvlbl.Size = new System.Drawing.Size(86, 41);
            this.pnl_csvlbl.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select csv :";
            // 
            // pnl_csvTxtbx
            // 
            this.pnl_csvTxtbx.Controls.Add(this.txt_CSVFile);
            this.pnl_csvTxtbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_csvTxtbx.Location = new System.Drawing.Point(86, 0);
            this.pnl_csvTxtbx.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_csvTxtbx.Name = "pnl_csvTxtbx";
            this.pnl_csvTxtbx.Size = new System.Drawing.Size(316, 41);
            this.pnl_csvTxtbx.TabIndex = 3;
            // 
            // txt_CSVFile
            // 
            this.txt_CSVFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_CSVFile.Location = new System.Drawing.Point(11, 10);
            this.txt_CSVFile.Margin = new System.Windows.Forms.Padding(0);
            this.txt_CSVFile.Name = "txt_CSVFile";
            this.txt_CSVFile.ReadOnly = true;
            this.txt_CSVFile.Size = new System.Drawing.Size(303, 23);
            this.txt_CSVFile.TabIndex = 0;
            // 
            // pnl_browseBtn
            // 
            this.pnl_browseBtn.Controls.Add(this.btn_browse);
            this.pnl_browseBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_browseBtn.Location = new System.Drawing.Point(405, 3);
            this.pnl_browseBtn.Name = "pnl_browseBtn";
            this.pnl_browseBtn.Size = new System.Drawing.Size(88, 35);
            this.pnl_browseBtn.TabIndex = 4;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new System.Drawing.Point(9, 7);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(75, 23);
            this.btn_browse.TabIndex = 0;
            this.btn_browse.Text = "Browse";
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // pnl_linklbl
            // 
            this.pnl_linklbl.Controls.Add(this.linklbl_sampleCSV);
            this.pnl_linklbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_linklbl.Location = new System.Drawing.Point(499, 3);
            this.pnl_linklbl.Name = "pnl_linklbl";
            this.pnl_linklbl.Size = new System.Drawing.Size(111, 35);
            this.pnl_linklbl.TabIndex = 5;
            // 
            // linklbl_sampleCSV
            // 
            this.linklbl_sampleCSV.AutoSize = true;
            this.linklbl_sampleCSV.LinkColor = System.Drawing.Color.MidnightBlue;
            this.linklbl_sampleCSV.Location = new System.Drawing.Point(8, 10);
            this.linklbl_sampleCSV.Name = "linklbl_sampleCSV";
            this.linklbl_sampleCSV.Size = new System.Drawing.Size(111, 16);
            this.linklbl_sampleCSV.TabIndex = 5;
            this.linklbl_sampleCSV.TabStop = true;
            this.linklbl_sampleCSV.Text = "View Sample CSV";
            this.linklbl_sampleCSV.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklbl_sampleCSV_LinkClicked);
            // 
            // pnl_Userlistcntl
            // 
            this.pnl_Userlistcntl.Controls.Add(this.dgv_InputCredentials);
            this.pnl_Userlistcntl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Userlistcntl.Location = new System.Drawing.Point(0, 74);
            this.pnl_Userlistcntl.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Userlistcntl.Name = "pnl_Userlistcntl";
            this.pnl_Userlistcntl.Size = new System.Drawing.Size(629, 339);
            this.pnl_Userlistcntl.TabIndex = 1;
            // 
            // dgv_InputCredentials
            // 
            this.dgv_InputCredentials.AllowUserToAddRows = false;
            this.dgv_InputCredentials.AllowUserToDeleteRows = false;
            this.dgv_InputCredentials.AllowUserToResizeColumns = false;
            this.dgv_InputCredentials.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dgv_InputCredentials.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_InputCredentials.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_InputCredentials.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_InputCredentials.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_InputCredentials.BackgroundColor = System.Drawing.Color.White;
            this.dgv_InputCredentials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_InputCredentials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckState});
            this.dgv_InputCredentials.Location = new System.Drawing.Point(22, 21);
            this.dgv_InputCredentials.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_InputCredentials.MultiSelect = false;
            this.dgv_InputCredentials.Name = "dgv_InputCredentials";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_InputCredentials.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_InputCredentials.RowHeadersVisible = false;
            this.dgv_InputCredentials.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_InputCredentials.Size = new System.Drawing.Size(579, 292);
            this.dgv_InputCredentials.TabIndex = 0;
            this.dgv_InputCredentials.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_InputCredentials_CellClick);
            this.dgv_InputCredentials.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_InputCredentials_CellContentDoubleClick);
            this.dgv_InputCredentials.Sorted += new System.EventHandler(this.dgv_InputCredentials_Sorted);
            // 
            // pnl_Navigation
            // 
            this.pnl_Navigation.Controls.Add(this.lbl_warning);
            this.pnl_Navigation.Controls.Add(this.btn_CreateCSV);
            this.pnl_Navigation.Controls.Add(this.btn_Next);
            this.pnl_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Navigation.Location = new System.Drawing.Point(3, 416);
            this.pnl_Navigation.Name = "pnl_Navigation";
            this.pnl_Navigation.Size = new System.Drawing.Size(623, 36);
            this.pnl_Navigation.TabIndex = 2;
            // 
            // lbl_warning
            // 
            this.lbl_warning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_warning.AutoSize = true;
            this.lbl_warning.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_warning.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lbl_warning.Location = new System.Drawing.Point(178, 10);
            this.lbl_warning.Name = "lbl_warning";
            this.lbl_warning.Size = new System.Drawing.Size(340, 14);
            this.lbl_warning.TabIndex = 2;
            this.lbl_warning.Text = "Note : On next button Google Drive credential will be asked.";
            // 
            // btn_CreateCSV
            // 
            this.btn_CreateCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CreateCSV.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CreateCSV.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_CreateCSV.Location = new System.Drawing.Point(19, 3);
            this.btn_CreateCSV.Margin = new System.Windows.Forms.Padding(0);
            this.btn_CreateCSV.Name = "btn_CreateCSV";
            this.btn_CreateCSV.Size = new System.Drawing.Size(94, 29);
            this.btn_CreateCSV.TabIndex = 1;
            this.btn_CreateCSV.Text = "Create CSV";
            this.btn_CreateCSV.UseVisualStyleBackColor = true;
            this.btn_CreateCSV.Visible = false;
            this.btn_CreateCSV.Click += new System.EventHandler(this.btn_CreateCSV_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Next.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Next.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_Next.Location = new System.Drawing.Point(523, 3);
            this.btn_Next.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(75, 29);
            this.btn_Next.TabIndex = 0;
            this.btn_Next.Text = "Next";
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // CheckState
            // 
            this.CheckState.FillWeight = 10.15229F;
            this.CheckState.HeaderText = "";
            this.CheckState.MinimumWidth = 10;
            this.CheckState.Name = "CheckState";
            // 
            // CloudCredential
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.main_tlpanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CloudCredential";
            this.Size = new System.Drawing.Size(629, 455);
            this.Load += new System.EventHandler(this.CloudCredential_Load);
            this.main_tlpanel.ResumeLayout(false);
            this.signType_tabControl.ResumeLayout(false);
            this.domain_tabPage.ResumeLayout(false);
            this.tlp_Credential.ResumeLayout(false);
            this.pnl_lblPass.ResumeLayout(false);
            this.pnl_lblPass.PerformLayout();
            this.pnl_btnLogin.ResumeLayout(false);
            this.pnl_txtPass.ResumeLayout(false);
            this.pnl_txtPass.PerformLayout();
            this.pnl_txtAdminID.ResumeLayout(false);
            this.pnl_txtAdminID.PerformLayout();
            this.pnl_lblAdmin.ResumeLayout(false);
            this.pnl_lblAdmin.PerformLayout();
            this.pnl_csvlbl.ResumeLayout(false);
            this.pnl_csvlbl.PerformLayout();
            this.pnl_csvTxtbx.ResumeLayout(false);
            this.pnl_csvTxtbx.PerformLayout();
            this.pnl_browseBtn.ResumeLayout(false);
            this.pnl_linklbl.ResumeLayout(false);
            this.pnl_linklbl.PerformLayout();
            this.pnl_Userlistcntl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_InputCredentials)).EndInit();
            this.pnl_Navigation.ResumeLayout(false);
            this.pnl_Navigation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel main_tlpanel;
        private System.Windows.Forms.TabControl signType_tabControl;
        private System.Windows.Forms.TabPage domain_tabPage;
        private System.Windows.Forms.Panel pnl_Userlistcntl;
        private System.Windows.Forms.DataGridView dgv_InputCredentials;
        private System.Windows.Forms.TextBox txt_AdminPass;
        private System.Windows.Forms.Label lbl_pwd;
        private System.Windows.Forms.TextBox txt_AdminID;
        private System.Windows.Forms.Label lbl_AdminID;
        private System.Windows.Forms.Panel pnl_Navigation;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.TableLayoutPanel tlp_Credential;
        private System.Windows.Forms.Panel pnl_lblPass;
        private System.Windows.Forms.Panel pnl_txtPass;
        private System.Windows.Forms.Panel pnl_txtAdminID;
        private System.Windows.Forms.Panel pnl_lblAdmin;
        private System.Windows.Forms.Button btn_CreateCSV;
        private System.Windows.Forms.Panel pnl_csvlbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_csvTxtbx;
        private System.Windows.Forms.TextBox txt_CSVFile;
        private System.Windows.Forms.Panel pnl_browseBtn;
        private System.Windows.Forms.Button btn_browse;
        private System.Windows.Forms.Panel pnl_linklbl;
        private System.Windows.Forms.LinkLabel linklbl_sampleCSV;
        private System.Windows.Forms.Panel pnl_btnLogin;
        private System.Windows.Forms.Button btn_Login;
        private System.Windows.Forms.Label lbl_warning;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckState;
    }
}
