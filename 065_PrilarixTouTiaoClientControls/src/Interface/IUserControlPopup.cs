/*
 * Popup content is bound to a window, reports an IResult, and closes with a dialog result.
 */
using Prilarix.Control;

namespace Prilarix.TouTiao.Client.Controls.Interface
{
    public interface IUserControlPopup
    {
        void Initialize(JwWindowPopup windowPopup);

        IResult ResultFilter();

        void Close(bool dialogResult);
    }
}
