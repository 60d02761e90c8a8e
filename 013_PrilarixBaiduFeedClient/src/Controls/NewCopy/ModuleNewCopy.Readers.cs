/*
 * Reads plans, groups, ideas, videos and site pages for the source account from the database
 * chosen by DBKeyHelper, and passes material images and videos through the smart-crop helpers for
 * the source and target account pair. GetPlanReader and GetIdeaReader also keep the reader they
 * return in iQ3HmB1Lyap. Loading, SetLoadingContent and ButtonLoading marshal their UI work
 * through InvokeHelper. EnableSubmit walks allCopyItems from successfully created plans down to
 * their groups, ideas and keywords, picks the first matching item, and uses that together with
 * IsFinish to set the submit (export) button's title and enabled state.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Common;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using static Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper;
using System.Data.Common;
using System.Windows.Media.TextFormatting;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3.Baidufeed;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Looks up the Url of the video whose VideoId equals aVideoId converted to a long, in the
        /// table DBKeyHelper picks for the source account. It returns null when no row matches, and
        /// otherwise hands the URL string to SmartCropVideo with the source and target account ids.
        /// </summary>
        VideoSimpleInfo GetVideo(string aVideoId)
        {
            var t = BaiduFeed.Video.Select(BaiduFeed.Video.Url);
            t.WhereBuilder = BaiduFeed.Video.VideoId == Prilarix.Common.MyConvert.ToLong(aVideoId);
            // ExecuteScalar yields a single value, so a null result is the no-match case handled
            // below.
            object dt = t.ExecuteScalar(DBKeyHelper.GetTableIndex(EDBs.DBBaiduFeed, mSourceAccountId));

            if (dt == null)
            {
                return null;
            }
            else
            {
                return Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.SmartCropVideo(mSourceAccountId, mTargetAccountId, dt.ToString(), null);
            }
        }

        /// <summary>
        /// Builds a new Elements rather than editing the input. Each picture or video array that is
        /// non-null and has at least one entry is mapped item by item through GetImage with
        /// materialstyle. Null or empty arrays leave the matching property unset. When the material
        /// has no Elements at all, the result is null.
        /// </summary>
        SDK.Baidu.Feed.Model.Elements GetElements(SDK.Baidu.Feed.Model.Material aMaterialInfo, int materialstyle)
        {
            if (aMaterialInfo.Elements == null) return null;
            var Elements = new SDK.Baidu.Feed.Model.Elements();
            if (aMaterialInfo.Elements.SinglePic != null && aMaterialInfo.Elements.SinglePic.Length >= 1)
            {
                Elements.SinglePic = aMaterialInfo.Elements.SinglePic.Select(a => GetImage(a, materialstyle)).ToArray();
            }
            if (aMaterialInfo.Elements.LargePic != null && aMaterialInfo.Elements.LargePic.Length >= 1)
            {
                Elements.LargePic = aMaterialInfo.Elements.LargePic.Select(a => GetImage(a, materialstyle)).ToArray();
            }
            if (aMaterialInfo.Elements.Package3Pic != null && aMaterialInfo.Elements.Package3Pic.Length >= 1)
            {
                Elements.Package3Pic = aMaterialInfo.Elements.Package3Pic.Select(a => GetImage(a, materialstyle)).ToArray();
            }
            // Video arrays are mapped with GetImage, so they go through SmartCropImage with the
            // material style, not through SmartCropVideo.
            if (aMaterialInfo.Elements.HorizontalVideos != null && aMaterialInfo.Elements.HorizontalVideos.Length >= 1)
            {
                Elements.HorizontalVideos = aMaterialInfo.Elements.HorizontalVideos.Select(a => GetImage(a, materialstyle)).ToArray();
            }
            if (aMaterialInfo.Elements.VerticalVideos != null && aMaterialInfo.Elements.VerticalVideos.Length >= 1)
            {
                Elements.VerticalVideos = aMaterialInfo.Elements.VerticalVideos.Select(a => GetImage(a, materialstyle)).ToArray();
            }
            // Titles are converted with TransTitle. If that gives null or an empty array, a fixed
            // one-entry default title is used, so a returned Elements always has at least one
            // title.
            Elements.Titles = aMaterialInfo.Elements.Titles.TransTitle();
            if (Elements.Titles == null || Elements.Titles.Length == 0)
            {
                Elements.Titles = new string[] { "查看更多 提交转化为您找房子" };
            }

            return Elements;
        }

        /// <summary>
        /// Rewrites each item's Image in place through GetImage, then copies those same objects
        /// into a new array, so the caller's items change as well. A null input returns null and an
        /// empty input returns an empty array.
        /// </summary>
        SDK.Baidu.Feed.Model.PictureInfo[] GetPictureInfos(SDK.Baidu.Feed.Model.PictureInfo[] aMaterialInfo, int materialstyle)
        {
            if (aMaterialInfo == null) return null;
            List<SDK.Baidu.Feed.Model.PictureInfo> lst = new List<SDK.Baidu.Feed.Model.PictureInfo> { };
            foreach (var item in aMaterialInfo)
            {
                item.Image = GetImage(item.Image, materialstyle);
                lst.Add(item);
            }
            return lst.ToArray();
        }

        /// <summary>
        /// A null or empty image returns null without calling the cropper. Otherwise the
        /// SmartCropImage result for this account pair and style is cast to string.
        /// </summary>
        public string GetImage(string image, int materialstyle)
        {
            if (string.IsNullOrEmpty(image)) return null;

            return (string)Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.SmartCropImage(mSourceAccountId, mTargetAccountId, image, materialstyle, null);
        }

        /// <summary>
        /// Joins IdeaList to Idea on IdeaId and keeps only rows whose IdeaId is among aIdeas;
        /// Select is given an empty column list. The reader is returned without being read here.
        /// </summary>
        public DataReader GetIdeaReaderByIds(List<long> aIdeas)
        {
            var t = BaiduFeed.IdeaList.Select(new SqlColumn[] { });
            t.InnerJoin(BaiduFeed.Idea, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
            t.WhereBuilder = BaiduFeed.IdeaList.IdeaId == aIdeas.ToArray();
            return t.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// Reads Plan joined to PlanList on PlanId, limited to the ids in aSourcePlan. The same
        /// reader is also kept in iQ3HmB1Lyap before it is returned.
        /// </summary>
        public DataReader GetPlanReader(List<long> aSourcePlan)
        {
            var t = BaiduFeed.Plan.Select(new SqlColumn[] { });
            t.WhereBuilder = BaiduFeed.Plan.PlanId == aSourcePlan.ToArray();
            t.InnerJoin(BaiduFeed.Plan, BaiduFeed.PlanList, new ColumnPair(BaiduFeed.Plan.PlanId, BaiduFeed.PlanList.PlanId));
            var dr = t.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
            iQ3HmB1Lyap = dr;
            return dr;
            
        }

        /// <summary>
        /// The filter compares GroupList.PlanId with the argument, so every group under that plan
        /// id is returned. The left join to GroupTargeting keeps groups that have no targeting row,
        /// with those columns empty.
        /// </summary>
        public DataReader GetGroupReader(long aSourceGroup)
        {
            var t = BaiduFeed.Group.Select(new SqlColumn[] { });
            t.WhereBuilder = BaiduFeed.GroupList.PlanId == aSourceGroup;
            t.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.Group.GroupId));
            t.LeftJoin(BaiduFeed.GroupList, BaiduFeed.GroupTargeting, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupTargeting.GroupId));


            return t.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
        }

        /// <summary>
        /// Reads the listed IdeaList and Idea columns for rows whose IdeaList.PlanId equals the
        /// argument. The reader is also kept in iQ3HmB1Lyap.
        /// </summary>
        public DataReader GetIdeaReader(long aSourceIdea)
        {
            SqlColumn[] select = new SqlColumn[] { BaiduFeed.IdeaList.IdeaId , BaiduFeed.IdeaList.Name, BaiduFeed.Idea.MaterialStyle,
                BaiduFeed.Idea.Pause, BaiduFeed.Idea.Material , BaiduFeed.Idea.IdeaType, BaiduFeed.Idea.ShowMt};
            var t = BaiduFeed.IdeaList.Select(select);
            t.WhereBuilder = BaiduFeed.IdeaList.PlanId == aSourceIdea;
            var dr = t.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
            iQ3HmB1Lyap = dr;
            return dr;
        }

        public DataReader GetGroupBribevikSiteReader(string url)
        {
            SqlColumn[] select = new SqlColumn[]
           {
                BaiduFeed.BribevikSite.PageId  , BaiduFeed.BribevikSite.PageName, BaiduFeed.BribevikSite.SiteId , BaiduFeed.BribevikSite.SiteName , BaiduFeed.BribevikSite.OnlineUrl  ,
                BaiduFeed.BribevikSite.XcxAppKey, BaiduFeed.BribevikSite.XcxPagePath, BaiduFeed.BribevikSite.ShowType , BaiduFeed.BribevikSite.TransTypes
           };

            // No filter is applied, so every BribevikSite row is read.
            var t = BaiduFeed.BribevikSite.Select(select);
            var dr = t.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId));
            return dr;
        }

        /// <summary>
        /// Runs on the UI thread through InvokeHelper.Invoke. True shows the indicator and starts
        /// it spinning; false only collapses it.
        /// </summary>
        private void Loading(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                if (aValue)
                {
                    JwImage_Loading.Visibility = Visibility.Visible;
                    JwImage_Loading.IsSpinning = aValue;
                }
                else
                {
                    JwImage_Loading.Visibility = Visibility.Collapsed;
                }
            });
        }
        /// <summary>
        /// 加载文案的进度条
        /// </summary>
        public void SetLoadingContent(double allCount, int curcount)
        {


            // Percentage worked example: curcount 3 of allCount 8 gives 37.50%, while 8 of 8 or
            // more is capped at 99.00%. When allCount is zero or negative the string stays empty,
            // which avoids dividing by zero.
            var strProgressValue = string.Empty;
            if (allCount > 0)
            {
                double v = (curcount * 1.0) / allCount * 100;
                if (v >= 100.0)
                {
                    v = 99.0;
                }
                strProgressValue = v.ToString("F2") + "%";
            }
            // Queued with BeginInvoke against JwImage_Loading, so this returns before the UI work
            // runs.
            InvokeHelper.BeginInvoke(() =>
            {
            }, JwImage_Loading);
        }
        /// <summary>
        /// 禁用导出按钮直到推广完成！
        /// </summary>
        public void ButtonLoading(bool isLoading)
        {
            // The enabled state depends only on isLoading. For the title, IsFinish wins over the
            // loading text: finished gives the completed title whether or not loading is true.
            var isEnabled = !isLoading;
            var title = "导出文案";
            if (isLoading)
            {
                title = "导出中";
            }
            if (this.IsFinish)
            {
                title = "导出文案(已完成推广)";
            }

            // Before the button changes, every item whose IsEnabled is set has SelectedEnable
            // cleared. This runs on the calling thread; only SetButton goes through InvokeHelper.
            allCopyItems.FindAll(a => a.IsEnabled).ToList().ForEach(a => { a.SelectedEnable = false; });
            InvokeHelper.Invoke(() =>
            {

                SetButton(ButtonType.Submit, Visibility.Visible, title, null, isEnabled);


            });
        }
        public void EnableSubmit()
        {
            // Starts from the items whose PublishStatus is CreatePlanSuccess; every later
            // collection is derived from these plans.
            var plans = allCopyItems.FindAll(a => a.PublishStatus == ENewCopyPublishStatus.CreatePlanSuccess).ToList();
            List<NewCopyDataItem> allgroups = new List<NewCopyDataItem>() { };
            foreach (var plan in plans)
            {
                // Groups are the items whose GroupData.PlanId equals a plan's PlanData.PlanId.
                // Items or plans without the needed data are skipped, and a group matching several
                // plans is added once per plan.
                var lst = allCopyItems.FindAll(a =>
                {
                    if (plan != null && plan.PlanData != null && a != null && a.GroupData != null)
                    {
                        return a.GroupData.PlanId == plan.PlanData.PlanId;
                    }
                    return false;
                });
                allgroups.AddRange(lst);
            }

            List<NewCopyDataItem> allidea = new List<NewCopyDataItem>() { };
            foreach (var group in allgroups)
            {
                // Ideas are the items whose own Id equals a collected group's GroupData.Id.
                var lst = allCopyItems.FindAll(a =>
                {
                    if (group != null && group.GroupData != null)
                    {
                        return group.GroupData.Id == a.Id;
                    }
                    return false;
                }).ToList();
                allidea.AddRange(lst);
            }


            List<NewCopyDataItem> allKeywords = new List<NewCopyDataItem>() { };
            foreach (var plan in plans)
            {
                var lst = allCopyItems.FindAll(a =>
                {
                    if (plan != null && a.KeywordsData != null && plan.PlanData != null)
                    {
                        // A keyword item is taken when its KeywordsData.Id equals the plan's
                        // PlanData.GroupId, or when that plan's status is NotLaunched.
                        return a.KeywordsData.Id == plan.PlanData.GroupId || plan.PublishStatus == ENewCopyPublishStatus.NotLaunched;
                    }
                    return false;
                });
                allKeywords.AddRange(lst);
            }

            NewCopyDataItem submiditem = null;

            if (submiditem == null)
            {
                // The search runs in a fixed order: plans, then groups, then ideas, then keywords.
                // At each stage the first item in allCopyItems whose Id equals PlanData.Id,
                // GroupData.Id, IdeaData.KeywordId or KeywordsData.KeywordId ends the search.
                // Later stages run only while nothing has been found.
                foreach (var plan in plans)
                {
                    var find = allCopyItems.Find(a =>
                    {
                        if (plan.PlanData != null)
                        {
                            return a.Id == plan.PlanData.Id;
                        }
                        return false;
                    });
                    if (find != null)
                    {
                        submiditem = find;
                        break;
                    }
                }
            }

            if (submiditem == null)
            {
                foreach (var group in allgroups)
                {
                    var find = allCopyItems.Find(a =>
                    {
                        if (group.GroupData != null)
                        {
                            return a.Id == group.GroupData.Id;
                        }
                        return false;
                    });
                    if (find != null)
                    {
                        submiditem = find;
                        break;
                    }
                }
            }
            if (submiditem == null)
            {
                foreach (var idea in allidea)
                {

                    var find = allCopyItems.Find(a =>
                    {
                        if (idea != null && idea.IdeaData != null)
                        {
                            return a.Id == (idea).IdeaData.KeywordId;
                        }
                        return false;
                    });
                    if (find != null)
                    {
                        submiditem = find;
                        break;
                    }
                }

            }

            if (submiditem == null)
            {
                foreach (var keyword in allKeywords)
                {

                    var find = allCopyItems.Find(a =>
                    {
                        if (keyword != null && keyword.KeywordsData != null)
                        {
                            return a.Id == (keyword.KeywordsData).KeywordId;
                        }
                        return false;
                    });
                    if (find != null)
                    {
                        submiditem = find;
                        break;
                    }
                }

            }


            // Collects Success or Ignore items whose GroupData.PlanId matches a plan, or every
            // such item when the plan is NotLaunched.
            List<NewCopyDataItem> lstIdea = new List<NewCopyDataItem>() { };
            foreach (var plan in plans)
            {
                var is_has_group_list = allCopyItems.FindAll(a =>
                {
                    if ((ENewCopyPublishStatus.Success == a.PublishStatus || ENewCopyPublishStatus.Ignore == a.PublishStatus))
                    {
                        if (plan != null && plan.PlanData != null && a != null && a.GroupData != null)
                        {
                            return a.GroupData.PlanId == plan.PlanData.PlanId || plan.PublishStatus == ENewCopyPublishStatus.NotLaunched;
                        }
                    }
                    return false;
                });

                lstIdea.AddRange(is_has_group_list);

            }

            foreach (var t in lstIdea)
            {
                if (t.PublishStatus == ENewCopyPublishStatus.Success || t.PublishStatus == ENewCopyPublishStatus.Ignore)
                {

                }
                else
                {
                    break;
                }
            }
            // Final button state: when finished and nothing was found, the button is enabled with
            // the completed title. When an item was found, the button is disabled with the plain
            // title, and this replaces the finished setting because it is applied later. When it
            // is neither finished nor found, the button is enabled with the plain title.
            if (IsFinish == true)
            {
                SetButton(ButtonType.Submit, Visibility.Visible, "导出文案(已完成推广)", null, IsEnabled: true);
            }


            if (submiditem != null)
            {
                SetButton(ButtonType.Submit, Visibility.Visible, "导出文案", null, IsEnabled: false);

            }
            else
            {
                if (IsFinish == false)
                {
                    SetButton(ButtonType.Submit, Visibility.Visible, "导出文案", null, IsEnabled: true);
                }

            }


        }
    }
}
