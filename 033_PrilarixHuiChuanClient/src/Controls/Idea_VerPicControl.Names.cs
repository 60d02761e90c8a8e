// The names Idea_VerPicControl gives its tracking path.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class Idea_VerPicControl
    {
        // TrackingManager.ClickAsync(..., AppTrackingCode): the page its clicks are tracked under; value chosen (the code shows
        // none): the screen's own name.
        private const string AppTrackingCode = nameof(Idea_VerPicControl);
    }
}
