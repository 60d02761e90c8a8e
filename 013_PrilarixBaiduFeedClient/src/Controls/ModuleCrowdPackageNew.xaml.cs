/*
 * Lets the user set audience (crowd) targeting for one or many feed packages in a popup, and turns
 * the choices into a TargetCrowdPackage result. SetValue loads an existing package: it reads the
 * account's audience table into mCrowdList, fills the include, exclude and shop-crowd lists, and
 * binds them to the boxes. The add, delete and clear handlers then edit those lists. GetValue,
 * also reached through ResultFilter, reads either the picker boxes (edit type 0) or the multi-line
 * batch text boxes (any other edit type), and returns success or a failure with a message. The
 * account id must be set before the popups, the table read and the shop-crowd cache are used, and
 * batch mode looks names up in mCrowdList, so SetValue has to run before GetValue for batch names
 * to match.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls;

// After the namespace so that the table property (MaterialExtAudiencePackage) wins over the table type.
using static Prilarix.Data.V3.BaiduFeed;

/// <summary>
/// 人群包
/// </summary>
public partial class ModuleCrowdPackageNew : UserControlPopup, IResultFilter<Target.Models.Data.TargetCrowdPackage>
{
    /// <summary>
    /// Account id passed to the audience popups, the table-index lookup and the shop-crowd caches.
    /// It can be set by the constructor, SetAccid or SetAccountId, and stays 0 until one of them
    /// runs.
    /// </summary>
    private long mAccId = 0;
    //一个功能组的数量
    private int mNum = 0;
    //学科
    private ESubject mSubject;

    //包含人群
    private List<KeyValueItem> mIncludedAudience = new List<KeyValueItem>();
    //排除人群
    private List<KeyValueItem> mExcludedAudience = new List<KeyValueItem>();
    //店铺人群
    private List<KeyValueUnionItem> mShopCrowds = new List<KeyValueUnionItem>();
    //人群类型
    public ShopCrowdType shopCrowdType { get; set; }
    //人群列表
    private List<GridAudienceItem> mCrowdList = new List<GridAudienceItem>();

    /// <summary>
    /// The result object exposed by Result; GetValue calls Success or Fail on it each time it runs.
    /// </summary>
    private readonly Result<Target.Models.Data.TargetCrowdPackage> m_Result = new Result<Target.Models.Data.TargetCrowdPackage>();

    /// <summary>
    /// 
    /// </summary>
    /// <param name="aAccId"></param>
    public ModuleCrowdPackageNew(long aAccId) : this()
    {
        // Chains to the parameterless constructor first, so the controls and handlers exist before
        // the account id is stored.
        this.mAccId = aAccId;
    }
    /// <summary>
    /// 
    /// </summary>
    public ModuleCrowdPackageNew()
    {
        InitializeComponent();

        this.JwGroupBox_EditType.SelectionChanged += JwGroupBox_EditType_SelectionChanged;
        // The audience picker panel starts hidden; JwGroupBox_Audiences_SelectionChanged shows it
        // once a key other than 0 is chosen.
        this.StackPanel_Audiences.Visibility = Visibility.Collapsed;
        this.JwGroupBox_Audiences.SelectionChanged += JwGroupBox_Audiences_SelectionChanged;
        this.JwSelectBox_Include.DeleteItem += JwSelectBox_Include_DeleteItem;
        this.JwButton_Include_Add.Click += JwButton_Include_Add_Click;
        this.JwButton_Include_Clead.Click += JwButton_Include_Clead_Click;
        this.JwSelectBox_Exclude.DeleteItem += JwSelectBox_Exclude_DeleteItem;
        this.JwButton_Exclude_Add.Click += JwButton_Exclude_Add_Click;
        this.JwButton_Exclude_Clead.Click += JwButton_Exclude_Clead_Click;
        this.JwButton_Shopcrowds_Add.Click += JwButton_Shopcrowds_Add_Click;
        this.JwUnionBoxSelectedTree_ShopCrowds.Deleted += JwUnionBoxSelectedTree_ShopCrowds_Deleted;
        this.JwButton_Shopcrowds_Clear.Click += JwButton_Shopcrowds_Clear_Click;
    }

    public void SetAccid(long aAcid)
    {
        this.mAccId = aAcid;
    }

    /// <summary>
    /// 清除店铺人群
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwButton_Shopcrowds_Clear_Click(object a, RoutedEventArgs b)
    {
        this.mShopCrowds.Clear();
        this.JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(this.mShopCrowds);
    }

    /// <summary>
    /// 删除店铺人群
    /// </summary>
    /// <param name="a"></param>
    private void JwUnionBoxSelectedTree_ShopCrowds_Deleted(KeyValueUnionItem a)
    {
        // Removes the deleted node, then two levels below it: first its children, then the
        // children of those children gathered in findChild2. Example: deleting 1, where 2 has
        // parent 1 and 3 has parent 2, removes 1, 2 and 3; a node one level deeper still would
        // remain.
        mShopCrowds.Remove(a);
        //移除其子项及子项的子项
        List<KeyValueUnionItem> findChild = mShopCrowds.FindAll(b => b.Parent == a.Key);
        List<KeyValueUnionItem> findChild2 = new List<KeyValueUnionItem>();
        foreach (var item in findChild)
        {
            mShopCrowds.Remove(item);
            findChild2.AddRange(mShopCrowds.FindAll(c => c.Parent == item.Key));
        }
        foreach (var item in findChild2)
        {
            mShopCrowds.Remove(item);
        }
        // Rebinds the tree so the display matches the list after the removals.
        JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(mShopCrowds);
    }

    /// <summary>
    /// 添加店铺人群
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwButton_Shopcrowds_Add_Click(object a, RoutedEventArgs b)
    {
        var win = new ShopCrowdModel(mAccId);
        // Proceeds only when the dialog returns true and the popup's own result is Success;
        // otherwise the list is left as it was.
        if (ShellWindow.PopupShowDialog("添加店铺人群", win, Window.GetWindow(this)) && win.Result.State == ResultState.Success)
        {
            // Each key of the returned dictionary overwrites shopCrowdType, so the last key
            // enumerated decides which selection list is read on the next line.
            foreach (var item in win.Result.Data)
            {
                shopCrowdType = item.Key;
            }
            // GetKeys returns the selected keys together with all their ancestors, so parent nodes
            // are added along with their children and the tree can show the full path.
            var resultList = GetKeys(win._DataList, win.Result.Data[shopCrowdType].Select(_ => _.Key).ToList());
            //选中人群汇总
            this.mShopCrowds.AddRange(resultList.Select(_ => win._DataList.Find(c => c.Key == _)));
            //去除List中的null
            mShopCrowds = mShopCrowds.FindAll(_ => _ != null);
            JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(this.mShopCrowds);
        };
    }

    /// <summary>
    /// 添加排除人群
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwButton_Exclude_Add_Click(object a, RoutedEventArgs b)
    {
        try
        {
            var win = new Audiences(mAccId);
            // Nothing changes unless the dialog returns true; any exception from the popup or its
            // data is logged, not rethrown.
            if (ShellWindow.PopupShowDialog("添加数据人群", win, Window.GetWindow(this)) == true)
            {
                List<GridAudienceItem> _GridAudienceItems = new List<GridAudienceItem>();//选中的人群
                                                                                         //选中的数据
                foreach (GridAudienceItem _GridItem in win.Result.Data)
                {
                    // Skips any audience whose id is already in the exclude list, so picking the
                    // same audience twice adds one entry.
                    if (mExcludedAudience.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                    {
                        // The key is the id as a string; GetValue later turns it back into a long
                        // and compares it with the include ids.
                        mExcludedAudience.Add(new KeyValueItem() { Key = _GridItem.AudienceId.ToString(), Value = _GridItem.AudienceName, Tag = _GridItem });
                    }
                }
                JwSelectBox_Exclude.SetDataSource(mExcludedAudience);
            };
        }
        catch (Exception aEx)
        {
            this.Error(LogType.ERROR.GetDesc(), aEx);
        }
    }

    /// <summary>
    /// 添加包含人群
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwButton_Include_Add_Click(object a, RoutedEventArgs b)
    {
        try
        {
            var win = new Audiences(mAccId);
            // Same flow as the exclude handler: only a true dialog result adds items, and
            // exceptions are logged.
            if (ShellWindow.PopupShowDialog("添加包含人群", win, Window.GetWindow(this)) == true)
            {
                List<GridAudienceItem> _GridAudienceItems = new List<GridAudienceItem>();//选中的人群
                                                                                         //选中的数据
                foreach (GridAudienceItem _GridItem in win.Result.Data)
                {
                    // An audience already in the include list is not added again.
                    if (mIncludedAudience.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                    {
                        mIncludedAudience.Add(new KeyValueItem() { Key = _GridItem.AudienceId.ToString(), Value = _GridItem.AudienceName, Tag = _GridItem });
                    }
                }
                JwSelectBox_Include.SetDataSource(mIncludedAudience);
            };
        }
        catch (Exception aEx)
        {
            this.Error(LogType.ERROR.GetDesc(), aEx);
        }
    }

    /// <summary>
    /// 删除排除人群
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwSelectBox_Exclude_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
    {
        var aKvItem = b;
        // The select box item is matched by key against the backing list, and an unknown key
        // leaves the list unchanged. The box itself is not rebound here.
        var aKeyValue = mExcludedAudience.Find(c => c.Key == aKvItem.Key);
        if (aKeyValue != null)
        {
            mExcludedAudience.Remove(aKeyValue);
        }
    }

    private void JwButton_Exclude_Clead_Click(object a, RoutedEventArgs b)
    {
        // Empties the backing list and rebinds so the box shows no items.
        mExcludedAudience.Clear();
        JwSelectBox_Exclude.SetDataSource(mExcludedAudience);
    }

    /// <summary>
    /// 删除包含人群
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwSelectBox_Include_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
    {
        var aKvItem = b;
        // Matches by key as in the exclude handler; the include box is not rebound here.
        var aKeyValue = mIncludedAudience.Find(c => c.Key == aKvItem.Key);
        if (aKeyValue != null)
        {
            mIncludedAudience.Remove(aKeyValue);
        }
    }

    private void JwButton_Include_Clead_Click(object a, RoutedEventArgs b)
    {
        mIncludedAudience.Clear();
        JwSelectBox_Include.SetDataSource(mIncludedAudience);
    }

    /// <summary>
    /// 第二个编辑方式的切换事件
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwGroupBox_Audiences_SelectionChanged(object a, EventArgs b)
    {
        // Key 0 is treated as no selection: the picker panel is hidden, and GetValue returns an
        // empty package in that state.
        if (this.JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
        {
            this.StackPanel_Audiences.Visibility = Visibility.Collapsed;
            return;
        }
        this.StackPanel_Audiences.Visibility = Visibility.Visible;
    }

    #region Object

    /// <summary>
    /// 第一个人群类型切换事件
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    private void JwGroupBox_EditType_SelectionChanged(object a, EventArgs b)
    {
        // Key 1 switches to batch text entry, hiding the picker boxes and showing the text boxes;
        // any other key restores the pickers. GetValue uses this same key, treating 0 as picker
        // mode and anything else as batch mode.
        if (JwGroupBox_EditType.GetSelectedKey().ToInt() == 1)
        {
            JwSelectBox_Include.Visibility = Visibility.Collapsed;
            JwSelectBox_Exclude.Visibility = Visibility.Collapsed;
            JwGroupBox_Audiences.Visibility = Visibility.Collapsed;
            JwTextBox_Include.Visibility = Visibility.Visible;
            JwTextBox_Exclude.Visibility = Visibility.Visible;
            // The shop-crowd batch box and its label appear only when SetValue has recorded the
            // e-commerce shop subject.
            if (mSubject == ESubject.电商店铺)
            {
                JwLabel_BatchItem.Visibility = Visibility.Visible;
                JwLabel_BatchItem.Content = "批量设置(一个表格代表一个组，目前是" + mNum + "组)";
                JwTextBox_ShopCrowds.Visibility = Visibility.Visible;
            }
            JwLabel_ExcludeTitle.Visibility = Visibility.Visible;
            JwLabel_IncludeTitle.Visibility = Visibility.Visible;
            // The labels show the group count from Num. For example, with mNum 3 they read that
            // there are 3 groups. The text is built only when the key changes, so a later Num call
            // does not update it.
            JwLabel_IncludeTitle.Content = "批量设置(一个表格代表一个组，目前是" + mNum + "组)";
            JwLabel_ExcludeTitle.Content = "批量设置(一个表格代表一个组，目前是" + mNum + "组)";
        }
        else
        {
            JwSelectBox_Include.Visibility = Visibility.Visible;
            JwSelectBox_Exclude.Visibility = Visibility.Visible;
            JwGroupBox_Audiences.Visibility = Visibility.Visible;
            JwLabel_BatchItem.Visibility = Visibility.Collapsed;
            JwTextBox_Include.Visibility = Visibility.Collapsed;
            JwTextBox_Exclude.Visibility = Visibility.Collapsed;
            JwTextBox_ShopCrowds.Visibility = Visibility.Collapsed;
            JwLabel_BatchItem.Visibility = Visibility.Collapsed;
            JwLabel_IncludeTitle.Visibility = Visibility.Collapsed;
            JwLabel_ExcludeTitle.Visibility = Visibility.Collapsed;
        }
    }

    /// <summary>
    /// 获取人群列表
    /// </summary>
    /// <returns></returns>
    private List<GridAudienceItem> GetAudiences()
    {
        // Reads the id, type, name and creation time of each audience package for the account,
        // using the table index that DBKeyHelper picks from mAccId.
        List<GridAudienceItem> aResult = new List<GridAudienceItem>();

        SqlColumn[] aColumns = new SqlColumn[] { MaterialExtAudiencePackage.GroupId, MaterialExtAudiencePackage.GroupTypeDesc,
                                                 MaterialExtAudiencePackage.GroupName, MaterialExtAudiencePackage.CreateTime, };
        var dataReader = MaterialExtAudiencePackage.Select(aColumns).ExecuteDataReader(DBKeyHelper.GetTableIndex(DBKeyType.营销工程, this.mAccId))?.Read();
        // A null reader result yields an empty list, and with that every batch-mode name lookup in
        // GetValue fails.
        if (dataReader == null)
            return new List<GridAudienceItem>();
        foreach (var row in dataReader)
        {
            GridAudienceItem aReportItem = new GridAudienceItem();
            // GroupId is read as a string and converted to int; CreateTime is cut to a yyyy-MM-dd
            // date string.
            aReportItem.AudienceId = ((string)row[MaterialExtAudiencePackage.GroupId]).ToInt();
            aReportItem.AudienceType = row[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
            aReportItem.AudienceName = row[MaterialExtAudiencePackage.GroupName].ToString();
            aReportItem.CreateTime = ((DateTime)row[MaterialExtAudiencePackage.CreateTime]).ToString("yyyy-MM-dd");
            aResult.Add(aReportItem);
        }
        return aResult;
    }

    #endregion Object

    /// <summary>
    /// 第三个编辑方式的数量
    /// </summary>
    /// <param name="_num"></param>
    public void Num(int _num)
    {
        // The group count is used by the batch labels and by GetValue's include/exclude clash
        // check, which runs only when both batch lists have exactly this many lines.
        this.mNum = _num;
    }

    /// <summary>
    /// 在一个人群树的列表里面寻找有没有子节点key, 如果有就保存到HashSet里面去
    /// </summary>
    /// <param name="datas">整个人群树的集合</param>
    /// <param name="keys">选中的人群树key</param>
    /// <returns></returns>
    public List<string> GetKeys(List<KeyValueUnionItem> datas, List<string> keys)
    {
        // Walks up the tree from the selected keys and returns them together with all their
        // ancestors. For example, if key "7" has parent "3" and "3" has parent "", then the first
        // pass collects {"3"}, the recursive call on ["3"] finds only "" and returns ["3"], and
        // the result is {"3","7"}.
        var appendKyes = new HashSet<string>();
        // Collects the parent of every item whose key is selected. Keys not found in datas
        // contribute nothing, so if none match, an empty list comes back.
        List<string> allKyes = datas.FindAll(_ => keys.Contains(_.Key)).Select(_ => _.Parent).ToList();
        if (allKyes == null || allKyes.Count <= 0) return appendKyes.ToList();
        foreach (var item in allKyes)
        {
            // Empty or null parents mark roots and end the upward walk.
            if (item == "" || item == null)
                continue;
            appendKyes.Add(item);
        }
        // When no selected key has a real parent, the keys themselves are returned.
        if (appendKyes.Count <= 0) return keys.Distinct().ToList();
        // Recurses on the parents just found, adding grandparents and above; the HashSet drops
        // duplicates when several selected keys share an ancestor.
        foreach (var item in GetKeys(datas, appendKyes.ToList()))
        {
            appendKyes.Add(item);
        }
        // The selected keys are added last, so the result holds them alongside their ancestors.
        foreach (var item in keys)
        {
            appendKyes.Add(item);
        }
        return appendKyes.ToList();
    }

    /// <summary>
    /// Exposes m_Result; GetValue returns through it after calling Success or Fail.
    /// </summary>
    public Result<Target.Models.Data.TargetCrowdPackage> Result
    {
        get
        {
            return m_Result;
        }
    }

    public void SetAccountId(long accountId)
    {
        this.mAccId = accountId;
    }

    public void SetShow(int curNum)
    {
        // Sets the popup description to the number of packages the result applies to; for example,
        // 5 gives text for 5 packages.
        this.SetDesc("应用到" + curNum + "个通投包");
    }

    public Result<Target.Models.Data.TargetCrowdPackage> GetValue()
    {
        // Starts empty. In picker mode with audience key 0, this empty package is returned as it
        // is.
        TargetCrowdPackage switchBigApi = new TargetCrowdPackage();
        // Edit type 0 reads the picker boxes; every other key reads the batch text boxes.
        if (JwGroupBox_EditType.GetSelectedKey().ToInt() == 0)//追加处理第二个批量编辑的3个地方
            {
            if (JwGroupBox_Audiences.GetSelectedKey<int>() == 0)//未选，直接返回默认的值
            {
                return this.Result.Success(switchBigApi);
            }
            // Ids come from the box items' keys, which the add handlers and SetValue fill with
            // audience ids as strings.
            var includeData = JwSelectBox_Include.GetItems();
            List<long> include_CrowdIds = new List<long>();
            foreach (var item in includeData)
            {
                long _Id = item.Key.ToLong();
                include_CrowdIds.Add(_Id);
            }
            //排除人群
            var excludeData = JwSelectBox_Exclude.GetItems();
            List<long> exclude_CrowdIds = new List<long>();
            foreach (var item in excludeData)
            {
                long _Id = item.Key.ToLong();
                // An id in both lists fails the whole call, naming the first clashing audience.
                if (include_CrowdIds.Contains(_Id))
                {
                    return this.Result.Fail("数据人群包含与排除需要选择不同的人群（" + item.Value);
                }
                exclude_CrowdIds.Add(_Id);
            }
            // Ids are stored comma-joined, e.g. ids 11 and 12 become "11,12"; an empty list gives
            // an empty string.
            switchBigApi.CrowdIDs = string.Join(",", include_CrowdIds);
            switchBigApi.ExceptIDs = string.Join(",", exclude_CrowdIds);
            // Shop crowds are read only when SetValue made the tree visible for the e-commerce
            // shop subject.
            if (JwUnionBoxSelectedTree_ShopCrowds.Visibility == Visibility.Visible)
            {
                var shopCrowds = JwUnionBoxSelectedTree_ShopCrowds.GetDataList(2);
                List<long> _Ids = new List<long>();
                // Shop ids are written only if the account has an entry in the shop-crowd
                // dictionary; otherwise EldsIDs and TradeIDs stay unset.
                if (BaiduFeedEnumManager.BaiduFeedShopCrowds.TryGetValue(mAccId, out Dictionary<ShopCrowdType, string> aPairs))
                {
                    if (shopCrowds != null)
                    {
                        foreach (var item in shopCrowds)
                        {
                            _Ids.Add(item.Key.ToLong());
                        }
                    }
                    // The last type in the account's entry decides the field: the browsing-layer
                    // type writes EldsIDs, and every other type writes TradeIDs.
                    foreach (var item in aPairs)
                    {
                        shopCrowdType = item.Key;
                    }
                    if (shopCrowdType == ShopCrowdType.浏览行为分层人群)
                    {
                        switchBigApi.EldsIDs = string.Join(",", _Ids);
                    }
                    else
                    {
                        switchBigApi.TradeIDs = string.Join(",", _Ids);
                    }
                }
            }
        }
        else//追加处理第三个批量编辑的6个地方
            {
            // Each batch kind keeps two shapes: a list of per-line groups and a flat list of all
            // ids. Each text line is one group.
            List<List<TargetCrowdPackage>> crIds = new List<List<TargetCrowdPackage>>();
            List<long> CrIds = new List<long>();
            List<List<TargetCrowdPackage>> exIds = new List<List<TargetCrowdPackage>>();
            List<long> ExIds = new List<long>();
            List<List<TargetCrowdPackage>> elIds = new List<List<TargetCrowdPackage>>();
            List<long> ElIds = new List<long>();
            List<List<TargetCrowdPackage>> trIds = new List<List<TargetCrowdPackage>>();
            List<long> TrIds = new List<long>();
            var includeBatchData = JwTextBox_Include.GetLinesText(false);
            if (includeBatchData.Count > 0 && includeBatchData != null)
            {
                foreach (var item in includeBatchData)
                {
                    List<TargetCrowdPackage> itemData = new List<TargetCrowdPackage>();
                    // A blank line adds a null group so that indexes in crIds keep matching line
                    // positions for the clash check. Example: lines "A,B" and "" give crIds
                    // [[A,B], null] and CrIds [id of A, id of B].
                    if (item == "" || item == null)
                    {
                        crIds.Add(null);
                        continue;
                    }
                    var include2s = item.Split(',');
                    foreach (var include2 in include2s)
                    {
                        // Names are matched exactly against mCrowdList, the audience table read in
                        // SetValue. Spaces around commas are kept, so "A, B" looks for " B".
                        var CrowdId = mCrowdList.Find(a => a.AudienceName == include2);
                        if (CrowdId == null)
                        {
                            // The first unknown name fails the whole call, and the message
                            // includes that name.
                            return this.Result.Fail("第" + include2 + "组包含人群数据表里面没有,请到人群管理里面创建人群");
                        }
                        if (CrowdId != null)
                        {
                            itemData.Add(new TargetCrowdPackage()
                            {
                                CrowdIDs = CrowdId.AudienceId.ToString(),
                                CrownNames = CrowdId.AudienceName,
                            });
                            CrIds.Add(CrowdId.AudienceId);
                        }
                    }
                    crIds.Add(itemData);
                }
            }
            var excludeBatchData = JwTextBox_Exclude.GetLinesText(false);
            if (excludeBatchData.Count > 0 && excludeBatchData != null)
            {
                foreach (var item in excludeBatchData)
                {
                    List<TargetCrowdPackage> itemData = new List<TargetCrowdPackage>();
                    if (item == "" || item == null)
                    {
                        // Blank exclude lines also keep a null placeholder, so exIds lines up with
                        // crIds by index.
                        exIds.Add(null);
                        continue;
                    }
                    var include2s = item.Split(',');
                    foreach (var include2 in include2s)
                    {
                        // Exclude names use the same exact lookup in mCrowdList as the include
                        // names.
                        var CrowdId = mCrowdList.Find(a => a.AudienceName == include2);
                        if (CrowdId == null)
                        {
                            return this.Result.Fail("第" + include2 + "组排除人群数据表里面没有,请到人群管理里面创建人群");
                        }
                        if (CrowdId != null)
                        {
                            itemData.Add(new TargetCrowdPackage()
                            {
                                ExceptIDs = CrowdId.AudienceId.ToString(),
                                CrownNames = CrowdId.AudienceName
                            });
                            ExIds.Add(CrowdId.AudienceId);
                        }
                    }
                    exIds.Add(itemData);
                }
            }
            var batchData = JwTextBox_ShopCrowds.GetLinesText(false);
            if (batchData.Count > 0 && batchData != null)
            {
                // Shop crowd names come from the account's classification cache. The first entry
                // of the dictionary gives both the crowd type and the serialized crowd list.
                var dic = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(this.mAccId);
                List<KeyValueUnionItem> _DataList = new List<KeyValueUnionItem>();
                if (dic != null)
                {
                    // itemData is created once before the line loop, so every group added to elIds
                    // or trIds is the same list, holding the crowds of all lines.
                    List<TargetCrowdPackage> itemData = new List<TargetCrowdPackage>();
                    List<ShopCrowd> shopCrowds = new List<ShopCrowd>();
                    var aPair = dic.FirstOrDefault();
                    shopCrowdType = aPair.Key;
                    shopCrowds = aPair.Value.Deserialize<List<ShopCrowd>>();
                    foreach (var item in batchData)
                    {
                        // Blank lines are skipped here, with no null placeholder like the include
                        // and exclude lists use.
                        if (item == "" || item == null)
                            continue;
                        var data = item.Split(',');

                        foreach (var item2 in data)
                        {
                            var CrowdId = shopCrowds.Find(a => a.CrowdName == item2);
                            if (CrowdId == null)
                            {
                                return this.Result.Fail("第" + item2 + "组店铺人群数据表里面没有,请到人群管理里面创建人群");
                            }
                            // The crowd type from the cache picks the field: browsing-layer ids go
                            // to EldsIDs and ElIds, and all others go to TradeIDs and TrIds.
                            if (shopCrowdType == ShopCrowdType.浏览行为分层人群)
                            {
                                itemData.Add(new TargetCrowdPackage()
                                {
                                    EldsIDs = CrowdId.CrowdId.ToString(),
                                    CrownNames = CrowdId.CrowdName,
                                });
                                ElIds.Add(CrowdId.CrowdId);
                            }
                            else
                            {
                                itemData.Add(new TargetCrowdPackage()
                                {
                                    TradeIDs = CrowdId.CrowdId.ToString(),
                                    CrownNames = CrowdId.CrowdName,
                                });
                                TrIds.Add(CrowdId.CrowdId);
                            }
                        }
                        if (shopCrowdType == ShopCrowdType.浏览行为分层人群)
                        {
                            elIds.Add(itemData);
                        }
                        else
                        {
                            trIds.Add(itemData);
                        }
                    }
                }
                else
                {
                    // A null cache fails the call only when shop batch lines were entered.
                    return this.Result.Fail("报表最新的分类数据源为空");
                }
            }
            // Clashes are checked group by group, and only when both include and exclude have
            // exactly mNum lines. Line t of exclude is compared by crowd name with line t of
            // include.
            if (crIds.Count == mNum && exIds.Count == mNum)
            {
                for (int t = 0; t < exIds.Count; t++)
                {
                    if (exIds[t] != null)
                    {
                        foreach (var dic in exIds[t])
                        {
                            if (crIds[t] != null && crIds[t].Exists(a => a?.CrownNames == dic.CrownNames))
                            {
                                return this.Result.Fail("数据人群包含与排除需要选择不同的人群（" + dic.CrownNames);
                            }
                        }
                    }
                }
            }
            // The flat lists are kept alongside their comma-joined forms, e.g. CrIds [5,7] gives
            // CrowdIDs "5,7".
            switchBigApi.CrIds = CrIds;
            switchBigApi.ExIds = ExIds;
            switchBigApi.TrIds = TrIds;
            switchBigApi.ElIds = ElIds;
            switchBigApi.CrowdIDs = string.Join(",", switchBigApi.CrIds);
            switchBigApi.ExceptIDs = string.Join(",", switchBigApi.ExIds);
            switchBigApi.TradeIDs = string.Join(",", switchBigApi.TrIds);
            switchBigApi.EldsIDs = string.Join(",", switchBigApi.ElIds);
        }
        return this.Result.Success(switchBigApi);
    }

    public void SetValue(TargetCrowdPackage data)
    {
        // Shop-crowd tree visibility follows the subject, and in picker mode GetValue reads shop
        // crowds only when the tree is visible.
        if (data.mSubject == (int)ESubject.电商店铺)
        {
            this.JwUnionBoxSelectedTree_ShopCrowds.Visibility = Visibility.Visible;
        }
        else
        {
            this.JwUnionBoxSelectedTree_ShopCrowds.Visibility = Visibility.Collapsed;
        }
        // mSubject is saved for the edit-type handler, which uses it to decide whether the shop
        // batch box appears.
        mSubject = (ESubject)data.mSubject;
        //包含人群
        mIncludedAudience.Clear();
        //排除人群
        mExcludedAudience.Clear();
        //店铺人群
        mShopCrowds.Clear();
        //人群列表
        mCrowdList = GetAudiences();
        // With all four id fields empty, key 0 is selected, and the empty lists are bound at the
        // end.
        if (data == null || string.IsNullOrEmpty(data.CrowdIDs) && string.IsNullOrEmpty(data.ExceptIDs) && string.IsNullOrEmpty(data.EldsIDs) && string.IsNullOrEmpty(data.TradeIDs))//指定数据人群与排除数据人群都为空的情况下，选中点击所有人群
            {
            this.JwGroupBox_Audiences.SetSelectedByKey<int>(0);
        }
        else//选择选择数据中
            {
            //反序列化出包含的人群
            var KeepCrowdValue = MyJson.Deserialize<List<string>>(data.CrowdIDs);
            // The fields are read as JSON string arrays, e.g. ["11","12"]. Each id is looked up in
            // mCrowdList for its display name, and an id not in the table shows its own id as the
            // name.
            if (KeepCrowdValue != null && KeepCrowdValue.Count > 0)
            {
                foreach (var item in KeepCrowdValue)
                {
                    //加载包含的人群
                    KeyValueItem _KvItem = new KeyValueItem();
                    _KvItem.Key = item;
                    _KvItem.Tag = item;
                    GridAudienceItem _GridItem = mCrowdList.Find(_ => _.AudienceId.ToString().Equals(item));
                    if (_GridItem != null)
                    {
                        _KvItem.Value = _GridItem.AudienceName;
                    }
                    else
                    {
                        _KvItem.Value = _KvItem.Key; ;
                    }
                    mIncludedAudience.Add(_KvItem);
                }
            }
            //反序列化出排除的人群
            var KeepExcludeValue = MyJson.Deserialize<List<string>>(data.ExceptIDs);
            // Exclude ids get the same name lookup and fallback as the include ids.
            if (KeepExcludeValue != null && KeepExcludeValue.Count > 0)
            {
                foreach (var item in KeepExcludeValue)
                {
                    //加载排除人群
                    KeyValueItem _KvItem = new KeyValueItem();
                    _KvItem.Key = item;
                    _KvItem.Tag = item;
                    GridAudienceItem _GridItem = mCrowdList.Find(c => c.AudienceId.ToString().Equals(item));
                    if (_GridItem != null)
                    {
                        _KvItem.Value = _GridItem.AudienceName;
                    }
                    else
                    {
                        _KvItem.Value = _KvItem.Key;
                    }
                    mExcludedAudience.Add(_KvItem);
                }
            }

            #region elds 和 TradeIDs

            var _ELDS = MyJson.Deserialize<List<string>>(data.EldsIDs);//分层
            if (_ELDS != null && _ELDS.Count > 0)
            {
                // If the shop classification cache is empty, key 1 is selected, the boxes are
                // bound and this returns early.
                var dic = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(this.mAccId);
                // The second early return below does the same binding, so the boxes still show
                // whatever lists were filled before it.
                if (dic == null)
                {
                    this.JwGroupBox_Audiences.SetSelectedByKey<int>(1);
                    this.JwSelectBox_Include.SetDataSource(mIncludedAudience);
                    this.JwSelectBox_Exclude.SetDataSource(mExcludedAudience);
                    this.JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(mShopCrowds);
                    return;
                }
                // Each cache entry overwrites the type and the list, so the last entry's crowds
                // form the tree.
                List<ShopCrowd> shopCrowds = new List<ShopCrowd>();
                foreach (var item in dic)
                {
                    shopCrowdType = item.Key;
                    shopCrowds = item.Value.Deserialize<List<ShopCrowd>>();
                }
                List<KeyValueUnionItem> _DataList = new List<KeyValueUnionItem>();
                foreach (var item in shopCrowds)
                {
                    KeyValueUnionItem union = new KeyValueUnionItem();
                    union.Key = item.CrowdId.ToString();
                    union.Value = item.CrowdName;
                    // ParentId 0 maps to an empty parent, which GetKeys treats as a root.
                    if (item.ParentId != 0)
                    {
                        union.Parent = item.ParentId.ToString();
                    }
                    else
                    {
                        union.Parent = "";
                    }
                    _DataList.Add(union);
                }
                // The selected ids plus their ancestors are mapped back to tree items. Ids missing
                // from the tree map to null and are filtered out on the next line.
                var ResultList = GetKeys(_DataList, _ELDS).ToList();
                mShopCrowds.AddRange(ResultList.Select(_ => _DataList.Find(c => c.Key == _)));
                //去除List中的null
                mShopCrowds = mShopCrowds.FindAll(_ => _ != null);
            }
            //反序列化出店铺人群
            var _TradeIDs = MyJson.Deserialize<List<string>>(data.TradeIDs);//行业
            if (_TradeIDs != null && _TradeIDs.Count > 0)
            {
                // Same as the layered branch, but this adds the trade crowds to the same
                // mShopCrowds list, so both kinds appear in one tree.
                var dic = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(this.mAccId);
                if (dic == null)
                {
                    this.JwGroupBox_Audiences.SetSelectedByKey<int>(1);
                    this.JwSelectBox_Include.SetDataSource(mIncludedAudience);
                    this.JwSelectBox_Exclude.SetDataSource(mExcludedAudience);
                    this.JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(mShopCrowds);
                    return;
                }
                List<ShopCrowd> _shopCrowds = new List<ShopCrowd>();
                foreach (var item in dic)
                {
                    shopCrowdType = item.Key;
                    _shopCrowds = item.Value.Deserialize<List<ShopCrowd>>();
                }
                List<KeyValueUnionItem> _DataList = new List<KeyValueUnionItem>();
                foreach (var item in _shopCrowds)
                {
                    KeyValueUnionItem union = new KeyValueUnionItem();
                    union.Key = item.CrowdId.ToString();
                    union.Value = item.CrowdName;
                    if (item.ParentId != 0)
                    {
                        union.Parent = item.ParentId.ToString();
                    }
                    else
                    {
                        union.Parent = "";
                    }
                    _DataList.Add(union);
                }
                var ResultList = GetKeys(_DataList, _TradeIDs).ToList();
                mShopCrowds.AddRange(ResultList.Select(_ => _DataList.Find(c => c.Key == _)));
                //去除List中的null
                mShopCrowds = mShopCrowds.FindAll(_ => _ != null);
            }

            // Any non-empty id field selects key 1, which shows the picker panel.
            this.JwGroupBox_Audiences.SetSelectedByKey<int>(1);//选择人群存入库中的值
            #endregion
        }
        // Binding happens at the end so all three boxes show the lists just rebuilt.
        this.JwSelectBox_Include.SetDataSource(mIncludedAudience);
        this.JwSelectBox_Exclude.SetDataSource(mExcludedAudience);
        this.JwUnionBoxSelectedTree_ShopCrowds.SetDataSource(mShopCrowds);
    }

    public override IResult ResultFilter()
    {
        // Returns GetValue's result unchanged, so this and a direct GetValue call run the same
        // checks.
        return GetValue();
    }
}
