/*
 * Lets the user edit single cells of a copy grid of NewCopyDataItem rows. Each Edit_ method reads
 * the row's TargetValue and opens a chooser with ShellWindow.PopupShowDialog, owned by this
 * control's window and built with the shared _accoundId. On confirm it writes a new value back
 * into that same TargetValue, and on most paths it then calls EnableSubmit. Release gathers the
 * group, plan, idea and SEM idea edit models, then clears the loading states and re-enables the
 * grid. GetComponentAssets feeds pages of component assets to the component chooser, and
 * GetFiledRelyIds reads the shared _copyItems list.
 */
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Dynamic;
using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
using QuaveNor.Common;

using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;
using ELaunchRange = QuaveNor.Toutiao.ELaunchRange;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, Interface.IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// 获取依赖上级
        /// </summary>
        /// <param name="filed"></param>
        /// <returns></returns>
        private List<NewCopyDataItem> GetFiledRelyIds(ENewCopyField filed)
        {

            // Only items for the ExternalUrl or WebUrl fields pass this filter, and their
            // IsSelected must not be false; the filed argument plays no part in the selection.
            var newCopyItems = _copyItems.FindAll(a => a.IsSelected != false && (a.Filed == ENewCopyField.ExternalUrl || a.Filed == ENewCopyField.WebUrl));

            var resultItems = new List<NewCopyDataItem>();
            // One entry is added for each matching item, and each entry is the first ExternalUrl
            // item in _copyItems. For example, two matches give a list holding that same item
            // twice.
            foreach (var plan in newCopyItems)
            {
                // Find returns null when no item has the ExternalUrl field, so null entries can
                // appear in the result.
                var resultItem = _copyItems.Find(a => a.Filed == ENewCopyField.ExternalUrl);
                resultItems.Add(resultItem);
            }

            return resultItems;
        }

        #region 编辑单元格

        private INewCopyValue Edit_Audiences(NewCopyDataItem newCopyDataItem)
        {
           
            try
            {
                // The as-cast yields null for any value that is not an AudienceInfo, which takes
                // the else branch and returns the value unchanged.
                AudienceInfo audience = newCopyDataItem.TargetValue.Value as AudienceInfo;

                if (audience != null)
                {
                    // AppType is rewritten on the stored object before the dialog opens: 0 becomes
                    // 7, 2 becomes 8, 7 and 8 stay, and any other value, null included, becomes null. Because
                    // the object is shared with the item, the new value stays even if the dialog
                    // is cancelled.
                    if (audience.AppType==0)
                    {
                        audience.AppType = 7;
                    }
                    else if (audience.AppType == 2)
                    {
                        audience.AppType = 8;
                    }
                    else if (audience.AppType != 7 && audience.AppType != 8)
                    {
                        audience.AppType = null;
                    }

                   
                    // DeliveryRange.Value throws when the range has no value; the catch below logs
                    // that and then falls through to EnableSubmit.
                    var targetPackage = new TargetPackage(_accoundId, (ELaunchRange)audience.DeliveryRange.Value, audience.AppType);

                    if (ShellWindow.PopupShowDialog("使用定向包", targetPackage, Window.GetWindow(this)))
                    {
                        // A confirmed dialog with no package chosen returns early, so neither the
                        // status nor EnableSubmit is updated.
                        if (targetPackage.Result.Data == null)
                        {
                            return newCopyDataItem.TargetValue;
                        }

                       

                        // Only the package id and name are replaced, on the same AudienceInfo
                        // instance; its other fields, including the remapped AppType, are kept.
                        audience.TargetingPackageId = targetPackage.Result.Data.Id;
                        audience.Name = targetPackage.Result.Data.Name;
                        newCopyDataItem.TargetValue.Value = audience;

                        newCopyDataItem.MatchStatus = ENewCopyMatchStatus.Success;
                        newCopyDataItem.MatchStatusToolTip = "设置定向包成功!";
                    }

                    // 设置定向包

                }
                else
                {
                    // A value that is not audience data is returned as it is, and EnableSubmit is
                    // skipped on this path.
                    return newCopyDataItem.TargetValue;
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Default.log.Error("设置定向包失败!", ex);
            }

            EnableSubmit();

            return newCopyDataItem.TargetValue;
        }


        /// <summary>
        /// 编辑组件
        /// </summary>
        /// <param name="newCopyDataItem"></param>
        /// <returns></returns>
        private INewCopyValue Edit_Component(NewCopyDataItem newCopyDataItem)
        {
            ComponentItem selectTemplateComponent = new ComponentItem();

            var imgList = new List<Models.ModelIdeaComponent>();
            // GetByPage pulls the component assets through GetComponentAssets with a page size of
            // 40, and its Datas are mapped into the chooser's view models.
            var component =OperManager.GetByPage<AssetsInfo>(GetComponentAssets, 40);
            var temp = new Modules.ModuleIdeaComonent();
            foreach (var item in component.Datas)
            {
                imgList.Add(new Models.ModelIdeaComponent
                {
                    ComponentId = item.ComponentId,
                    ComponentName = item.ComponentName,
                    ComponentImageId = item.ComponentData?.ImageInfo?.FirstOrDefault()?.Id,
                    Title = item.ComponentData?.Title,
                    ProductSellingPoints = item.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = item.ComponentData?.ButtonText,
                    EnablePersonalAction = item.ComponentData?.EnablePersonalAction,
                });
            }
            temp.AccountId = _accoundId;
            temp.SetValue(imgList);

            // Cancelling leaves the row untouched and only refreshes the submit state.
            if (ShellWindow.PopupShowDialog("选择组件", temp, Window.GetWindow(this)))
            {
                var xx = temp.Result;
                // Only the first selected component is copied. If none is selected, the new empty
                // ComponentItem is still stored and the row is marked Success.
                if (xx != null && xx.Data.Count > 0)
                {
                    {
                        selectTemplateComponent.Name = xx.Data[0].ComponentName;
                        selectTemplateComponent.ComponentId = xx.Data[0].ComponentId;
                    }
                }
                newCopyDataItem.MatchStatus = ENewCopyMatchStatus.Success;
                newCopyDataItem.MatchStatusToolTip = "设置组件成功!";
                newCopyDataItem.TargetValue.Value = selectTemplateComponent;

            }

            EnableSubmit();

            return newCopyDataItem.TargetValue;
        }

        private INewCopyValue Edit_Audience(NewCopyDataItem newCopyDataItem)
        {
            try
            {
               
                // Mode is 1 for the Audiences field, 2 for AudiencesExcept, and 0 with an empty
                // caption for any other field.
                int Mode = 0;
                string audienceTxt = "";
                if (newCopyDataItem.Filed == ENewCopyField.Audiences)
                {
                    Mode = 1;
                    audienceTxt = "添加";
                }
                if (newCopyDataItem.Filed == ENewCopyField.AudiencesExcept)
                {
                    Mode = 2;
                    audienceTxt = "排除";
                }
                var audiences = new Target.Control.Audiences(_accoundId);

               

                if (ShellWindow.PopupShowDialog(string.Format("选择{0}相关选项", audienceTxt), audiences, Window.GetWindow(this)))
                {
                    if (audiences.Result.Data == null)
                    {
                        return newCopyDataItem.TargetValue;
                    }


                    // Each chosen audience becomes one AudienceType carrying the field's mode. For
                    // example, picking three packages in the exclude field gives three entries
                    // with Mode 2.
                    var audienceTypes = new List<AudienceType>();
                    foreach (var audienceItem in audiences.Result.Data)
                    {
                        AudienceType audienceType = new AudienceType();
                        audienceType.Mode = Mode;
                        audienceType.Audience = audienceItem.AudienceId;
                        audienceTypes.Add(audienceType);
                    }

                    // The new list replaces the row's previous audience value rather than being
                    // merged with it.
                    newCopyDataItem.TargetValue.Value = audienceTypes;
                    newCopyDataItem.MatchStatus = ENewCopyMatchStatus.Success;
                    newCopyDataItem.MatchStatusToolTip = "设置人群包成功!";
                }
            }
            catch (Exception e)
            {

                Log4NetHelper.Default.log.Error("定向设置出错了！", e);

            }

            EnableSubmit();

            return newCopyDataItem.TargetValue;
        }


        /// <summary>
        /// 编辑***创意标题
        /// </summary>
        /// <param name="newCopyDataItem"></param>
        private INewCopyValue Edit_IdeaTitle(NewCopyDataItem newCopyDataItem)
        {
            // The current title text seeds the dialog, so the user edits the existing title
            // instead of starting blank.
            IdeaTitleModel oldIdeaTitle = newCopyDataItem.TargetValue.Value as IdeaTitleModel;


            var ideaTitle = new Modules.ModuleIdeaTitle();
            ideaTitle.SetAccount(_accoundId, "编辑标题");
            ideaTitle.SetValue(new ModelTextWithWordPackage
            {
                Text = oldIdeaTitle.Title
            });

            if (ShellWindow.PopupShowDialog("编辑标题", ideaTitle, Window.GetWindow(this)))
            {
                // Confirming builds a fresh model with the edited text and word package ids.
                // Unlike the other editors, the row's match status is left as it was.
                IdeaTitleModel ideaModel = new IdeaTitleModel();

                var newData = ideaTitle.Result.Data;
                ideaModel.Title = newData.Text;
                ideaModel.WordIds = newData.WordPackageIds;

                newCopyDataItem.TargetValue.Value = ideaModel;
            }

            EnableSubmit();

            return newCopyDataItem.TargetValue;
        }



        /// <summary>
        /// 编辑***创意标题
        /// </summary>
        /// <param name="newCopyDataItem"></param>
        private INewCopyValue Edit_IdeaTitle_D(NewCopyDataItem newCopyDataItem)
        {

            // Each TitleList entry maps a title to its creative word ids and becomes one row in
            // the multi-title editor.
            IdeaTitleModel oldIdeaTitle = newCopyDataItem.TargetValue.Value as IdeaTitleModel;

            CustomIdeaTitle ideaTitle = new CustomIdeaTitle();
            ideaTitle.Width = 650;
            ideaTitle.SetAccount(_accoundId);
            ideaTitle.SetValue(oldIdeaTitle.TitleList.Select(x => new TitleList()
            {
                title = x.Key,
                creativeWordIds = x.Value
            }).ToList());


            if (ShellWindow.PopupShowDialog("编辑标题", ideaTitle, Window.GetWindow(this)))
            {
                IdeaTitleModel ideaModel = new IdeaTitleModel();

                var newData = ideaTitle.Result.Data;
                // The display title is only a count. For example, three edited titles give "3个标题",
                // and the full texts live in TitleList.
                ideaModel.Title = $"{newData.Count}个标题";
                ideaModel.TitleList = new Dictionary<string, List<long>>();
                foreach (var item in newData)
                {
                    // TitleList is keyed by title text, so two identical titles make
                    // Dictionary.Add throw an ArgumentException, which nothing here catches.
                    ideaModel.TitleList.Add(item.title, item.creativeWordIds);
                }

                newCopyDataItem.TargetValue.Value = ideaModel;
            }

            EnableSubmit();

            return newCopyDataItem.TargetValue;
        }


        #endregion


        /// <summary>
        /// 发布
        /// </summary>
        private void Release()
        {
            // All four kinds of edit models are built up front, and ideas and SEM ideas are merged
            // into one idea edit list.
            var groupEdits = GetGroupUploadModes();
            var plans = GetPlanUploadModes();

            List<IdeaEdit> ideas = GetIdeaUploadModes();
            List<IdeaEdit> semideaEdits = GetSemIdeaUploadModes();

            var ideaEdits = new List<IdeaEdit>();

            ideaEdits.AddRange(ideas);
            ideaEdits.AddRange(semideaEdits);

            // allCount is the total number of models across all four lists and is compared with
            // the success count to decide IsFinish.
            int allCount = groupEdits.Count + plans.Count + ideas.Count + semideaEdits.Count;
            int publishCount = 0;
            int publishSuccessCount = 0;
            var results = new List<Result<ModuleAccountCopyItem>>();

            Parallel.ForEach(groupEdits, (groupEdit) =>
            {
            });


            // IsFinish is set only when every counted model is reported as published; when all
            // lists are empty, both counts are 0 and IsFinish is set too.
            if (publishSuccessCount == allCount)
            {
                IsFinish = true;
            }

            // Loading and button state are cleared whatever the outcome, so the user is not left
            // with a blocked dialog.
            Loading(false);
            ButtonLoading(false);
            // The grid is re-enabled through InvokeHelper, since this method may finish away from
            // the thread that owns the grid.
            InvokeHelper.Invoke(() =>
            {
                this.DataGrid_Default.IsEnabled = true;
            });
        }

        /// <summary>
        /// 分页获取组件
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private ReturnArray<AssetsInfo> GetComponentAssets(int page, int pageSize)
        {
            // The request asks for one component type and two statuses under the current account.
            // The page and pageSize arguments are not put into the request.
            long accountId = _accoundId;
            AssetsList assetsList = new AssetsList();
            assetsList.ComponentTypes = new string[] { "<component-type>" };
            assetsList.Status = new string[] { "<status-1>", "<status-2>" };
            return Assets.List(accountId, assetsList);
        }
    }
}
