using WizardBaseUIComponent.Model;

namespace WizardBaseUIComponent.Classes
{
    /// <summary>
    /// Values the wizard's steps share: the product's name and version, the reader the wizard
    /// runs for, and the settings of the cloud steps. The secret values are placeholders that a
    /// build for a real cloud account replaces.
    /// </summary>
    public static class Common
    {
        public static string ProductName { get; set; }
        public static string ProductVersion { get; set; }
        public static Reader ReaderType { get; set; }

        #region Cloud settings
        public static string ClientID = "<OAUTH_CLIENT_ID>";
        public static string ClientSecret = "<OAUTH_CLIENT_SECRET>";
        public static string P12KeyString = "<P12_KEY_BASE64>";
        public static string P12Password = "<P12_PASSWORD>";
        public static string SERVICE_CLIENT_ID = "<SERVICE_CLIENT_ID>";
        public static string AppName = "PrinoVex Google Drive Migration";

        /// <summary>
        /// The header a user-list CSV must have, exactly: these two names, comma separated.
        /// </summary>
        public static string CSVFirstColumnName = "SourceUser";
        public static string CSVSecondColumnName = "DestinationUser";

        public static string GoogleDriveLinkText = "Add admin scopes";
        public static string GDriveHeaderText = "Google Drive Credential ";
        public static string OneDrivelinkText = "How to apply impersonation";
        public static string OneDriveHeaderText = "OneDrive Credential ";
        #endregion
    }
}
