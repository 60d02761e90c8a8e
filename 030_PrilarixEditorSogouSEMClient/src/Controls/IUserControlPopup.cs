/*
 * Content shown inside a JwWindowPopup: it receives that window, reports an IResult, and closes
 * with a dialog result.
 */
using Prilarix.Control;
using System.Runtime.Remoting.Channels;
using System.Windows.Media.TextFormatting;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public interface IUserControlPopup
    {
        void Initialize(JwWindowPopup windowPopup);

        IResult ResultFilter();

        void Close(bool dialogResult);
    }
}
