namespace WizardBaseUIComponent.IView
{
    /// <summary>
    /// A wizard step that ViewManager can hand to the main form.
    /// </summary>
    public interface IView
    {
    }
}
