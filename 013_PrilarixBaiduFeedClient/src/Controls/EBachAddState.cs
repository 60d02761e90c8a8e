namespace Prilarix.Baidu.Feed.Client.Controls;

/// <summary>
/// This differs from the enum of the same name in SmartCreate by the extra Loading state. The two
/// cannot be cast safely past PublishedErro.
/// </summary>
public enum EBachAddState
{
	None,
	Published,
	LocalErro,
	PublishedErro,
	Loading,
	// The name 013 MFastAdd gives an uploaded row: the same state as Published.
	Added = Published
}
