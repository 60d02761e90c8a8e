// VideoControl's names that no part holds, written from its calls.
// Channel: the channel whose value starts the video grid's search key (Channel.Toutiao.ToValue() + "303");
// TouTiaoMonitor: the video download queue VideoControl's download hands each chosen account to
// (TouTiaoMonitor.Instance.AddVideoTask), which no part of the TouTiao client holds. Each account's videos are
// downloaded by the built 008 Toutiao Download.DownloadVideo in a progress group of their own, keyed with the
// Toutiao URL-download prefix VideoControl watches, and added to the client's video download pool.
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.TouTiao.Client.Controls.Material.Video
{
    /// <summary>
    /// The channel the video grid's saved search is keyed by; this client names only Toutiao (its value is the
    /// member's name, as ToValue reads it when no display text is attached).
    /// </summary>
    internal enum Channel
    {
        Toutiao = 0,
    }

    internal sealed class TouTiaoMonitor
    {
        internal static TouTiaoMonitor Instance { get; } = new TouTiaoMonitor();

        internal void AddVideoTask(long accountId, string accountName)
        {
            ProgressGroup group = new ProgressGroup(accountName);
            group.Key = SDKTools.GetProgressKey(Prilarix.Common.EPlatform.Toutiao, EProgressKeyFlag.VideoDownloadUseUrl, accountId);
            QuaveNor.Toutiao.Download.DownloadVideo(accountId, group);
            Prilarix.TouTiao.AppConfig.DownMaterialVideoPool.Add(group);
        }
    }
}
