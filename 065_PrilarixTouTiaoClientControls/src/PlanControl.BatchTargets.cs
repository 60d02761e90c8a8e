/*
 * Provides batch editing of targeting settings on the plans selected in JwDataGrid_Unit: activate
 * type, carrier, network, article category, platform, audience tags and gender. Each setting has a
 * button handler and a submit handler. The button handler checks permission and selection, reads
 * the current value of one plan through BPlan.SelectByPlanId to prefill a popup module, and shows
 * the popup. The module's ClickSubmit calls the submit handler, which writes the chosen value to
 * every selected plan through Finish and BPlan.SetValues. When the dialog returns true, the button
 * handler records a tracking click and calls Freash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.TouTiao.Bll;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Modules;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Site = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    partial class PlanControl
    {

        #region 地域
        /**************************************************************************
        **
        **  编辑的方法
        **
        ****************************************************************************/
        private IResult ActivatetypeInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModuleActivatetype mvl = (ModuleActivatetype)outData;
            object value = mvl.Result.Data;

            // Finish receives the selected plans from GetSelectedIndex and runs the callback once
            // per plan with its accId and id, showing the given busy text. Its combined IResult
            // comes from the progress lists the callback returns.
            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                List<IProgress> listProgress = new List<IProgress>();
                // SetValues returning -1 is the only case treated as failure. A plan that saved
                // returns an empty list, so only failed plans appear in the progress results.
                if (
                      BPlan.SetValues(item.accId, item.id,
                            MaterialTargeting.ActivateType, value, Site.Toutiao) == -1)
                {
                    // result is never assigned, so a failure entry carries only the plan id and
                    // the SaveFile code with empty Info text.
                    listProgress.Add(new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result });
                    return listProgress;
                }
                return listProgress;
            }, "正在保存中");

            // The popup gets the module's own Result when every save succeeded, and otherwise the
            // batch result carrying the failure state.
            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }
        #endregion

        #region 投放设备
        /**************************************************************************
        **
        **  装置 的方法
        **
        ****************************************************************************/
        private IResult EquipmentInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModuleCarrier mvl = (ModuleCarrier)outData;
            object value = mvl.Result.Data;
            // Same batch write as the activate-type handler, but it stores the carrier selection
            // under MaterialTargeting.Carrier for each selected plan.
            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                List<IProgress> listProgress = new List<IProgress>();
                if (
                      BPlan.SetValues(item.accId, item.id,
                            MaterialTargeting.Carrier, value, Site.Toutiao) == -1)
                {
                    listProgress.Add(new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result });
                    return listProgress;
                }
                return listProgress;
            }, "正在保存中");

            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }
        /// <summary>
        /// 投放设备
        /// </summary>
        private void JwButton_Batch_Equipment_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without the edit permission the handler returns quietly; HasPermissions is
                // relied on for any feedback to the user.
                if (!HasPermissions(EPermissionOper.E投放计划编辑))
                {
                    return;
                }
                // The check comes before any lookup, so an empty selection shows a prompt and
                // never queries BPlan.
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要编辑的计划");
                    return;
                }

                string title = "投放设备";
                // The prefill comes from the single plan TryGetPlanItem returns, not from each
                // selected plan. If it returns null, the popup opens with an empty carrier list.
                PlanItem planItem = TryGetPlanItem();
                List<ECarrierType> modelvl = new List<ECarrierType>();
                if (planItem != null)
                {
                    DataReader reader = BPlan.SelectByPlanId(planItem.accountid, planItem.planid, MaterialTargeting.Carrier);
                    //没有数据
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        // If the lookup returns no rows, the handler ends without opening the
                        // popup, so the edit cannot be made.
                        return;
                    }
                    // Each row overwrites modelvl, so if several rows come back, the value from
                    // the last row is the one shown.
                    foreach (var dataReaderItem in reader.Read())
                    {
                        // The Carrier column holds JSON text, which is deserialized into the
                        // carrier enum list. The value is read through reader rather than the loop
                        // variable.
                        modelvl = MyJson.Deserialize<List<ECarrierType>>(
                            (string)reader[MaterialTargeting.Carrier], null);
                    }
                }
                ModuleCarrier eqiupmentInfo = new ModuleCarrier() { Width = 240, Height = 70};
                eqiupmentInfo.ClickSubmit += EquipmentInfo_ClickSubmit;
                // SetShow gets the selected count so the module knows how many plans the edit will
                // apply to.
                eqiupmentInfo.SetShow(JwDataGrid_Unit.SelectedCount);

                // The prefill must be set before PopupShowDialog, which blocks until the dialog
                // closes.
                eqiupmentInfo.SetValue(modelvl);
                // Tracking and the Freash refresh run only when the dialog returns true. A
                // cancelled or failed dialog leaves the grid as it is.
                if (ShellWindow.PopupShowDialog(title, eqiupmentInfo, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.批量编辑信息计划设置, 1011000, "toutiao://plan", "投放设备");
                    Freash();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the JSON parse or the popup ends here and is only
                // logged, so the user sees no message.
                Prilarix.TouTiao.Log.Error("批量编辑信息计划设置错误", ex);
            }
        }
        #endregion

        #region 网络
        /**************************************************************************
        **
        **  网络 的方法
        **
        ****************************************************************************/

        private IResult NetInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModuleNet mvl = (ModuleNet)outData;
            object value = mvl.Result.Data;
            // Writes the network selection under MaterialTargeting.Ac for each selected plan, and
            // reports failures the same way as the other handlers.
            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                List<IProgress> listProgress = new List<IProgress>();
                if (
                      BPlan.SetValues(item.accId, item.id,
                            MaterialTargeting.Ac, value, Site.Toutiao) == -1)
                {
                    listProgress.Add(new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result });
                    return listProgress;
                }
                return listProgress;
            }, "正在保存中");

            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }

        /// <summary>
        /// 网络
        /// </summary>
        private void JwButton_Batch_Network_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasPermissions(EPermissionOper.E投放计划编辑))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要编辑的计划");
                    return;
                }
                string title = "网络";
                PlanItem planItem = TryGetPlanItem();
                List<ENetType> modelvl = new List<ENetType>();
                if (planItem != null)
                {
                    // Only the Ac column is requested. Its JSON text becomes the ENetType list
                    // that prefills the module.
                    DataReader reader = BPlan.SelectByPlanId(planItem.accountid, planItem.planid, MaterialTargeting.Ac);
                    //没有数据
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }
                    foreach (var dataReaderItem in reader.Read())
                    {
                        modelvl = MyJson.Deserialize<List<ENetType>>(
                            (string)dataReaderItem[MaterialTargeting.Ac], null);
                    }
                }
                // This module is 320 wide, wider than the carrier module, and both are 70 high.
                ModuleNet netInfo = new ModuleNet() { Width = 320, Height = 70};
                netInfo.ClickSubmit += NetInfo_ClickSubmit;
                netInfo.SetShow(JwDataGrid_Unit.SelectedCount);

                netInfo.SetValue(modelvl);
                if (ShellWindow.PopupShowDialog(title, netInfo, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.批量编辑信息计划设置, 1011000, "toutiao://plan", "网络");
                    Freash();
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("批量编辑信息计划设置错误", ex);
            }
        }
        #endregion

        #region 文章分类
        /**************************************************************************
        **
        **  文章分类 的方法
        **
        ****************************************************************************/

        private IResult ArticleCategoryInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModuleArticleCategory mvl = (ModuleArticleCategory)outData;
            // The module returns the chosen categories as raw int values, which are converted to
            // the enum before saving.
            int[] data = mvl.Result.Data;
            List<EArticleCategory> list = new List<EArticleCategory>();
            // A null or empty array leaves list empty, so an empty category list is written to
            // every selected plan.
            if (data != null && data.Length > 0)
            {
                foreach (var info in data)
                {
                    // The cast does not check the value, so an int with no named member still
                    // becomes an EArticleCategory.
                    list.Add((EArticleCategory)info);
                }
            }

            // Unlike the other submit handlers, this callback returns a single Progress, or null,
            // instead of a list.
            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                if (
                      BPlan.SetValues(item.accId, item.id,
                            MaterialTargeting.ArticleCategory, list, Site.Toutiao) == -1)
                {
                    return new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result };
                }
                // Returning null marks the plan as saved, with no progress entry.
                return null;
            }, "正在保存中");

            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }

        /// <summary>
        /// 文章分类
        /// </summary>

        private void JwButton_Batch_ArticleCategory_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasPermissions(EPermissionOper.E投放计划编辑))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要编辑的计划");
                    return;
                }

                string title = "文章分类";
                PlanItem planItem = TryGetPlanItem();
                List<int> modelvl = new List<int>();
                if (planItem != null)
                {
                    DataReader reader = BPlan.SelectByPlanId(planItem.accountid, planItem.planid, MaterialTargeting.ArticleCategory);
                    //没有数据
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }
                    foreach (var dataReaderItem in reader.Read())
                    {
                        // The stored JSON is read as plain ints to match the module's int[] input.
                        // The deserializer may return null.
                        modelvl = MyJson.Deserialize<List<int>>(
                            (string)dataReaderItem[MaterialTargeting.ArticleCategory], null);
                    }
                }
                ModuleArticleCategory articleCategoryInfo = new ModuleArticleCategory() { Width = 500, Height = 280 };
                articleCategoryInfo.ClickSubmit += ArticleCategoryInfo_ClickSubmit;
                articleCategoryInfo.SetShow(JwDataGrid_Unit.SelectedCount);

                // The null-conditional passes null to SetValue when deserialization produced null,
                // instead of throwing.
                articleCategoryInfo.SetValue(modelvl?.ToArray());
                if (ShellWindow.PopupShowDialog(title, articleCategoryInfo, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.批量编辑信息计划设置, 1011000, "toutiao://plan", "文章分类");
                    Freash();
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("批量编辑信息计划设置错误", ex);
            }
        }
        #endregion

        #region 选择平台
        /**************************************************************************
        **
        **  选择平台 的方法
        **
        ****************************************************************************/
        IResult PlatformInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModulePlatform mvl = (ModulePlatform)outData;
            object value = mvl.Result.Data;
            // Writes the platform selection under MaterialTargeting.Platform. The app type is read
            // only for the prefill and is not written here.
            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                List<IProgress> listProgress = new List<IProgress>();
                if (
                      BPlan.SetValues(item.accId, item.id,
                            MaterialTargeting.Platform, value, Site.Toutiao) == -1)
                {
                    listProgress.Add(new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result });
                    return listProgress;
                }
                return listProgress;
            }, "正在保存中");

            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }

        /// <summary>
        /// 选择平台
        /// </summary>

        private void JwButton_Batch_Platform_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasPermissions(EPermissionOper.E投放计划编辑))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要编辑的计划");
                    return;
                }

                string title = "选择平台";
                PlanItem planItem = TryGetPlanItem();
                List<EPlatformType> modelvl = new List<EPlatformType>();
                // -1 means no app type was found. It stays -1 when there is no plan item or the
                // column text is empty.
                int appModelvl = -1;
                if (planItem != null)
                {
                    // Two columns are read together: the platform list and the plan's app type.
                    DataReader reader = BPlan.SelectByPlanId(planItem.accountid, planItem.planid, MaterialTargeting.Platform, QuaveNor.Toutiao.Plan.AppType);
                    //没有数据
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }
                    foreach (var dataReaderItem in reader.Read())
                    {
                        modelvl = MyJson.Deserialize<List<EPlatformType>>(
                            (string)dataReaderItem[MaterialTargeting.Platform]);
                        // Example: empty AppType text gives -1. Text "3" deserializes to 3, which
                        // later disables the group boxes. ToString is used for the emptiness test,
                        // and the value is cast to string for parsing.
                        appModelvl = string.IsNullOrEmpty(dataReaderItem[QuaveNor.Toutiao.Plan.AppType].ToString()) ? -1 : MyJson.Deserialize<int>((string)dataReaderItem[QuaveNor.Toutiao.Plan.AppType]);
                    }
                }
                ModulePlatform platformInfo = new ModulePlatform() { MaxWidth = 260,MaxHeight=300 };
                // When the plan has an app type, both platform group boxes are disabled, so the
                // user can see the platform choice but not change it.
                if (appModelvl != -1)
                {
                    platformInfo.JwGroupBox_Platform.IsEnabled = false;
                    platformInfo.JwGroupBox_PlatformType.IsEnabled = false;
                }
                platformInfo.ClickSubmit += PlatformInfo_ClickSubmit;
                platformInfo.SetShow(JwDataGrid_Unit.SelectedCount);

                platformInfo.SetValue(modelvl);
                if (ShellWindow.PopupShowDialog(title, platformInfo, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.批量编辑信息计划设置, 1011000, "toutiao://plan", "选择平台");
                    Freash();
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("批量编辑信息计划设置错误", ex);
            }
        }
        #endregion

        #region 人群定向
        /**************************************************************************
        **
        **  人群定向 的方法
        **
        ****************************************************************************/

        private IResult AudiencesInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModuleAudiences mvl = (ModuleAudiences)outData;
            TargetAudiencesData data = mvl.Result.Data;
            // Both lists start empty, so a null result or empty id lists save empty include and
            // exclude lists rather than null.
            List<long> _Inc = new List<long>();
            List<long> _Exc = new List<long>();
            if (data != null)
            {
                if (data.CrowdIDs != null &&
                    data.CrowdIDs.Count > 0)
                {
                    // The module's list object is assigned directly, so _Inc refers to the same
                    // list held in data.
                    _Inc = data.CrowdIDs;
                }
                if (data.ExceptIDs != null &&
                    data.ExceptIDs.Count > 0)
                {
                    _Exc = data.ExceptIDs;
                }
            }

            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                List<IProgress> listProgress = new List<IProgress>();
                // Include and exclude tags are written in one SetValues call per plan, and a -1
                // from that call marks the whole plan as failed.
                if (
                      BPlan.SetValues(item.accId, item.id,
                            MaterialTargeting.RetargetingTagsInclude, _Inc, MaterialTargeting.RetargetingTagsExclude, _Exc, Site.Toutiao) == -1)
                {
                    listProgress.Add(new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result });
                    return listProgress;
                }
                return listProgress;
            }, "正在保存中");

            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }

        /// <summary>
        /// 人群定向
        /// </summary>
        private void JwButton_Batch_Crowd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasPermissions(EPermissionOper.E投放计划编辑))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要编辑的计划");
                    return;
                }

                string title = "人群设置";
                PlanItem planItem = TryGetPlanItem();
                long accountId = 0;
                // With more than one plan selected, the account id comes from the first entry
                // GetSelectedIndex returns, and it scopes the audience module.
                if (JwDataGrid_Unit.SelectedCount > 1)
                {
                    accountId = GetSelectedIndex()[0].accId;
                }
                TargetAudiencesData modelvl=new TargetAudiencesData();
                if (planItem != null)
                {
                    DataReader reader = BPlan.SelectByPlanId(planItem.accountid, planItem.planid, MaterialTargeting.RetargetingTagsInclude,MaterialTargeting.RetargetingTagsExclude);
                    //没有数据
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }
                    foreach (var dataReaderItem in reader.Read())
                    {
                        // Both tag columns are parsed as JSON long lists into the prefill model,
                        // with no null fallback argument as the other handlers pass.
                        modelvl.CrowdIDs = MyJson.Deserialize<List<long>>(
                            (string)dataReaderItem[MaterialTargeting.RetargetingTagsInclude]);
                        modelvl.ExceptIDs = MyJson.Deserialize<List<long>>(
                        (string)dataReaderItem[MaterialTargeting.RetargetingTagsExclude]);
                    }
                }
                var modulePlacement =
                    new ModuleAudiences()
                    {
                        Width = 400,
                        Height = 440,
                    };
                modulePlacement.ClickSubmit += AudiencesInfo_ClickSubmit;
                modulePlacement.SetShow(JwDataGrid_Unit.SelectedCount);
                // A single selection uses the account of TryGetPlanItem's plan. Several selections
                // use the first selected plan's account from above.
                if (JwDataGrid_Unit.SelectedCount == 1)
                    modulePlacement.SetAccountId(planItem.accountid);
                else modulePlacement.SetAccountId(accountId);
                // The module receives the account before the values, so the prefilled tags are set
                // after its account scope.
                modulePlacement.SetValue(modelvl);
                if (ShellWindow.PopupShowDialog(title, modulePlacement, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.批量编辑信息计划设置, 1011000, "toutiao://plan", "设置人群");
                    Freash();
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("批量编辑信息计划设置错误", ex);
            }
        }
        #endregion

        #region 性别
        /**************************************************************************
        **
        **  性别 的方法
        **
        ****************************************************************************/

        private IResult GenderInfo_ClickSubmit(UserControlPopup.ButtonType type, object outData)
        {
            string result = "";
            ModuleGender mvl = (ModuleGender)outData;
            object value = mvl.Result.Data;
            IResult ir = Finish<long>(() => { return GetSelectedIndex(); }, (item) =>
            {
                List<IProgress> listProgress = new List<IProgress>();
                if (
                      BPlan.SetValues(item.accId, item.id,
                           MaterialTargeting.Gender, value, Site.Toutiao) == -1)
                {
                    listProgress.Add(new Prilarix.Common.Progress() { ID = item.id, ResultCode = ResultCode.SaveFile, Info = result });
                    return listProgress;
                }
                return listProgress;
            }, "正在保存中");

            if (ir.State == ResultCode.Success)
            {
                return mvl.Result;
            }
            return ir;
        }

        /// <summary>
        /// 性别
        /// </summary>
        private void JwButton_Batch_Sex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!HasPermissions(EPermissionOper.E投放计划编辑))
                {
                    return;
                }
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要编辑的计划");
                    return;
                }

                string title = "性别";
                PlanItem planItem = TryGetPlanItem();
                // EGender.None is the prefill when there is no plan item to read.
                EGender modelvl=EGender.None;
                if (planItem != null)
                {
                    DataReader reader = BPlan.SelectByPlanId(planItem.accountid, planItem.planid, MaterialTargeting.Gender);
                    //没有数据
                    if (reader != null && reader.Read().Count() <= 0)
                    {
                        return;
                    }
                    foreach (var dataReaderItem in reader.Read())
                    {
                        // The Gender column is converted with MyConvert.ToInt using 0 as the
                        // second argument and then cast to EGender, so the stored text is treated
                        // as a number, not JSON.
                        modelvl = (EGender)(MyConvert.ToInt((string)
                            dataReaderItem[MaterialTargeting.Gender],0));
                    }
                }
                // Only the width is set, so the module keeps its own height.
                ModuleGender genderInfo = new ModuleGender() { Width=260 };
                genderInfo.ClickSubmit += GenderInfo_ClickSubmit;
                genderInfo.SetShow(JwDataGrid_Unit.SelectedCount);

                // The single gender value replaces the list-based prefills used by the other
                // modules.
                genderInfo.SetValue(modelvl);
                if (ShellWindow.PopupShowDialog(title, genderInfo, Window.GetWindow(this)))
                {
                    // The tracking label names the gender action. The other handlers pass their
                    // own label with the same code and number.
                    TrackingManager.ClickAsync(ETrackCode.批量编辑信息计划设置, 1011000, "toutiao://plan", "性别");
                    Freash();
                }
            }
            catch (Exception ex)
            {
                // Gender errors go to the same shared log message as every other batch handler
                // here, so the message does not show which setting failed.
                Prilarix.TouTiao.Log.Error("批量编辑信息计划设置错误", ex);
            }
        }
        #endregion

    }
}
