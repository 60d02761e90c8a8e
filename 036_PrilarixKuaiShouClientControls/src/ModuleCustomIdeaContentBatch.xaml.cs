/*
 * Collects video materials for a batch of ads, keeps them per material type, and turns them,
 * together with shared text settings, into a list of idea values. The style selector refills the
 * visible item list from the dictionary for the chosen type. The add button and item clicks open
 * selector popups that create or update ImageItem entries. SetAccount has to run before
 * SetActionBarTextDataSource, because both the sticker control and the action bar lookup read the
 * first account id. GetValue checks the descriptions, sticker and name template, then emits one
 * value for every pairing of an item with a description of the current type.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Feed.Kuaishou;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Image = System.Windows.Controls.Image;
using Log = Prilarix.Control.Log.Log;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleCustomIdeaContentBatch : UserControlPopup, IResultFilter<List<MIdeaContentValue>>
    {
        /// <summary>
        /// Items picked so far, kept per material type, so switching style and back restores an
        /// earlier selection; GetValue reads only the list for the current _materialType.
        /// </summary>
        Dictionary<EIdeaMaterialType, List<ImageItem>> MyDictionary = new Dictionary<EIdeaMaterialType, List<ImageItem>>();
        /// <summary>
        /// Bound to MyItemsControl in LoadEvent and mirrors MyDictionary[_materialType], so every
        /// add or remove must update both.
        /// </summary>
        ObservableCollection<ImageItem> MyItemSource = new ObservableCollection<ImageItem>();
        /// <summary>
        /// Filled by SetAccount; the selectors get the whole list, while the sticker and action bar
        /// lookups use index 0.
        /// </summary>
        private List<long> AccountIds = new List<long>();
        /// <summary>
        /// Starts as UserVideo and changes only when the style group box reports a selection.
        /// </summary>
        private EIdeaMaterialType _materialType = EIdeaMaterialType.UserVideo;
        private int _ideaCount = 0;
        /// <summary>
        /// Upper bound on items per material type, recomputed as 15 minus IdeaCount whenever
        /// IdeaCount is set.
        /// </summary>
        private int _maxCount = 15;

        /// <summary>
        /// Ideas that already exist; this shrinks the per-type limit and offsets the numbering in
        /// generated names. Example: IdeaCount 5 gives a limit of 10 and a first generated index of
        /// 6.
        /// </summary>
        public int IdeaCount
        {
            get { return _ideaCount; }
            set
            {
                _ideaCount = value;
                _maxCount = 15 - _ideaCount;
                // Touches a named element, so this setter relies on InitializeComponent having
                // run.
                Label_Count.Total = _maxCount;
            }
        }

        public EPlanType PlanType { get; set; }
        public EUnitType UnitType { get; set; }

        private bool _isBatchAdd=false;
        public bool IsBatchAdd
        {
            // Only a true value swaps the visibility of the two description inputs; GetValue reads
            // the flag to pick which input to validate.
            set { _isBatchAdd = value;
                if(_isBatchAdd)
                {
                    JwTextBox_Description.Visibility = Visibility.Collapsed;
                    StackPanel_Descriptions.Visibility = Visibility.Visible;
                }
            }
        }


        public ModuleCustomIdeaContentBatch()
        {
            InitializeComponent();
            LoadEvent();
        }

        void LoadEvent()
        {
            try
            {
                // All wiring happens once here; an exception is logged rather than rethrown.
                this.JwGroupBox_Style.Selected += JwGroupBox_PlanStyle_Selected;
                JwButton_Add.Click += ButtonAdd_Click;
                MyItemsControl.ItemsSource = MyItemSource;
            }
            catch (Exception ex)
            {
                Log.Instance.Error(StringHelper.Const_Error_Load, ex);
            }
        }

        /// <summary>
        /// Parses the selected key as an int into the material type, then refills the bound
        /// collection from that type's stored list, or empties it when nothing is stored yet, and
        /// refreshes the count.
        /// </summary>
        private void JwGroupBox_PlanStyle_Selected(KeyValueItem arg1)
        {
            var selectItem = JwGroupBox_Style.GetSelectedKey();
            if (selectItem==null) return;
            _materialType= (EIdeaMaterialType)Convert.ToInt32(selectItem);
            if(MyDictionary.ContainsKey(_materialType))
            {
                MyItemSource.Clear();
                foreach (var item in MyDictionary[_materialType])
                {
                    MyItemSource.Add(item);
                }
            }
            else
            {
                MyItemSource.Clear();
            }
            Label_Count.Number = MyItemSource.Count;
        }

        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only VerticalVideo passes true for heightIsMore; no target item is passed, so
                // the picked videos are added as new items.
                AddVideoFromLib(_materialType == EIdeaMaterialType.VerticalVideo, SelectionMode.Multiple);
            }
            catch (Exception ex)
            {
                Log.Instance.Error(StringHelper.Const_Error_SelectMaterial, ex);
            }
        }

        private void ItemsControl_DeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage button = sender as JwButtonImage;
                if (button == null) return;
                ImageItem item = button.Tag as ImageItem;
                if (item == null) return;
                // An item can only be on screen if the dictionary already holds a list for the
                // current type, so this indexer lookup finds that list.
                MyDictionary[_materialType].Remove(item);
                MyItemSource.Remove(item);
                Label_Count.Number = MyItemSource.Count;
            }
            catch (Exception er)
            {
                Log.Instance.Error(StringHelper.Const_Error_Remove,er);
            }

        }

        /// <summary>
        /// Replaces part of an existing item, chosen by the image's tooltip: text containing "视频"
        /// sets isVideo to false and reopens the video picker for this item; anything else opens a
        /// single-choice image picker limited to a 540 by 540 size.
        /// </summary>
        private void MyImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                bool isVideo = true;
                Image imgButton = (Image)sender;
                ImageItem o = imgButton.Tag as ImageItem;
                List<Size> list = new List<Size>();
                // A null ToolTip throws here and ends in the logged error below.
                if (imgButton.ToolTip.ToString().Contains("视频"))
                {
                    isVideo = false;
                }
                else
                {
                    list.Add(new Size(540, 540));
                }

                if (isVideo)
                {
                    ModuleImageSelector sel = new ModuleImageSelector { Width = 600, Height = 500 };
                    sel.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                    sel.ListView_LibImageList.SelectionMode= System.Windows.Controls.SelectionMode.Single;
                    sel.MySelectMaterial.IsSingle = true;
                    sel.SetAccounts(AccountIds, list);
                    if (!ShellWindow.PopupShowDialog("选择图片", sel, Window.GetWindow(this))) return;
                    // Only the first selected entry is read; its account, image, name and MD5
                    // become the item's second image data.
                    ImageSelectorItem result = sel.Result.Data[0];
                    if (result == null) return;
                    o.ImageAccountId = result.AccountId;
                    o.Image2 = result.Image;
                    o.Image2Name = result.ImageName;
                    o.Image2MD5 = result.Md5;
                }
                else
                {
                    // Passing o switches AddVideoFromLib into replace mode, which skips the limit
                    // check.
                    AddVideoFromLib(_materialType == EIdeaMaterialType.VerticalVideo, SelectionMode.Single, o);
                }
            }
            catch (Exception ex)
            {
                Log.Instance.Error(StringHelper.Const_Error_Upload, ex);
            }
        }

        /// <summary>
        /// 从素材库添加视频
        /// </summary>
        /// <param name="heightIsMore"></param>
        /// <param name="selectionMode"></param>
        /// <param name="o"></param>
        void AddVideoFromLib(bool heightIsMore, SelectionMode selectionMode = SelectionMode.Multiple, ImageItem o = null)
        {
            // The limit applies only when adding; replacing an item never changes the count.
            // Example: with IdeaCount 5 the limit is 10, so once ten items are shown, further adds
            // are refused.
            if (o == null && MyItemSource.Count == _maxCount)
            {
                JwMessageBox.Show("添加的数量已超过" + _maxCount + "个");
                return;
            }
            ModuleVideoSelector sel = new ModuleVideoSelector { Width = 600, Height = 500 };
            sel.ListView_LibVideoList.SelectionMode = selectionMode;
            sel.ListView_VideoList.SelectionMode = selectionMode;
            if (selectionMode == SelectionMode.Single)
            {
                sel.MySelectMaterial.IsSingle = true;
            }
            sel.SetAccounts(AccountIds, heightIsMore);
            if (!ShellWindow.PopupShowDialog("选择素材",sel, Window.GetWindow(this))) return;
            // Data is read only after the dialog reports success; a cancelled dialog returns above
            // without touching any item.
            List<VideoSelectorItem> result = sel.Result.Data;

            if (o == null)
            {
                // The first add for a type creates its list, which the delete handler and GetValue
                // index into later.
                if(!MyDictionary.ContainsKey(_materialType))
                {
                    MyDictionary[_materialType] = new List<ImageItem>();
                }
                foreach (VideoSelectorItem item in result)
                {
                    ImageItem im = new ImageItem();
                    im.VideoAccountId = item.AccountId;
                    im.ImageAccountId = item.AccountId;
                    im.Image1 = item.ThumbnailImagePath;
                    im.Image1Name = item.VideoName;
                    im.VideoId = item.PhotoId;
                    im.VideoUri = item.VideoFullFile;
                    im.VideoMD5 = item.Md5;
                    // A new item's second image starts as its thumbnail, so it has a cover until
                    // another image is picked.
                    im.Image2 = im.Image1;
                    MyDictionary[_materialType].Add(im);
                    MyItemSource.Add(im);
                    // Stops once the limit is reached and drops the rest of the selection.
                    // Example: a limit of 10 with 8 items and 4 chosen adds only 2.
                    if (MyItemSource.Count==_maxCount) break;
                }
                Label_Count.Number = MyItemSource.Count;
            }
            else
            {
                // Only the video fields and thumbnail change; Image1Name and the second image's
                // name and MD5 keep their values.
                o.VideoAccountId = result[0].AccountId;
                o.Image1 = result[0].ThumbnailImagePath;
                o.VideoId = result[0].PhotoId;
                o.VideoUri = result[0].VideoFullFile;
                o.VideoMD5 = result[0].Md5;
                // A second image chosen separately, marked by its name, is kept; otherwise the
                // cover follows the new thumbnail.
                if (string.IsNullOrEmpty(o.Image2Name))
                {
                    o.Image2 = o.Image1;
                }
            }
        }

        public void SetAccount(List<long> accountIds)
        {
            // Appends, so repeated calls accumulate ids; the passed list needs at least one entry,
            // because index 0 goes to the sticker control.
            AccountIds.AddRange(accountIds);
            IdeaSticker.SetAccount(accountIds[0]);
        }

        /// <summary>
        /// 设置下拉框的数据
        /// </summary>
        /// <param name="aPlanType"></param>
        public void SetActionBarTextDataSource(EPlanType aPlanType)
        {
            // The lookup uses AccountIds[0] with the plan type, so SetAccount must run first. Each
            // text becomes both key and value, and the first entry is preselected when any exist.
            PlanType = aPlanType;
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            foreach (var items in KuaiShouClient.Data.KuaiShouDataHelper.GetActionBarText(AccountIds[0],PlanType))
            {
                list.Add(new JwComboBoxItem()
                {
                    Key = items,
                    Value = items
                });
            }
            JwComboBox_ActionBarText.SetDataSource(list);
            if (list.Count > 0)
            {
                JwComboBox_ActionBarText.SelectedIndex = 0;
            }
        }

        public Result<List<MIdeaContentValue>> Result { get; private set; } = new Result<List<MIdeaContentValue>>();
        /// <summary>
        /// Checks run in order: materials for the current type, descriptions, sticker, then idea
        /// name, and the first failure is returned. On success the list holds one entry per pairing
        /// of a material with a description, each named from the template.
        /// </summary>
        public Result<List<MIdeaContentValue>> GetValue()
        {
            try
            {
                if (!MyDictionary.ContainsKey(_materialType)|| MyDictionary[_materialType].Count==0)
                {
                    return Result.Fail("请选择素材");
                }

                List<MIdeaContentValue> list = new List<MIdeaContentValue>();
                #region 原素材素材
                MIdeaContentValue ideaContentValue = new MIdeaContentValue();
                List<string> DescriptionList = new List<string>();
                string Description = string.Empty;
                if(_isBatchAdd)
                {
                    // In batch mode each line of the rich box is a description; lines that are
                    // blank or only whitespace are removed before counting.
                    DescriptionList = JwTextBoxRich_Descriptions.GetLinesText(true);
                    //此处要过滤并剔除掉空行，如果全空插件提示
                    if (DescriptionList == null || DescriptionList.Count==0) return Result.Fail("请输入描述"); else DescriptionList.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
                    if(DescriptionList.Count == 0) return Result.Fail("请输入描述");
                    // Counting happens after removal, so 1 to 10 non-blank lines pass; each
                    // trimmed line must then be at most 30 by StringHelper.GetCount.
                    if (DescriptionList.Count>10) return Result.Fail("批量行数不能超过10");
                    for (int i = 0; i< DescriptionList.Count;i++)
                    {
                        DescriptionList[i]=DescriptionList[i].Trim();
                        if (StringHelper.GetCount(DescriptionList[i]) > 30) return Result.Fail("第" + (i + 1) +"行描述长度不能超过30");
                    }
                }
                else
                {
                    // ReplaceSpecialChar runs first, so the 1 to 30 range applies to the cleaned
                    // text.
                    Description = StringHelper.ReplaceSpecialChar(JwTextBox_Description.Text);
                    var length = StringHelper.GetCount(Description);
                    if (length==0 || length> 30) return Result.Fail("描述长度支持1-30个字符");
                    DescriptionList.Add(Description);
                }

                // Action bar text and sticker data are read once into ideaContentValue and copied
                // into every generated value.
                ideaContentValue.Content.ActionBarText = JwComboBox_ActionBarText.GetSelectedKey();
                var aSticker=IdeaSticker.GetValue();
                // A failed sticker result passes its failures on; a successful one with null Data
                // leaves the sticker fields at their defaults.
                if (aSticker.State!= EResultState.Success)
                {
                    return Result.Fail(aSticker.Fails);
                }
                else if(aSticker.Data!=null)
                {
                    ideaContentValue.Content.StickerTitle = aSticker.Data.StickerTitle;
                    ideaContentValue.Content.OverlayType = aSticker.Data.OverlayType;
                }

                //给创意名字赋值
                string tempIdeaName = AddNameDynamic_IdeaName.GetText();
                // An empty template moves focus to the name input before failing.
                if (String.IsNullOrEmpty(tempIdeaName))
                {
                    AddNameDynamic_IdeaName.Focus();
                    return Result.Fail("创意名称不能为空");
                }
                // Outer loop over materials, inner loop over descriptions, so values are grouped
                // by material. Example: 3 materials and 2 descriptions give 6 values.
                foreach (ImageItem items in MyDictionary[_materialType])
                {
                    //创意描述
                    foreach (string desc in DescriptionList)
                    {
                        MIdeaContentValue tempIdeaContentValue = new MIdeaContentValue();
                        // Placeholders become the unit type, material type, the first image name
                        // without extension, today's date in two formats and a running index. The
                        // index is IdeaCount plus the values built so far plus 1, so with
                        // IdeaCount 2 the six values above are numbered 3 to 8.
                        Description = tempIdeaName.Replace(FParsers.Name_UnitType, UnitType.ToDesc())
                                                        .Replace(FParsers.Name_IdeaType, _materialType.ToDesc())
                                                        .Replace(FParsers.Name_Material, Path.GetFileNameWithoutExtension(items.Image1Name))
                                                        .Replace(FParsers.Name_YYMMdd, DateTime.Now.ToString("yyMMdd"))
                                                        .Replace(FParsers.Name_MMdd, DateTime.Now.ToString("MMdd"))
                                                        .Replace(FParsers.Name_Index, (IdeaCount + list.Count + 1).ToString());
                        Description = StringHelper.ReplaceSpecialChar(Description);
                        // This limit uses string Length after special characters are replaced, not
                        // GetCount, and one overlong name fails the whole batch.
                        if (Description.Length> 100)
                        {
                            return Result.Fail("创建的创意名称过长:"+ Description);
                        }
                        tempIdeaContentValue.Content.IdeaName = Description;
                        tempIdeaContentValue.Style = _materialType;
                        tempIdeaContentValue.Content.Description = desc;
                        tempIdeaContentValue.Content.ActionBarText= ideaContentValue.Content.ActionBarText ;
                        tempIdeaContentValue.Content.StickerTitle= ideaContentValue.Content.StickerTitle ;
                        tempIdeaContentValue.Content.OverlayType= ideaContentValue.Content.OverlayType ;
                        tempIdeaContentValue.VideoAccountId = items.VideoAccountId;
                        tempIdeaContentValue.ImageAccountId = items.ImageAccountId;
                        tempIdeaContentValue.Content.PhotoId = items.VideoId;
                        // The second image's name also serves as the image token.
                        tempIdeaContentValue.Content.ImageToken = items.Image2Name;

                        //赋值图片1\2 图片路径1\2 图片名称1\2 图片MD5 视频id8 视频路径9 视频md5
                        tempIdeaContentValue.Image1 = items.Image1;
                        tempIdeaContentValue.Image2 = items.Image2;
                        tempIdeaContentValue.Image1Name = items.Image1Name;
                        tempIdeaContentValue.Image2Name = items.Image2Name;
                        tempIdeaContentValue.Image2MD5 = items.Image2MD5;
                        tempIdeaContentValue.VideoId = items.VideoId;
                        tempIdeaContentValue.VideoUri = items.VideoUri;
                        tempIdeaContentValue.VideoMD5 = items.VideoMD5;

                        list.Add(tempIdeaContentValue);
                    }
                }
                #endregion

                return Result.Success(list);
            }
            catch (Exception er)
            {
                // Any exception is logged and turned into one generic failure, so a partly built
                // list is never returned.
                Log.Instance.Error("创意批量添加当前创作错误:",er);
                return Result.Fail("素材保存出现错误");
            }
        }
        /// <summary>
        /// Hands the filter the same result that GetValue produces.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<MIdeaContentValue> data)
        {
        }
    }
}
