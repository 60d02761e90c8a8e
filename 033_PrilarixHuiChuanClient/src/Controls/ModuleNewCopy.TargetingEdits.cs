/*
 * Holds the edit handlers for rows of the one-click copy list. Each handler takes a
 * NewCopyDataItem and opens a modal editor through ShellWindow.PopupShowDialog, owned by the
 * window that holds this control and working against sourceAccId. When the user confirms, the
 * handler writes the result into the item's TargetValue.Value. Most editors also offer an
 * apply-to-all checkbox (JwCheckBox_AllSet); when it is ticked, the same value instance is written
 * to every row that GetFieldItems (or GetAllItems) returns for that field. Several handlers also
 * record the value in dictionaries keyed by TargetValue.MaterialId, set MatchStatus to Success and
 * clear the tooltip. Most paths end with EnableSubmit and return the item's own TargetValue
 * object, whether or not the dialog was confirmed.
 */
using Logger = QuaveNor.Feed.Lanmenia.Logger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.V3;
using Newtonsoft.Json;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 新一键复制
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Acts only when the row's value is a Targeting; any other value, including null, is
        /// returned untouched. On confirmation the value is replaced with a copy of the old
        /// Targeting that carries the chosen package's Id and Name.
        /// </summary>
        private INewCopyValue TargetingEdit(NewCopyDataItem a)
        {
            try
            {
                Targeting source = a.TargetValue.Value as Targeting;
                if (source == null)
                {
                    return a.TargetValue;
                }

                // Missing settings fall back to CP_ACTIVE and NORMAL, so TargetPackage always
                // receives concrete values.
                var OptTarget = source.OptTarget ?? EOptTarget.CP_ACTIVE;
                var ObjectiveType = source.ObjectiveType ?? EObjectiveType.NORMAL;
                TargetPackage targetPackage = new TargetPackage(sourceAccId, OptTarget, ObjectiveType);
                targetPackage.ShowAllSet();
                // The dialog result here is a bool?, and only true counts as confirmation. False
                // or null leave the row unchanged but still reach EnableSubmit.
                bool? dialogResult = ShellWindow.PopupShowDialog("全年龄段兴趣", targetPackage, Window.GetWindow(this));
                if (dialogResult == true)
                {
                    // A confirmed dialog with no package selected returns at once, without
                    // changing status and without calling EnableSubmit.
                    if (targetPackage.Result.Data == null)
                    {
                        return a.TargetValue;
                    }
                    // The checkbox state is read after the dialog has closed, so it reflects the
                    // user's final choice.
                    bool? isAllSet = targetPackage.JwCheckBox_AllSet.IsChecked;
                    // This is a copy of the Targeting instance that is already on the row, so the
                    // row's old instance is not changed.
                    Targeting newValue = JsonConvert.DeserializeObject<Targeting>(JsonConvert.SerializeObject(source));

                    // Only the package id and name differ from the serialized source; every other
                    // Targeting field keeps its old value.
                    newValue.TargetingPackageId = targetPackage.Result.Data.Id;
                    newValue.Name = targetPackage.Result.Data.Name;
                    // This assigns into the existing TargetValue object rather than replacing it,
                    // so the object returned to the caller is the one the row already holds.
                    a.TargetValue.Value = newValue;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = "";
                    if (isAllSet == true)
                    {
                        // With apply-to-all, every TargetingPackage row is given this one
                        // Targeting instance. A later edit through any of those rows gives only
                        // that row a new instance.
                        List<NewCopyDataItem> tem = GetFieldItems(ENewCopyField.TargetingPackage);
                        foreach (NewCopyDataItem item in tem)
                        {
                            item.TargetValue.Value = newValue;
                            item.MatchStatus = ENewCopyMatchStatus.Success;
                            item.MatchStatusToolTip = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. If the failure comes after the value
                // assignment, the row keeps the new value even though the apply-to-all loop may
                // not have finished.
                Logger.HuiChuan.Error("定向设置出错", ex);
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Works only on a TargetingInterestModel value. Opens ModuleInterest preloaded with the
        /// old interest, and on success builds a fresh model with the selected interest and its
        /// names.
        /// </summary>
        private INewCopyValue TargetingInterestEdit(NewCopyDataItem a)
        {
            try
            {
                TargetingInterestModel old = a.TargetValue.Value as TargetingInterestModel;
                if (old == null)
                {
                    return a.TargetValue;
                }
                // A new instance is built instead of editing old, so other rows that reference old
                // stay as they are unless apply-to-all overwrites them.
                TargetingInterestModel target = new TargetingInterestModel();
                ModuleInterest module = new ModuleInterest();
                module.Height = 240;
                module.SetAccid(sourceAccId);
                module.SetValue(old.TargetingInterest);
                module.ShowAllSet();
                bool? isAllSet = new bool?(false);
                if (ShellWindow.PopupShowDialog("旧定向兴趣包设置复制到新定向兴趣设置", module, Window.GetWindow(this)))
                {
                    var Result = module.GetValue();
                    // A non-SUCCESS result from the module leaves the row unchanged and skips
                    // EnableSubmit.
                    if (Result.State != EResultState.SUCCESS)
                    {
                        return a.TargetValue;
                    }
                    isAllSet = module.JwCheckBox_AllSet.IsChecked;
                    target.TargetingInterest = Result.Data;
                    List<string> InterestName = new List<string>();
                    // Names are read from MaterialInterest rows whose Id matches the selected
                    // interest, in the database picked by AccId.GetDBIndex(); each returned row's
                    // Name is appended in read order. A null interest gives an empty list, not
                    // null.
                    if (target.TargetingInterest != null)
                    {
                        var Command = MaterialInterest.Select();
                        Command.WhereBuilder = MaterialInterest.Id == target.TargetingInterest;
                        foreach (DataReaderItem i in Command.ExecuteDataReader(AccId.GetDBIndex()).Read())
                        {
                            InterestName.Add((string)i[MaterialInterest.Name]);
                        }
                    }
                    target.InterestName = InterestName;
                    a.TargetValue.Value = target;
                    // This handler does not touch MatchStatus or the tooltip on any row, even with
                    // apply-to-all.
                    List<NewCopyDataItem> tem = GetFieldItems(ENewCopyField.TargetingInterest);
                    if (isAllSet == true)
                    {
                        foreach (NewCopyDataItem item in tem)
                        {
                            item.TargetValue.Value = target;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the database read, is logged. The row keeps whatever
                // value it held before the exception.
                Logger.HuiChuan.Error("旧定向兴趣包设置复制到新定向兴趣设置", ex);
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Has no try/catch, so exceptions from the keyword module propagate to the caller. A value
        /// that is not a string[] reaches SetValue as null.
        /// </summary>
        private INewCopyValue TargetingWordEdit(NewCopyDataItem a)
        {
            string[] targetValue = a.TargetValue.Value as string[];
            ModuleKeyword module = new ModuleKeyword(sourceAccId);
            module.ShowAllSet();
            module.SetValue(targetValue);
            module.Height = 240;
            if (ShellWindow.PopupShowDialog("定向词包", module, Window.GetWindow(this)))
            {
                // The array from the module is stored as it is. With apply-to-all every
                // TargetingWord row holds this same array reference, so a later in-place change to
                // it would show in all of them.
                string[] pkgIds = module.Result.Data;
                bool? isAllSet = module.JwCheckBox_AllSet.IsChecked;
                a.TargetValue.Value = pkgIds;
                List<NewCopyDataItem> tem = GetFieldItems(ENewCopyField.TargetingWord);
                if (isAllSet == true)
                {
                    foreach (NewCopyDataItem item in tem)
                    {
                        item.TargetValue.Value = pkgIds;
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Works only on a UmInterestModel value. On success it stores a new model whose names and
        /// ids come from the module's selected items.
        /// </summary>
        private INewCopyValue UmInterestEdit(NewCopyDataItem a)
        {
            try
            {
                UmInterestModel old = a.TargetValue.Value as UmInterestModel;
                if (old == null)
                {
                    return a.TargetValue;
                }
                UmInterestModel target = new UmInterestModel();
                Modules.PlanEditor.UmInterest module = new Modules.PlanEditor.UmInterest();
                module.Width = 500;
                module.MaxHeight = 700;
                module.SetValue(old.UmInterest);
                module.ShowAllSet();
                bool? isAllSet = new bool?(false);
                if (ShellWindow.PopupShowDialog("微图海豚行为兴趣", module, Window.GetWindow(this)))
                {
                    var Result = module.GetValue();
                    if (Result.State != EResultState.SUCCESS)
                    {
                        return a.TargetValue;
                    }
                    isAllSet = module.JwCheckBox_AllSet.IsChecked;
                    // Every name is followed by "|". For example, items named A (Id 3) and B (Id
                    // 7) give UmInterestNames "A|B|" and UmInterest [3, 7]. An empty selection
                    // gives "" and an empty array.
                    string names = "";
                    List<long> ids = new List<long>();
                    foreach (UminterestModel name in Result.Data)
                    {
                        names = names + name.Name + "|";
                        ids.Add(name.Id);
                    }
                    target.UmInterestNames = names;
                    target.UmInterest = ids.ToArray();
                    a.TargetValue.Value = target;
                    List<NewCopyDataItem> tem = GetFieldItems(ENewCopyField.UmInterest);
                    if (isAllSet == true)
                    {
                        foreach (NewCopyDataItem item in tem)
                        {
                            item.TargetValue.Value = target;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HuiChuan.Error("个性定向", ex);
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Opens no editor: it only calls EnableSubmit and hands back the current value unchanged.
        /// </summary>
        private INewCopyValue DynamicCreative(NewCopyDataItem a)
        {
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Handles both the Audiences and the AudiencesExcept fields. The row's field decides the
        /// Mode written into each entry and the word used in the dialog title.
        /// </summary>
        private INewCopyValue AudiencesEdit(NewCopyDataItem a)
        {
            try
            {
                // Mode is 1 for Audiences, 2 for AudiencesExcept and stays 0 with an empty title
                // word for any other field.
                int Modecopy = 0;
                string TxtAudiencesExcept = "";
                if (a.Filed == ENewCopyField.Audiences)
                {
                    Modecopy = 1;
                    TxtAudiencesExcept = "受众";
                }
                if (a.Filed == ENewCopyField.AudiencesExcept)
                {
                    Modecopy = 2;
                    TxtAudiencesExcept = "排除受众";
                }


                Audiences module = new Audiences(sourceAccId);
                module.ShowAllSet();
                if (ShellWindow.PopupShowDialog(string.Format("复制旧受众设置到{0}设定", TxtAudiencesExcept), module, Window.GetWindow(this)))
                {
                    if (module.Result.Data == null)
                    {
                        return a.TargetValue;
                    }
                    bool? isAllSet = new bool?(false);
                    isAllSet = module.JwCheckBox_AllSet.IsChecked;
                    // Each selected GridAudienceItem becomes one AudienceType. For example, two
                    // audiences 11 and 12 picked on an AudiencesExcept row give [{Mode 2, 11},
                    // {Mode 2, 12}]. With apply-to-all every row of that field shares this list.
                    List<AudienceType> audiences = new List<AudienceType>();
                    foreach (GridAudienceItem result in module.Result.Data)
                    {
                        var audienceType = new AudienceType();
                        audienceType.Mode = Modecopy;
                        audienceType.Audience = result.AudienceId;

                        audiences.Add(audienceType);
                    }
                    a.TargetValue.Value = audiences;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = "";
                    if (isAllSet == true)
                    {
                        // Apply-to-all uses the row's own field, so Audiences rows and
                        // AudiencesExcept rows are updated separately.
                        foreach (NewCopyDataItem item in GetFieldItems(a.Filed))
                        {
                            item.TargetValue.Value = audiences;
                            item.MatchStatus = ENewCopyMatchStatus.Success;
                            item.MatchStatusToolTip = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // string.Format with no arguments returns the format text unchanged, so the log
                // message is that literal.
                Logger.HuiChuan.Error(string.Format("复制旧受众设置", Array.Empty<object>()), ex);
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Opens the industry selector preloaded with the row's IdeaTagItem and stores the
        /// selection in the row and in m_industryLibs.
        /// </summary>
        private INewCopyValue IndustryEdit(NewCopyDataItem a)
        {
            var dataItem = a;
            try
            {
                // A value that is not an IdeaTagItem is replaced with an empty one, so SetValue
                // always receives an instance.
                IdeaTagItem value1 = dataItem.TargetValue.Value as IdeaTagItem ?? new IdeaTagItem();
                IdeaTagItem newTagItem = new IdeaTagItem();
                ModuleIdeaTagInterest updateControl = new ModuleIdeaTagInterest();
                updateControl.ShowAllSet();
                updateControl.LoadInitData(sourceAccId);
                updateControl.Height = 440;
                updateControl.Width = 500;
                // newTagItem changes only when the control raises ClickSubmit. If the dialog
                // returns true without that event, the empty instance created above is what gets
                // stored.
                updateControl.ClickSubmit += () =>
                {
                    newTagItem = updateControl.GetSelectItem();
                };
                if (value1 != null)
                {
                    updateControl.SetValue(value1);
                }

                if (ShellWindow.PopupShowDialog("细分行业", updateControl, Window.GetWindow(this)))
                {
                    // The edited row is marked as matched and given its value here. Other rows are
                    // changed only inside the apply-to-all loop below.
                    dataItem.TargetValue.Value = newTagItem;
                    // The indexer adds or overwrites the entry, so rows that share a MaterialId
                    // end up with whichever value was written last.
                    m_industryLibs[dataItem.TargetValue.MaterialId] = newTagItem;
                    dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                    dataItem.MatchStatusToolTip = "";
                    bool? isAllSet = updateControl.JwCheckBox_AllSet.IsChecked;
                    List<NewCopyDataItem> tem = GetFieldItems(ENewCopyField.Industry);
                    if (isAllSet == true)
                    {
                        foreach (NewCopyDataItem item in tem)
                        {
                            item.TargetValue.Value = newTagItem;
                            m_industryLibs[item.TargetValue.MaterialId] = newTagItem;
                            item.MatchStatus = ENewCopyMatchStatus.Success;
                            item.MatchStatusToolTip = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HuiChuan.Error("细分行业设置出错", ex);
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }

        /// <summary>
        /// Opens the logo picker for the source account. A confirmed empty selection clears the
        /// logo for this row only; a real selection is resolved to a local path and URL.
        /// </summary>
        private INewCopyValue IdeaLogoEdit(NewCopyDataItem a)
        {
            try
            {
                ModuleIdeaLogo update_control = new ModuleIdeaLogo();
                update_control.SetAccountId(sourceAccId);
                update_control.ShowAllSet();
                if (ShellWindow.PopupShowDialog("选择logo", update_control, Window.GetWindow(this)))
                {
                    IdeaLogoModel ideaLogo = new IdeaLogoModel();
                    // With no logo chosen, the row stores LogoId 0 with empty Url and LocalPath.
                    // Apply-to-all, the MatchStatus change and EnableSubmit are all skipped on
                    // this path.
                    if (update_control.Result.Data == null)
                    {
                        ideaLogo.LogoId = 0L;
                        ideaLogo.Url = "";
                        ideaLogo.LocalPath = "";
                        a.TargetValue.Value = ideaLogo;
                        m_ideaLogoDicLock[a.TargetValue.MaterialId] = ideaLogo;
                        return a.TargetValue;
                    }
                    bool? flag = update_control.JwCheckBox_AllSet.IsChecked;
                    ModuleLogoItem result = update_control.Result.Data;
                    ideaLogo.LogoId = result.LogoId;
                    // GetIdeaLogoById returns the local path and passes the URL back through the
                    // out parameter; both come from the picked LogoId.
                    var logoLocalPath = MyDataHelper.GetIdeaLogoById(sourceAccId, result.LogoId, out string logoUrl);
                    ideaLogo.LocalPath = logoLocalPath;
                    ideaLogo.Url = logoUrl;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = "";
                    a.TargetValue.Value = ideaLogo;
                    m_ideaLogoDicLock[a.TargetValue.MaterialId] = ideaLogo;
                    List<NewCopyDataItem> tem = GetFieldItems(ENewCopyField.IdeaLogo);
                    bool? flag2 = flag;
                    if (flag2 == true)
                    {
                        foreach (NewCopyDataItem item in tem)
                        {
                            item.TargetValue.Value = ideaLogo;
                            m_ideaLogoDicLock[item.TargetValue.MaterialId] = ideaLogo;
                            item.MatchStatus = ENewCopyMatchStatus.Success;
                            item.MatchStatusToolTip = "";
                        }
                    }
                }
                // EnableSubmit runs on both the normal path and the logged-exception path, so the
                // submit state is refreshed even after a failure.
                EnableSubmit();
                return a.TargetValue;
            }
            catch (Exception ex)
            {
                Logger.HuiChuan.Error("logo设置出错", ex);
                EnableSubmit();
                return a.TargetValue;
            }
        }

        private INewCopyValue CommonSourceEdit(NewCopyDataItem a)
        {
            ModuleName update_control = new ModuleName();
            // The source must be 1 to 20 characters long. A null current value is passed through
            // as null.
            update_control.SetTipName("请输入广告来源", 20, false, true, "");
            update_control.MinLength(1);
            update_control.SetValue(a.TargetValue.Value?.ToString());
            if (ShellWindow.PopupShowDialog("广告来源", update_control, Window.GetWindow(this)))
            {
                string newValue = update_control.GetValue().Data;
                a.TargetValue.Value = newValue;
                // The text is recorded in m_titleDicLock under the row's MaterialId. With
                // apply-to-all the same happens for every CommonSource row.
                m_titleDicLock[a.TargetValue.MaterialId] = newValue;
                a.MatchStatus = ENewCopyMatchStatus.Success;
                a.MatchStatusToolTip = "";
                bool? isAllSet = update_control.JwCheckBox_AllSet.IsChecked;
                if (isAllSet == true)
                {
                    foreach (NewCopyDataItem item in GetFieldItems(ENewCopyField.CommonSource))
                    {
                        item.TargetValue.Value = newValue;
                        m_titleDicLock[item.TargetValue.MaterialId] = newValue;
                        item.MatchStatus = ENewCopyMatchStatus.Success;
                        item.MatchStatusToolTip = "";
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Feeds the current title into the editor as a KeyValueItem Value. On confirmation a new
        /// IdeaTitleModel takes its Title from the result's Value and its WordsId from the result's
        /// Key.
        /// </summary>
        private INewCopyValue OpenWindowTitle(NewCopyDataItem a)
        {
            IdeaTitleModel item = a.TargetValue.Value as IdeaTitleModel;
            ModuleIdeaTitle module = new ModuleIdeaTitle();
            module.Width = 400;
            module.SetAccount(sourceAccId, "详细报表");
            module.SetValue(new KeyValueItem { Value = item.Title });
            if (ShellWindow.PopupShowDialog("详细报表", module, Window.GetWindow(this)))
            {
                IdeaTitleModel newValue = new IdeaTitleModel();
                KeyValueItem tresult = module.Result.Data;
                newValue.Title = tresult.Value;
                newValue.WordsId = tresult.Key;
                // Only this row changes: there is no apply-to-all here and MatchStatus is left as
                // it was.
                a.TargetValue.Value = newValue;
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Edits a link title of up to 20 characters; a minimum length of 0 lets an empty title
        /// through.
        /// </summary>
        private INewCopyValue SourceEdit(NewCopyDataItem a)
        {
            ModuleName update_control = new ModuleName();
            update_control.SetTipName("请输入标题", 20, true, true, "");
            update_control.MinLength(0);
            update_control.SetValue(a.TargetValue.Value?.ToString());
            if (ShellWindow.PopupShowDialog("链接标题", update_control, Window.GetWindow(this)))
            {
                string newValue = update_control.GetValue().Data;
                a.TargetValue.Value = newValue;
                bool? isAllSet = update_control.JwCheckBox_AllSet.IsChecked;
                if (isAllSet == true)
                {
                    // Apply-to-all here goes through GetAllItems rather than GetFieldItems, and no
                    // row's MatchStatus is changed.
                    foreach (NewCopyDataItem item in GetAllItems(ENewCopyField.Source))
                    {
                        item.TargetValue.Value = newValue;
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Changes the row's existing PicsModel in place rather than assigning a new value.
        /// </summary>
        private INewCopyValue EditVideo(NewCopyDataItem a)
        {
            PicsModel value = a.TargetValue.Value as PicsModel;
            // The orientation defaults to horizontal and becomes vertical only for VerticalVideo
            // and TopViewVerticalVideo. It is passed to the selector together with an empty size
            // list.
            bool isHorizontal = true;
            if (a.Filed == ENewCopyField.HorizontalVideo)
            {
                isHorizontal = true;
            }
            if (a.Filed == ENewCopyField.VerticalVideo || a.Filed == ENewCopyField.TopViewVerticalVideo)
            {
                isHorizontal = false;
            }
            ModuleVideoSelector module = new ModuleVideoSelector()
            {
                Width = 600,
                Height = 500
            };

            module.SetAccounts(new List<long>() { sourceAccId }, isHorizontal, new List<System.Windows.Size>(), false);
            if (ShellWindow.PopupShowDialog("选择视频", module, Window.GetWindow(this)))
            {
                List<VideoSelectorItem> result = module.Result.Data;
                if (result == null || result.Count == 0)
                {
                    return a.TargetValue;
                }
                // Each selected video is looked up by its Md5 and overwrites the same fields, so
                // with two found videos the row ends up holding the second. A video with no file
                // record returns at once, keeping any writes made for earlier items and skipping
                // EnableSubmit.
                foreach (VideoSelectorItem item in result)
                {
                    VideoFileInfo videoFileItem = BIdea.GetVideoFileItem(sourceAccId, item.Md5);
                    if (videoFileItem == null)
                    {
                        return a.TargetValue;
                    }
                    value.VideoId = videoFileItem.Id;
                    value.VideoUrl = (string)(MyUri)item.VideoUri;
                    value.VideoLocalPath = item.ThumbnailImagePath;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = "";
                }
                EnableSubmit();
                return a.TargetValue;
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// Changes the row's existing PicsModel picture fields in place.
        /// </summary>
        private INewCopyValue EditImg(NewCopyDataItem a)
        {
            PicsModel value = a.TargetValue.Value as PicsModel;
            bool isHorizontal = true;
            if (a.Filed == ENewCopyField.HorizontalCover)
            {
                isHorizontal = true;
            }
            if (a.Filed == ENewCopyField.VerticalCover || a.Filed == ENewCopyField.TopViewVerticalCover)
            {
                isHorizontal = false;
            }
            // The thumbnail size asked for is 640x360 for horizontal covers and 720x1280 for
            // VerticalCover and TopViewVerticalCover.
            var thumbnailDescs = new List<QuaveNor.Thumbnail.Size>() {
                isHorizontal ? new QuaveNor.Thumbnail.Size(640,360) : new QuaveNor.Thumbnail.Size(720,1280)                 
            };
            ModuleImageSelector module = new ModuleImageSelector()
            {
                Width = 600,
                Height = 500
            };
            module.SetAccounts(new List<long>() { sourceAccId }, thumbnailDescs);
            if (ShellWindow.PopupShowDialog("选择图片", module, Window.GetWindow(this)))
            {
                List<ImageSelectorItem> result = module.Result.Data;
                if (result == null || result.Count == 0)
                {
                    return a.TargetValue;
                }
                // Only the first selected image is used. Its URL is looked up from the source
                // account by the image's Md5.
                value.Pic1LocalPath = result[0].Image;
                value.Pic1Url = MyDataHelper.GetMaterialUrl(sourceAccId, result[0].Md5);
                a.MatchStatus = ENewCopyMatchStatus.Success;
                a.MatchStatusToolTip = "";
                EnableSubmit();
                return a.TargetValue;
            }
            return a.TargetValue;
        }

        /// <summary>
        /// Gathers every row whose field equals a. For each one it then takes the first row in
        /// m_values with the same Id, so with unique Ids the result matches the filtered list in
        /// the same order.
        /// </summary>
        private List<NewCopyDataItem> GetAllItems(ENewCopyField a)
        {
            var list = m_values.FindAll((item) => { return item.Filed == a; });
            var list2 = new List<NewCopyDataItem>();
            foreach (var idea in list)
            {
                var itemByValue = m_values.Find((item) => item.Id == idea.Id);
                list2.Add(itemByValue);
            }
            return list2;
        }

        /// <summary>
        /// Rows of the same field are collected before the dialog opens. On confirmation every one
        /// of them gets the editor's IdeaEdit result, with no apply-to-all choice and no status
        /// change.
        /// </summary>
        private INewCopyValue DeskAppJump(NewCopyDataItem a)
        {
            var dataItem = a;
            try
            {
                var values = m_values.FindAll((item) => item.Filed == dataItem.Filed);
                var value1 = dataItem.TargetValue.Value as IdeaEdit;
                var update_control = new SEMIdeaEditor(sourceAccId);
                update_control.Width = 486;
                update_control.Height = 500;
                update_control.SetValue(value1);
                if (ShellWindow.PopupShowDialog("桌面应用唤醒", update_control, Window.GetWindow(this)))
                {
                    // The empty IdeaEdit is replaced straight away by the editor's Result.Data,
                    // which is what all collected rows receive.
                    IdeaEdit newValue = new IdeaEdit();
                    newValue = update_control.Result.Data;
                    foreach (var item in values)
                    {
                        item.TargetValue.Value = newValue;
                    }
                }
                EnableSubmit();
                return dataItem.TargetValue;
            }
            catch (Exception ex)
            {
                Logger.HuiChuan.Error("logo设置出错", ex);
                EnableSubmit();
                return dataItem.TargetValue;
            }
        }
    }
}
