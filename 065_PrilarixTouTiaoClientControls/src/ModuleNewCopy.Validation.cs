/*
 * Handles editing and validation of rows in a copy/paste tree. Each Show or Copy method opens a
 * modal popup filled from the row's current TargetValue and, on confirmation, writes the result
 * back into the row. It also sets MatchStatus and its tooltip, then calls EnableSubmit to
 * recompute the Submit button. Name checks query the target account's database, picked through
 * DBKeyHelper.GetDBIndex(targetAccount), for existing group or plan names. DicIsDownloadUrl is
 * shared per material id: ShowDownloadType sets it to true, and CopyConvert reads it to refuse
 * editing while it is false.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V4;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Api;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Helper;
using Newtonsoft.Json;
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Client;
using ELandingType = QuaveNor.Toutiao.ELandingType;
using EGroupAppDownloadType = QuaveNor.Toutiao.EGroupAppDownloadType;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Looks for any row whose ParentIndex equals the KeyValue of a switch row and whose value
        /// prints as "1". If one is found, Submit is shown with false as the last SetButton
        /// argument; otherwise true is passed, but only while IsFinish is false. The FirstSubmit
        /// block runs after either branch, so when FirstSubmit is false its call is the last to set
        /// the button.
        /// </summary>
        public void EnableSubmit()
        {
            // The three lists below are built with this same SwitchItem/ModelSwitchItem filter,
            // and the loops scan them in turn until the first match.
            var grouplist = treeRows.FindAll(o => o.PasteField == ENewCopyField.SwitchItem && o.TargetValue.Value is ModelSwitchItem);
            var planlist = treeRows.FindAll(o => o.PasteField == ENewCopyField.SwitchItem && o.TargetValue.Value is ModelSwitchItem);
            var ideaitemlist = treeRows.FindAll(o => o.PasteField == ENewCopyField.SwitchItem && o.TargetValue.Value is ModelSwitchItem);

            NewCopyDataItem modelSwitchItem = null;
            
            if (modelSwitchItem == null)
            {
                // Find returns the first row in tree order whose ParentIndex equals this switch
                // row's KeyValue and whose value's ToString is "1".
                foreach (var group in grouplist)
                {
                    //广告组
                    modelSwitchItem = treeRows.Find(o => o.ParentIndex == group.KeyValue && o.TargetValue.Value.ToString() == "1");

                    // Stopping on the first hit leaves modelSwitchItem non-null, which also skips
                    // the later loops through their null checks.
                    if (modelSwitchItem != null)
                        break;
                }
            }
        
            if (modelSwitchItem == null)
            {
                foreach (var plan in planlist)
                {
                    //广告计划
                    modelSwitchItem = treeRows.Find(o => o.ParentIndex == plan.KeyValue && o.TargetValue.Value.ToString() == "1");

                    if (modelSwitchItem != null)
                        break;
                }
            }

            if (modelSwitchItem == null)
            {
                foreach (var idea in ideaitemlist)
                {
                    //创意
                    modelSwitchItem = treeRows.Find(o => o.ParentIndex == idea.KeyValue && o.TargetValue.Value.ToString() == "1");
                    if (modelSwitchItem != null)
                        break;
                }
            }

            if(modelSwitchItem != null)
            {
                SetButton(ButtonType.Submit, Visibility.Visible, "提交", null, false);
            }else if (!IsFinish)
            {
                SetButton(ButtonType.Submit, Visibility.Visible, "提交", null, true);
            }


            // Clears IsFinish, so a later EnableSubmit call with no match will again take the
            // else-if branch.
            if (!FirstSubmit)
            {
                IsFinish = false;
                SetButton(ButtonType.Submit, Visibility.Visible, "提交");
            }
        }

        /// <summary>
        /// Opens the name dialog with its URL checkbox hidden, seeded with the current group name.
        /// On OK, the new text is checked against the database and then stored, and every PlanName
        /// row in the whole tree is revalidated. This is needed because ValidPlanName builds its
        /// query from the parent group row's stored name. On cancel nothing changes, but
        /// EnableSubmit still runs, and the same TargetValue object is returned.
        /// </summary>
        private INewCopyValue ShowName(NewCopyDataItem dataItem)
        {
            ModuleName dialog = new ModuleName();
            dialog.JwCheckBox_Url.Visibility = Visibility.Collapsed;
            dialog.SetValue(dataItem.TargetValue.Value.ToString());
            if (ShellWindow.PopupShowDialog("广告组名称", dialog, Window.GetWindow(this)))
            {
                var data = dialog.GetValue().Data;
                //校验广告组名称
                ValidGroupName(data, dataItem);
                // The plan loop must run after this assignment, since ValidPlanName reads the
                // group name from this row's TargetValue.
                dataItem.TargetValue.Value = data;
                // FindAll covers plan rows under every group, not only the children of this one.
                var PlanItems = treeRows.FindAll(o => o.PasteField == ENewCopyField.PlanName);
                foreach (var item in PlanItems)
                {
                    ValidPlanName(item.TargetValue.Value.ToString(), item);
                }
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }

        /// <summary>
        /// 广告组名称校验
        /// </summary>
        /// <param name="aNewValue"></param>
        /// <param name="dataItem"></param>
        public void ValidGroupName(string aNewValue,NewCopyDataItem dataItem)
        {
            // Reads LandingType from groups whose GroupList.GroupName equals aNewValue in the
            // target account's database. With no rows the name is new and gets Success. Otherwise
            // the result depends on the existing group's landing type compared with the source
            // group's. Equal means Warn, treated as a modification; different means Fail.
            var list = Prilarix.Data.V3.TouTiao.Group.Select(Prilarix.Data.V3.TouTiao.Group.LandingType);
            list.WhereBuilder = Prilarix.Data.V3.TouTiao.GroupList.GroupName == aNewValue;
            var _dataReader = list.ExecuteDataReader(DBKeyHelper.GetDBIndex(targetAccount));
            if (_dataReader.Count > 0)
            {

                // The source group row is chosen by its paste label plus either its new label or
                // NewKey 2020; its LandingType is the value compared below.
                var m = sourceGroupRows.Read().Find(o => o.PasteName == "广告组名称" && (o.NewName == "广告组名称" || o.NewKey == 2020));

                // Only the first returned row is compared, so with several same-named groups the
                // others do not affect the status. For example, if both sides give 3 the row
                // becomes Warn, and 3 against 5 gives Fail.
                if (_dataReader.Read().First()[Prilarix.Data.V3.TouTiao.Group.LandingType].ToInt(0) == m[Prilarix.Data.V3.TouTiao.Group.LandingType].ToInt(0))
                {
                    dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                    dataItem.MatchStatusToolTip = "广告组名称已存在，视为修改！";
                }
                else
                {
                    dataItem.MatchStatus = ENewCopyMatchStatus.Fail;
                    dataItem.MatchStatusToolTip = "广告组名称已存在，且推广目标不一致！";
                }
            }
            else
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "校验成功！";
            }
        }

        /// <summary>
        /// Returns the GroupId scalar for the first group with this name, or 0 when the query
        /// yields null.
        /// </summary>
        public long GetGroupIdByName(string aNewValue)
        {
            var list = Prilarix.Data.V3.TouTiao.Group.Select(Prilarix.Data.V3.TouTiao.Group.GroupId);
            list.WhereBuilder = Prilarix.Data.V3.TouTiao.GroupList.GroupName == aNewValue;
            object value = list.ExecuteScalar(DBKeyHelper.GetDBIndex(targetAccount));
            if (value != null)
            {
                return MyConvert.ToLong(value, 0L);
            }
            return 0;
        }
        /// <summary>
        /// Same flow as ShowName but for a plan name: only this row is revalidated before the new
        /// text is stored, and no other rows are touched.
        /// </summary>
        private INewCopyValue ShowName1(NewCopyDataItem dataItem)
        {
            ModuleName dialog = new ModuleName();
            dialog.JwCheckBox_Url.Visibility = Visibility.Collapsed;
            dialog.SetValue(dataItem.TargetValue.Value.ToString());
            if (ShellWindow.PopupShowDialog("广告计划名称", dialog, Window.GetWindow(this)))
            {
                var data = dialog.GetValue().Data;

                ValidPlanName(data, dataItem);


                dataItem.TargetValue.Value = data;
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }
        /// <summary>
        /// 计划名称校验(原名称查询+替换关键字生成查询条件汇总查询,不能去除)
        /// </summary>
        /// <param name="aNewValue"></param>
        /// <param name="dataItem"></param>
        public void ValidPlanName(string aNewValue, NewCopyDataItem dataItem)
        {
            //父级索引
            var aGroupId = dataItem.ParentKey.Split('_')[2].ToLong(0L);
            // The parent group key is the third '_'-separated segment of ParentKey, so ParentKey
            // must have at least three parts; "x_y_15" gives 15. The group row is then found among
            // GroupName rows by KeyValue, and its current, possibly edited, name is used in the
            // query.
            var g = treeRows.Find(o => o.PasteField == ENewCopyField.GroupName && o.KeyValue == aGroupId);
            //判断广告计划名称是否重复
            var list = Prilarix.Data.V3.TouTiao.Plan.Select(Prilarix.Data.V3.TouTiao.PlanList.PlanName);
            //关联计划列表
            list.InnerJoin(Prilarix.Data.V3.TouTiao.PlanList, new ColumnPair(Prilarix.Data.V3.TouTiao.Plan.PlanId, Prilarix.Data.V3.TouTiao.PlanList.PlanId));
            //关联广告组列表
            list.InnerJoin(Prilarix.Data.V3.TouTiao.GroupList, new ColumnPair(Prilarix.Data.V3.TouTiao.PlanList.GroupId, Prilarix.Data.V3.TouTiao.GroupList.GroupId));
            //关联广告组
            list.InnerJoin(Prilarix.Data.V3.TouTiao.GroupList, Prilarix.Data.V3.TouTiao.Group, new ColumnPair(Prilarix.Data.V3.TouTiao.GroupList.GroupId, Prilarix.Data.V3.TouTiao.Group.GroupId));
            // A duplicate means a plan with this name under a group whose name equals the group
            // row's current name; the same plan name under other groups still passes. Unlike
            // groups, no Fail status is produced here.
            list.WhereBuilder = Prilarix.Data.V3.TouTiao.PlanList.PlanName == aNewValue;
            list.WhereBuilder.And(Prilarix.Data.V3.TouTiao.GroupList.GroupName == g.TargetValue.Value.ToString());
            var _dataReader = list.ExecuteDataReader(DBKeyHelper.GetDBIndex(targetAccount));
            if (_dataReader.Count > 0)
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                dataItem.MatchStatusToolTip = "计划名称已存在，视为修改！";
            }
            else
            {
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "校验成功！";
            }
        }
        /// <summary>
        /// 根据计划名称获取计划Id
        /// </summary>
        /// <param name="aNewValue"></param>
        /// <param name="aGroupId"></param>
        /// <returns></returns>
        public long GetPlanIdByName(string aNewValue, long aGroupId)
        {
            // Joins Plan to PlanList to Group and filters by plan name and group id. It returns
            // the first matching PlanId, or 0 when the scalar is null.
            var list = Prilarix.Data.V3.TouTiao.Plan.Select(Prilarix.Data.V3.TouTiao.Plan.PlanId);
            list.InnerJoin(Prilarix.Data.V3.TouTiao.PlanList, new ColumnPair(Prilarix.Data.V3.TouTiao.Plan.PlanId, Prilarix.Data.V3.TouTiao.PlanList.PlanId));
            list.InnerJoin(Prilarix.Data.V3.TouTiao.Group, new ColumnPair(Prilarix.Data.V3.TouTiao.PlanList.GroupId, Prilarix.Data.V3.TouTiao.Group.GroupId));
            list.WhereBuilder = Prilarix.Data.V3.TouTiao.PlanList.PlanName == aNewValue;
            list.WhereBuilder.And(Prilarix.Data.V3.TouTiao.Group.GroupId == (Value)aGroupId);
            object value = list.ExecuteScalar(DBKeyHelper.GetDBIndex(targetAccount));
            if (value != null)
            {
                return MyConvert.ToLong(value, 0L);
            }
            return 0;
        }

        /// <summary>
        /// Expects TargetValue.Value to be an AppManagementItem, which seeds the download-type
        /// dialog for the target account. On OK a fresh AppManagementItem replaces the row value.
        /// The linked conversion row also receives the new app name and URL, so CopyConvert later
        /// sees them.
        /// </summary>
        private INewCopyValue ShowDownloadType(NewCopyDataItem dataItem)
        {
            AppManagementItem item = new AppManagementItem();

            var value = dataItem.TargetValue.Value as AppManagementItem;
            ModuleDownloadType dialog = new ModuleDownloadType();
            dialog.SetAccount(targetAccount);
            dialog.SetValue(new Prilarix.TouTiao.Client.Controls.Target.Models.Data.DownloadTypeData
            {
                AppPackageName = value.Package,
                AppType=value.AppType,
                DownloadUrl = value.DownloadUrl,
                DownloadMode=value.DownloadMode
            });
            if (ShellWindow.PopupShowDialog("下载方式", dialog, Window.GetWindow(this)))
            {
                var v = dialog.GetValue().Data;
                item.DownloadUrl = v.DownloadUrl;
                item.DownloadMode = v.DownloadMode;
                item.Package = v.AppPackageName;
                // AppType is carried over from the previous value rather than read from the dialog
                // result.
                item.AppType = value.AppType;
                item.AppName = v.AppName;

                var convList = treeRows.FindAll(o => o.PasteField == ENewCopyField.Convert).ToList();
                // The Convert row is the one whose KeyValue equals this row's PrevIndex; its
                // ConvertInfo is updated in place.
                if (convList != null && convList.Count > 0)
                {
                    var convmodel = convList.Find(o => o.KeyValue == dataItem.PrevIndex).TargetValue.Value as ConvertInfo;
                    convmodel.AppName = v.AppName;
                    convmodel.DownloadUrl = v.DownloadUrl;
                }

                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "校验成功！";
                dataItem.TargetValue.Value = item;
                // 填写下载链接或包名之后转化目标下方出现的【签名包】可以编辑
                if (DicIsDownloadUrl.TryGetValue(dataItem.TargetValue.MaterialId, out bool add))
                {
                    DicIsDownloadUrl[dataItem.TargetValue.MaterialId] = true;
                }
                else
                {
                    DicIsDownloadUrl.Add(dataItem.TargetValue.MaterialId, true);
                }
            }
            EnableSubmit();

            return dataItem.TargetValue;
        }

        /// <summary>
        /// Edits a title with a limit counter of 1024 characters. Confirming stores the text, marks
        /// the row Success and recomputes Submit; cancelling keeps the old text.
        /// </summary>
        private INewCopyValue ShowEditName(NewCopyDataItem dataItem)
        {
            var value = dataItem.TargetValue.Value.ToString();
            ModuleName dialog = new ModuleName();
            dialog.JwTextBox_Name.Watermark = "请输入标题";
            dialog.JwLabelCount_NameCount.Total = 1024;
            dialog.SetValue(value);
            dialog.JwCheckBox_Url.Visibility = Visibility.Collapsed;
            if (ShellWindow.PopupShowDialog("标题", dialog, Window.GetWindow(this)))
            {
                value = dialog.GetValue().Data;
                // When the dialog's URL checkbox is checked, the same text is also written into
                // each non-null row that GetFiledRelyIds returns for DownloadUrl.
                if (dialog.JwCheckBox_Url.IsChecked == true)
                {
                    foreach (var i in GetFiledRelyIds(ENewCopyField.DownloadUrl))
                    {
                        if (i != null)
                            i.TargetValue.Value = value;
                    }
                }

                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "校验成功！";
                dataItem.TargetValue.Value = value;
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }
        /// <summary>
        /// Opens the conversion-target dialog for a ConvertInfo row. It first checks the
        /// download-method gate, then maps the landing type to the dialog's mode. After
        /// confirmation it rebuilds the external-action fields from the dialog's result. Any
        /// exception is logged and swallowed, and EnableSubmit and the return still run.
        /// </summary>
        private INewCopyValue CopyConvert(NewCopyDataItem dataItem)
        {
            try
            {
                // 点击提交前，下载方式为空，则提示转化目标需要下载方式
                if (DicIsDownloadUrl.TryGetValue(dataItem.TargetValue.MaterialId, out bool add))
                {
                    // Only an entry explicitly false blocks editing; a material missing from
                    // DicIsDownloadUrl passes through.
                    if (!add)
                    {
                        InvokeHelper.Invoke(this, () =>
                        {
                            MessageBoxWindow.ShowDialog("此广告组暂无下载方式，无法填写转化目标及签名包！", "转化目标", MessageBoxButton.OK, MessageBoxImage.Information);
                        });
                        return dataItem.TargetValue;
                    }
                }

                ConvertInfo item = new ConvertInfo();
                var value = dataItem.TargetValue.Value as ConvertInfo;
                // Mapping: APP with ANDROID gives Android, APP with IOS gives IOS, WECHAT gives
                // LINK and LIVE gives LIVE; any other landing type keeps the IOS default.
                EBatchAddLanding landingtype = EBatchAddLanding.IOS;
                if (value.LandingType == ELandingType.APP && value.AppType == EGroupAppDownloadType.ANDROID)
                {
                    landingtype = EBatchAddLanding.Android;
                }
                else if (value.LandingType == ELandingType.APP && value.AppType == EGroupAppDownloadType.IOS)
                {
                    landingtype = EBatchAddLanding.IOS;
                }
                else if (value.LandingType == ELandingType.WECHAT)
                {
                    landingtype = EBatchAddLanding.LINK;
                }
                else if (value.LandingType == ELandingType.LIVE)
                {
                    landingtype = EBatchAddLanding.LIVE;
                }
                // item now refers to the existing ConvertInfo, so the changes below edit that
                // object in place and the new ConvertInfo is dropped.
                item = value;

                // The dialog starts from the first entry of ExternalActions, falling back to
                // ExternalAction when the list is null or empty.
                ModuleCopyConvert module = new ModuleCopyConvert(targetAccount, landingtype, value.AppName, value.MarketingPurpose,
                    value.ExternalActions == null || value.ExternalActions.Count == 0
                    ? value.ExternalAction : value.ExternalActions.First(),
                    value.DeepExternalAction, value.AssetIds)
                {
                    Height = 160,
                    Width = 500,
                };

                
                module.GroupType = value.GroupType;
                if (ShellWindow.PopupShowDialog("转化目标", module, Window.GetWindow(this)))
                {
                    var result = module.Result.Data;

                    // An asset is required for LINK with WECHAT purpose and interconnection mode
                    // 1, or for APP landings with CATALOG purpose. LIVE never requires one, and
                    // LINK with CATALOG is not enforced here.
                    bool needAsset = (landingtype == EBatchAddLanding.LINK && value.MarketingPurpose == EMarketingPurpose.WECHAT && module.JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
                        || (landingtype != EBatchAddLanding.LINK && landingtype != EBatchAddLanding.LIVE && value.MarketingPurpose == EMarketingPurpose.CATALOG);
                    // Returning here leaves the row's value and status as they were, since nothing
                    // has been cleared yet.
                    if (needAsset && result.AssetId == null)
                    {
                        InvokeHelper.Invoke(this, () =>
                        {
                            MessageBoxWindow.ShowDialog("请选择资产！", "转化目标", MessageBoxButton.OK, MessageBoxImage.Information);
                        });
                        return dataItem.TargetValue;
                    }

                    // Action fields are cleared before refilling so values from an earlier choice
                    // do not survive. If no branch below matches, ExternalAction stays null.
                    item.ExternalAction = null;
                    item.ExternalActions = new List<string>();
                    item.DeepExternalAction = null;
                    item.ConvertId = null;
                    if (landingtype == EBatchAddLanding.LINK)
                    {
                        //选择资产不为空则接口入参ExternalAction为链接标题
                        if (value.MarketingPurpose == EMarketingPurpose.CATALOG)
                        {
                            // For LINK with CATALOG, the asset and its actions are applied only
                            // when an asset is chosen and mode 1 is selected.
                            if (result.AssetId != null && module.JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1)
                            {
                                item.AssetIds = new List<long> { (long)result.AssetId };
                                item.ExternalAction = result.ExternalAction;
                                if (!string.IsNullOrEmpty(result.DeepExternalAction))
                                {
                                    item.DeepExternalAction = result.DeepExternalAction;
                                }
                            }
                        }
                        else
                        {
                            // Each dialog display name maps to a fixed action code string; an
                            // unlisted name leaves ExternalAction null.
                            if (result.ExternalActionName == "微信社群")
                            {
                                item.ExternalAction = "AD_CONVERT_PART_LEADS_WECHAT";
                            }
                            else if (result.ExternalActionName == "电话线索")
                            {
                                item.ExternalAction = "AD_CONVERT_PART_LEADS_PHONE";
                            }
                            else if (result.ExternalActionName == "表单直达")
                            {
                                item.ExternalAction = "CONVERT_NEW_FORM_LEADS";
                            }
                            else if (result.ExternalActionName == "私信直达")
                            {
                                item.ExternalAction = "CONVERT_SEND_PRIVATE_MSG";
                            }
                            else if (result.ExternalActionName == "头条头条·抖音线索组件")
                            {
                                item.ExternalAction = "AD_CONVERT_IRIS_LEADS_FORM";
                            }
                            else if (result.ExternalActionName == "站内原生表单")
                            {
                                item.ExternalAction = "AD_CONVERT_IRIS_LEADS";
                            }
                            //资产和直达目标同时选择时选择资产id为prarams
                            if (module.JwGroupBox_DataInterconnectionMode.GetSelectedKey<int>() == 1 && value.MarketingPurpose == EMarketingPurpose.WECHAT)
                            {
                                // This overrides the name-mapped action with the asset's action.
                                // AssetId is non-null here because the needAsset check already
                                // returned for LINK with WECHAT and mode 1 without an asset.
                                item.AssetIds = new List<long> { (long)result.AssetId };
                                item.ExternalAction = result.ExternalAction;
                                if (!string.IsNullOrEmpty(result.DeepExternalAction))
                                {
                                    item.DeepExternalAction = result.DeepExternalAction;
                                }
                            }
                        }
                    }
                    else if (landingtype == EBatchAddLanding.LIVE)
                    {
                        // LIVE uses the conversion combo's selected key directly as the action.
                        item.ExternalAction = module.JwComboBox_ConvTarget.GetSelectedKey<string>();
                    }
                    else
                    {
                        if (value.MarketingPurpose == EMarketingPurpose.CATALOG)
                        {
                            // AssetId is non-null on this path, since an APP landing with CATALOG
                            // makes needAsset true and the check above returned otherwise.
                            item.AssetIds = new List<long> { (long)result.AssetId };
                            item.ExternalAction = module.JwComboBox_ConvTarget.GetSelectedKey<string>();
                            if (!string.IsNullOrEmpty(module.JwComboBox_DeepConvert.GetSelectedKey<string>()))
                            {
                                item.DeepExternalAction = module.JwComboBox_DeepConvert.GetSelectedKey<string>();
                            }
                            // CATALOG on APP landings always sets this fixed track-url group type.
                            item.TrackUrlGroupType = "GROUP_APP_OTHER";//创建目录（内部使用） 固定 
                        }
                        else
                        {
                            // Same name-to-code mapping as the LINK branch, checked in a different
                            // order.
                            if (result.ExternalActionName == "头条头条·抖音线索组件")
                            {
                                item.ExternalAction = "AD_CONVERT_IRIS_LEADS_FORM";
                            }
                            else if (result.ExternalActionName == "站内原生表单")
                            {
                                item.ExternalAction = "AD_CONVERT_IRIS_LEADS";
                            }
                            else if(result.ExternalActionName == "表单直达")
                            {
                                item.ExternalAction = "CONVERT_NEW_FORM_LEADS";
                            }
                            else if (result.ExternalActionName == "私信直达")
                            {
                                item.ExternalAction = "CONVERT_SEND_PRIVATE_MSG";
                            }
                            else if (result.ExternalActionName == "微信社群")
                            {
                                item.ExternalAction = "AD_CONVERT_PART_LEADS_WECHAT";
                            }
                            else if (result.ExternalActionName == "电话线索")
                            {
                                item.ExternalAction = "AD_CONVERT_PART_LEADS_PHONE";
                            }
                        }
                    }
                    // The display name is stored as Name in every branch, even when no action code
                    // matched.
                    item.Name = result.ExternalActionName;
                    dataItem.TargetValue.Value = item;
                    dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                    dataItem.MatchStatusToolTip = "校验成功！";
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failing edit leaves whatever in-place
                // changes were already made.
                CommonLog.W_Xiaolu.Error("粘贴模板，高级选项中转化目标", ex);
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }

        /// <summary>
        /// 深度出价粘贴特殊处理
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private INewCopyValue ShowDeepBidType(NewCopyDataItem dataItem)
        {
            try
            {

                // item is reassigned to the existing ModelDeepBidType, so the fresh object is
                // dropped and edits go to the row's own value. The text panel is hidden for paste
                // editing.
                ModelDeepBidType item = new ModelDeepBidType();
                item.ModelDeepBid = new ModelDeepBid();
                var value = dataItem.TargetValue.Value as ModelDeepBidType;
                item = value;

                var module = new ModuleDeepBidType();
                //屏蔽粘贴时需要显示的转化文案
                module.StackPanel_DeepBidText.Visibility = Visibility.Collapsed;

                module.SetValue(value.ModelDeepBid);

                if (ShellWindow.PopupShowDialog("深度出价", module, Window.GetWindow(this)))
                {
                    var result = module.Result.Data;
                    // When the dialog returns no data, the name and ModelDeepBid stay as before,
                    // but the row is still marked Success.
                    if (result != null)
                        item.DeepBidTypeName = result.DeepBidType.ToDesc();

                    dataItem.TargetValue.Value = item;
                    // item is the same object already stored in TargetValue, so assigning after
                    // the store still updates the row's value.
                    if (result != null) item.ModelDeepBid = result;

                    dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                    dataItem.MatchStatusToolTip = "校验成功！";
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, and EnableSubmit still runs afterwards.
                CommonLog.W_Xiaolu.Error("粘贴模板，高级选项中深度出价", e);
            }

            EnableSubmit();

            return dataItem.TargetValue;
        }
    }
}
