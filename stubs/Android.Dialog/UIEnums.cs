// Replaces the Android.Dialog element library: the iOS-named enums its elements and the app's rows use.
namespace Android.Dialog
{
	/// <summary>What a row shows at its right edge.</summary>
	public enum UITableViewCellAccessory
	{
		None,
		DisclosureIndicator
	}

	/// <summary>The keyboard an entry row asks for.</summary>
	public enum UIKeyboardType
	{
		Default,
		ASCIICapable,
		EmailAddress
	}

	/// <summary>The label of the keyboard's return key on an entry row.</summary>
	public enum UIReturnKeyType
	{
		Default,
		Search
	}
}

/// <summary>
/// Alignment of a text column. It lives in the global namespace because SectionHeaderFooter.cs
/// uses it without importing Android.Dialog, while TimesheetReport.cs uses it outside any element.
/// </summary>
public enum UITextAlignment
{
	Left,
	Center,
	Right
}
