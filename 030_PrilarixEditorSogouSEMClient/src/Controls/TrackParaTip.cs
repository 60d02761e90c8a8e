// The tip the tab screens show when a tracking parameter could not be added, which no part held for
// this client: its plainest form, a popup window the callers own and show; the sibling
// clients' trial button behind it is the permission gate, which stays closed, so it has none.
using Prilarix.Control;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class TrackParaTip : JwWindowPopup
    {
    }
}
