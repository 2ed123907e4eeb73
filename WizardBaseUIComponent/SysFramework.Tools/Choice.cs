namespace SysFramework.Tools
{
    /// <summary>
    /// The buttons of an alert; YesNo is another name for YESNO.
    /// </summary>
    public enum Choice
    {
        OK,
        YESNO,
        YesNo = YESNO
    }
}
