/*
 * A control that exposes its ImageItem through a read-only property.
 */
namespace Prilarix.Baidu.Feed.Client.Controls;

public interface IImageControl
{
	ImageItem ImageItem { get; }
}
