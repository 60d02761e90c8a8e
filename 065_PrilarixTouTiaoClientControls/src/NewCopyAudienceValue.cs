/*
 * Turns stored copy values into display text. A list of audience entries becomes the comma-joined
 * tag names looked up for the value's AccountId. An app entry shows its name, or its download link
 * when the name is empty.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.TouTiao.Client.Common;

namespace Prilarix.TouTiao.Client.Controls
{
    public class NewCopyAudienceValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var items = Value as List<AudienceType>;
            if (items != null)
            {
                // An empty list returns a fixed label instead of an empty string, so it reads
                // differently from a missing value.
                if (items.Count == 0)
                {
                    return "不限";
                }
                var ids = new List<long>();
                foreach (var item in items)
                {
                    ids.Add(item.Audience.Value);
                }
                var names =  RetargetingTagData.GetNamesByIds(AccountId, ids);
                return string.Join(",", names.ToArray());
            }
            // Any Value that is not a List<AudienceType>, null included, shows as an empty string.
            return "";
        }
    }
    public class NewCopyAppManagementValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var item = Value as AppManagementItem;
            if (!string.IsNullOrEmpty(item.AppName))
            {
                return item.AppName; 
            }
            return item.DownloadUrl;
        }
    }
}
