/*
 * Builds the row tree of a copy comparison grid, setting each part of an ad setup read for _plid
 * in source account _fromId beside the value it would take in target account _toId. Groups become
 * level-1 rows, plans level-2, plan settings, ideas, SEM ideas and keywords level-3, and idea or
 * keyword details level-4, with children linked to parents by ParentKey. When the account ids are
 * equal the source value is reused; otherwise lookups in the target account by name, MD5 or
 * allowed domain set the target value and its MatchStatus. Rows go into tSource and _source in
 * display order, then one UI invoke refreshes the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using System.Linq;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.Login.V3;
using System.Collections.Concurrent;
using System.Data;
using Prilarix.ExControl.Controls;
using System.Text;
using System.Windows.Documents;
using Prilarix.HuiChuan.Helper;
using System.Windows.Threading;
using QuaveNor.Feed.Lanmenia;
using Newtonsoft.Json.Linq;
using System.Windows.Media.Animation;
using Newtonsoft.Json;
using HuichuanEnumnExtensions = QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions;
using System.Windows.Input;
using Popup = Prilarix.ExControl.Controls.Popup;
using Microsoft.Win32;

namespace Prilarix.HuiChuan.Client.Controls;

/// <summary>
///     ModuleNewCopy.xaml 的交互逻辑
/// </summary>
public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
{
    /// <summary>
    /// Starts the load and returns at once, because the row building runs inside the delegate
    /// handed to ThreadHelper.CreateSimpleThread. The method reads the shared fields _plid, _fromId
    /// and _toId. It appends to the shared lists tSource and _source and to the plan-keyed
    /// IndustryShowDic, CommonSourceDic and IdeaLogoDic. Nothing in it clears any of these, so
    /// whatever they hold before the call stays in front of the new rows, and a second call appends
    /// every row again.
    /// </summary>
    private void QueryData()
    {
        // Everything from Loading(true) to the final refresh runs in this delegate. The only work
        // routed through InvokeHelper.Invoke is the grid refresh at the end, so the grid sees the
        // new rows only after the whole tree has been built.
        ThreadHelper.CreateSimpleThread(delegate
        {
            {
                // There is no catch clause. Any exception thrown while reading, casting or looking
                // up a value leaves the delegate after the finally block has reset the loading
                // state. Rows already appended to tSource and _source stay there, and the closing
                // refresh through InvokeHelper.Invoke does not run.
                try
                {
                    // Turns the loading state on before any reader is opened. The matching
                    // Loading(false) sits in finally, so it is cleared both on normal completion
                    // and when an exception escapes.
                    Loading(true);
                    // Group rows for the plan id _plid. Each row is read through the indexer with
                    // GroupEditor column keys, so group id, name, objective type and delivery mode
                    // all come from this reader.
                    var _reader = GetGroupReader(_plid);
                    var _pr = GetPlanReaderByGroups();
                    // Each group builds its level-1 row and then its whole subtree in one pass.
                    // Every batch is appended as soon as it is built, so the lists end up in
                    // depth-first display order: group, plan, plan setting rows, idea rows with
                    // their details, SEM idea rows, keyword rows, then the next plan. An empty
                    // reader leaves both lists untouched, and the refresh still runs.
                    foreach (var _item in _reader.Read())
                    {
                        // The group validation and the target side see this converted string name,
                        // while the source side keeps the raw column value.
                        var _groupName = MyConvert.ToString(_item[GroupEditor.GroupName]);

                        // A one-element set lets the same group item be appended to both tSource
                        // and _source with AddRange. Every batch below follows the same pattern.
                        var _glst = new HashSet<NewCopyDataItem>();

                        // The group row is the only row created already selected. It is selectable
                        // and expanded so its plans show under it. Both sides carry the group id
                        // as MaterialId, taken with an explicit cast of the column value rather
                        // than MyConvert, so that column must hold a value the cast accepts. Edits
                        // go to ResultFilter_OnEditCallback.
                        var _g = new NewCopyDataItem
                        {
                            IsSelected = true,
                            Filed = ENewCopyField.Group,
                            Level = 1,
                            ShowSelect = true,
                            SelectedEnable = true,
                            EditType = ENewCopyEditType.Default,
                            MatchStatus = ENewCopyMatchStatus.Success,
                            PublishStatus = ENewCopyPublishStatus.Unknown,

                            SourceValue = new NewCopyTextValue
                            {
                                Value = _item[GroupEditor.GroupName],
                                MaterialId = (long)_item[GroupEditor.GroupId]
                            },
                            TargetValue = new NewCopyTextValue { Value = _groupName, MaterialId = (long)_item[GroupEditor.GroupId] },
                            ExpandedChangedCallback = OnExpandedChangedCallback,
                            IsExpanded = true,
                            
                            EditCallback = ResultFilter_OnEditCallback
                        };
                        // Runs after the item exists because it receives the item itself along
                        // with the converted name. Any state it sets on _g is therefore in place
                        // before the row is added to the set and the lists.
                        ValidGroupName(_groupName, _g);
                        _glst.Add(_g);

                        // The group row enters both lists before its plans are read, so it always
                        // precedes its children. tSource and _source receive the same instances in
                        // the same order.
                        tSource.AddRange(_glst);
                        _source.AddRange(_glst);

                        // The objective type is read once from the group row and applied to every
                        // plan under it. All plans of a group therefore take the same Android, iOS
                        // or other branch below.
                        var _planType = _item[GroupEditor.ObjectiveType];
                        // Plans are read per group, using the group id converted with
                        // MyConvert.ToLong. All PlanEditor and PlanEditorObjective values below
                        // come from each plan row of this reader.
                        var _plnreader = GetPlanReaderByGroup(MyConvert.ToLong(_item[GroupEditor.GroupId]));
                        foreach (var _plnitems in _plnreader.Read())
                        {
                            // The plan name as a string is used only for ValidPlanName. The source
                            // and target values of the plan row keep the raw column.
                            var _planName = MyConvert.ToString(_plnitems[PlanEditor.PlanName]);

                            // Collects the plan row and all of its level-3 setting rows. The batch
                            // is appended to both lists only after the idea logo section, so idea,
                            // SEM idea and keyword rows always come after it.
                            var _plst = new HashSet<NewCopyDataItem>();
                         
                            // The plan row links to its group through _g.Key. Unlike the group
                            // row, it is selectable but not preset as selected. Both sides carry
                            // the plan name and use the plan id as MaterialId, and edits go to
                            // OnPlanEditCallback.
                            var _p = new NewCopyDataItem
                            {
                                ParentKey = _g.Key,
                                Filed = ENewCopyField.Plan,
                                Level = 2,
                                ShowSelect = true,
                                SelectedEnable = true,
                                EditType = ENewCopyEditType.Default,
                                MatchStatus = ENewCopyMatchStatus.Success,
                                PublishStatus = ENewCopyPublishStatus.Unknown,

                                SourceValue = new NewCopyTextValue
                                {
                                    Value = _plnitems[PlanEditor.PlanName],
                                    MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                },
                                TargetValue = new NewCopyTextValue
                                {
                                    Value = _plnitems[PlanEditor.PlanName],
                                    MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                },
                                ExpandedChangedCallback = OnExpandedChangedCallback,
                                IsExpanded = true,
                                
                                EditCallback = OnPlanEditCallback
                            };

                            //计划
                            ValidPlanName(_planName, _p);
                            // Added first, so that within the batch the plan row precedes every
                            // setting row that names it as parent.
                            _plst.Add(_p);
                            
                            //推广对象
                            var _lstObj = new List<Objective>();

                            // _lstObj and _lstTarObj become the source and target Objective arrays
                            // of the app row. Each branch below puts at most one entry into each
                            // list.
                            var _lstTarObj = new List<Objective>();

                            // Filled only in the iOS branch, where it becomes the target
                            // objective.
                            var _tempObj = new Objective();
                            // Android plans get one app row, and the target is chosen in one of
                            // four ways. With a package key above zero in the same account, every
                            // app field is copied. With a key above zero across accounts, the app
                            // is looked up by name in the target account: the first match is used,
                            // and with no match the plan's own values are the fallback. With a key
                            // of zero or less, the plan values including AppLogo are copied. Of
                            // these paths, only the cross-account lookup without a match keeps the
                            // row at Fail.
                            if (_planType == EObjectiveType.Android)
                            {
                             
                                //来源
                                var _sobj = new Objective
                                {
                                    AppName = _plnitems[PlanEditorObjective.AppName],
                                    PackageName = _plnitems[PlanEditorObjective.PackageName],
                                    AppKey = _plnitems[PlanEditorObjective.AppKey],
                                    PackageKey = _plnitems[PlanEditorObjective.PackageKey],
                                    Developer = _plnitems[PlanEditorObjective.Developer],
                                };
                                // The source objective carries only the identifying fields (name,
                                // package, both keys and developer), not the URLs, version or
                                // privacy data.
                                _lstObj.Add(_sobj);

                                //目标 
                                var _targrtObj = new Objective();
                                // Starts at Fail and becomes Success only when _hasSafeTargetObj
                                // is set after the branches below.
                                var _matchStatus = ENewCopyMatchStatus.Fail;
                                // The default tooltip is a fixed prefix followed by the source app
                                // name. The branches below overwrite it.
                                var _tempString = StringHelper.First(0x70a0) + _plnitems[PlanEditorObjective.AppName];
                                var _hasSafeTargetObj = false;
                                //判断源是什么账户类型
                                if (MyConvert.ToLong(_plnitems[PlanEditorObjective.PackageKey]) > 0)
                                {
                                    // Same source and target account, so the app already exists
                                    // there. Every field is copied from the plan row: keys, name,
                                    // package, URLs, developer, version, permission, privacy and
                                    // update time.
                                    if (_fromId == _toId)
                                    {
                                        _targrtObj.AppKey = _plnitems[PlanEditorObjective.AppKey];
                                        _targrtObj.PackageKey = _plnitems[PlanEditorObjective.PackageKey];
                                        _targrtObj.AppName = _plnitems[PlanEditorObjective.AppName];
                                        _ = _targrtObj.AppName;
                                        _targrtObj.PackageName = _plnitems[PlanEditorObjective.PackageName];
                                        _targrtObj.TargetUrl = _plnitems[PlanEditorObjective.TargetUrl];
                                        _ = _targrtObj.TargetUrl;
                                        _targrtObj.DownloadUrl = _plnitems[PlanEditorObjective.DownloadUrl];
                                        _targrtObj.Developer = _plnitems[PlanEditorObjective.Developer];
                                        _targrtObj.VersionName = _plnitems[PlanEditorObjective.VersionName];
                                        _targrtObj.Permission = _plnitems[PlanEditorObjective.Permission];
                                        _targrtObj.Privacy = _plnitems[PlanEditorObjective.Privacy];
                                        _targrtObj.UpdateTime = _plnitems[PlanEditorObjective.AppUpdateTime];
                                        // Marks the target as usable, so the row is set to Success
                                        // once the branch ends.
                                        _hasSafeTargetObj = true;
                                    }
                                    else
                                    {
                                        // Out parameters filled by GetAppsAndroid. The found app's
                                        // developer and privacy come from them rather than from
                                        // the returned rows.
                                        var appName = "";
                                        var privacy = "";
                                        // Searches the target account _toId, using the source app
                                        // name as the lookup key.
                                        var _reader2 = MyDataHelper.GetAppsAndroid(_toId, _plnitems[PlanEditorObjective.AppName],out appName,out privacy);

                                        // When the target account has the app, every field is
                                        // taken from the first row returned by Read(). App id,
                                        // package key, URLs, version, permission detail and online
                                        // time come from the MaterialAndroidAppChannelPackage
                                        // columns, while the app name stays the source name.
                                        if (_reader2.Count > 0)
                                        {
                                            _targrtObj.AppKey = _reader2.Read().First()[MaterialAndroidAppChannelPackage.AppId];
                                            _targrtObj.PackageKey = _reader2.Read().First()[MaterialAndroidAppChannelPackage.PackageKey];
                                            _targrtObj.AppName = _plnitems[PlanEditorObjective.AppName];
                                            _ = _targrtObj.AppName;
                                            _targrtObj.TargetUrl = _reader2.Read().First()[MaterialAndroidAppChannelPackage.TargetUrl];
                                            _ = _targrtObj.TargetUrl;
                                            _targrtObj.DownloadUrl = _reader2.Read().First()[MaterialAndroidAppChannelPackage.AndroidDownloadUrl];
                                            // The developer comes from the appName out parameter,
                                            // not from a column of the found row.
                                            _targrtObj.Developer = appName;
                                            _targrtObj.VersionName = _reader2.Read().First()[MaterialAndroidAppChannelPackage.PackageVersion];
                                            _targrtObj.Permission = _reader2.Read().First()[MaterialAndroidAppChannelPackage.PermissionDetailUrl];
                                            _targrtObj.Privacy = privacy;
                                            _targrtObj.UpdateTime = _reader2.Read().First()[MaterialAndroidAppChannelPackage.OnlineTime];
                                            _hasSafeTargetObj = true;
              
                                        }
                                        else
                                        {
                                            // No app of that name exists in the target account, so
                                            // the target mirrors the plan's own values, including
                                            // SiteId. _hasSafeTargetObj stays false, so the row
                                            // remains Fail, showing the tooltip set here in place
                                            // of the app-name text.
                                            _targrtObj.DownloadUrl = _plnitems[PlanEditorObjective.DownloadUrl];
                                            _targrtObj.PackageName = _plnitems[PlanEditorObjective.PackageName];
                                            _targrtObj.AppName = _plnitems[PlanEditorObjective.AppName];
                                            _targrtObj.TargetUrl = _plnitems[PlanEditorObjective.TargetUrl];
                                            _targrtObj.SiteId = _plnitems[PlanEditorObjective.SiteId];
                                            _targrtObj.VersionName = _plnitems[PlanEditorObjective.VersionName];
                                            _targrtObj.Developer = _plnitems[PlanEditorObjective.Developer];
                                            _targrtObj.Permission = _plnitems[PlanEditorObjective.Permission];
                                            _targrtObj.Privacy = _plnitems[PlanEditorObjective.Privacy];
                                            _targrtObj.UpdateTime = _plnitems[PlanEditorObjective.AppUpdateTime];
                                            _tempString = StringHelper.First(0x7100);
                                        }

                                    }

                                    // Both package-key paths above end with exactly one target
                                    // objective in the list.
                                    _lstTarObj.Add(_targrtObj);
                                }
                                else
                                {
                                    // Package key of zero or less: the plan values are copied
                                    // unchanged, including AppLogo, which no other path sets. The
                                    // result counts as a match whether or not the accounts differ.
                                    _targrtObj.DownloadUrl = _plnitems[PlanEditorObjective.DownloadUrl];
                                    _targrtObj.PackageName = _plnitems[PlanEditorObjective.PackageName];
                                    _targrtObj.AppName = _plnitems[PlanEditorObjective.AppName];
                                    _targrtObj.TargetUrl = _plnitems[PlanEditorObjective.TargetUrl];
                                    _targrtObj.SiteId = _plnitems[PlanEditorObjective.SiteId];
                                    _targrtObj.VersionName = _plnitems[PlanEditorObjective.VersionName];
                                    _targrtObj.Developer = _plnitems[PlanEditorObjective.Developer];
                                    _targrtObj.Permission = _plnitems[PlanEditorObjective.Permission];
                                    _targrtObj.Privacy = _plnitems[PlanEditorObjective.Privacy];
                                    _targrtObj.UpdateTime = _plnitems[PlanEditorObjective.AppUpdateTime];
                                    _targrtObj.AppLogo = _plnitems[PlanEditorObjective.AppLogo];
                                    _hasSafeTargetObj = true;
                                    _lstTarObj.Add(_targrtObj);
                                }

                                // The single point where the Android status turns to Success. The
                                // tooltip is replaced at the same time.
                                if (_hasSafeTargetObj)
                                {
                                    _tempString = StringHelper.First(0x1c800);
                                    _matchStatus = ENewCopyMatchStatus.Success;
                                }
 
                                // Level-3 app row under the plan, not selectable and collapsed.
                                // Both sides use the plan id as MaterialId. The source and target
                                // arrays each hold the single objective built above, and edits go
                                // to OnAndroidEditCallback.
                                var _aobj = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.Android,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = _matchStatus,
                                    MatchStatusToolTip = _tempString,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    SourceValue = new NewCopyAndroidIosAppValue
                                    {
                                        Value = _lstObj.ToArray(),
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyAndroidIosAppValue
                                    {
                                        Value = _lstTarObj.ToArray(),
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnAndroidEditCallback
                                };
                            
                                // The app row is the second entry of the plan batch, right after
                                // the plan row.
                                _plst.Add(_aobj);

                            }
                            else if (_planType == EObjectiveType.IOS)
                            {
                                //来源
                                //目标
                                var _iobj = new Objective();
                                // iOS plans carry only the app key on the source side. The target
                                // gets the key, name and download URL straight from the plan, with
                                // no lookup in the target account, so the iOS row is Success even
                                // when the accounts differ. The target key goes through
                                // MyConvert.ToLong, while the source key is the raw column.
                                _iobj.AppKey = _plnitems[PlanEditorObjective.AppKey];
                                _lstObj.Add(_iobj);
                                _tempObj.AppKey = MyConvert.ToLong(_plnitems[PlanEditorObjective.AppKey]);
                                _tempObj.AppName = _plnitems[PlanEditorObjective.AppName];
                                _tempObj.DownloadUrl = _plnitems[PlanEditorObjective.DownloadUrl];
                                _lstTarObj.Add(_tempObj);

                                // Level-3 iOS app row, built like the Android row but with a fixed
                                // Success status and OnIosEditCallback.
                                var _bobj = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.IOS,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,

                                    SourceValue = new NewCopyAndroidIosAppValue
                                    {
                                        Value = _lstObj.ToArray(),
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyAndroidIosAppValue
                                    {
                                        Value = _lstTarObj.ToArray(),
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,

                                    EditCallback = OnIosEditCallback
                                };
                                
                                // Like the Android row, this row directly follows the plan row in
                                // the batch.
                                _plst.Add(_bobj);
                                
                            }

                            // Every plan type except iOS gets a link row, Android included.
                            if (_planType != EObjectiveType.IOS)
                            {
                                // The link row starts as a match. Only a positive site id carried
                                // across different accounts turns it to Fail.
                                var _matchStatus = ENewCopyMatchStatus.Success;
                                var _matchStatusToolTip = StringHelper.First(0x7100);
                                //链接
                            
                                var _siteId = MyConvert.ToLong(_plnitems[PlanEditorObjective.SiteId]);
                                // The target URL and the group target URL list, the list
                                // deserialized from JSON. The list may come back null, and the
                                // checks below allow for that.
                                var _tgtUrl = MyConvert.ToString(_plnitems[PlanEditorObjective.TargetUrl]);
                                var _gTargetUrl =
                                    MyJson.Deserialize<List<UrlType>>(
                                        MyConvert.ToString(_plnitems[PlanEditorObjective.GroupTargetUrl]));
                            
                                // The source link model holds only the URL until a site id is
                                // found.
                                var _lkM = new LinkModel();
                                _lkM.LinkUrl = _tgtUrl;
                            
                                // The target starts as a separate object with the same URL. It
                                // receives the group URLs only when the list is non-empty, so an
                                // empty list and a missing one both leave GroupTargeturl unset.
                                var _targetLkM = new LinkModel();
                                _targetLkM.LinkUrl = _tgtUrl;
                                if (_gTargetUrl != null && _gTargetUrl.Count > 0)
                                {
                                    _targetLkM.GroupTargeturl = _gTargetUrl;
                                }
                                // A positive site id ties the link to a site of the source
                                // account, and its name is looked up in _fromId. Example: site id
                                // 0 keeps the copied URL and Success, while site id 5 across two
                                // different accounts clears the target and fails.
                                if (_siteId > 0)
                                {
                                    _lkM.SiteId = _siteId;
                                    var _siteName = MyDataHelper.GetWebsiteNameById(_fromId, _siteId);
                                    _lkM.SiteName = _siteName;
                                    if (_fromId == _toId)
                                    {
                                        // In the same account, target and source become one
                                        // object. The GroupTargeturl assigned next therefore lands
                                        // on the source model too, and it is assigned even when
                                        // the list is null or empty.
                                        _targetLkM = _lkM;
                                        _targetLkM.GroupTargeturl = _gTargetUrl;
                                    }
                                    else
                                    {
                                        // Across accounts, the site of the source account is not
                                        // reused. The URL and group URLs are cleared, SiteId is
                                        // set to 1 and the row fails with its own tooltip.
                                        _targetLkM.LinkUrl = null;
                                        _targetLkM.SiteId = 1;
                                        _targetLkM.GroupTargeturl = null;
                                        _matchStatusToolTip = StringHelper.First(0x73c0); 
                                        _matchStatus = ENewCopyMatchStatus.Fail;
                                    }
                                }
                            
                                // The link row's target is either the separate model or, in the
                                // same-account site case, the very object shown as source. Edits
                                // go to OnLinkEditCallback.
                                var _obljtM = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.Link,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = _matchStatus,
                                    MatchStatusToolTip = _matchStatusToolTip,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,

                                    SourceValue = new NewCopyLinkValue
                                    {
                                        Value = _lkM,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyLinkValue
                                    {
                                        Value = _targetLkM,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,

                                    EditCallback = OnLinkEditCallback
                                };
                          
                                // The link row is added after the app row, so each plan's settings
                                // keep a fixed order.
                                _plst.Add(_obljtM);
                            }


                            // 预算

                            if (MyConvert.ToInt(_plnitems[PlanEditorObjective.ConvertType]) >= 0)
                            {
                                // The conversion row is built only when ConvertType converts to a
                                // non-negative int. Its shape depends on whether both accounts are
                                // on the extension whitelist. If both are, the target is a
                                // PlanConvertInfoType from the plan's ConvertInfoType JSON.
                                // Otherwise it is a ConvertAndBidInfo built from the bid columns.
                                var _swconvertName = "";
                                var _twconvertName = "";
                                // Starts as Fail. _skipConvert turns it to Success when the
                                // accounts are equal or the optimization target is not custom
                                // conversion.
                                var _matchStatus = ENewCopyMatchStatus.Fail;
                                var _matchStatusToolTip = StringHelper.First(0x73c8);
                                //扩展功能白名单
                                var _whiteList = AppConfig.GetAccountWhiteList(_fromId);
                                // Whitelist flags for the source and the target account. Both must
                                // be true to take the first branch.
                                var _toWhiteList = AppConfig.GetAccountWhiteList(_toId);
                                // Set when no conversion mapping is needed. Example: different
                                // accounts with OptTarget equal to ECustomConversion leave it
                                // false, so the row fails. The same account, or any other
                                // OptTarget, sets it and gives Success.
                                var _skipConvert = false;
                                if (_whiteList && _toWhiteList)
                                {
                                    //首先获取转化类型

                                    var _swconvert = new PlanConvertInfoType();
                                    // This fresh object stays as the target when the accounts
                                    // differ or the JSON yields null. In that case only OptTarget
                                    // and CpcBid are filled in.
                                    var _twconvert = new PlanConvertInfoType();
                                    // The deserialized info may be null. The null-conditional read
                                    // of ConvertId below still lets the name lookup run in that
                                    // case.
                                    _swconvert =
                                        MyJson.Deserialize<PlanConvertInfoType>(
                                            _plnitems[PlanEditor.ConvertInfoType]);

                                    // The source conversion name is looked up in the source
                                    // account, with 0 as the second argument and the conversion id
                                    // taken from the JSON.
                                    _swconvertName = MyDataHelper.GetConvertNameById(_fromId, 0,
                                        _swconvert?.ConvertId);
                                    // In the same account, the target takes a copy of the source
                                    // info plus the looked-up name, so target edits do not change
                                    // the source object. With null JSON, the fresh object gets
                                    // only the name.
                                    if (_fromId == _toId)
                                    {
                                        if (_swconvert != null)
                                        {
                                            _twconvert = _swconvert.Copy();
                                        }
                                        _twconvert.ConvertName = _swconvertName;
                                        _skipConvert = true;
                                    }
                                    //智能
                                    _twconvert.OptTarget = (EOptTarget)_plnitems[PlanEditor.OptTarget].Value;
                                    //目标转化成本

                                    _twconvert.CpcBid = _plnitems[PlanEditor.CpcBid];

                                    // The cast compares the raw OptTarget column with
                                    // ECustomConversion. Any other optimization target needs no
                                    // conversion mapping and counts as a match.
                                    if ((int)_plnitems[PlanEditor.OptTarget] != (int)EOptTarget.ECustomConversion)
                                    {
                                        _skipConvert = true;
                                    }
                                    if (_skipConvert)
                                    {
                                        _matchStatus = ENewCopyMatchStatus.Success;
                                        _matchStatusToolTip = StringHelper.First(0x7100);
                                    }
                                    // The source side carries only the conversion name, inside a
                                    // new ConvertAndBidInfo. The target carries the whole
                                    // PlanConvertInfoType, with OptTarget and CpcBid from the
                                    // plan.
                                    var _hcconvert = new NewCopyDataItem
                                    {
                                        ParentKey = _p.Key,
                                        Filed = ENewCopyField.Convert,
                                        Level = 3,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = _matchStatus,
                                        MatchStatusToolTip = _matchStatusToolTip,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,

                                        SourceValue = new NewCopyConvertValue
                                        {
                                            Value = new ConvertAndBidInfo { AdConvertInfo = new AdConvertInfo { Name = _swconvertName } },
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                        },
                                        TargetValue = new NewCopyConvertValue
                                        {
                                            Value = _twconvert,
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                        },
                                        ExpandedChangedCallback = OnExpandedChangedCallback,
                                        IsExpanded = false,
                                        
                                        EditCallback = OnConvertEditCallback
                                    };

                                    // Only one of the two branches runs, so each plan gets at most
                                    // one conversion row.
                                    _plst.Add(_hcconvert);

                                }
                                else
                                {
                                    //没有权限
                                    //专业

                                    var _swConvertAndBid = new ConvertAndBidInfo();
                                    // When the accounts are not both whitelisted, the target
                                    // starts from zeroed conversion type, id and deep type.
                                    // _twconvertName is still empty at this point, so the name
                                    // also starts empty and is filled only in the same-account
                                    // case.
                                    var _swAdConvertInfo = new AdConvertInfo();
                                    _swAdConvertInfo.ConvertType = 0;
                                    _swAdConvertInfo.Id = 0;
                                    _swAdConvertInfo.DeepConvertType = 0;
                                    _swAdConvertInfo.Name = _twconvertName;

                                    // Bid values come from the PlanEditorBidType columns and are
                                    // kept whichever account case applies.
                                    var _swBidType = new BidType();
                                    _swBidType.Bid = _plnitems[PlanEditorBidType.Bid];
                                    _swBidType.OptBid = _plnitems[PlanEditorBidType.OptBid];
                                    _swBidType.DeepConvertStrategy = _plnitems[PlanEditorBidType.DeepConvertStrategy];
                                    _swBidType.DeepBid = _plnitems[PlanEditorBidType.DeepBid];
                                    _swBidType.RoiTarget = _plnitems[PlanEditorBidType.RoiTarget];

                                    _swConvertAndBid.AdConvertInfo = _swAdConvertInfo;
                                    _swConvertAndBid.BidType = _swBidType;
                                    _swConvertAndBid.OptTarget = _plnitems[PlanEditor.OptTarget];

                                    // The source-side name is looked up in the source account from
                                    // the plan's ConvertType and AdConvertId.
                                    _swconvertName =
                                        MyDataHelper.GetConvertNameById(_fromId,
                                            _plnitems[PlanEditorObjective.ConvertType],
                                            _plnitems[PlanEditorObjective.AdConvertId]);

                                    // The target is the same instance as the object just built,
                                    // not a copy, so the same-account assignments that follow land
                                    // on the target too. Across accounts the target keeps zero ids
                                    // and an empty name but all the bid values.
                                    var _twConvertAndBid = _swConvertAndBid;
                                    // In the same account, the source conversion type, id, deep
                                    // type and name are written into the shared info.
                                    if (_fromId == _toId)
                                    {
                                        //专业
                                        _swAdConvertInfo.ConvertType = _plnitems[PlanEditorObjective.ConvertType];
                                        _swAdConvertInfo.Id = _plnitems[PlanEditorObjective.AdConvertId];
                                        _swAdConvertInfo.DeepConvertType = _plnitems[PlanEditorObjective.DeepConvertType];
                                        _swAdConvertInfo.Name = _swconvertName;
                                        _skipConvert = true;

                                    }
                                    // Same rule as in the whitelisted branch: a non-custom
                                    // optimization target skips the mapping.
                                    if ((int)_plnitems[PlanEditor.OptTarget] != (int)EOptTarget.ECustomConversion)
                                    {
                                        _skipConvert = true;
                                    }
                                    if (_skipConvert)
                                    {
                                        _matchStatus = ENewCopyMatchStatus.Success;
                                        _matchStatusToolTip = StringHelper.First(0x7100);
                                    }
                                    // Conversion row for the non-whitelisted case. The source side
                                    // again holds only the name, and the target holds the object
                                    // that carries the bids.
                                    var _hcconvert = new NewCopyDataItem
                                    {
                                        ParentKey = _p.Key,
                                        Filed = ENewCopyField.Convert,
                                        Level = 3,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = _matchStatus,
                                        MatchStatusToolTip = _matchStatusToolTip,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,

                                        SourceValue = new NewCopyConvertValue
                                        {
                                            Value = new ConvertAndBidInfo { AdConvertInfo = new AdConvertInfo { Name = _swconvertName } },
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                        },
                                        TargetValue = new NewCopyConvertValue
                                        {
                                            Value = _twConvertAndBid,
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                        },
                                        ExpandedChangedCallback = OnExpandedChangedCallback,
                                        IsExpanded = false,
                                        
                                        EditCallback = OnConvertEditCallback
                                    };

                                    // Added in the same position the whitelisted branch uses,
                                    // after the link row.
                                    _plst.Add(_hcconvert);
                                }





                            }


                            // 定向包

                            var _targets = MyJson.Deserialize<Targeting[]>(MyConvert.ToString(_plnitems[PlanEditor.Targetings]));
                            // The plan's targetings JSON is deserialized and only its first
                            // element is used. The package id comes from that element when set,
                            // otherwise from a lookup by plan id in the source account. A result
                            // of zero leads into the inline targeting sections instead of a
                            // package row.
                            long _targetingPackageId = 0;
                            if (_targets[0].TargetingPackageId != null)
                            {
                                _targetingPackageId = (long)_targets[0].TargetingPackageId;
                            }
                            else
                            {
                                _targetingPackageId = MyDataHelper.GetTargetingPackageIdByPlanId(_fromId, _plnitems[PlanEditor.PlanId]);
                            }

                            // This is the first element itself, not a copy. Setting the package
                            // id, optimization target and objective type here changes the
                            // deserialized element, and the inline sections below read from the
                            // same object.
                            var _tTargetingPackageName = _targets[0];
                            _tTargetingPackageName.TargetingPackageId = _targetingPackageId;

                            // A fresh target package with only OptTarget and ObjectiveType set. It
                            // stays this way when no package with the same name exists in the
                            // target account.
                            var _newTargetPackage = new Targeting();
                            _tTargetingPackageName.OptTarget = (EOptTarget)MyConvert.ToInt(_plnitems[PlanEditor.OptTarget]);
                            _tTargetingPackageName.ObjectiveType = (EObjectiveType)MyConvert.ToInt(_plnitems[PlanEditor.Type]);

                            _newTargetPackage.OptTarget = (EOptTarget)MyConvert.ToInt(_plnitems[PlanEditor.OptTarget]);
                            _newTargetPackage.ObjectiveType = (EObjectiveType)MyConvert.ToInt(_plnitems[PlanEditor.Type]);
                            // Only a positive package id produces a package row. Zero goes on to
                            // the inline sections.
                            if (_tTargetingPackageName.TargetingPackageId > 0)
                            {
                                // Starts as Fail until a same-account copy or a name match in the
                                // target account is found.
                                var _matchStatus = ENewCopyMatchStatus.Fail;
                                var _matchStatusToolTip = StringHelper.First(0x7502);
                                // The package name from the source account is also written onto
                                // the source element, so it goes along when that element is reused
                                // as the target.
                                var _name = MyDataHelper.GetTargetingPackageName(_fromId, (long)_tTargetingPackageName.TargetingPackageId);
                                _tTargetingPackageName.Name = _name;
                                if (_fromId == _toId)
                                {
                                    // In the same account, the target is the source element
                                    // itself, with its package id unchanged.
                                    _newTargetPackage = _tTargetingPackageName;
                                    _matchStatus = ENewCopyMatchStatus.Success;
                                    _matchStatusToolTip = StringHelper.First(0x7100);
                                }
                                else
                                {
                                    // Across accounts, the package is matched by name in the
                                    // target account. On a positive id, the source element is
                                    // reused as the target and its package id is overwritten with
                                    // the target id. Example: source package 40 named N and target
                                    // package 73 named N leave the element with id 73.
                                    var _targetIdd = MyDataHelper.GetTargetingPackageIdByName(_toId, _name);
                                    if (_targetIdd > 0)
                                    {
                                        _newTargetPackage = _tTargetingPackageName;
                                        _newTargetPackage.TargetingPackageId = _targetIdd;
                                        _matchStatus = ENewCopyMatchStatus.Success;
                                        _matchStatusToolTip = StringHelper.First(0x7100);
                                    }
                                }

                                // The package row's source is just the name text, and its target
                                // is the Targeting object. Edits go through
                                // OnTargetingPackageEditCallback.
                                var _obliu = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.TargetingPackage,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = _matchStatus,
                                    MatchStatusToolTip = _matchStatusToolTip,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _name,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyTargetingPackageValue
                                    {
                                        Value = _newTargetPackage,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnTargetingPackageEditCallback
                                };

                                // The package row exists only when a package id is set, so plans
                                // with a package carry it in place of the interest and keyword
                                // rows.
                                _plst.Add(_obliu);
                            }


                            // 定向选择
                            if (_tTargetingPackageName.TargetingPackageId == 0 &&
                                MyConvert.ToInt(_item[GroupEditor.DeliveryMode]) != 1)
                            {

                                // Interest and keyword targeting rows appear only when no package
                                // is used and the group's DeliveryMode is not 1. Interest ids come
                                // straight from the targeting, and their names are looked up in
                                // the MaterialInterest table of the source account's database.
                                var _lstInt = _tTargetingPackageName.Interest;
                                var _interestModel = new TargetingInterestModel();
                                var _lstTringInt = new List<string>();
                                // With no interest ids, the name list stays empty and the model
                                // keeps a null id list.
                                if (_lstInt != null)
                                {
                                    // The where clause compares the Id column with the whole id
                                    // list. The reader runs on the database index chosen for
                                    // _fromId, and each returned name is added in reader order.
                                    var srdr = ((Table)Huichuan.MaterialInterest).Select();
                                    srdr.WhereBuilder = Huichuan.MaterialInterest.Id == _lstInt;
                                    foreach (var _temp in srdr.ExecuteDataReader(DBKeyHelper.GetDBIndex(_fromId)).Read())
                                    {
                                        _lstTringInt.Add(MyConvert.ToString(_temp[Huichuan.MaterialInterest.Name]));
                                    }
                                }
                                // Names and ids go into one model that both sides share. The row
                                // is always Success, and any change made to the target model also
                                // shows on the source.
                                _interestModel.InterestName = _lstTringInt;
                                _interestModel.TargetingInterest = _lstInt;

                        
                                // Interest row with a fixed Success status, because the ids are
                                // copied unchanged.
                                var _oblInt = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.TargetingInterest,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    MatchStatusToolTip = StringHelper.First(0x7100),
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyInterestValue
                                    {
                                        Value = _interestModel,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyInterestValue
                                    {
                                        Value = _interestModel,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnInterestEditCallback
                                };

                                // The interest row comes before the keyword targeting row in the
                                // batch.
                                _plst.Add(_oblInt);

                                //关键词包
                                var _word = _tTargetingPackageName.Word;
                                // Keyword targeting row: the targeting's word value is placed
                                // unchanged on both sides, and the row is always Success.
                                var _oblWord = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.TargetingWord,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    MatchStatusToolTip = StringHelper.First(0x7100),
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyWordValue
                                    {
                                        Value = _word,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyWordValue
                                    {
                                        Value = _word,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnWordEditCallback
                                };

                                // Added right after the interest row, under the same condition.
                                _plst.Add(_oblWord);

                            }



                            //人群包
                            var aud = _tTargetingPackageName.Audiences;
                            // Audience rows are built only when there is no targeting package. The
                            // shared audience list is split by Mode into include entries (1) and
                            // exclude entries (2). Example: entries {Mode 1, 11}, {Mode 2, 12} and
                            // {Mode 1, 13} give include ids 11 and 13 and exclude id 12.
                            if (_tTargetingPackageName.TargetingPackageId == 0)
                            {

                                // The include row needs a positive AudiencesCount. A null or zero
                                // count skips it even if the list holds Mode 1 entries.
                                if (_tTargetingPackageName.AudiencesCount != null && _tTargetingPackageName.AudiencesCount > 0)
                                {
                                    var _lsta = new List<AudienceType>();
                                    var _lstatoid = new List<AudienceType>();
                                    var _lstselctaud = new List<long>();
                                    // Stays Fail unless the accounts are equal or the target
                                    // account has audiences with the same names.
                                    var _matchStatus = ENewCopyMatchStatus.Fail;
                                    var _matchStatusToolTip = StringHelper.First(0x7504);
                                    // Collects the Mode 1 entries and their audience ids, each id
                                    // cast from the entry's Audience value.
                                    foreach (var _audObj in aud)
                                    {
                                        if (_audObj.Mode == 1)
                                        {
                                            _lsta.Add(_audObj);
                                            _lstselctaud.Add((long)_audObj.Audience);
                                        }

                                    }

                                    // In the same account, the source entries themselves become
                                    // the target list.
                                    if (_fromId == _toId)
                                    {
                                        _lstatoid = _lsta;
                                        _matchStatus = ENewCopyMatchStatus.Success;
                                        _matchStatusToolTip = StringHelper.First(0x7100);

                                    }

                                    // Names are looked up in the source account for both cases and
                                    // joined into the source display text with a fixed separator.
                                    var _audNames = MyDataHelper.GetAudiencesPackageName(_fromId, _lstselctaud);
                                    var _audNameString = string.Join(StringHelper.First(0xfd16), _audNames.ToArray());
                                    if (_fromId != _toId)
                                    {
                                        // Across accounts, mode 1 audiences in _toId whose package
                                        // names match become the target. An empty result becomes
                                        // null, so the row carries no target list and stays Fail.
                                        _lstatoid = MyDataHelper.GetAudiencesByPackageName(_toId, _audNames, 1);
                                        if (_lstatoid.Count == 0)
                                        {
                                            _lstatoid = null;
                                        }
                                        else
                                        {
                                        
                                            _matchStatus = ENewCopyMatchStatus.Success;
                                            _matchStatusToolTip = StringHelper.First(0x7100);
                                        }
                                    }

                                    // Include audience row: the source is the joined name text,
                                    // and the target is the list together with _toId as AccountId.
                                    var _obllca = new NewCopyDataItem
                                    {
                                        ParentKey = _p.Key,
                                        Filed = ENewCopyField.Audiences,
                                        Level = 3,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = _matchStatus,
                                        MatchStatusToolTip = _matchStatusToolTip,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                        SourceValue = new NewCopyTextValue
                                        {
                                            Value = _audNameString,
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                        },
                                        TargetValue = new NewCopyAudiencesValue
                                        {
                                            Value = _lstatoid,
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId],
                                            AccountId = _toId
                                        },
                                        ExpandedChangedCallback = OnExpandedChangedCallback,
                                        IsExpanded = false,

                                        EditCallback = OnAudiencesEditCallback
                                    };

                                    // The include row is added before the exclude section runs.
                                    _plst.Add(_obllca);

                                }
                            }
                            // A second, separate check on the same condition starts the exclude
                            // section. It mirrors the include section, using Mode 2 and
                            // AudiencesExceptCount.
                            if (_tTargetingPackageName.TargetingPackageId == 0)
                            {

                                //排除人群包
                                if (_tTargetingPackageName.AudiencesExceptCount != null &&
                                    _tTargetingPackageName.AudiencesExceptCount > 0)
                                {
                                    var _lsta = new List<AudienceType>();
                                    var _lstatoid = new List<AudienceType>();
                                    var _lstselctaud = new List<long>();
                                    var _matchStatus = ENewCopyMatchStatus.Fail;
                                    // A failed exclude match has its own tooltip; the rest of the
                                    // status logic matches the include row.
                                    var _matchStatusToolTip = StringHelper.First(0x751A);
                                    foreach (var _audObj in aud)
                                    {
                                        // Keeps only the Mode 2 entries.
                                        if (_audObj.Mode == 2)
                                        {
                                            _lsta.Add(_audObj);
                                            _lstselctaud.Add((long)_audObj.Audience);
                                        }

                                    }

                                    if (_fromId == _toId)
                                    {
                                        _lstatoid = _lsta;
                                        _matchStatus = ENewCopyMatchStatus.Success;
                                        _matchStatusToolTip = StringHelper.First(0x7100);

                                    }

                                    var _audNames = MyDataHelper.GetAudiencesPackageName(_fromId, _lstselctaud);
                                    var _audNameString = string.Join(StringHelper.First(0xfd16), _audNames.ToArray());
                                    if (_fromId != _toId)
                                    {
                                        // Looks up the target account with mode 2, and an empty
                                        // result again becomes null.
                                        _lstatoid = MyDataHelper.GetAudiencesByPackageName(_toId, _audNames, 2);
                                        if (_lstatoid.Count == 0)
                                        {
                                            _lstatoid = null;
                                        }
                                        else
                                        {
                                        
                                            _matchStatus = ENewCopyMatchStatus.Success;
                                            _matchStatusToolTip = StringHelper.First(0x7100);
                                        }
                                    }

                                    // The exclude audience row shares OnAudiencesEditCallback with
                                    // the include row; its field value AudiencesExcept tells the
                                    // two apart.
                                    var _obllca = new NewCopyDataItem
                                    {
                                        ParentKey = _p.Key,
                                        Filed = ENewCopyField.AudiencesExcept,
                                        Level = 3,
                                        ShowSelect = false,
                                        EditType = ENewCopyEditType.Default,
                                        MatchStatus = _matchStatus,
                                        MatchStatusToolTip = _matchStatusToolTip,
                                        PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                        SourceValue = new NewCopyTextValue
                                        {
                                            Value = _audNameString,
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                        },
                                        TargetValue = new NewCopyAudiencesValue
                                        {
                                            Value = _lstatoid,
                                            MaterialId = (long)_plnitems[PlanEditor.PlanId],
                                            AccountId = _toId
                                        },
                                        ExpandedChangedCallback = OnExpandedChangedCallback,
                                        IsExpanded = false,
                                        
                                        EditCallback = OnAudiencesEditCallback
                                    };

                                    // The exclude row follows the include row when both exist.
                                    _plst.Add(_obllca);

                                }
                            }

                            //智能推广的定向
                            if (MyConvert.ToInt(_item[GroupEditor.DeliveryMode]) != 1)
                            {

                                //智能定向-兴趣标签
                                long[] _plUminterest = null;
                                // This section depends only on DeliveryMode, not on whether a
                                // package is used. Smart-interest ids are taken when the targeting
                                // has them; otherwise the model keeps null ids and an empty name
                                // string.
                                if (_tTargetingPackageName.Uminterest != null)
                                {
                                    _plUminterest = _tTargetingPackageName.Uminterest;

                                }
                                UmInterestModel _umInterestModel = new UmInterestModel();

                                // A fixed id-to-name table, parsed from an inline JSON string
                                // again for every plan. Ids missing from the table produce no
                                // name.
                                var _listData = MyJson.Deserialize<List<UminterestModel>>("[{ Id: 20000082, Name: \'教育培训\' }, { Id: 1, Name: \'教育\' }, { Id: 2, Name: \'教育考试\' }, { Id: 3, Name: \'考研\' }, { Id: 4, Name: \'基金证券\' }, { Id: 5, Name: \'理财_投资_官方金融\' }, { Id: 6, Name: \'保险_财产险_寿险\' }, { Id: 7, Name: \'个人贷款_信用卡_信贷\' }, { Id: 8, Name: \'金融电商\' }, { Id: 9, Name: \'商旅_机票_酒店\' }, { Id: 10, Name: \'机场休闲\' }, { Id: 11, Name: \'门票_活动_演出\' }, { Id: 12, Name: \'创业加盟\' }, { Id: 13, Name: \'招聘_求职_人事服务\' }, { Id: 14, Name: \'房贷_贷款_抵押\' }, { Id: 15, Name: \'装修\' }, { Id: 16, Name: \'房源\' }, { Id: 17, Name: \'装潢建材_居家日用\' }, { Id: 18, Name: \'高端家居用品\' }, { Id: 19, Name: \'手机_平板_超极本\' }, { Id: 20, Name: \'手机周边\' }, { Id: 21, Name: \'潮流消费品\' }, { Id: 22, Name: \'数码_摄影\' }, { Id: 23, Name: \'手表_眼镜_首饰\' }, { Id: 24, Name: \'钟表_眼镜_首饰_手表\' }, { Id: 25, Name: \'奢侈品\' }, { Id: 26, Name: \'游戏\' }, { Id: 27, Name: \'体育产品\' }, { Id: 28, Name: \'户外运动\' }, { Id: 29, Name: \'母婴_生活服务\' }, { Id: 30, Name: \'育儿\' }, { Id: 31, Name: \'生殖保健\' }, { Id: 32, Name: \'妇幼保健\' }, { Id: 33, Name: \'生活服务\' }, { Id: 34, Name: \'公共交通\' }, { Id: 35, Name: \'汽车_交通\' }, { Id: 36, Name: \'工程机械\' }, { Id: 37, Name: \'叉车\' }, { Id: 38, Name: \'货车_专业车\' }, { Id: 39, Name: \'农机拖拉机\' }, { Id: 40, Name: \'电动车_摩托车\' }, { Id: 41, Name: \'三四轮_低速车\' }, { Id: 42, Name: \'出租_电瓶_资讯教练\' }, { Id: 43, Name: \'酒_美食_餐厅\' }, { Id: 44, Name: \'保健滋补\' }, { Id: 45, Name: \'保健_气血_滋补_虚劳\' }, { Id: 46, Name: \'医药\' }, { Id: 47, Name: \'化妆品\' }, { Id: 48, Name: \'个性护理\' }, { Id: 49, Name: \'vr\' }, { Id: 50, Name: \'云服务\' }, { Id: 51, Name: \'加密货币\' }, { Id: 52, Name: \'电动工具\' }, { Id: 53, Name: \'气站_塔吊_五金_吊篮租赁\' }, { Id: 54, Name: \'电料_电缆_照明_电工电料_电线\' }, { Id: 55, Name: \'劳防用品\' }, { Id: 56, Name: \'清洁_维修_垂直电梯\' }, { Id: 57, Name: \'机电服务\' } ]");

                                string _daghd = "";
                                if (_plUminterest != null)
                                {
                                    // Names follow the order of the plan's ids, each followed by
                                    // the separator, so the text ends with one. Example: ids [26,
                                    // 3] give the name for 26, a separator, the name for 3, then a
                                    // separator. An id matching no entry adds nothing.
                                    foreach (var _currentint in _plUminterest)
                                    {
                                        foreach (var _jsoument in _listData)
                                        {
                                            if (_jsoument.Id == _currentint)
                                            {
                                                _daghd = _daghd + _jsoument.Name + "、";

                                            }
                                        }
                                    }
                                }
 

                                // Ids and the joined names go into one model.
                                _umInterestModel.UmInterest = _plUminterest;
                                _umInterestModel.UmInterestNames = _daghd;
                                // Smart-interest row: one model is shared by both sides, and the
                                // status is always Success.
                                var UmInterestObl = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.UmInterest,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    MatchStatusToolTip = StringHelper.First(0x7100),
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyUmInterestValue
                                    {
                                        Value = _umInterestModel,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyUmInterestValue
                                    {
                                        Value = _umInterestModel,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnUmInterestEditCallback
                                };

                                // Added for every group whose DeliveryMode is not 1, even when the
                                // plan has no smart-interest ids.
                                _plst.Add(UmInterestObl);


                            }

                            //安心投
                            if ((int)_plnitems[PlanEditor.OptTarget] == (int)EOptTarget.ECustomConversion)
                            {
                                // The switch row is added only for custom-conversion plans. Its
                                // value is true when EnableAnxt casts to 1, and the target starts
                                // with that same value.
                                var _plSafeStatus = (int)_plnitems[PlanEditor.EnableAnxt] == 1;
                                var _toPlSafeStatus = _plSafeStatus;
                                // Switch-type row with no EditCallback set, so the Switch edit
                                // type carries the change.
                                var _safeLnksFafeobj = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.AnXinTou,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Switch,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    MatchStatusToolTip = StringHelper.First(0x7100),
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyBoolValue
                                    {
                                        Value = _plSafeStatus,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyBoolValue
                                    {
                                        Value = _toPlSafeStatus,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false
                                };

                                // This is the last setting row that does not depend on ideas.
                                _plst.Add(_safeLnksFafeobj);
                            }




                            //创意标题

                            //行业词
                    
                            var _ideaReader = GetIdeaReader(MyConvert.ToLong(_plnitems[PlanEditor.PlanId]));
                            //如果有创意必须要有行业

                            var _ideaIndustry = new IdeaTagItem();
                            // Industry, common source and logo rows exist only for plans that have
                            // ideas. The industry and label arrays are read as JSON from the last
                            // idea row the reader returns.
                            if (_ideaReader.Count > 0)
                            {
                                var _ind = MyJson.Deserialize<int[]>(_ideaReader.Read().Last()[Huichuan.Idea.Industry]);
                                var _lab = MyJson.Deserialize<string[]>(_ideaReader.Read().Last()[Huichuan.Idea.Label]);
                                var _label = _lab;
                                // When the first label equals a fixed marker string, the target
                                // label is dropped. The description is still looked up with the
                                // original labels.
                                if (_lab != null && _lab.Length > 0 && _lab[0].Equals(StringHelper.First(0x7f5a)))
                                {
                                    _label = null;

                                }

                                // One IdeaTagItem serves both sides of the industry row.
                                _ideaIndustry = new IdeaTagItem
                                {
                                    Label = _label,
                                    Industry = _ind,
                                    Descript = MyDataHelper.GetOneIdeaTag(_fromId, _lab, _ind)
                                };

                                var _industryObj = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.Industry,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyIdeaIndustryValue
                                    {
                                        Value = _ideaIndustry,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyIdeaIndustryValue
                                    {
                                        Value = _ideaIndustry,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnIndustryEditCallback
                                };

                                // The plan's industry is also kept in IndustryShowDic under the
                                // plan id.
                                IndustryShowDic.Add((long)_plnitems[PlanEditor.PlanId], _ideaIndustry);
                                // Industry row appended after the switch row.
                                _plst.Add(_industryObj);
                            }

                            


                       
                            //公共来源
                            if (_ideaReader.Count > 0)
                            {
                                // The common source text for the plan comes from the idea publish
                                // reader.
                                var _ipreader = GetIdeaPubReader(MyConvert.ToLong(_plnitems[PlanEditor.PlanId]));
                                var _comonStatus = ENewCopyMatchStatus.Success;
                                var _comonStatusTooltip = StringHelper.First(0x7100);
                                var _comonSource = _ipreader[IdeaPub.CommonSource];
                                // A missing, empty or over-long source is marked Fail: 21
                                // characters fail while exactly 20 pass. The text itself is still
                                // copied unchanged to the target.
                                if (string.IsNullOrEmpty(_comonSource) || _comonSource.ToString().Length > 20)
                                {

                                    _comonStatus = ENewCopyMatchStatus.Fail;
                                    _comonStatusTooltip = StringHelper.First(0x7510);
                                }
                                var _oblcSource = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.CommonSource,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = _comonStatus,
                                    MatchStatusToolTip = _comonStatusTooltip,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _comonSource,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyTextValue
                                    {
                                        Value = _comonSource,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnCommonSourceEditCallback
                                };

                                // Kept in CommonSourceDic under the plan id, alongside the row.
                                CommonSourceDic.Add((long)_plnitems[PlanEditor.PlanId], _comonSource);
                                // Common source row follows the industry row.
                                _plst.Add(_oblcSource);
                            }
                            
                            
                            
                            //去水印头像
                            if (_ideaReader.Count > 0)
                            {
                              var _iconObjl =   new IdeaLogoModel();
                              var _iconObjr =   new IdeaLogoModel();
                                // The idea id and logo id come from the last idea row; the logo id
                                // is nullable.
                                var _q = MyConvert.ToLong(_ideaReader.Read().Last()[Huichuan.Idea.IdeaId]);
                                var _logoId = (long?)_ideaReader.Read().Last()[Huichuan.Idea.LogoId];
                                var _logoId1 = (long?)0;
                                var _iconobjrl =  "";

                                var _iconLocalPathr = "";
                                // A zero or missing logo id triggers a remote Idea.List call in
                                // the source account for this idea, taking the first result's
                                // LogoId. With no result it stays 0.
                                if (MyConvert.ToLong(_logoId) == 0)
                                {
                                    var _res = QuaveNor.Feed.Lanmenia.Idea.List(_fromId, new long[]{_q}, EIdType.Idea);
                                    _logoId = 0;
                                    if (_res != null && _res.Datas != null && _res.Datas.Any())
                                    {
                                        _logoId = _res.Datas[0].LogoId;
                                    }
                                }

                                // The logo is resolved in the source account to a local path and,
                                // through the out parameter, a URL.
                                var _iconLocalPath = MyDataHelper.GetIdeaLogoById(_fromId,
                                    MyConvert.ToLong(_logoId), out _iconobjrl);
                              _iconObjl.LogoId = _logoId;
                              _iconObjl.LocalPath = _iconLocalPath;
                              _iconObjl.Url = _iconobjrl;

                              // In the same account, the target logo is the source model object
                              // itself.
                              if (_fromId == _toId)
                              {
                                  _iconObjr = _iconObjl;
                              }
                              else
                              {
                                  // Across accounts, a logo of the target account is fetched
                                  // instead, with its id, local path and URL coming through the
                                  // return value and out parameters. The source logo is not
                                  // matched, and the row is Success either way.
                                  _iconObjr.LocalPath = MyDataHelper.GetOneIdeaLogo(_toId, out _logoId1, out _iconLocalPathr);
                                  _iconObjr.LogoId = _logoId1;
                                  _iconObjr.Url = _iconLocalPathr;
                              }
                              
                          
                                // Logo row with its own IdeaLogo edit type and callback.
                                var _oiscon = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.IdeaLogo,
                                    Level = 3,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.IdeaLogo,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyIdeaLogoValue
                                    {
                                        Value = _iconObjl,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    TargetValue = new NewCopyIdeaLogoValue
                                    {
                                        Value = _iconObjr,
                                        MaterialId = (long)_plnitems[PlanEditor.PlanId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                          
                                    EditCallback = OnIdeaLogoEditCallback
                                };

                                // IdeaLogoDic keeps the target-side logo, not the source one,
                                // under the plan id.
                                IdeaLogoDic.Add((long)_plnitems[PlanEditor.PlanId], _iconObjr);    
                                _plst.Add(_oiscon);
                            }

                            // The plan batch is appended now, after all setting rows and before
                            // any idea row.
                            tSource.AddRange(_plst);
                            _source.AddRange(_plst);
                            // Each idea row of the plan becomes a selectable level-3 title row
                            // with level-4 detail rows. A fresh reader is requested for this loop.
                            foreach (var _tm in GetIdeaReader(MyConvert.ToLong(_plnitems[PlanEditor.PlanId])).Read())
                            {
                                // A title model holding the title and wildcard ids, shared by both
                                // sides of the title row.
                                var _iTag = new IdeaTitleModel();
                                _iTag.Title = _tm[Huichuan.IdeaList.Title];
                                _iTag.WordsId = (string)_tm[Huichuan.Idea.Wildcards];
                                var _hlst = new HashSet<NewCopyDataItem>();

                                // Title row, expanded so its details show. Its Key is the
                                // ParentKey of every detail row created for this idea.
                                var _tlvl = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.Idea,
                                    Level = 3,
                                    ShowSelect = true,
                                    SelectedEnable = true,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    SourceValue = new NewCopyIdeaTitleValue
                                    {
                                        Value = _iTag,
                                        MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                    },
                                    TargetValue = new NewCopyIdeaTitleValue
                                    {
                                        Value = _iTag,
                                        MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = true,
                                    
                                    EditCallback = OnIdeaTitleEditCallback
                                };
                                _hlst.Add(_tlvl);

                                // The idea source text is copied unchanged and edited through
                                // OnSourceEditCallback.
                                var _textlvl = new NewCopyDataItem
                                {
                                    ParentKey = _tlvl.Key,
                                    Filed = ENewCopyField.Source,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _tm[Huichuan.Idea.Source],
                                        MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                    },
                                    TargetValue = new NewCopyTextValue
                                    {
                                        Value = _tm[Huichuan.Idea.Source],
                                        MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnSourceEditCallback
                                };
 
                                _hlst.Add(_textlvl);

                                // The style decides which media rows the switch below adds.
                                var _ideaStyle = (EIdeaStyle)MyConvert.ToInt(_tm[Huichuan.Idea.Style]);
                                var _ideaFromObj = new PicsModel();

                                // Each media kind has a status and tooltip, all starting as
                                // Success. The cover pair is not changed later, so cover rows are
                                // always Success.
                                var _picstatus = ENewCopyMatchStatus.Success;
                                var _picstatustool = StringHelper.First(0x7100);
                                var _videostatus = ENewCopyMatchStatus.Success;
                                var _videostatustool = StringHelper.First(0x7100);
                                var _coverstatus = ENewCopyMatchStatus.Success;
                                var _coverstatustool = StringHelper.First(0x7100);
                 
                                var _videoId = MyConvert.ToInt(_tm[Huichuan.Idea.VideoId]);
                                var _pic1 = (string)_tm[Huichuan.Idea.Pic1Img];
                                var _pic2 = (string)_tm[Huichuan.Idea.Pic2Img];
                                var _pic3 = (string)_tm[Huichuan.Idea.Pic3Img];
                                _ideaFromObj.VideoId = _videoId;
                                _ideaFromObj.Pic1Url = _pic1;
                                _ideaFromObj.Pic2Url = _pic2;
                                _ideaFromObj.Pic3Url = _pic3;
                                var _imageFileItem = new MFileItem();
                                var _videoItem = new VideoFileInfo();
                                // Video ideas: the first picture and the video file replace the
                                // empty defaults only when they are found, so neither is null
                                // afterwards. Pictures 2 and 3 are not looked up here.
                                if (_videoId > 0)
                                {
                                    if (BIdea.GetImageFileItem(_fromId, _pic1) != null)
                                    {
                                        _imageFileItem = BIdea.GetImageFileItem(_fromId, _pic1);

                                    }
                                    if (BIdea.GetVideoFileItem(_fromId, _videoId) != null)
                                    {
                                        _videoItem = BIdea.GetVideoFileItem(_fromId, _videoId);

                                    }
                                }
                                else
                                {
                                    // Picture ideas: the first picture is looked up directly, and
                                    // its result is checked for null below. Pictures 2 and 3 are
                                    // looked up only when their column holds a value. Any missing
                                    // file sets the picture status to Fail.
                                    _imageFileItem = BIdea.GetImageFileItem(_fromId, _pic1);
                                    var _imageFileItemq = new MFileItem();
                                    var _imageFileItemw = new MFileItem();
                                    if (_pic2 != null)
                                    {
                                        _imageFileItemq = BIdea.GetImageFileItem(_fromId, _pic2);
                                        if (_imageFileItemq != null)
                                        {
                                            _ideaFromObj.Pic2LocalPath = _imageFileItemq.FileFullFile;
                                            _ideaFromObj.Pic2Url = _imageFileItemq.FileHcUrl;
                                        }
                                        else
                                        {
                                            _picstatus = ENewCopyMatchStatus.Fail;
                                            _picstatustool = StringHelper.First(0x7512);
                                        }

                                    }

                                    if (_pic3 != null)
                                    {
                                        _imageFileItemw = BIdea.GetImageFileItem(_fromId, _pic3);
                                        if (_imageFileItemw != null)
                                        {
                                            _ideaFromObj.Pic3LocalPath = _imageFileItemw.FileFullFile;
                                            _ideaFromObj.Pic3Url = _imageFileItemw.FileHcUrl;
                                        }
                                        else
                                        {
                                            _picstatus = ENewCopyMatchStatus.Fail;
                                            _picstatustool = StringHelper.First(0x7512);
                                        }

                                    }

                                }

                                // When the first picture's file is known, its local path and
                                // upload URL replace the stored value. A missing first picture
                                // fails the picture status.
                                if (_imageFileItem != null)
                                {
                                    _ideaFromObj.Pic1LocalPath = _imageFileItem.FileFullFile;
                                    _ideaFromObj.Pic1Url = _imageFileItem.FileHcUrl;
                                }
                                else
                                {
                                    _picstatus = ENewCopyMatchStatus.Fail;
                                    _picstatustool = StringHelper.First(0x7512);
                                }

                                // Video path and URL are filled from the video object. For picture
                                // ideas, that object is the empty default.
                                if (_videoItem != null)
                                {
                                    _ideaFromObj.VideoLocalPath = _videoItem.ThumbnailImagePath;
                                    _ideaFromObj.VideoUrl = _videoItem.Url;
                                }

                                // By default the target media model is the source object itself.
                                var _ideaToObj1 = _ideaFromObj;

                                //to
                                if (_toId != _fromId)
                                {
                                    // Across accounts, a video idea gets a new target model. It
                                    // holds the video id found in the target account by the source
                                    // video's MD5, plus the first picture's URL and path. When no
                                    // video with that MD5 exists, the video status becomes Fail
                                    // and the target VideoId is left unset. Picture ideas keep the
                                    // shared object across accounts.
                                    if (_videoId > 0)
                                    {
                                        _ideaToObj1 = new PicsModel();
                                        var _fromVideo = _videoItem.Md5;
                                        var _fromPic1 = _imageFileItem.FileMd5;
                                        var _thisVideoId = MyDataHelper.GetVideoIdByMd5(_toId, _fromVideo);
                                        MyDataHelper.GetValidPic(_toId, _fromPic1);
                                        if (_thisVideoId > 0)
                                        {
                                            _ideaToObj1.VideoId = _thisVideoId;
                                            _ideaToObj1.VideoLocalPath = _videoItem.ThumbnailImagePath;

                                        }
                                        else
                                        {
                                            _videostatus = ENewCopyMatchStatus.Fail;
                                            _videostatustool = StringHelper.First(0x7514);
                                        }

                                        _ideaToObj1.Pic1Url = _imageFileItem.FileHcUrl;
                                        _ideaToObj1.Pic1LocalPath = _imageFileItem.FileFullFile;
                                    }
                                }

                                // Each style yields its own media row kind. Picture styles use the
                                // picture status. Video styles add a video row with the video
                                // status and a cover row with the cover status. Any other style
                                // adds no media row.
                                switch (_ideaStyle)
                                {
                                    case EIdeaStyle.Big:
                                    {
                                        // Big picture row holding the source and target media
                                        // models. Like the other picture rows, it sets no
                                        // EditCallback.
                                        var _bpic = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.BigPic,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.BigPic,
                                            MatchStatus = _picstatus,
                                            MatchStatusToolTip = _picstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false
                                        };

                                        _hlst.Add(_bpic);
                                        break;
                                    }
                                    case EIdeaStyle.Small:
                                    {
                                        var _spic = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.SmallPic,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.SmallPic,
                                            MatchStatus = _picstatus,
                                            MatchStatusToolTip = _picstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false
                                        };
                                        _hlst.Add(_spic);
                                        break;
                                    }
                                    case EIdeaStyle.Group:
                                    {
                                        var _gpic = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.ThreePic,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.ThreePic,
                                            MatchStatus = _picstatus,
                                            MatchStatusToolTip = _picstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false
                                        };

                                        _hlst.Add(_gpic);
                                        break;
                                    }
                                    case EIdeaStyle.VerticalLargeImage:
                                    {
                                        var _verpic = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.VerticalPic,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.VerticalPic,
                                            MatchStatus = _picstatus,
                                            MatchStatusToolTip = _picstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false
                                        };

                                        _hlst.Add(_verpic);
                                        break;
                                    }
                                    case EIdeaStyle.Gif:
                                    {
                                        var _gif = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.Gif,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.Gif,
                                            MatchStatus = _picstatus,
                                            MatchStatusToolTip = _picstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false
                                        };

                                        _hlst.Add(_gif);
                                        break;
                                    }
                                    case EIdeaStyle.VerticalVideo:
                                    {
                                        var _vervideo = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.VerticalVideo,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.VerticalVideo,
                                            MatchStatus = _videostatus,
                                            MatchStatusToolTip = _videostatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                            
                                            SourceValue = new NewCopyVideoValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyVideoValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false,
                                            EditCallback = OnVideoEditCallback
                                        };

                                        _hlst.Add(_vervideo);
                                        // The cover row sits beside the video row and wraps the
                                        // same media models as an image value.
                                        var _vercover_s = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.VerticalCover,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.VerticalCover,
                                            MatchStatus =_coverstatus,
                                            MatchStatusToolTip = _coverstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false,
                                            EditCallback = OnCoverEditCallback
                                        };
                                        _hlst.Add(_vercover_s);
                                        break;
                                    }
                                    case EIdeaStyle.HorizontalVideo:
                                    {
                                        var _horVideo = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.HorizontalVideo,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.HorizontalVideo,
                                            MatchStatus = _videostatus,
                                            MatchStatusToolTip = _videostatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                            
                                            SourceValue = new NewCopyVideoValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyVideoValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false,
                                            EditCallback = OnVideoEditCallback
                                        };

                                        _hlst.Add(_horVideo);
                                        var _hercover_s = new NewCopyDataItem
                                        {
                                            ParentKey = _tlvl.Key,
                                            Filed = ENewCopyField.HorizontalCover,
                                            Level = 4,
                                            ShowSelect = false,
                                            EditType = ENewCopyEditType.HorizontalCover,
                                            MatchStatus = _coverstatus,
                                            MatchStatusToolTip = _coverstatustool,
                                            PublishStatus = ENewCopyPublishStatus.Unknown,
                                        
                                            SourceValue = new NewCopyImageValue
                                            {
                                                Value = _ideaFromObj,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            TargetValue = new NewCopyImageValue
                                            {
                                                Value = _ideaToObj1,
                                                MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                            },
                                            ExpandedChangedCallback = OnExpandedChangedCallback,
                                            IsExpanded = false,
                                            EditCallback = OnCoverEditCallback
                                        };

                                        _hlst.Add(_hercover_s);
                                        break;
                                    }

                                    case EIdeaStyle.FeedsTopViewVerticalVideo:
                                        {
                                            var _tvervideo = new NewCopyDataItem
                                            {
                                                ParentKey = _tlvl.Key,
                                                Filed = ENewCopyField.TopViewVerticalVideo,
                                                Level = 4,
                                                ShowSelect = false,
                                                EditType = ENewCopyEditType.TopViewVerticalVideo,
                                                MatchStatus = _videostatus,
                                                MatchStatusToolTip = _videostatustool,
                                                PublishStatus = ENewCopyPublishStatus.Unknown,

                                                SourceValue = new NewCopyVideoValue
                                                {
                                                    Value = _ideaFromObj,
                                                    MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                                },
                                                TargetValue = new NewCopyVideoValue
                                                {
                                                    Value = _ideaToObj1,
                                                    MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                                },
                                                ExpandedChangedCallback = OnExpandedChangedCallback,
                                                IsExpanded = false,
                                                EditCallback = OnVideoEditCallback
                                            };

                                            _hlst.Add(_tvervideo);
                                            var _tvercover_s = new NewCopyDataItem
                                            {
                                                ParentKey = _tlvl.Key,
                                                Filed = ENewCopyField.TopViewVerticalCover,
                                                Level = 4,
                                                ShowSelect = false,
                                                EditType = ENewCopyEditType.TopViewVerticalCover,
                                                MatchStatus = _coverstatus,
                                                MatchStatusToolTip = _coverstatustool,
                                                PublishStatus = ENewCopyPublishStatus.Unknown,

                                                SourceValue = new NewCopyImageValue
                                                {
                                                    Value = _ideaFromObj,
                                                    MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                                },
                                                TargetValue = new NewCopyImageValue
                                                {
                                                    Value = _ideaToObj1,
                                                    MaterialId = (long)_tm[Huichuan.Idea.IdeaId]
                                                },
                                                ExpandedChangedCallback = OnExpandedChangedCallback,
                                                IsExpanded = false,
                                                EditCallback = OnCoverEditCallback
                                            };

                                            _hlst.Add(_tvercover_s);
                                            break;
                                        }
                                }


                                // The idea's title, source and media rows are appended together,
                                // so each idea's details directly follow its title row.
                                tSource.AddRange(_hlst);
                                _source.AddRange(_hlst);
                            }


                            //asem 创意
                            foreach (var _semIdea in GetSEMIdeaReader(MyConvert.ToLong(_plnitems[PlanEditor.PlanId])).Read())
                            {
                                // The target SEM idea model is built from the source columns. The
                                // four detail rows below share this one object as their target
                                // value.
                                var _ideaedit = new IdeaEdit
                                {
                                    Content = new IdeaContent()
                                };
                                _ideaedit.Content.Title = _semIdea[SEMIdeaEditor.Title];
                                _ideaedit.Content.Desctext = _semIdea[SEMIdeaEditor.Desctext];
                                _ideaedit.Content.ShowUrl = _semIdea[SEMIdeaEditor.Showurl];
                                _ideaedit.Content.TargetUrl = _semIdea[SEMIdeaEditor.Targeturl];
                                _ideaedit.ShowMode = _semIdea[SEMIdeaEditor.ShowMode];
                                // Across accounts, the first allowed PC domain of the target
                                // account replaces the target URL. The show URL is that domain
                                // with both fixed prefixes removed and trailing slashes trimmed
                                // when it starts with either prefix, or the domain unchanged
                                // otherwise. Replace removes every occurrence of a prefix, not
                                // only a leading one. A null or empty domain list keeps the source
                                // URLs.
                                if (_toId != _fromId)
                                {
                                    var _listress = Prilarix.HuiChuan.Common.AllowDomainFactory.GetPCAllowDomain(_toId);
                                    if (_listress != null && _listress.Count > 0)
                                    {
                                        _ideaedit.Content.TargetUrl = _listress[0];
                                        var _warwe = _listress[0];
                                        if (_warwe.StartsWith(StringHelper.First(0x3160)) ||
                                            _warwe.StartsWith(StringHelper.First(0x3178)))
                                        {
                                            _warwe = _warwe.Replace(StringHelper.First(0x3160), "");
                                            _warwe = _warwe.Replace(StringHelper.First(0x3178), "");
                                            _warwe = _warwe.TrimEnd('/');
                                        }
                                        _ideaedit.Content.ShowUrl = _warwe;
                                    }
                                }
                                var _hlst = new HashSet<NewCopyDataItem>();

                                // SEM idea title row, selectable and expanded. The source shows
                                // the title text, and the target shows the shared IdeaEdit.
                                var _ideaTitle = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.SEMIdea,
                                    Level = 3,
                                    ShowSelect = true,
                                    SelectedEnable = true,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _semIdea[SEMIdeaEditor.Title],
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    TargetValue = new NewCopySemIdeaTitle
                                    {
                                        Value = _ideaedit,
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = true,
                                    
                                    EditCallback = OnSemIdeaEditCallback
                                };

                                _hlst.Add(_ideaTitle);

                                // Description row. Its target is the same IdeaEdit, wrapped in the
                                // description value type that selects which field is shown and
                                // edited.
                                var _desc = new NewCopyDataItem
                                {
                                    ParentKey = _ideaTitle.Key,
                                    Filed = ENewCopyField.Desc,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _semIdea[SEMIdeaEditor.Desctext],
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    TargetValue = new NewCopySemIdeaDesc
                                    {
                                        Value = _ideaedit,
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,

                                    EditCallback = OnSemIdeaEditCallback
                                };

                                _hlst.Add(_desc);

                                // Show URL row, again targeting the shared IdeaEdit. Across
                                // accounts it shows the prefix-stripped domain.
                                var _showurl = new NewCopyDataItem
                                {
                                    ParentKey = _ideaTitle.Key,
                                    Filed = ENewCopyField.ShowUrl,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _semIdea[SEMIdeaEditor.Showurl],
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    TargetValue = new NewCopySemIdeaShowUrl
                                    {
                                        Value = _ideaedit,
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnSemIdeaEditCallback
                                };

                                _hlst.Add(_showurl);

                                // Target URL row. Across accounts its target holds the first
                                // allowed domain of the target account.
                                var _semIdeataget = new NewCopyDataItem
                                {
                                    ParentKey = _ideaTitle.Key,
                                    Filed = ENewCopyField.SEMIdeaTargetUrl,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _semIdea[SEMIdeaEditor.Targeturl],
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    TargetValue = new NewCopySemIdeaTargetUrl
                                    {
                                        Value = _ideaedit,
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnSemIdeaEditCallback
                                };
                                _hlst.Add(_semIdeataget);

                                // The source side shows the show mode as the enum description of
                                // its int value. Edits go to OnShowModeEditCallback instead of the
                                // shared SEM callback.
                                var _itmshwmodel = new NewCopyDataItem
                                {
                                    ParentKey = _ideaTitle.Key,
                                    Filed = ENewCopyField.ShowMode,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = ((EShowMode)MyConvert.ToInt(_semIdea[SEMIdeaEditor.ShowMode])).ToDesc(),
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    TargetValue = new NewCopySemIdeaShowModel
                                    {
                                        Value = _ideaedit,
                                        MaterialId = (long)_semIdea[SEMIdeaEditor.IdeaId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnShowModeEditCallback
                                };

                                _hlst.Add(_itmshwmodel);

                                // The SEM idea's title and detail rows are appended together.
                                tSource.AddRange(_hlst);
                                _source.AddRange(_hlst);
                            }


                            //关键词 
                            foreach (var _keyModel in GetKeywordReader(MyConvert.ToLong(_plnitems[PlanEditor.PlanId])).Read())
                            {
                                // Source and target keyword models are separate objects filled
                                // from the same columns, so editing the target leaves the source
                                // values intact.
                                var _KeywordSour = new KeywordEdit();
                                _KeywordSour.Keyword = _keyModel[KeywordEditor.Keyword];
                                _KeywordSour.Price = _keyModel[KeywordEditor.Price];
                                _KeywordSour.DestinationUrl = _keyModel[KeywordEditor.DestinationUrl];
                                _KeywordSour.MatchType = _keyModel[KeywordEditor.MatchType];

                                var _kewwordDestu = new KeywordEdit();
                                _kewwordDestu.Keyword = _keyModel[KeywordEditor.Keyword];
                                _kewwordDestu.Price = _keyModel[KeywordEditor.Price];
                                _kewwordDestu.DestinationUrl = _keyModel[KeywordEditor.DestinationUrl];
                                _kewwordDestu.MatchType = _keyModel[KeywordEditor.MatchType];
                                // Across accounts, the first allowed PC domain of the target
                                // account replaces the destination URL. The prefix stripping used
                                // for SEM show URLs is not applied here.
                                if (_toId != _fromId)
                                {
                                    var _listress = Prilarix.HuiChuan.Common.AllowDomainFactory.GetPCAllowDomain(_toId);
                                    if (_listress != null && _listress.Count > 0)
                                    {
                                        _kewwordDestu.DestinationUrl = _listress[0];
                                    }
                                }

                                var _hlst = new HashSet<NewCopyDataItem>();

                                // Keyword row, selectable and expanded. Its Key is the parent of
                                // the price, URL and match type rows, which all point their target
                                // at the same target keyword model.
                                var _kewordMachify = new NewCopyDataItem
                                {
                                    ParentKey = _p.Key,
                                    Filed = ENewCopyField.Keyword,
                                    Level = 3,
                                    ShowSelect = true,
                                    SelectedEnable = true,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _keyModel[KeywordEditor.Keyword],
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    TargetValue = new NewCopyKeywordName
                                    {
                                        Value = _kewwordDestu,
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = true,
                                    EditCallback = OnKeywordEditCallback
                                };

                                _hlst.Add(_kewordMachify);

                                //price
                                var _Price = new NewCopyDataItem
                                {
                                    ParentKey = _kewordMachify.Key,
                                    Filed = ENewCopyField.Price,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyKeywordPrice
                                    {
                                        Value = _KeywordSour,
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    TargetValue = new NewCopyKeywordPrice
                                    {
                                        Value = _kewwordDestu,
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnPriceEditCallback
                                };
                                // The price row wraps the source model on one side and the target
                                // model on the other, so a target price edit does not touch the
                                // source.
                                _hlst.Add(_Price);

                                //url
                                var _wordTarget = new NewCopyDataItem
                                {
                                    ParentKey = _kewordMachify.Key,
                                    Filed = ENewCopyField.KeywordTargetUrl,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = _keyModel[KeywordEditor.DestinationUrl],
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    TargetValue = new NewCopyKeywordTargetUrl
                                    {
                                        Value = _kewwordDestu,
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnKeywordTargetUrlEditCallback
                                };
                                // The destination URL row shows the source URL text against the
                                // target model, which may carry the target account's domain.
                                _hlst.Add(_wordTarget);


                                //molxing
                                var _catchMech = new NewCopyDataItem
                                {
                                    ParentKey = _kewordMachify.Key,
                                    Filed = ENewCopyField.MatchType,
                                    Level = 4,
                                    ShowSelect = false,
                                    EditType = ENewCopyEditType.Default,
                                    MatchStatus = ENewCopyMatchStatus.Success,
                                    PublishStatus = ENewCopyPublishStatus.Unknown,
                                    
                                    SourceValue = new NewCopyTextValue
                                    {
                                        Value = ((EKeywordmatchType)MyConvert.ToInt(_keyModel[KeywordEditor.MatchType])).ToDesc(),
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    TargetValue = new NewCopyKeywordMatchType
                                    {
                                        Value = _kewwordDestu,
                                        MaterialId = (long)_keyModel[KeywordEditor.KeywordId]
                                    },
                                    ExpandedChangedCallback = OnExpandedChangedCallback,
                                    IsExpanded = false,
                                    
                                    EditCallback = OnMatchTypeEditCallback
                                };

                                // The match type row shows the enum description of the source
                                // match type. It is added as the keyword's last detail.
                                _hlst.Add(_catchMech);
                                // The keyword and its three details are appended together, after
                                // the plan's SEM idea rows.
                                tSource.AddRange(_hlst);
                                _source.AddRange(_hlst);
                            }


                        }
                    }
                    // Runs once after every group is processed. This one UI invoke filters the
                    // rows, ends the grid's initialization, sets column widths and updates the
                    // result, in that order.
                    InvokeHelper.Invoke(delegate
                    {
                        ResultFilter();
                        dglData.EndInit();
                        SetColumnWidth();
                        UpdateResult();
                    });

                }
                finally
                {
                    // Runs both on completion and when an exception escapes, so the loading state
                    // set at the start is always reset.
                    Loading(false);
                }
            }
        });
    }
}
