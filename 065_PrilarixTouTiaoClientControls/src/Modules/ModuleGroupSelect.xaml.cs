/*
 * Lets the user pick ad groups across several accounts and turns the picks into
 * BatchAddGroupGridItem rows. The constructor calls SetValue, which works out the landing type,
 * fills MyJwUnionBox with the accounts and the groups BGroup.SelectList returns for each, and
 * wires the select-all button. When the popup asks for its result, ResultFilter calls GetValue.
 * GetValue reloads each selected group through ConvertType and ConvertTypesPlan, adds the account
 * name, and returns a failed Result if nothing converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 头条--选择广告组
    /// </summary>
    public partial class ModuleGroupSelect : UserControlPopup, IResultFilter<List<BatchAddGroupGridItem>>
    {
        #region 成员方法

        /// <summary>
        /// Reused in GetValue's loop; each pass assigns a fresh item from ConvertType, so the rows
        /// added to list stay distinct.
        /// </summary>
        private BatchAddGroupGridItem BatchAddGroupGridItem = new BatchAddGroupGridItem();
        /// <summary>
        /// Holds GetValue's output and is never cleared, so a second GetValue call appends to the
        /// rows of the first.
        /// </summary>
        private List<BatchAddGroupGridItem> list = new List<BatchAddGroupGridItem>();


        /// <summary>
        /// Columns requested by ConvertType; ConvertTypesPlan reads each of these seven.
        /// </summary>
        private  readonly static SqlColumn[] _GroupListGroupIdColumn = new SqlColumn[] {
                GroupList.GroupId,
                GroupList.GroupName,
                global::Prilarix.Data.V3.TouTiao.Group.Pause,
                global::Prilarix.Data.V3.TouTiao.Group.Budget,
                global::Prilarix.Data.V3.TouTiao.Group.BudgetMode,
                global::Prilarix.Data.V3.TouTiao.Group.CampaignType,
                global::Prilarix.Data.V3.TouTiao.Group.LandingType
            };


        private List<KeyValueUnionItem> _AccountItemSource = new List<KeyValueUnionItem>();


        /// <summary>
        /// Set by SetValue and passed to each BGroup.SelectList call.
        /// </summary>
        public ELandingType _Landing { get; set; }

        #endregion

        #region 构造


        /// <summary>
        /// 构造
        /// </summary>
        public ModuleGroupSelect(
         Dictionary<long, string> accDic, EBatchAddLanding landing, EMarketingPurpose _MarketingPurpose, ECampaignType _GroupType)
        {
            // Must run before SetValue, which uses MyJwUnionBox and JwButton_All_1.
            InitializeComponent();
            SetValue(accDic, landing, _MarketingPurpose, _GroupType);

           
        }

        #endregion

        #region Result

        /// <summary>
        /// 结果
        /// </summary>
        public Result<List<BatchAddGroupGridItem>> Result { get; private set; } = new Result<List<BatchAddGroupGridItem>>();

        /// <summary>
        /// 结果-被覆写
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        /// <summary>
        /// 获取值
        /// </summary>
        public Result<List<BatchAddGroupGridItem>> GetValue()
        {
            // Only level-1 items are taken; each one's Parent is parsed as the account id and its
            // Key as the group id.
            var result = MyJwUnionBox.GetSelectedItems(1);
            foreach (var item in result)
            {
                // Null when the group row is missing or fails to convert, and such picks are
                // skipped.
                BatchAddGroupGridItem = ConvertType(MyConvert.ToLong(item.Parent), MyConvert.ToLong(item.Key));
                if (BatchAddGroupGridItem == null)
                    continue;
                // Throws unless the selected item's Tag holds a KeyValuePair<long,string> of
                // account id and name.
                var t = (KeyValuePair<long, string>)item.Tag;
                BatchAddGroupGridItem.AccName = t.Value;
                BatchAddGroupGridItem.AccName = t.Value;
                // The name shown in the box replaces the name read from the database.
                BatchAddGroupGridItem.GroupName = item.Value;
                list.Add(BatchAddGroupGridItem);
            }

            // Fails when no selection converted, for example when nothing is selected or every
            // lookup returned null.
            return list == null || list.Count <= 0 ? Result.Fail("操作失败") : Result.Success(list);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="accDic"> Dictionary(Accid,AccName) </param>
        public void SetValue(Dictionary<long, string> accDic, EBatchAddLanding landing, EMarketingPurpose _MarketingPurpose, ECampaignType _GroupType)
        {
            // Android and AndroidOrH5 both query Android groups; every other batch landing maps to
            // the applet landing type.
            if (landing == EBatchAddLanding.Android || landing == EBatchAddLanding.AndroidOrH5)
            {
                _Landing = ELandingType.Android;
            }
            else
            {
                _Landing = ELandingType.WeChatAppletsOrThirdPartyAppletsOrATweetChat;
            }
            JwButton_All_1.Click += sdfds;
            // Accounts are added first as items without a parent.
            this._AccountItemSource.AddRange(accDic.Select(x => new KeyValueUnionItem(x.Key, x.Value)));
            foreach (var accid in accDic)
            {
                var readers = BGroup.SelectList(accid.Key, _Landing,_MarketingPurpose,_GroupType, new SqlColumn[] { GroupList.GroupId, GroupList.GroupName });
                // Group items carry the account id string as their parent, which GetValue parses
                // back with MyConvert.ToLong.
                _AccountItemSource.AddRange(readers.Read().Select(x => new KeyValueUnionItem(x[GroupList.GroupId].ToString(),x[GroupList.GroupName].ToString(), accid.Key.ToString(), Tag = accid)));
                // Runs after each account with the growing list, so the box ends with all of them;
                // with an empty dictionary it is never called.
                MyJwUnionBox.SetDataSource(_AccountItemSource);
             }

        }
        #region 设置值-OldVer
        public void SetValue(List<BatchAddGroupGridItem> item)
        {
        }
        #endregion

        #endregion


        #region 全选
        private void sdfds(object sender, RoutedEventArgs e)
        {
            // Selects all items at level 1, the same level GetValue reads.
            MyJwUnionBox.SetLevelSelected(1);
        }
        #endregion
        public static BatchAddGroupGridItem ConvertType(long aAccid, long groupid)
        {
            DataReader readers = BGroup.Select(aAccid, groupid, _GroupListGroupIdColumn);
            // A null reader or a read with no rows means the group was not found.
            if (readers == null || readers.Read().Count() == 0)
                return null;
            var batchAddGroupGridItem = ConvertTypesPlan(readers);
            if (batchAddGroupGridItem == null)
                return null;
            // AccId is not among the read columns, so it comes from the argument.
            batchAddGroupGridItem.AccId = aAccid;
            batchAddGroupGridItem.GroupId = groupid;
            return batchAddGroupGridItem;
        }
        private static BatchAddGroupGridItem ConvertTypesPlan(DataReader a)
        {
            try
            {
                return new BatchAddGroupGridItem
                {
                    GroupId = MyConvert.ToLong(a[GroupList.GroupId]),
                    GroupName = a[GroupList.GroupName].ToString(),
                    OptStatus = MyConvert.ToInt(a[global::Prilarix.Data.V3.TouTiao.Group.Pause]) == 0 ? EOptStatus.Start : EOptStatus.Disabled,
                    Budget = MyConvert.ToDouble(a[global::Prilarix.Data.V3.TouTiao.Group.Budget]),
                    BudgetType = (EBudgetType)MyConvert.ToInt(a[global::Prilarix.Data.V3.TouTiao.Group.BudgetMode]),
                    GroupType = (ECampaignType)MyConvert.ToInt(a[global::Prilarix.Data.V3.TouTiao.Group.CampaignType]),
                    LandingType = (EBatchAddLanding)MyConvert.ToInt(a[global::Prilarix.Data.V3.TouTiao.Group.LandingType])
                };
            }
            catch (Exception ex)
            {
                // Any read or conversion error is logged and becomes null, which ConvertType
                // passes on and GetValue skips.
                Prilarix.TouTiao.Client.V3.Exceptions.LogHelper.Logger.MyCommon.Error("创意转换方法报错:", ex);
                return null;
            }
        }
    }
}
