namespace WizardBaseUIComponent.Classes
{
    /// <summary>
    /// The cloud service a sign-in is for; the name is looked up in the user-management list.
    /// </summary>
    public enum UserManagement
    {
        GDRIVE,
        ONEDRIVE
    }
}
