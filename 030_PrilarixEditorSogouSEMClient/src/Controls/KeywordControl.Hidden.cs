// The holders KeywordControl.Buttons reaches under hidden names, which no file held, written from its calls (as
// the plain-named handlers of PlanControl beside it): F2eBgvq0Ox0Wut4L4c.ShowNotice is the notice with a
// title that PlanControl shows as MessageTipHelper.Show; rfeWg67BMn8jntMLi3.EditorLog is the log its caught
// errors go to (the editor's log, as KeywordControl's LogHelper.Logger); eF1gNkfIgrDGqMmU0u.GVAXKhmUFR is a
// lookup of the client's hidden text table, which is not part of these sources, so it answers "#" and the
// number it was given; nothing is decoded here.
using System.Windows;
using log4net;
using Prilarix.Control;

namespace FloiIq8FKMFc6DEuZB
{
    internal static class F2eBgvq0Ox0Wut4L4c
    {
        internal static MessageBoxResult ShowNotice(string aText, string aTitle, bool aShowCancel) =>
            JwMessageBox.Show(aText, aTitle, aShowCancel);
    }
}

namespace puTnbee9a9KWkFtmbF
{
    internal static class rfeWg67BMn8jntMLi3
    {
        internal static ILog EditorLog => Prilarix.Editor.SogouSEM.LogHelper.Logger;
    }
}

namespace SddgIi0c6XpxN7suH0
{
    internal static class eF1gNkfIgrDGqMmU0u
    {
        internal static string GVAXKhmUFR(int aId) => "#" + aId;
    }
}

namespace Prilarix.Editor.SogouSEM.Client
{
    // PlanControl's and the tab screens' notice with a title; the flag asks for a Cancel beside OK.
    internal static class MessageTipHelper
    {
        internal static MessageBoxResult Show(string aText, string aTitle, bool aShowCancel) =>
            JwMessageBox.Show(aText, aTitle, aShowCancel);
    }
}
