/*
 * Hosts a popup for batch-creating ad creatives: the user picks one of two modes with
 * JwGroupBox_IdeaType, adds rows to one grid through dialogs for existing ideas, custom content or
 * promotion components, and GetValue checks everything and packs it into a BatchAddIdeaItem. Every
 * add, edit and delete handler works on the single shared ProgramList and then re-binds
 * Grid_IdeaCustom to it, so that list holds the rows for both modes. The caller must fill
 * DicSelectedAccs and the m* settings before the user opens a content dialog, because each of
 * those dialogs first checks for an account and then copies these settings into the dialog it
 * opens. Switching mode discards the current rows. SetValue restores a saved item, and
 * ResultFilter returns GetValue's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;
using TextAbstractInfo = global::QuaveNor.Model.TextAbstractInfo;
using StructAbstractInfo = global::QuaveNor.Model.MStructabstractinfo;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
using LogUtil = Prilarix.TouTiao.Log;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    using QuaveNor.Toutiao;
    /// <summary>
    /// BatchAddIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaList : UserControlPopup, IResultFilter<BatchAddIdeaItem>
    {
        /// <summary>
        /// Selected accounts keyed by account id. Every content, selection and component dialog
        /// refuses to open while it is empty. Where one account is needed, the component query and
        /// the program title control use the first key.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();

        /// <summary>
        /// 落地类型
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; }

        /// <summary>
        /// 卷外/卷内
        /// </summary>
        public EMarketingPurpose mMarketingPurpose { get; set; } = EMarketingPurpose.卷外;

        /// <summary>
        /// 投放范围
        /// </summary>
        public ELaunchRange mDeliveryRange { get; set; }

        /// <summary>
        /// 平板视频类型
        /// </summary>
        public EFlowVideoIdeaType? mUnionVideoType { get; set; } = null;

        /// <summary>
        /// Copied into the ModelIdeaStyle of every add and edit dialog as its inventory types.
        /// </summary>
        public List<EInventoryType> mInventoryType = new List<EInventoryType>();


        public ECampaignType mGroupType { get; set; }

        /// <summary>
        /// The one backing list for the grid in both modes. Handlers change it and then set
        /// Grid_IdeaCustom.ItemsSource to it again. GetValue puts this same list into the result,
        /// and switching mode or calling Clear empties it.
        /// </summary>
        private List<IdeaGridItem> ProgramList = new List<IdeaGridItem>();

        /// <summary>
        /// Set only when a promotion component is submitted. GetValue needs it above zero for
        /// program ideas with group images or video. A null value also fails that test, because a
        /// lifted comparison with null is false.
        /// </summary>
        private long? ComponentId = 0;

        public Result<BatchAddIdeaItem> Result { get; private set; } = new Result<BatchAddIdeaItem>();

        /// <summary>
        /// InitializeComponent must run first, because InitControl reads and changes the named
        /// controls it creates.
        /// </summary>
        public BatchAddIdeaList()
        {

            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Fills the action-text combo box, sets the first visibility state by hand from the
        /// current type key, and only then hooks the handlers, so this first state does not depend
        /// on a SelectionChanged event being raised.
        /// </summary>
        private void InitControl()
        {
            List<KeyValueItem> list = FormatClass.GetFormatList();
            JwComboBox_ActionText.SetDataSource(list);

            // Key 0 is the mode with the program title box and presented-video choice; any other
            // key shows the custom-add button and CGM instead. The same key test picks the
            // creative material mode in every dialog handler.
            if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
            {
                JwButton_IdeaProgram_Add.Visibility = Visibility.Visible;
                JwButton_IdeaCustom_Add.Visibility = Visibility.Collapsed;
                JwGroupBox_IdeaProgram_Title.Visibility = Visibility.Visible;
                JwGroupBox_IdeaProgram_IsPresentedVideo.Visibility = Visibility.Visible;
                CGM.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwButton_IdeaProgram_Add.Visibility = Visibility.Collapsed;
                JwButton_IdeaCustom_Add.Visibility = Visibility.Visible;
                JwGroupBox_IdeaProgram_Title.Visibility = Visibility.Collapsed;
                JwGroupBox_IdeaProgram_IsPresentedVideo.Visibility = Visibility.Collapsed;
                CGM.Visibility = Visibility.Visible;
            }

            // The handlers are hooked after the manual visibility setup above, so setting controls
            // during startup does not trigger them.
            JwGroupBox_IdeaType.SelectionChanged += JwGroupBox_IdeaType_SelectionChanged;
            JwButton_IdeaCustom_Add.Click += JwButton_IdeaCustom_Add_Click;
            JwButton_IdeaProgram_Add.Click += JwButton_IdeaProgram_Add_Click;
            Grid_IdeaCustom.TotalCountChanged += Grid_IdeaCustom_TotalCountChanged;
            JwButton_SelectIdea.Click += JwButton_SelectIdea_Click;
            JwButton_PromotionComonentSelect.Click += JwButton_PromotionComonent_Click;
            JwGroupBox_MaterialsAbstract.SelectionChanged += JwGroupBox_MaterialsAbstract_SelectionChanged;
        }

        /// <summary>
        /// Key 0 shows the three structured abstract label/text pairs. GetValue uses the same key 0
        /// to decide whether those labels are checked and added.
        /// </summary>
        private void JwGroupBox_MaterialsAbstract_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_MaterialsAbstract.GetSelectedKey<int>() == 0)
            {
                StackPanel_MaterialsAbstract.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanel_MaterialsAbstract.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only reacts in key-0 mode when the grid has rows. With a count of zero, or in the other
        /// mode, the component panel's visibility is left as it was.
        /// </summary>
        private void Grid_IdeaCustom_TotalCountChanged(int nCount)
        {
            if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0 && nCount > 0)
            {
                // Tests ProgramList rather than the grid's own data. The panel appears if at least
                // one row is a group image (组图) or a video, which are the same image modes that
                // make GetValue ask for a component id.
                var resultlist = ProgramList.FindAll(s => s.ImageMode == EMaterialType1.组图 || s.ImageMode == EMaterialType1.视频);
                if(resultlist.Count > 0)
                {
                    StackPanel_Comonent.Visibility = Visibility.Visible;
                }
                else
                {
                    StackPanel_Comonent.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Puts the control back to the Custom type with an empty grid, a cleared program title and
        /// presented-video key 0.
        /// </summary>
        internal void Refresh()
        {
            JwGroupBox_IdeaType.SetSelectedByKey((int)EBatchAddIdeaType.Custom);
            Grid_IdeaCustom.ClearDataSource();
            this.CustomIdeaTitle.TitleClear();
            JwGroupBox_IdeaProgram_IsPresentedVideo.SetSelectedByKey(0);
        }

        /// <summary>
        /// Loads the promotion components of the first selected account and opens a picker dialog.
        /// Submitting it binds the choice to the embedded ModuleIdeaComonent and keeps the first
        /// component's id for GetValue.
        /// </summary>
        private void JwButton_PromotionComonent_Click(object sender, RoutedEventArgs e)
        {
            if(DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show("请先选择账户", "提示");
                return;
            }
            List<ModelIdeaComponent> modelIdeaComponents = new List<ModelIdeaComponent>();
            // The lambda ignores its page and pageSize arguments. It always queries the first
            // selected account for NATIVE_ADS components with delivery-ok or audit-ok status, and
            // 40 is passed to GetByPage with it.
            ReturnArray<AssetsInfo> rp = OperManager.GetByPage(new Func<int, int, ReturnArray<AssetsInfo>>((page, pageSize) =>
            {
                long nAccountId = DicSelectedAccs.Keys.First();
                AssetsList list = new AssetsList
                {
                    ComponentTypes = new string[] { "NATIVE_ADS" },
                    Status = new string[] { "STATUS_DELIVERY_OK", "STATUS_AUDIT_OK" },
                };
                return Assets.List(nAccountId, list);
            }), 40);

            var moduleIdeaComonent = new ModuleIdeaComonent();
            // Each asset becomes one row. The null-conditional chain gives null fields when
            // ComponentData or its image list is missing, and only the first image's id is kept.
            foreach (var item in rp.Datas)
            {
                modelIdeaComponents.Add(new ModelIdeaComponent
                {
                    ComponentId = item.ComponentId,
                    ComponentName = item.ComponentName,
                    ComponentImageId = item.ComponentData?.ImageInfo?.FirstOrDefault()?.Id,
                    Title = item.ComponentData?.Title,
                    ProductSellingPoints = item.ComponentData?.ProductSellingPoints?.ToList(),
                    ButtonText = item.ComponentData?.ButtonText,
                    EnablePersonalAction = item.ComponentData?.EnablePersonalAction
                });
            }
            
            moduleIdeaComonent.AccountId = DicSelectedAccs.Keys.First();
            moduleIdeaComonent.SetValue(modelIdeaComponents);
            // The embedded grid is bound before the empty check, so an empty submit clears the
            // shown components but keeps the earlier ComponentId and returns a failure. A
            // non-empty submit stores the first row's id and relabels the button.
            moduleIdeaComonent.ClickSubmit += (type, data) =>
            {
                Result<List<ModelIdeaComponent>> rt = moduleIdeaComonent.Result;
                // 界面绑定
                this.ModuleIdeaComonent.SetValue(rt.Data);
                if (rt.Data == null || rt.Data.Count == 0)
                {
                    return Result.Fail("请选择推广组件");
                }
                // 赋值推广组件ID
                ComponentId = rt.Data[0].ComponentId;
                JwButton_PromotionComonentSelect.Content = "编辑推广组件";
                return rt;
            };
            ShellWindow.PopupShowDialog("推广组件", moduleIdeaComonent, Window.GetWindow(this));
        }

        /// <summary>
        /// Opens the picker for existing creatives across the selected accounts and appends each
        /// chosen one to ProgramList. Exceptions are logged and not shown to the user.
        /// </summary>
        private void JwButton_SelectIdea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "提示");
                    return;
                }
                ModelIdeaStyle modelIdea = new ModelIdeaStyle();
                modelIdea._DeliveryType.InventoryType = mInventoryType;
                // Key-0 mode limits the dialog to original (原创) material. The other mode passes
                // null, so no mode is fixed.
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                {
                    modelIdea._CreativeMaterialMode = ECreativeMaterialMode.原创;
                }
                else
                {
                    modelIdea._CreativeMaterialMode = null;
                }

                // Only the two Android landing values map to the Android middle-page landing, and
                // every other value maps to iOS. For example, a landing type of iOS or any third
                // value gives 平台商中间页落地IOS.
                ELandingType type_ = default;
                if (this.mLandingType == EBatchAddLanding.Android || mLandingType == EBatchAddLanding.平台商中间页落地Android)
                {
                    type_ = ELandingType.平台商中间页落地Android;
                }
                else
                {
                    type_ = ELandingType.平台商中间页落地IOS;
                }
                ModuleIdeaSelect moduleIdeaSelect = new ModuleIdeaSelect(this.DicSelectedAccs, type_, mMarketingPurpose, mGroupType, modelIdea._CreativeMaterialMode, mUnionVideoType)
                {
                    Width = 800,
                };
                if (ShellWindow.PopupShowDialog("选择创意", moduleIdeaSelect, Window.GetWindow(this)))
                {
                    // A cancelled or null result returns at once. An empty list passes this check
                    // but adds nothing.
                    if (moduleIdeaSelect.Result.Data == null)
                    {
                        return;
                    }
                    if (moduleIdeaSelect.Result.Data != null && moduleIdeaSelect.Result.Data.Count > 0)
                    {
                        foreach (var item in moduleIdeaSelect.Result.Data)
                        {
                            // Copies the three image slots, title, mode and video fields. Unlike
                            // the custom-add path, ComponentId and AbstractMaterials are not
                            // copied, so rows from this picker carry only what IdeaContent holds.
                            IdeaGridItem idea = new IdeaGridItem()
                            {
                                IdeaContent = item,
                                Image1 = item.Image1,
                                Image1Name = item.Image1Name,
                                Image1Path = item.Image1Path,
                                Image1Id = item.Image1Id,
                                Image2 = item.Image2,
                                Image2Name = item.Image2Name,
                                Image2Path = item.Image2Path,
                                Image2Id = item.Image2Id,
                                Image3 = item.Image3,
                                Image3Name = item.Image3Name,
                                Image3Path = item.Image3Path,
                                Image3Id = item.Image3Id,
                                Title = item.Title,
                                ImageMode = item.ImageMode,
                                VideoName = item.VideoName,
                                VideoUri = item.VideoUri,
                                VideoId = item.VideoId
                            };
                            // Rows are appended, never merged, so picking the same creative twice
                            // gives two rows.
                            ProgramList.Add(idea);
                        }
                        Grid_IdeaCustom.ItemsSource = ProgramList;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("批量新建-添加计划创意", ex);
            }
        }

        /// <summary>
        /// Opens the new content editor for a blank custom creative and appends every result row,
        /// with component id and abstract materials, to ProgramList.
        /// </summary>
        private void JwButton_IdeaCustom_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "提示");
                    return;
                }
                ModelIdeaStyle modelIdea = new ModelIdeaStyle();
                modelIdea._DeliveryType.InventoryType = mInventoryType;
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                {
                    modelIdea._CreativeMaterialMode = ECreativeMaterialMode.原创;
                }
                else
                {
                    modelIdea._CreativeMaterialMode = null;
                }

                ModuleIdeaContentNew moduleIdeaContent = new ModuleIdeaContentNew()
                {
                    Width = 830
                };
                moduleIdeaContent.SetIdeaStyle(modelIdea);
                // The nullable enum is passed on as a nullable int. Rigid selects the 拉伸 style and
                // Flat selects 平铺; null or any other value leaves the editor's default style.
                moduleIdeaContent.UnionVideoType = (int?)mUnionVideoType;
                if (mUnionVideoType != null)
                {
                    if (mUnionVideoType == EFlowVideoIdeaType.Rigid)
                    {
                        moduleIdeaContent.JwGroupBox_Style.ItemsText = "拉伸";
                    }
                    else if (mUnionVideoType == EFlowVideoIdeaType.Flat)
                    {
                        moduleIdeaContent.JwGroupBox_Style.ItemsText = "平铺";
                    }
                }
                moduleIdeaContent._IsSearch = mGroupType == ECampaignType.搜索;
                // Keys are copied out of DicSelectedAccs so the editor gets a plain list of
                // account ids.
                List<long> lsSelectedAccs = new List<long>();
                foreach (var entry in DicSelectedAccs)
                {
                    lsSelectedAccs.Add(entry.Key);
                }
                moduleIdeaContent.SetAccount(lsSelectedAccs);
                if (ShellWindow.PopupShowDialog("自定义创意", moduleIdeaContent, Window.GetWindow(this)))
                {
                    if (moduleIdeaContent.Result.Data == null || moduleIdeaContent.Result.Data.Count == 0)
                    {
                        return;
                    }

                    foreach (var item in moduleIdeaContent.Result.Data)
                    {
                        IdeaGridItem idea = new IdeaGridItem()
                        {
                            IdeaContent = item,
                            ComponentId = item.ComponentId,
                            Image1 = item.Image1,
                            Image1Name = item.Image1Name,
                            Image1Path = item.Image1Path,
                            Image1Id = item.Image1Id,
                            Image2 = item.Image2,
                            Image2Name = item.Image2Name,
                            Image2Path = item.Image2Path,
                            Image2Id = item.Image2Id,
                            Image3 = item.Image3,
                            Image3Name = item.Image3Name,
                            Image3Path = item.Image3Path,
                            Image3Id = item.Image3Id,
                            Title = item.Title,
                            ImageMode = item.ImageMode,
                            VideoName = item.VideoName,
                            VideoUri = item.VideoUri,
                            VideoId = item.VideoId,
                            AbstractMaterials = item.AbstractMaterials
                        };
                        ProgramList.Add(idea);
                    }
                    Grid_IdeaCustom.ItemsSource = ProgramList;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("批量新建-添加计划创意", ex);
            }
        }

        /// <summary>
        /// Removes every row in both modes at once and re-binds the empty list.
        /// </summary>
        private void JwButton_IdeaProgram_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProgramList.Clear();
                Grid_IdeaCustom.ItemsSource = ProgramList;
            }
            catch (Exception ex)
            {
                LogUtil.Error("批量新建-删除计划创意", ex);
            }
        }

        /// <summary>
        /// Same flow as the custom-add handler with the same editor and settings, shown through the
        /// key-0 program add button. Its rows copy ComponentId but not AbstractMaterials, and
        /// failures are logged under the custom-creative label.
        /// </summary>
        private void JwButton_IdeaProgram_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "提示");
                    return;
                }
                ModelIdeaStyle modelIdea = new ModelIdeaStyle();
                modelIdea._DeliveryType.InventoryType = mInventoryType;
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                {
                    modelIdea._CreativeMaterialMode = ECreativeMaterialMode.原创;
                }
                else
                {
                    modelIdea._CreativeMaterialMode = null;
                }

                var ModuleIdeaContent = new ModuleIdeaContentNew()
                {
                    Width = 830
                };
                ModuleIdeaContent.SetIdeaStyle(modelIdea);
                ModuleIdeaContent.UnionVideoType = (int?)mUnionVideoType;
                if (mUnionVideoType != null)
                {
                    if (mUnionVideoType == EFlowVideoIdeaType.Rigid)
                    {
                        ModuleIdeaContent.JwGroupBox_Style.ItemsText = "拉伸";
                    }
                    else if (mUnionVideoType == EFlowVideoIdeaType.Flat)
                    {
                        ModuleIdeaContent.JwGroupBox_Style.ItemsText = "平铺";
                    }
                }
                // Search campaigns open the content editor in search mode. The custom-add and edit
                // paths before and after set this in the same way.
                ModuleIdeaContent._IsSearch = mGroupType == ECampaignType.搜索;
                List<long> lsSelectedAccs = new List<long>();
                foreach (var entry in DicSelectedAccs)
                {
                    lsSelectedAccs.Add(entry.Key);
                }
                ModuleIdeaContent.SetAccount(lsSelectedAccs);
                if (ShellWindow.PopupShowDialog("自定义创意", ModuleIdeaContent, Window.GetWindow(this)))
                {
                    if (ModuleIdeaContent.Result.Data == null || ModuleIdeaContent.Result.Data.Count == 0)
                    {
                        return;
                    }

                    foreach (var item in ModuleIdeaContent.Result.Data)
                    {
                        IdeaGridItem idea = new IdeaGridItem()
                        {
                            IdeaContent = item,
                            ComponentId = item.ComponentId,
                            Image1 = item.Image1,
                            Image1Name = item.Image1Name,
                            Image1Path = item.Image1Path,
                            Image1Id = item.Image1Id,
                            Image2 = item.Image2,
                            Image2Name = item.Image2Name,
                            Image2Path = item.Image2Path,
                            Image2Id = item.Image2Id,
                            Image3 = item.Image3,
                            Image3Name = item.Image3Name,
                            Image3Path = item.Image3Path,
                            Image3Id = item.Image3Id,
                            Title = item.Title,
                            ImageMode = item.ImageMode,
                            VideoName = item.VideoName,
                            VideoUri = item.VideoUri,
                            VideoId = item.VideoId
                        };
                        ProgramList.Add(idea);
                    }
                    Grid_IdeaCustom.ItemsSource = ProgramList;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("批量新建-添加自定义创意", ex);
            }
        }

        /// <summary>
        /// Edits one row in place. The row comes from the clicked button's Tag, and the older
        /// ModuleIdeaContent editor at width 800 is pre-filled from the row's IdeaContent.
        /// </summary>
        void Grid_IdeaCustom_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null || btn.Tag == null)
                {
                    return;
                }
                IdeaGridItem item = btn.Tag as IdeaGridItem;
                if (item == null)
                {
                    return;
                }
                if (this.DicSelectedAccs == null || this.DicSelectedAccs.Count == 0)
                {
                    JwMessageBox.Show("请选择账户", "提示");
                    return;
                }
                ModelIdeaStyle modelIdea = new ModelIdeaStyle();
                modelIdea._DeliveryType.InventoryType = mInventoryType;
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
                {
                    modelIdea._CreativeMaterialMode = ECreativeMaterialMode.原创;
                }
                else
                {
                    modelIdea._CreativeMaterialMode = null;
                }

                var ModuleIdeaContent = new ModuleIdeaContent()
                {
                    Width = 800
                };
                ModuleIdeaContent.SetIdeaStyle(modelIdea);
                ModuleIdeaContent.UnionVideoType = (int?)mUnionVideoType;
                if (mUnionVideoType != null)
                {
                    if (mUnionVideoType == EFlowVideoIdeaType.Rigid)
                    {
                        ModuleIdeaContent.JwGroupBox_Style.ItemsText = "拉伸";
                    }
                    else if (mUnionVideoType == EFlowVideoIdeaType.Flat)
                    {
                        ModuleIdeaContent.JwGroupBox_Style.ItemsText = "平铺";
                    }
                }
                ModuleIdeaContent._IsSearch = mGroupType == ECampaignType.搜索;
                List<long> lsSelectedAccs = new List<long>();
                foreach (var entry in DicSelectedAccs)
                {
                    lsSelectedAccs.Add(entry.Key);
                }
                ModuleIdeaContent.SetAccount(lsSelectedAccs);
                // SetValue runs after SetIdeaStyle and SetAccount, so the stored content is
                // applied once the style and accounts are set.
                ModuleIdeaContent.SetValue(item.IdeaContent);
                if (ShellWindow.PopupShowDialog("编辑自定义创意", ModuleIdeaContent, Window.GetWindow(this)))
                {
                    if (ModuleIdeaContent.Result.Data == null)
                    {
                        return;
                    }
                    // The result is a single value, not a list. Its fields overwrite those of the
                    // same IdeaGridItem object held in ProgramList, so the list needs no insert;
                    // the grid is not re-bound here.
                    ModuleIdeaContentValue c = ModuleIdeaContent.Result.Data;
                    item.IdeaContent = c;
                    item.ComponentId = c.ComponentId;
                    item.Image1 = c.Image1;
                    item.Image1Id = c.Image1Id;
                    item.Image1Name = c.Image1Name;
                    item.Image1Path = c.Image1Path;
                    item.Image2 = c.Image2;
                    item.Image2Id = c.Image2Id;
                    item.Image2Name = c.Image2Name;
                    item.Image2Path = c.Image2Path;
                    item.Image3 = c.Image3;
                    item.Image3Id = c.Image3Id;
                    item.Image3Name = c.Image3Name;
                    item.Image3Path = c.Image3Path;
                    item.VideoName = c.VideoName;
                    item.VideoUri = c.VideoUri;
                    item.VideoId = c.VideoId;
                    item.Title = c.Title;
                    item.ImageMode = c.ImageMode;
                    item.AbstractMaterials = c.AbstractMaterials;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("批量新建-编辑自定义创意", ex);
            }
        }

        /// <summary>
        /// Removes the row object found in the button's Tag. If that object is not in ProgramList,
        /// nothing is removed, but the grid is still re-bound.
        /// </summary>
        void Grid_IdeaCustom_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                Button btn = sender as Button;
                if (btn == null || btn.Tag == null)
                {
                    return;
                }
                IdeaGridItem item = btn.Tag as IdeaGridItem;
                if (item == null)
                {
                    return;
                }
                // List.Remove matches by reference for these rows unless IdeaGridItem overrides
                // Equals, and it removes only the first match.
                ProgramList.Remove(item);
                Grid_IdeaCustom.ItemsSource = ProgramList;
            }
            catch (Exception ex)
            {
                LogUtil.Error("批量新建-删除自定义创意", ex);
            }
        }

        /// <summary>
        /// Edits one row's title in a name dialog limited to 30 characters, with the URL checkbox
        /// hidden. The new title goes to both the grid row and its IdeaContent.
        /// </summary>
        void JwButton_EditIdeaTitle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                BatchAddIdeaItem item = new BatchAddIdeaItem();
                // Reads all grid rows into a temporary BatchAddIdeaItem. Only its list is used, to
                // place the edited row back at its index and re-bind the grid.
                item.IdeaCustomList = Grid_IdeaCustom.GetAllDataList<IdeaGridItem>();
                Button btn = sender as Button;
                if (btn == null)
                {
                    return;
                }
                IdeaGridItem idea = btn.Tag as IdeaGridItem;
                if (idea == null)
                {
                    return;
                }
                ModuleName top = new ModuleName();
                top.JwCheckBox_Url.Visibility = Visibility.Collapsed;
                top.JwLabelCount_NameCount.Total = 30;
                top.SetValue(idea.Title);
                top.SetTipName("标题", 30, false);
                if (ShellWindow.PopupShowDialog("编辑创意标题", top, Window.GetWindow(this)))
                {
                    var title = top.Result.Data;
                    // A null dialog result leaves the title unchanged, but the list is still
                    // re-bound below.
                    if (title != null)
                    {
                        idea.Title = title;
                        if (idea.IdeaContent != null)
                        {
                            idea.IdeaContent.Title = title;
                        }
                    }
                    // The row is taken out and put back at the same index, and then ItemsSource is
                    // pointed at this list, so the grid shows the row again with its new title.
                    int index = item.IdeaCustomList.IndexOf(idea);
                    item.IdeaCustomList.Remove(idea);
                    item.IdeaCustomList.Insert(index, idea);
                    Grid_IdeaCustom.ItemsSource = item.IdeaCustomList;
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("编辑自定义创意标题出错", ex);
            }
        }

        /// <summary>
        /// Applies titles to the selected grid rows in bulk. Type key 0 gives one title to every
        /// selected row, and any other key gives the titles out one per row in order.
        /// </summary>
        void JwButton_EditSelectedIdeaCreative_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                BatchAddIdeaItem item = new BatchAddIdeaItem();
                item.IdeaCustomList = Grid_IdeaCustom.GetSelectedDataList<IdeaGridItem>();
                ModuleEditIdeaItem top = new ModuleEditIdeaItem();
                top.Height = 200;
                // The maximum of 30 matches the single-title editor. The selected row count is
                // passed so the dialog knows how many rows the titles are for.
                top.SetTipName("标题", 30, 5, Grid_IdeaCustom.SelectedCount, false);
                top.JwTextBox_Name.Watermark = "修改创意标题";
                if (ShellWindow.PopupShowDialog("编辑创意标题", top, Window.GetWindow(this)))
                {
                    if (Prilarix.Common.MyConvert.ToInt(top.JwGroupBox_Type.GetSelectedKey(), 0) == 0)
                    {
                        // 一种标题
                        var title = top.Result.Data[0];
                        if (title == null)
                        {
                            return;
                        }
                        // 没有选择任何一条创意，则不处理
                        if (item.IdeaCustomList.Count == 0)
                        {
                            return;
                        }
                        foreach (var list in item.IdeaCustomList)
                        {
                           list.Title = title;
                            if (list.IdeaContent != null)
                            {
                                list.IdeaContent.Title = title;
                            }
                        }
                    }
                    else
                    {
                        // 多种标题
                        List<string> titles = top.Result.Data;
                        if (titles == null || titles.Count == 0)
                        {
                            return;
                        }
                        // Selected rows are read again from the grid and matched to titles by
                        // position; for example, with rows r0, r1 and titles [a, b], r0 gets a and
                        // r1 gets b.
                        var all = Grid_IdeaCustom.GetSelectedDataList<IdeaGridItem>();
                        for (int i = 0; i < all.Count; i++)
                        {
                            all[i].Title = titles[i];
                            if (all[i].IdeaContent != null)
                            {
                                all[i].IdeaContent.Title = titles[i];
                            }
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("编辑自定义创意标题出错", ex);
            }

        }

        /// <summary>
        /// Returns the inner text of every run of text inside 【】 that contains no other 【 or 】. For
        /// example, "买【限时特惠】好" gives ["限时特惠"], and text without brackets gives an empty list. An
        /// exception, such as a null input, is logged and gives null.
        /// </summary>
        List<string> GetRegStr(string str)
        {
            try
            {
                string pattern = @"【[^【】]*】";
                MatchCollection mc = Regex.Matches(str, pattern);
                List<string> Temp = new List<string>();
                if (mc != null && mc.Count > 0)
                {
                    foreach (var m in mc)
                    {
                        // Substring(1, Length - 2) drops the opening and closing bracket, each one
                        // character long.
                        string tt = m.ToString().Substring(1, m.ToString().Length - 2);
                        Temp.Add(tt);
                    }
                }
                return Temp;
            }
            catch (Exception ex)
            {
                LogUtil.Error("【】取值错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            ProgramList.Clear();
            CustomIdeaTitle.JwTextBoxRich_Text.Text = null;
            JwGroupBox_IdeaProgram_IsPresentedVideo.SetSelectedByKey<int>(0);
            JwGroupBox_IdeaType.SetSelectedByKey<int>(1);
            ModuleIdeaComonent.DataGrid_IdeaComonent.ItemsSource = new List<IJwDataGridItem>();
            Grid_IdeaCustom.ItemsSource = ProgramList;
        }

        /// <summary>
        /// Shows the controls of the chosen mode and then drops any existing rows, because rows
        /// built for one mode are not kept in the other.
        /// </summary>
        private void JwGroupBox_IdeaType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 0)
            {
                JwButton_IdeaCustom_Add.Visibility = Visibility.Collapsed;
                JwButton_IdeaProgram_Add.Visibility = Visibility.Visible;
                JwGroupBox_IdeaProgram_Title.Visibility = Visibility.Visible;
                JwGroupBox_IdeaProgram_IsPresentedVideo.Visibility = Visibility.Visible;
                // The program title control is tied to the first selected account, and only when
                // there is one.
                if (DicSelectedAccs.Count > 0)
                {
                    this.CustomIdeaTitle.SetAccount(this.DicSelectedAccs.Keys.First());
                }
                CGM.Visibility = Visibility.Collapsed;
                StackPanel_Comonent.Visibility = Visibility.Collapsed;
                // The abstract section is shown only for search campaigns in key-0 mode. It is
                // hidden in the other mode, and GetValue reads text abstracts only for search.
                if (mGroupType == ECampaignType.搜索)
                {
                    Abstracts.Visibility = Visibility.Visible;
                }
            }
            else
            {
                JwButton_IdeaCustom_Add.Visibility = Visibility.Visible;
                JwButton_IdeaProgram_Add.Visibility = Visibility.Collapsed;
                JwGroupBox_IdeaProgram_Title.Visibility = Visibility.Collapsed;
                JwGroupBox_IdeaProgram_IsPresentedVideo.Visibility = Visibility.Collapsed;
                CGM.Visibility = Visibility.Visible;
                StackPanel_Comonent.Visibility = Visibility.Collapsed;
                Abstracts.Visibility = Visibility.Collapsed;
            }
            if (ProgramList.Count > 0)
            {
                // Only when switching to key 1 are the program title, presented-video choice and
                // chosen components also reset. Switching to key 0 keeps them and clears just the
                // rows.
                if (JwGroupBox_IdeaType.GetSelectedKey<int>() == 1)
                {
                    this.CustomIdeaTitle.JwTextBoxRich_Text.Clear();
                    JwGroupBox_IdeaProgram_IsPresentedVideo.SetSelectedByKey<int>(0);
                    ModuleIdeaComonent.DataGrid_IdeaComonent.ClearDataSource();
                }
                ProgramList.Clear();
                Grid_IdeaCustom.ItemsSource = ProgramList;
            }
        }

        /// <summary>
        /// Checks the current input in a fixed order and returns the first failure message, or a
        /// filled BatchAddIdeaItem. The program mode checks rows, titles, abstracts and the
        /// component id, while the custom mode checks only the row count.
        /// </summary>
        public Result<BatchAddIdeaItem> GetValue()
        {
            BatchAddIdeaItem item = new BatchAddIdeaItem();
            item.AbstractLists = new List<AbstractMaterials>();
            // The group box key is cast straight to EBatchAddIdeaType, and the same ProgramList
            // goes into the property for that type.
            item.IdeaType = (EBatchAddIdeaType)JwGroupBox_IdeaType.GetSelectedKey<int>();
            if (item.IdeaType == EBatchAddIdeaType.Custom)
            {
                item.IdeaCustomList = ProgramList;
            }
            else
            {
                item.IdeaProgramList = ProgramList;
            }
            switch (item.IdeaType)
            {
                case EBatchAddIdeaType.Program:
                    {
                        if (item.IdeaProgramList == null || item.IdeaProgramList.Count == 0)
                        {
                            return Result.Fail("请选择程序化创意");
                        }
                        // Both modes allow 1 to 10 rows; 0 and 11 both fail.
                        if (item.IdeaProgramList.Count > 10)
                        {
                            return Result.Fail("批量新建创意最大增加数量为10条");
                        }
                        // A failure from the title control is passed on with its own messages
                        // before the count checks.
                        var Title = CustomIdeaTitle.GetValue();
                        if (Title.State != EResultState.Success)
                        {
                            return Result.Fail(Title.Fails);
                        }
                        item.IdeaProgramTitle = Title.Data;
                        if (item.IdeaProgramTitle == null || item.IdeaProgramTitle.Count == 0)
                        {
                            return Result.Fail("请选择标题");
                        }
                        if (item.IdeaProgramTitle.Count > 10)
                        {
                            return Result.Fail("批量新建创意标题最大增加数量为10条");
                        }
                        // Abstracts are collected here and copied to the result only after every
                        // check passes, so a failure partway leaves item.AbstractLists empty.
                        List<AbstractMaterials> tempAbstractLists = new List<AbstractMaterials>();

                        if (mGroupType == ECampaignType.搜索)
                        {
                            //文本摘要
                            List<string> lines = JwTextBoxRich_TextAbstract.GetLinesText(true);
                            if (lines != null && lines.Count > 0)
                            {
                                if (lines.Count > 10)
                                {
                                    return Result.Fail("文本摘要最多填写10行");
                                }
                                for (int i = 0; i < lines.Count; i++)
                                {
                                    string strItem = lines[i];
                                    // Length is half the Encoding.Default byte count, rounded up.
                                    // For example, 49 or 50 bytes give 25 and pass, 48 gives 24
                                    // and fails, and 91 gives 46 and fails.
                                    int k1 = (Encoding.Default.GetByteCount(strItem) + 1) / 2;
                                    if (k1 < 25 || k1 > 45)
                                    {
                                        return Result.Fail("文案不在文本摘要" + (i + 1).ToString() + "长度25-45范围");
                                    }
                                    // If the line has a 【】 part, only the first one's inner text
                                    // is stored as the abstract. Otherwise, or when GetRegStr
                                    // returns null, the whole line is stored.
                                    List<string> f3_ = GetRegStr(strItem);
                                    if (f3_ != null && f3_.Count > 0)
                                    {
                                        tempAbstractLists.Add(new AbstractMaterials
                                        {
                                            TextAbstractInfo = new TextAbstractInfo
                                            {
                                                AbstractText = f3_[0]
                                            }
                                        });
                                    }
                                    else
                                    {
                                        tempAbstractLists.Add(new AbstractMaterials
                                        {
                                            TextAbstractInfo = new TextAbstractInfo
                                            {
                                                AbstractText = strItem
                                            }
                                        });
                                    }
                                }
                            }
                            else
                            {
                                return Result.Fail("请填写文本摘要");
                            }
                        }
                        if (JwGroupBox_MaterialsAbstract.GetSelectedKey<int>() == 0)
                        {
                            // All three label lengths use the same half-byte rule, and the labels
                            // are checked in order, so the first bad label decides the message.
                            // For example, 3 or 4 bytes give 2 and 8 bytes give 4, which pass,
                            // while 9 bytes give 5 and 1 byte gives 1, which fail.
                            var j1 = (Encoding.Default.GetByteCount(JwTextBox_Label1.Text) + 1) / 2;
                            var j2 = (Encoding.Default.GetByteCount(JwTextBox_Label2.Text) + 1) / 2;
                            var j3 = (Encoding.Default.GetByteCount(JwTextBox_Label3.Text) + 1) / 2;
                            if (j1 >= 2 && j1 <= 4)
                            {
                                tempAbstractLists.Add(new AbstractMaterials
                                {
                                    StructAbstractInfo = new() { new StructAbstractInfo
                                    {
                                        AbstractLabel = JwTextBox_Label1.Text,
                                        AbstractText = JwTextBox_Text1.Text
                                    } }
                                });
                            }
                            else
                            {
                                return Result.Fail("结构化摘要标签1长度在2-4范围");
                            }
                            if (j2 >= 2 && j2 <= 4)
                            {
                                tempAbstractLists.Add(new AbstractMaterials
                                {
                                    StructAbstractInfo = new() { new StructAbstractInfo
                                    {
                                        AbstractLabel = JwTextBox_Label2.Text,
                                        AbstractText = JwTextBox_Text2.Text
                                    } }
                                });
                            }
                            else
                            {
                                return Result.Fail("结构化摘要标签2长度在2-4范围");
                            }
                            if (j3 >= 2 && j3 <= 4)
                            {
                                tempAbstractLists.Add(new AbstractMaterials
                                {
                                    StructAbstractInfo = new() { new StructAbstractInfo
                                    {
                                        AbstractLabel = JwTextBox_Label3.Text,
                                        AbstractText = JwTextBox_Text3.Text
                                    } }
                                });
                            }
                            else
                            {
                                return Result.Fail("结构化摘要标签3长度在2-4范围");
                            }
                        }
                        item.AbstractLists.AddRange(tempAbstractLists);
                        // Any row with group images or video makes a component id required, and it
                        // is taken from the component dialog. When no row has one of these modes,
                        // the id is not set on the result.
                        if(item.IdeaProgramList.FindAll(s => s.ImageMode == EMaterialType1.组图 || s.ImageMode == EMaterialType1.视频).Count > 0)
                        {
                            if (ComponentId > 0)
                            {
                                item.ComponentId = ComponentId;
                            }
                            else
                            {
                                return Result.Fail("非绿色组件创建的视频和组图创意，需传入推广组件ID");
                            }
                        }
                    }
                    break;
                case EBatchAddIdeaType.Custom:
                    {
                        if (item.IdeaCustomList == null || item.IdeaCustomList.Count == 0)
                        {
                            return Result.Fail("请选择自定义创意");
                        }
                        if (item.IdeaCustomList.Count > 10)
                        {
                            return Result.Fail("批量新建创意最大增加数量为10条");
                        }
                    }
                    break;
            }
            // Read in both modes, including the custom mode where its control is hidden. A type
            // that matches no case also gets here and succeeds.
            item.IsPresentedVideo = this.JwGroupBox_IdeaProgram_IsPresentedVideo.GetSelectedKey<int>();
            return Result.Success(item);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(BatchAddIdeaItem aData)
        {
            if (aData == null)
            {
                return;
            }
            ProgramList.Clear();
            JwGroupBox_IdeaType.SetSelectedByKey((int)aData.IdeaType);
            if (aData.IdeaType == EBatchAddIdeaType.Custom)
            {
                ProgramList.AddRange(aData.IdeaCustomList);
                Grid_IdeaCustom.ItemsSource = ProgramList;
            }
            else
            {
                ProgramList.AddRange(aData.IdeaProgramList);
                Grid_IdeaCustom.ItemsSource = ProgramList;
            }
            // The program title and presented-video key are restored in both modes.
            this.CustomIdeaTitle.SetValue(aData.IdeaProgramTitle);
            this.JwGroupBox_IdeaProgram_IsPresentedVideo.SetSelectedByKey(aData.IsPresentedVideo);
        }

        /// <summary>
        /// Returns the full GetValue result, so its checks and failure messages are what the popup
        /// filter receives.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
