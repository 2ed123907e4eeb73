using System;
using System.Windows.Forms;
using WizardBaseUIComponent.Classes;

namespace WizardBaseUIComponent.View
{
    /// <summary>
    /// Tells the Google Drive admin which scopes to grant the service account's client ID
    /// (domain-wide delegation): the scopes that the sign-in and the user listing ask for.
    /// </summary>
    public partial class scopes : Form
    {
        #region Constant Values
        internal static readonly string[] m_strScopes = new string[]
        {
            "https://www.googleapis.com/auth/admin.directory.user",
            "https://www.googleapis.com/auth/drive",
            "https://www.googleapis.com/auth/drive.metadata",
            "https://www.googleapis.com/auth/drive.appdata",
            "https://www.googleapis.com/auth/drive.file"
        };
        #endregion

        #region Constructor
        public scopes()
        {
            InitializeComponent();
            txt_ClientID.Text = Common.SERVICE_CLIENT_ID;
            txt_Scopes.Text = string.Join(",", m_strScopes);
        }
        #endregion

        #region Event Handlers
        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
