/*
 * Declares an empty public class that holds no fields or behavior.
 */
namespace WizardBaseUIComponent.Classes
{
    public class LastErrorCode
    {
    }
}
