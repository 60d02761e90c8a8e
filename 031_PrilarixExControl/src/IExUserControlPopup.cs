/*
 * Popup content that is initialized with its window, yields a result, and closes with a dialog
 * result.
 */
using Prilarix.ExControl.Models;
using Prilarix.Control;
namespace Prilarix.ExControl
{
	public interface IExUserControlPopup
	{
		void Initialize(JwWindowPopup windowPopup);
		IExResult ResultFilter();
		void Close(bool dialogResult);
	}
}
