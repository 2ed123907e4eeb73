/*
 * Enums naming the supported source and destination formats.
 */
namespace WizardBaseUIComponent.Model
{
	public enum Reader
	{
		OFFICE365,
		MSG,
		NSF,
		PST,
		GDRIVE
	}
}
namespace WizardBaseUIComponent.Model
{
	/// <summary>
	/// Same names as Reader, but different underlying integer values.
	/// </summary>
	public enum Writer
	{
		NSF,
		OFFICE365,
		EXCHANGE,
		PST,
		MBOX
	}
}
