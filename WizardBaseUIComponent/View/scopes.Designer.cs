namespace WizardBaseUIComponent.View
{
    partial class scopes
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

        private void InitializeComponent()
        {
            this.lbl_Info = new System.Windows.Forms.Label();
            this.lbl_ClientID = new System.Windows.Forms.Label();
            this.txt_ClientID = new System.Windows.Forms.TextBox();
            this.lbl_Scopes = new System.Windows.Forms.Label();
            this.txt_Scopes = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Info
            // 
            this.lbl_Info.Location = new System.Drawing.Point(12, 9);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(460, 30);
            this.lbl_Info.Text = "In the admin console, under domain-wide delegation, add this client ID with the scopes below (comma separated).";
            // 
            // lbl_ClientID
            // 
            this.lbl_ClientID.AutoSize = true;
            this.lbl_ClientID.Location = new System.Drawing.Point(12, 48);
            this.lbl_ClientID.Name = "lbl_ClientID";
            this.lbl_ClientID.Text = "Client ID :";
            // 
            // txt_ClientID
            // 
            this.txt_ClientID.Location = new System.Drawing.Point(100, 45);
            this.txt_ClientID.Name = "txt_ClientID";
            this.txt_ClientID.ReadOnly = true;
            this.txt_ClientID.Size = new System.Drawing.Size(372, 20);
            this.txt_ClientID.TabIndex = 0;
            // 
            // lbl_Scopes
            // 
            this.lbl_Scopes.AutoSize = true;
            this.lbl_Scopes.Location = new System.Drawing.Point(12, 78);
            this.lbl_Scopes.Name = "lbl_Scopes";
            this.lbl_Scopes.Text = "Scopes :";
            // 
            // txt_Scopes
            // 
            this.txt_Scopes.Location = new System.Drawing.Point(100, 75);
            this.txt_Scopes.Multiline = true;
            this.txt_Scopes.Name = "txt_Scopes";
            this.txt_Scopes.ReadOnly = true;
            this.txt_Scopes.Size = new System.Drawing.Size(372, 80);
            this.txt_Scopes.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(397, 165);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 27);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // scopes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 201);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.lbl_ClientID);
            this.Controls.Add(this.txt_ClientID);
            this.Controls.Add(this.lbl_Scopes);
            this.Controls.Add(this.txt_Scopes);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "scopes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Google Drive admin scopes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Label lbl_ClientID;
        private System.Windows.Forms.TextBox txt_ClientID;
        private System.Windows.Forms.Label lbl_Scopes;
        internal System.Windows.Forms.TextBox txt_Scopes;
        private System.Windows.Forms.Button btn_OK;
    }
}
