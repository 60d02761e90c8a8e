/*
 * Holds one ad idea's title, two description lines, desktop, mobile and mini-program URLs, pause
 * state, local status, and its account, plan and group ids.
 */
namespace Prilarix.Editor.SogouSEM.Model;

using Prilarix.Editor.SogouSEM.Common;

public class MIdea
{
    public string IdeaTitle { get; set; }

    public string Desc1 { get; set; }
    public string Desc2 { get; set; }

    public string VisitUrl { get; set; }
    public string ShowUrl { get; set; }
    public EPause Pause { get; set; }
    public long PlanId { get; set; }
    public long GroupId { get; set; }
    public string MiniProgramUrl { get; set; }
    public long AccId { get; set; }

    public string LocalStatus { get; set; }
    public string MobileVisitUrl { get; set; }
    public string MobileShowUrl { get; set; }

    /// <summary>
    /// Returns a new MIdea carrying every property except LocalStatus, which stays null, so setting
    /// a value on the copy leaves this instance unchanged.
    /// </summary>
    public MIdea Copy()
    {
        MIdea vTarget = new MIdea()
        {
            AccId = AccId,
            IdeaTitle = IdeaTitle,
            Desc1 = Desc1,
            Desc2 = Desc2,
            Pause = Pause,
            PlanId = PlanId,
            GroupId = GroupId,
            VisitUrl = VisitUrl,
            ShowUrl = ShowUrl,
            MobileVisitUrl = MobileVisitUrl,
            MobileShowUrl = MobileShowUrl,
            MiniProgramUrl = MiniProgramUrl,
        };
        return vTarget;
    }
}
