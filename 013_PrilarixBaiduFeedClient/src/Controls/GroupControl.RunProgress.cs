/*
 * Builds the background jobs that rewrite the audience settings of the selected groups. The
 * selected group ids are cut into batches by the platform's update quantity limit, and each batch
 * becomes one Progress item. When started, a job converts each group's stored audience, sets its
 * keywords and interests from the class's `value` and `keyend` members, and sends the whole batch
 * through one FeedGroup.Edit call. Any failures reported by that call are written to the job's
 * log.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using FeedGroup = QuaveNor.Baidu.Feed.Group;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        List<IProgress> run_progress(SelectedIndex<long> item)
        {
            // The limit is looked up for audience updates on the selected platform, and
            // SplitByCount uses it to batch the keys.
            int count = OperManager.GetQuantityLimit(item.plat, EMaterialType.audience, EOperationType.update);

            var nc = item.keys.SplitByCount(count);
            var pList = new List<IProgress>();
            foreach (var idList in nc)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                // The function runs only when the progress is started. Because foreach gives each
                // iteration its own idList, each job edits only its own batch.
                sp.StartRunFunction = (p, parent) =>
                {
                    var ret = FeedGroup.Edit(item.accId, idList.Select(x =>
                    {
                        var audience = Controls.Group.AudienceTypeHelper.ConvertAudienceType((int)EPlatform.百度, item.accId, x).Audience;
                        // If neither interest ids nor keywords were entered, both lists are
                        // cleared and KeywordsExtend is set to 1.
                        if (string.IsNullOrEmpty(value.InterIDs) && string.IsNullOrEmpty(value.KeyWords))
                        {
                            audience.Keywords = new string[0];
                            audience.NewInterests = new string[0];
                            audience.KeywordsExtend = 1;
                        }
                        else
                        {
                            string[] interIds = value.InterIDs.Split(',');
                            string[] keyWords = value.KeyWords.Split(',');
                            audience.NewInterests = interIds;
                            var group = BGroup.GetGroups((int)EPlatform.百度, item.accId, x, new SqlColumn[] { (SqlColumn)MaterialAudience.Crowd, (SqlColumn)MaterialAudience.Eldscrowds });
                            string[] crowds = MyJson.Deserialize<string[]>((string)group[MaterialAudience.Crowd]);
                            string[] eldsCrowds = MyJson.Deserialize<string[]>((string)group[MaterialAudience.Eldscrowds]);
                            // Keywords and interests are applied only when the group has no crowd
                            // data in either column; otherwise both lists are cleared. Splitting
                            // an empty string yields [""], so the first-element check turns it
                            // into an empty array. For example, InterIDs "" with KeyWords "a,b"
                            // gives Keywords ["a","b"] and no interests.
                            if (crowds == null && eldsCrowds == null)
                            {
                                audience.Keywords = keyWords[0] != string.Empty ? keyWords : new string[0];
                                audience.NewInterests = interIds[0] != string.Empty ? interIds : new string[0];
                            }
                            else
                            {
                                audience.Keywords = new string[0];
                                audience.NewInterests = new string[0];
                            }
                            audience.KeywordsExtend = keyWords == null ? 1 : keyend;
                        }
                        return new GroupEdit
                        {
                            Audience = audience,
                            GroupId = x,
                        };
                    }).ToArray());
                    if (ret.Status != EStatus.成功)
                    {
                        // Each log row holds the platform description, account, group id (resolved
                        // from the batch through GetItem), error code and message.
                        foreach (var fail in ret.Fails)
                        {
                            sp.WriteLog(new string[] {
                                EnumExtensions.ToDesc(EPlatform.百度),
                                item.accId.ToString(),
                                fail.GetItem(idList).ToString(),
                                fail.Code.ToString(),
                                fail.Message
                            });
                        }
                    }
                    // The job reports 成功 even when some edits failed, so failures are visible only
                    // in the log.
                    return ProgressState.成功;
                };
                pList.Add(sp);
            }
            return pList;
        }
    }
}
