namespace SysFramework.Tools
{
    /// <summary>
    /// The icon of an alert; Warning is another name for WARNING and Info for SQLWIZ_INFO.
    /// </summary>
    public enum IconType
    {
        SQLWIZ_INFO,
        WARNING,
        Error,
        Warning = WARNING,
        Info = SQLWIZ_INFO
    }
}
