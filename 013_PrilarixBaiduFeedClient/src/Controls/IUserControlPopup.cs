/*
 * Popup content contract: it takes a JwWindowPopup, yields an IResult and closes with a dialog
 * flag.
 */
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls;

public interface IUserControlPopup
{
	void Initialize(JwWindowPopup windowPopup);

	IResult ResultFilter();

	void Close(bool dialogResult);
}
