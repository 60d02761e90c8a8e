// IdeaControl's member in the form MainControl calls, handing on to ResetColumn.
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class IdeaControl
    {
        /// <summary>MainControl's re-fill after the column settings change.</summary>
        public void RefreshColumn() => ResetColumn();
    }
}
