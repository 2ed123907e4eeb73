namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Base of every item a reader raises; the manager switches on the full type name of the
    /// derived class, so those names must not change.
    /// </summary>
    public class GenericMessageItem
    {
        public long Size;
    }
}
