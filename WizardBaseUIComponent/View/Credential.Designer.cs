namespace WizardBaseUIComponent.View
{
    partial class Credential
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Credential));
            this.tlp_Credential = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Footer = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Login = new System.Windows.Forms.Button();
            this.tlp_userCredential = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_userNamelbl = new System.Windows.Forms.Panel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.pnl_passlbl = new System.Windows.Forms.Panel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.pnl_txtUserName = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txt_AdminID = new System.Windows.Forms.TextBox();
            this.pnl_txtPass = new System.Windows.Forms.Panel();
            this.txt_AdminPass = new System.Windows.Forms.TextBox();
            this.sysPanel1 = new SysFramework.Tools.SysPanel.SysPanel();
            this.lbl_Header = new System.Windows.Forms.Label();
            this.tlp_Credential.SuspendLayout();
            this.pnl_Footer.SuspendLayout();
            this.tlp_userCredential.SuspendLayout();
            this.pnl_userNamelbl.SuspendLayout();
            this.pnl_passlbl.SuspendLayout();
            this.pnl_txtUserName.SuspendLayout();
            this.pnl_txtPass.SuspendLayout();
            this.sysPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Credential
            // 
            this.tlp_Credential.ColumnCount = 1;
            this.tlp_Credential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Credential.Controls.Add(this.pnl_Footer, 0, 2);
            this.tlp_Credential.Controls.Add(this.tlp_userCredential, 0, 1);
            this.tlp_Credential.Controls.Add(this.sysPanel1, 0, 0);
            this.tlp_Credential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Credential.Location = new System.Drawing.Point(0, 0);
            this.tlp_Credential.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Credential.Name = "tlp_Credential";
            this.tlp_Credential.RowCount = 3;
            this.tlp_Credential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.24528F));
            this.tlp_Credential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.75471F));
            this.tlp_Credential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlp_Credential.Size = new System.Drawing.Size(404, 144);
            this.tlp_Credential.TabIndex = 0;
            // 
            // pnl_Footer
            // 
            this.pnl_Footer.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Footer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_Footer.BackgroundImage")));
            this.pnl_Footer.Controls.Add(this.btn_Cancel);
            this.pnl_Footer.Controls.Add(this.btn_Login);
            this.pnl_Footer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Footer.Location = new System.Drawing.Point(0, 106);
            this.pnl_Footer.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Footer.Name = "pnl_Footer";
            this.pnl_Footer.Size = new System.Drawing.Size(404, 38);
            this.pnl_Footer.TabIndex = 1;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_Cancel.Location = new System.Drawing.Point(320, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 29);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Login
            // 
            this.btn_Login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Login.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Login.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btn_Login.Location = new System.Drawing.Point(239, 6);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(75, 29);
            this.btn_Login.TabIndex = 0;
            this.btn_Login.Text = "Login";
            this.btn_Login.UseVisualStyleBackColor = true;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // tlp_userCredential
            // 
            this.tlp_userCredential.ColumnCount = 2;
            this.tlp_userCredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.53846F));
            this.tlp_userCredential.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.46154F));
            this.tlp_userCredential.Controls.Add(this.pnl_userNamelbl, 0, 0);
            this.tlp_userCredential.Controls.Add(this.pnl_passlbl, 0, 1);
            this.tlp_userCredential.Controls.Add(this.pnl_txtUserName, 1, 0);
            this.tlp_userCredential.Controls.Add(this.pnl_txtPass, 1, 1);
            this.tlp_userCredential.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_userCredential.Location = new System.Drawing.Point(0, 31);
            this.tlp_userCredential.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_userCredential.Name = "tlp_userCredential";
            this.tlp_userCredential.RowCount = 2;
            this.tlp_userCredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_userCredential.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlp_userCredential.Size = new System.Drawing.Size(404, 75);
            this.tlp_userCredential.TabIndex = 2;
            // 
            // pnl_userNamelbl
            // 
            this.pnl_userNamelbl.Controls.Add(this.lblUserName);
            this.pnl_userNamelbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_userNamelbl.Location = new System.Drawing.Point(0, 0);
            this.pnl_userNamelbl.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_userNamelbl.Name = "pnl_userNamelbl";
            this.pnl_userNamelbl.Size = new System.Drawing.Size(147, 75);
            this.pnl_userNamelbl.TabIndex = 0;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblUserName.Location = new System.Drawing.Point(47, 27);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(65, 14);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Admin ID :";
            // 
            // pnl_passlbl
            // 
            this.pnl_passlbl.Controls.Add(this.lblPassword);
            this.pnl_passlbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_passlbl.Location = new System.Drawing.Point(0, 75);
            this.pnl_passlbl.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_passlbl.Name = "pnl_passlbl";
            this.pnl_passlbl.Size = new System.Drawing.Size(147, 1);
            this.pnl_passlbl.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblPassword.Location = new System.Drawing.Point(47, 28);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(66, 14);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password :";
            this.lblPassword.Visible = false;
            // 
            // pnl_txtUserName
            // 
            this.pnl_txtUserName.Controls.Add(this.linkLabel1);
            this.pnl_txtUserName.Controls.Add(this.txt_AdminID);
            this.pnl_txtUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_txtUserName.Location = new System.Drawing.Point(147, 0);
            this.pnl_txtUserName.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_txtUserName.Name = "pnl_txtUserName";
            this.pnl_txtUserName.Size = new System.Drawing.Size(257, 75);
            this.pnl_txtUserName.TabIndex = 2;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(29, 52);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(93, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Add admin scopes";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txt_AdminID
            // 
            this.txt_AdminID.Location = new System.Drawing.Point(30, 25);
            this.txt_AdminID.Name = "txt_AdminID";
            this.txt_AdminID.Size = new System.Drawing.Size(205, 21);
            this.txt_AdminID.TabIndex = 0;
            // 
            // pnl_txtPass
            // 
            this.pnl_txtPass.Controls.Add(this.txt_AdminPass);
            this.pnl_txtPass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_txtPass.Location = new System.Drawing.Point(147, 75);
            this.pnl_txtPass.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_txtPass.Name = "pnl_txtPass";
            this.pnl_txtPass.Size = new System.Drawing.Size(257, 1);
            this.pnl_txtPass.TabIndex = 3;
            // 
            // txt_AdminPass
            // 
            this.txt_AdminPass.Location = new System.Drawing.Point(30, 26);
            this.txt_AdminPass.Name = "txt_AdminPass";
            this.txt_AdminPass.Size = new System.Drawing.Size(205, 21);
            this.txt_AdminPass.TabIndex = 0;
            this.txt_AdminPass.UseSystemPasswordChar = true;
            this.txt_AdminPass.Visible = false;
            // 
            // sysPanel1
            // 
            this.sysPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sysPanel1.BackgroundImage")));
            this.sysPanel1.Controls.Add(this.lbl_Header);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel1.Movable = true;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.Size = new System.Drawing.Size(404, 31);
            this.sysPanel1.TabIndex = 3;
            // 
            // lbl_Header
            // 
            this.lbl_Header.AutoSize = true;
            this.lbl_Header.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Header.ForeColor = System.Drawing.Color.White;
            this.lbl_Header.Location = new System.Drawing.Point(30, 6);
            this.lbl_Header.Name = "lbl_Header";
            this.lbl_Header.Size = new System.Drawing.Size(154, 14);
            this.lbl_Header.TabIndex = 0;
            this.lbl_Header.Text = "Google Drive Credential ";
            // 
            // Credential
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 144);
            this.ControlBox = false;
            this.Controls.Add(this.tlp_Credential);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Credential";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrinoVex Admin Credential";
            this.tlp_Credential.ResumeLayout(false);
            this.pnl_Footer.ResumeLayout(false);
            this.tlp_userCredential.ResumeLayout(false);
            this.pnl_userNamelbl.ResumeLayout(false);
            this.pnl_userNamelbl.PerformLayout();
            this.pnl_passlbl.ResumeLayout(false);
            this.pnl_passlbl.PerformLayout();
            this.pnl_txtUserName.ResumeLayout(false);
            this.pnl_txtUserName.PerformLayout();
            this.pnl_txtPass.ResumeLayout(false);
            this.pnl_txtPass.PerformLayout();
            this.sysPanel1.ResumeLayout(false);
            this.sysPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Credential;
        private System.Windows.Forms.Panel pnl_Footer;
        private System.Windows.Forms.Button btn_Login;
        private System.Windows.Forms.TableLayoutPanel tlp_userCredential;
        private System.Windows.Forms.Panel pnl_userNamelbl;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Panel pnl_passlbl;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel pnl_txtUserName;
        private System.Windows.Forms.TextBox txt_AdminID;
        private System.Windows.Forms.Panel pnl_txtPass;
        private System.Windows.Forms.TextBox txt_AdminPass;
        private System.Windows.Forms.Button btn_Cancel;
        internal System.Windows.Forms.Label lbl_Header;
        private SysFramework.Tools.SysPanel.SysPanel sysPanel1;
        internal System.Windows.Forms.LinkLabel linkLabel1;
    }
}
