/*
 * Batch add states for smart create: None, Published, LocalErro and PublishedErro, numbered 0–3.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

public enum EBachAddState
{
	None,
	Published,
	LocalErro,
	PublishedErro
}
