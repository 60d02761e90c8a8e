// The URL work of a tracking parameter that BCrownStyle.AddParameter asks of it, written from that caller.
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using System;

namespace Prilarix.Editor.SogouSEM.Model
{
    public partial class MUrlParam
    {
        /// <summary>
        /// With type 0 (the monitoring URL) the tracking parameter (DefaultValueConfig) goes on the PC and the mobile
        /// URL, after the domain (position 0) or with the URL's own parameters (position 1), as the crown pieces'
        /// AddLocalStatus puts it; a URL that cannot take it stays as it is. The jump-template ids are not read.
        /// </summary>
        public void GetUrlParam(ref string pcUrl, ref string mobileUrl, long pcTemplateId, long mobileTemplateId)
        {
            if (Type == null || !Type.Contains(0)) return;
            pcUrl = AddPara(pcUrl, DefaultValueConfig.mPCPara);
            mobileUrl = AddPara(mobileUrl, DefaultValueConfig.mMPara);
        }

        /// <summary> An empty display URL takes its URL's host, else the account's allowed default domain. </summary>
        public void GetDispalyUrl(ref string pcDisplayUrl, ref string mobileDisplayUrl, string pcUrl, string mobileUrl, string defaultUrl, string mobileDefaultUrl)
        {
            if (string.IsNullOrWhiteSpace(pcDisplayUrl)) pcDisplayUrl = HostOf(pcUrl) ?? defaultUrl;
            if (string.IsNullOrWhiteSpace(mobileDisplayUrl)) mobileDisplayUrl = HostOf(mobileUrl) ?? mobileDefaultUrl;
        }

        private string AddPara(string url, string para)
        {
            if (string.IsNullOrEmpty(url)) return url;
            var result = Position == 1 ? TrackURLSplit.GetNewUrlWithPara(url, para) : TrackURLSplit.GetNewUrl(url, para);
            return result != null && result.Result ? result.NewValue : url;
        }

        private static string HostOf(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return null;
            return Uri.TryCreate(url.Contains("://") ? url : "http://" + url, UriKind.Absolute, out var uri) ? uri.Host : null;
        }
    }
}
