/*
 * Bulk edit and grid setup for a data grid of ad groups: it declares the grid's columns, the
 * search filter fields, the copy-attribute settings and the right-click bulk operations.
 * UpdateItemEditPriceEx, UpdateStatus and UpdateEditTarget share one pattern. Each returns a
 * function that takes the selected account and group ids, splits the ids into batches using the
 * platform's edit quantity limit, and returns one Progress per batch. Each Progress sends its
 * batch to BaiduGroup.Edit only when it runs. Failures from the platform are written to that
 * Progress's log rather than thrown, and every batch reports ProgressState.Success.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BaiduGroup = QuaveNor.Baidu.Feed.Group;
using GroupEdit = QuaveNor.Model.GroupBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// The base class reaches the tree, the search filter and the grid defined in the XAML
        /// through these three overrides.
        /// </summary>
        protected override JwTreeControl2 TreeControl => TreeControl1;
        protected override JArraySearchFilter ArraySearchFilter => ArraySearchFilter1;
        protected override MDataGrid DataGrid => dgdGroup;
        /// <summary>
        /// A new column array is built on every read. Every column except the group name is a
        /// one-way, read-only binding to an MGroup property.
        /// </summary>
        protected override MListItem[] ItemsResource
        {
            get
            {
                // The resource "dtgName" must exist and be a DataGridTemplateColumn. Otherwise the
                // as-cast yields null and reading CellTemplate throws. Only its cell template is
                // reused, for the editable "Group Name" column.
                var dataTemplate = (this.Resources["dtgName"] as DataGridTemplateColumn).CellTemplate;
                return new MListItem[] {
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.GroupId)){ Mode=BindingMode.OneWay }, Description="Ad Group Id",
                         IsReadOnly=true },
                    new MTemplateColumn{ Width=200,CellTemplate=dataTemplate, Description="Group Name" },
                    new MTextColumn{ Width=120,Binding=new Binding(nameof(MGroup.PlanId)), Description="Plan Id",IsReadOnly=true },
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.PlanName)), Description="Plan Name",IsReadOnly=true },
                    new MDateTimeColumn{ Width=150,Binding=new Binding(nameof(MGroup.AddTime)), Description="Created Date",IsReadOnly=true },
                    new MDateTimeColumn{ Width=150,Binding=new Binding(nameof(MGroup.UpdateTime)), Description="Last Modified Date",
                         IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.OptStatus)), Description="Effective Status",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.SystemStatus)), Description="System Status(Show Status)",
                         IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.Bid)), Description="Search Network Offer",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.Bidtype)), Description="Pricing Type",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.xbid)), Description="Bid Targertting Profit",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.fbid)), Description="Find Network Offer",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.Region)), Description="Region Area List",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.Gender)), Description="Gender Area List",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.Os)), Description="OS Area List",IsReadOnly=true },
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.InterestTag)), Description="Interest List",IsReadOnly=true },
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.Keyword)), Description="Keyword List",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.UseGlobalCrowdSwitch)),
                         Description="Whether to use the account amplification package to turn on the switch",IsReadOnly=true },
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.PredictCtr)), Description="Search for estimating the number of media network clicks",
                         IsReadOnly=true },
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.PredictFeedCtr)), Description="Discover network estimated media network clicks",
                         IsReadOnly=true },
                    new MTextColumn{ Width=200,Binding=new Binding(nameof(MGroup.CrowdId)), Description="Audience Band ID",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.PayMode)), Description="Bid Type",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.OcpcBid)), Description="OCPC Optimize the target conversion cost",
                         IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.DeepOcpcBid)), Description="DeepOCPC Optimized target conversion cost",
                         IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.DailySearchCost)), Description="Search for media network Cost",
                         IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.DailyFeedCost)), Description="Daily Budget of Discovery Network Media Cost",
                         IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.OcpcTransFeedType)),
                         Description="Discover the conversion target that the Internet media finds",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.AgeList)), Description="Age range list",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.AgeMin)), Description="Minimum age",IsReadOnly=true },
                    new MTextColumn{ Width=100,Binding=new Binding(nameof(MGroup.AgeMax)),Description="Maximum Age",IsReadOnly=true },
                    new MTextColumn{ Width=100, Binding=new Binding(nameof(MGroup.Pause)), Description="Pause",IsReadOnly=true },
                    new MTextColumn{ Width=100, Binding=new Binding(nameof(MGroup.LandingType)), Description="Jumps Track",IsReadOnly=true },
                    new MTextColumn{ Width=100, Binding=new Binding(nameof(MGroup.IsSeedCrowd)), Description="Whether it is associated with the seed audience",IsReadOnly=true },
                    new MTextColumn{ Width=200, Binding=new Binding(nameof(MGroup.SeedCrowdIds)), Description="Associated Seed Audience ID",IsReadOnly=true },
                };
            }
        }
        /// <summary>
        /// Three column widths, in order, for the account part of the tree or grid, as consumed by
        /// the base class.
        /// </summary>
        protected override int[] AccountWidths
        {
            get { return new int[] { 150, 80, 150 }; }
        } 

        /// <summary>
        /// InitializeComponent must run before any override that reads named elements or Resources,
        /// such as ItemsResource or TreeControl.
        /// </summary>
        public GroupControl(V3WindowBase window)
            : base(window)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each AddBinding call registers a filter key, a lookup bound to the matching MGroup
        /// property through Tagger, an English label, a category string and a display order from 1
        /// to 24. The category is "文本" (text), "日期" (date) or "逻辑" (logical). The category does not
        /// always follow the lookup kind: bid uses LookupDouble but is filed as text.
        /// </summary>
        protected override MSearchFilter GetSearchFilter()
        {
            MSearchFilter filter = new MSearchFilter(300);
            filter.AddBinding("groupId", LookupStr(Tagger, nameof(MGroup.GroupId)), "Ad group ID", "文本", 1);
            filter.AddBinding("groupName", LookupStr(Tagger, nameof(MGroup.Name)), "Name of ad group", "文本", 2);
            filter.AddBinding("planId", LookupStr(Tagger, nameof(MGroup.PlanId)), "Plan ID", "文本", 3);
            filter.AddBinding("planName", LookupStr(Tagger, nameof(MGroup.PlanName)), "Plan Name", "文本", 4);
            filter.AddBinding("addTime", LookupDateTime(Tagger, nameof(MGroup.AddTime)), "Created Date", "日期", 5);
            filter.AddBinding("updateTime", LookupDateTime(Tagger, nameof(MGroup.UpdateTime)), "Last Modified Date", "日期", 6);
            filter.AddBinding("pause", LookupNumber(Tagger, nameof(MGroup.Pause)), "Pause", "逻辑", 7);
            filter.AddBinding("optStatus", LookupStr(Tagger, nameof(MGroup.OptStatus)), "Actual Status", "文本", 8);
            filter.AddBinding("systemStatus", LookupStr(Tagger, nameof(MGroup.SystemStatus)), "System Status", "文本", 9);
            filter.AddBinding("bid", LookupDouble(Tagger, nameof(MGroup.Bid)), "Bid", "文本", 10);
            filter.AddBinding("crowdId", LookupStr(Tagger, nameof(MGroup.CrowdId)), "Audience Band ID", "文本", 11);
            filter.AddBinding("useGlobalCrowdSwitch", LookupNumber(Tagger, nameof(MGroup.UseGlobalCrowdSwitch)),
                "Whether to use the account amplification package to turn on the switch", "逻辑", 12);
            filter.AddBinding("dailySearchCost", LookupInt(Tagger, nameof(MGroup.DailySearchCost)), "Maximum bid for search", "文本", 13);
            filter.AddBinding("dailyFeedCost", LookupInt(Tagger, nameof(MGroup.DailyFeedCost)), "Maximum bit for find", "文本", 14);
            filter.AddBinding("predictCtr", LookupDouble(Tagger, nameof(MGroup.PredictCtr)), "Estimated click rate on each search network", "文本", 15);
            filter.AddBinding("predictFeedCtr", LookupDouble(Tagger, nameof(MGroup.PredictFeedCtr)), "Estimated click rate on each find network", "文本", 16);
            filter.AddBinding("region", LookupStr(Tagger, nameof(MGroup.Region)), "Region Area List", "文本", 17);
            filter.AddBinding("gender", LookupStr(Tagger, nameof(MGroup.Gender)), "Gender Area List", "文本", 18);
            filter.AddBinding("os", LookupStr(Tagger, nameof(MGroup.Os)), "OS Area List", "文本", 19);
            filter.AddBinding("interestTag", LookupStr(Tagger, nameof(MGroup.InterestTag)), "Interest Item List", "文本", 20);
            filter.AddBinding("keyword", LookupStr(Tagger, nameof(MGroup.Keyword)), "Keyword item list", "文本", 21);
            filter.AddBinding("payMode", LookupNumber(Tagger, nameof(MGroup.PayMode)), "Bid Type", "文本", 22);
            filter.AddBinding("ocpcBid", LookupDouble(Tagger, nameof(MGroup.OcpcBid)), "OCPC optimization target conversion cost", "文本", 23);
            filter.AddBinding("deepOcpcBid", LookupDouble(Tagger, nameof(MGroup.DeepOcpcBid)), "DeepOCPC optimization target conversion cost", "文本", 24);

            // The first quick-search entry carries a null value, unlike the property entries added
            // after it.
            filter.ComboBoxItems.Add(Prilarix.Baidu.Feed.Model.Language.Keyword_Query, null);

            // The GroupId entry takes its label from a call rather than from Tagger. The remaining
            // entries look up their labels in Tagger.DicLabelEnToCn by MGroup property name.
            filter.ComboBoxItems.Add("GroupId", lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(117236));
            filter.ComboBoxItems.Add("GroupName", Tagger.DicLabelEnToCn[nameof(MGroup.Name)]);
            filter.ComboBoxItems.Add("PlanId", Tagger.DicLabelEnToCn[nameof(MGroup.PlanId)]);
            filter.ComboBoxItems.Add("PlanName", Tagger.DicLabelEnToCn[nameof(MGroup.PlanName)]);
            filter.ComboBoxItems.Add("CrowdID", Tagger.DicLabelEnToCn[nameof(MGroup.CrowdId)]);
            filter.ComboBoxItems.Add("AgeList", Tagger.DicLabelEnToCn[nameof(MGroup.AgeList)]);
            filter.ComboBoxItems.Add("Keyword", Tagger.DicLabelEnToCn[nameof(MGroup.Keyword)]);
            filter.ComboBoxItems.Add("InterestTag", Tagger.DicLabelEnToCn[nameof(MGroup.InterestTag)]);

            return filter;
        }

        /// <summary>
        /// The copy-attribute page has a single entry, which matches rows by GroupId and GroupName
        /// and points to one reference document. The page also colours cells keyed on GroupId,
        /// which is read as long.
        /// </summary>
        protected override CopyAttrPage GetCopyAttrPage()
        {
            CopyAttrPage page = new CopyAttrPage();
            page.AddRange(new FeedCopyInfo
            {
                CopyAttrName = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(117292),
                Reference = new List<string> { "DataCopy/REF2_PlanLocationGroupV5.pdf" },
                ByColumn = new string[] { "GroupId", "GroupName" }

            }, new CellColorItem("GroupId", typeof(long)));
            return page;
        }
        /// <summary>
        /// 系统状态说明
        /// </summary>
        /// <param name="args"></param>
        private UIElement[] GetMessageExecute(EditingEventArgs args)
        {
            // Builds a legend of the system-status symbols, each with its meaning, separated by
            // blank lines, and passes it to BuildToops with a title that tells the user to hover a
            // code for more help.
            string text = "";
            text += "✔ ：可投放状态";
            text += "\n\n";
            text += "％：暂停投放中";
            text += "\n\n";
            text += "§：账户余额报警，暂停投放";
            text += "\n\n";
            text += "●：未通过审核";
            text += "\n\n";
            text += "-：物料暂停，通常为计划处于暂停状态时，物料会获得此状态";
            text += "\n\n";
            text += "◎：账户不可用";
            text += "\n\n";
            text += "¤：账户预算不足";
            return BuildToops(text, "系统状态代码（要领取更多帮助，请将光标置于代码上）");
        }

        #region 右键菜单操作

        /// <summary>
        /// Returns a fresh EditPriceItem on every call, so no price settings carry over between
        /// edits.
        /// </summary>
        protected override EditPriceItem GetEditPriceItem()
        {
            return new EditPriceItem(null, 0.01);
        }

        /// <summary>
        /// This is the bulk price edit. Only groups whose current bid type equals
        /// priceItem.CBidType are edited. Bid type 3 goes through the OCPC data and updates Bid,
        /// OcpcBid or DeepOcpcBid according to priceItem.PayMode. Any other bid type updates only
        /// Bid.
        /// </summary>
        private Func<SelectedIndex<long>, List<IProgress>> UpdateItemEditPriceEx(MEditPriceItemEx priceItem)
        {
            return item =>
            {
                // This is the per-request edit limit for unit material on the selected platform,
                // so each Edit call stays within what the platform accepts.
                int quantity = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Unit, EOperationType.Edit);
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(item.keys, quantity);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in list)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    // The lambda captures this iteration's idList, so each Progress edits only its
                    // own batch, and that happens only when the Progress is run.
                    sp.StartRunFunction = (p, parent) =>
                    {
                        List<GroupEdit> itemList = new List<GroupEdit>();
                        foreach (var groupId in idList)
                        {
                            // Groups with no known bid type, or a bid type that differs from the
                            // one chosen in the dialog, are skipped without a log entry.
                            var bidtype = AudienceTypeHelper.GetBidType((int)EPlatform.Baidu, item.accId, groupId);
                            if (bidtype != null && bidtype == priceItem.CBidType)
                            {
                                if (bidtype == 3)
                                {
                                    var puGroup = AudienceTypeHelper.ConvertOcpcType((int)EPlatform.Baidu, item.accId, groupId);
                                    // An OCPC group is skipped if its converted data, its Ocpc
                                    // part or its Ocpc PayMode is missing.
                                    if (puGroup != null && puGroup.Ocpc != null && puGroup.Ocpc.PayMode != null)
                                    {
                                        // This pairs the group's OCPC pay mode with the dialog's
                                        // bid type. Pay mode 1 is kept only with BidType 1, and
                                        // pay mode 2 only with BidType 0. Other pay modes pass
                                        // this check.
                                        if (puGroup.Ocpc.PayMode == 1 && priceItem.BidType != 1)
                                        {
                                            continue;
                                        }
                                        if (puGroup.Ocpc.PayMode == 2 && priceItem.BidType != 0)
                                        {
                                            continue;
                                        }
                                        // The edit object is reused from the group's converted
                                        // data. Its id and bid type are set from the current loop,
                                        // and PlanId is cleared so it is not sent with the edit.
                                        puGroup.GroupId = groupId;
                                        puGroup.PlanId = null;
                                        puGroup.Bidtype = bidtype;
                                        // priceItem.PayMode selects the price field: 0 selects
                                        // Bid, 1 selects OcpcBid and 2 selects DeepOcpcBid. A
                                        // missing price counts as 0 before conversion. Any other
                                        // PayMode value leaves the group out of itemList. In
                                        // Multiply mode the price is left as is here and assigned
                                        // later by SetAudienceTypeToGroup.
                                        if (priceItem.PayMode == 0)
                                        {
                                            if (priceItem.Type != ExControl.EEditPriceType.Multiply)
                                            {
                                                puGroup.Bid = priceItem.GetConvertPrice(puGroup.Bid ?? 0, 2);
                                            }
                                            itemList.Add(puGroup);
                                        }
                                        if (priceItem.PayMode == 1)
                                        {
                                            if (priceItem.Type != ExControl.EEditPriceType.Multiply)
                                            {
                                                puGroup.Ocpc.OcpcBid = priceItem.GetConvertPrice(puGroup.Ocpc.OcpcBid ?? 0, 2);
                                            }
                                            itemList.Add(puGroup);
                                        }
                                        if (priceItem.PayMode == 2)
                                        {
                                            if (priceItem.Type != ExControl.EEditPriceType.Multiply)
                                            {
                                                puGroup.Ocpc.DeepOcpcBid = priceItem.GetConvertPrice(puGroup.Ocpc.DeepOcpcBid ?? 0, 2);
                                            }
                                            itemList.Add(puGroup);
                                        }
                                    }
                                }
                                else
                                {
                                    // For bid types other than 3, the current bid is read and
                                    // converted, and the edit carries only Bid, Bidtype and
                                    // GroupId. This path skips the Multiply check, so in Multiply
                                    // mode its bid is still overwritten by the spread below.
                                    var bid = AudienceTypeHelper.GetBid(item.accId, groupId);
                                    itemList.Add(new GroupEdit { Bid = priceItem.GetConvertPrice(bid, 2), Bidtype = bidtype, GroupId = groupId });
                                }
                            }
                        }

                        // Multiply mode spreads prices linearly, in list order, from Value up to
                        // MaxValue. For example, with Value 1.0, MaxValue 2.0 and three groups,
                        // addValue is 0.5, so the groups get 1.0, 1.5 and 2.0. The last group is
                        // then set to exactly MaxValue, so rounding that builds up over repeated
                        // additions cannot leave it short. With a single group, the loop gives it
                        // Value and the final call leaves it at MaxValue.
                        if (priceItem.Type == ExControl.EEditPriceType.Multiply && itemList.Count > 0)
                        {
                            double addValue = (priceItem.MaxValue - priceItem.Value) / (itemList.Count - 1);
                            double value = priceItem.Value;
                            for (int i = 0; i < itemList.Count; i++)
                            {
                                SetAudienceTypeToGroup(itemList[i], value, priceItem.PayMode, priceItem.CBidType);
                                value += addValue;
                            }
                            SetAudienceTypeToGroup(itemList[itemList.Count - 1], priceItem.MaxValue, priceItem.PayMode, priceItem.CBidType);
                        }
                        // Edit is called only when at least one group survived the filters, so a
                        // batch with no matching groups sends no request.
                        if (itemList.Count > 0)
                        {
                            var value = BaiduGroup.Edit(item.accId, itemList.ToArray());
                            if (value.Status != EStatus.Success)
                            {
                                foreach (Fail dic in value.Fails)
                                {
                                    // Each failure is mapped back through GetItem to the id of
                                    // the group sent in this request, so the log names the failing
                                    // group together with the platform code and message.
                                    sp.WriteLog(EnumExtensions.ToDesc(EPlatform.Baidu), item.accId.ToString(), dic.GetItem(itemList.Select(a => (long)a.GroupId).ToList()).ToString(), dic.Code.ToString(), dic.Message);
                                }
                            }
                        }

                        // The Progress reports success even when failures were logged, so errors
                        // show only in the log.
                        return ProgressState.Success;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// This is the bulk pause or resume. value becomes the Pause flag sent for every selected
        /// group, and each edit carries only Pause and GroupId.
        /// </summary>
        protected override Func<SelectedIndex<long>, List<IProgress>> UpdateStatus(bool value)
        {
            return item =>
            {
                int quantity = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Unit, EOperationType.Edit);
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(item.keys, quantity);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in list)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = BaiduGroup.Edit(item.accId, idList.Select(a => new GroupEdit { Pause = value, GroupId = a }).ToArray());
                        if (result.Status != EStatus.Success)
                        {
                            foreach (Fail dic in result.Fails)
                            {
                                // Each failure is mapped back through GetItem to a group id from
                                // this batch's idList for the log entry.
                                sp.WriteLog(EnumExtensions.ToDesc(EPlatform.Baidu), item.accId.ToString(), dic.GetItem(idList).ToString(), dic.Code.ToString(), dic.Message);
                            }
                        }
                        else if (result.Datas != null && result.Datas.Length > 0)
                        {
                            // After a successful edit, BaiduGroup.List is called again for the
                            // group ids returned by the platform. Its return value is not read
                            // here.
                            BaiduGroup.List(item.accId, EIdType.Group, result.Datas.Select(a => a.GroupId).ToArray());
                        }
                        return ProgressState.Success;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }

        /// <summary>
        /// This is the bulk region targeting. TargetingCategorys is split on '|' once, when this
        /// function is built, so later changes to TargetingCategorys do not reach progresses
        /// created from it.
        /// </summary>
        protected override Func<SelectedIndex<long>, List<IProgress>> UpdateEditTarget()
        {
            string[] _value = TargetingCategorys.Split('|');
            return item =>
            {
                int quantity = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Unit, EOperationType.Edit);
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(item.keys, quantity);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var idList in list)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var value = BaiduGroup.Edit(item.accId, idList.Select(a =>
                        {
                            // Each group's current audience is loaded and only its Region is
                            // replaced. Its other targeting is sent back unchanged. The converted
                            // result and its Audience must not be null here, because nothing
                            // checks them.
                            var audience = AudienceTypeHelper.ConvertAudienceType((int)EPlatform.Baidu, item.accId, a).Audience;
                            audience.Region = _value;
                            return new GroupEdit { Audience = audience, GroupId = a };
                        }).ToArray());
                        if (value.Status != EStatus.Success)
                        {
                            foreach (Fail dic in value.Fails)
                            {
                                sp.WriteLog(EnumExtensions.ToDesc(EPlatform.Baidu), item.accId.ToString(), dic.GetItem(idList).ToString(), dic.Code.ToString(), dic.Message);
                            }
                        }
                        else if (value.Datas != null && value.Datas.Length > 0)
                        {
                            // This mirrors UpdateStatus: after success, the returned group ids are
                            // passed to BaiduGroup.List again.
                            BaiduGroup.List(item.accId, EIdType.Group, value.Datas.Select(a => a.GroupId).ToArray());
                        }
                        return ProgressState.Success;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            };
        }
        #endregion
    }
}
