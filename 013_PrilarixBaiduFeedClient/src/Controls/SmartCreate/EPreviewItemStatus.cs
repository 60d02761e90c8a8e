/*
 * Preview item states with the same names and numbers as this namespace's EBachAddState.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

public enum EPreviewItemStatus
{
	None,
	Published,
	LocalErro,
	PublishedErro
}
