// The forms FeedIdeaControl calls on its seven style screens, handing on to what each screen already does.
namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class Idea_BigPicControl
    {
        // FeedIdeaControl.RefreshCommon: reload the created screen's grid.
        internal void RefreshCommon() => RefreshData();
    }

    public partial class Idea_SmallPicControl
    {
        internal void RefreshCommon() => RefreshData();

        // mLog.Error: the screen's name for the client's log.
        private static readonly Prilarix.HuiChuan.Client.LogHelper.LogInstance mLog = new Prilarix.HuiChuan.Client.LogHelper.LogInstance();
    }

    public partial class Idea_VerPicControl
    {
        internal void RefreshCommon() => RefreshData();
    }

    public partial class Idea_ThreePicControl
    {
        internal void RefreshCommon() => RefreshData();
    }

    public partial class Idea_HorVideoControl
    {
        internal void RefreshCommon() => RefreshData();

        // FeedIdeaControl's edit-area set-up: the video material area only.
        internal void ChangeData() => ShowVideoMaterial();
    }

    public partial class Idea_VerVideoControl
    {
        internal void RefreshCommon() => RefreshData();

        internal void GoEditArea() => SetIdeaEditPutVisbilePrTarget();
    }

    public partial class Idea_TopViewVerVideoControl
    {
        internal void RefreshCommon() => RefreshData();

        internal void ChangeEditAreaData() => isShow();
    }

    public partial class FeedIdeaControl
    {
        // MainControl.ReloadAllColumns, after the column setup changed: the screen's column set again.
        internal void RefreshColumns() => InitColumn();
    }
}
