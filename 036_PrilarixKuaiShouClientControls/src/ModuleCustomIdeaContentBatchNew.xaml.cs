/*
 * Batch editor for creatives: the user picks materials of one material type, enters one
 * description per line, chooses an action-bar text, a sticker and a name template, and the editor
 * expands these into a list of MIdeaContentValue. Picked materials are kept per material type in
 * dicMImageItem, and the WrapPanel shows only the list for the current type. The add, delete,
 * style-change, distribution-change and text-change handlers all end in CalculateCount, which
 * refreshes the material, title and generated counters. GetValue validates the inputs in a fixed
 * order and builds the output either as a full material × description product or as a one-to-one
 * pairing. SetAccount must run before SetActionBarTextDataSource and before adding materials,
 * because those read accountIds.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Login.V4;
using QuaveNor.Feed.Kuaishou;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Markup;
using System.IO;
using Prilarix.KuaiShou.Client.Controls;
// The sticker's result state (036 ResultState).
using ModelResultStateEnum = Prilarix.KuaiShou.Client.Controls.ResultState;
namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleCustomIdeaContentBatchNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCustomIdeaContentBatchNew : UserControlPopup, IResultFilter<List<MIdeaContentValue>>
    {
        /// <summary>
        /// Shared by every instance of the control; errors from the handlers and from GetValue are
        /// logged here instead of being rethrown.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(ModuleCustomIdeaContentBatchNew));
        /// <summary>
        /// Picked materials, one list per material type, so switching style keeps what was picked
        /// for the other type. A list is created on the first add for a type, so a missing key
        /// means nothing was ever picked for it.
        /// </summary>
        private Dictionary<EIdeaMaterialType, List<ImageItem>> dicMImageItem = new Dictionary<EIdeaMaterialType, List<ImageItem>>();
        private List<long> accountIds = new List<long>();
        /// <summary>
        /// Current material type; starts as Image until the style group box reports a selection.
        /// </summary>
        private EIdeaMaterialType eIdeaMaterialType = EIdeaMaterialType.Image;
        /// <summary>
        /// Setting the number of creatives that already exist also shrinks the remaining quota: 15
        /// - value, so IdeaCount = 5 leaves 10 slots, and the counter label shows that as its
        /// total.
        /// </summary>
        public int IdeaCount
        {
            get { return ideaCount; }
            set
            {
                ideaCount = value; 
                surplusCount = 15 - ideaCount;
                Label_Count.Total = surplusCount;
            }
        }
        public EPlanType PlanType{get;set;}
        public EUnitType UnitType { get; set; }
        /// <summary>
        /// Also used in GetValue as the offset for the "+序号" sequence token, so generated numbers
        /// continue after the existing creatives.
        /// </summary>
        private int ideaCount = 0;
        /// <summary>
        /// Upper bound on how many materials the current type may hold; checked both before the
        /// selector opens and after it returns.
        /// </summary>
        private int surplusCount = 15;
        private int MaxDescussCount = 0;
        /// <summary>
        /// Single result object handed back by the Result property and used by GetValue to report
        /// success or failure.
        /// </summary>
        Result<List<MIdeaContentValue>> result = new Result<List<MIdeaContentValue>>();
        public ModuleCustomIdeaContentBatchNew()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Wires the UI events once, from the constructor; any exception while subscribing is
        /// logged and leaves the control without those handlers.
        /// </summary>
        private void init()
        {
            try
            {
                JwGroupBox_Style.Selected += new Action<Prilarix.Common.KeyValueItem>(JwGroupBox_Style_Selected);
                JwButton_Add.Click += new RoutedEventHandler(Button_Add_Click);
                JwGroupBox_Distribution.Selected += new Action<Prilarix.Common.KeyValueItem>(JwGroupBox_Distribution_Selected);
                JwTextBoxRich_Descriptions.TextChanged += JwTextBoxRich_Descriptions_TextChanged;
            }
            catch (Exception ex)
            {
                log.Error("标题和创意内容初始化异常", ex);
            }
        }

        void JwTextBoxRich_Descriptions_TextChanged(object sender, EventArgs e)
        {
            CalculateCount();
        }

        void JwGroupBox_Distribution_Selected(Prilarix.Common.KeyValueItem obj)
        {
            CalculateCount();
        }

        /// <summary>
        /// A null key (no style chosen) leaves the panel and current type untouched.
        /// </summary>
        void JwGroupBox_Style_Selected(Prilarix.Common.KeyValueItem obj)
        {
            object selectedKey = JwGroupBox_Style.GetSelectedKey();
            if (selectedKey == null)
            {
                return;
            }

            // Switching type rebuilds the panel from that type's stored list, creating fresh
            // ImageVideo controls with delete handlers, so materials of the other type stay stored
            // but are hidden.
            eIdeaMaterialType = (EIdeaMaterialType)Convert.ToInt32(selectedKey);
            WrapPanel_Images.Children.Clear();
            List<ImageItem> listMImageItem;
            if (!dicMImageItem.TryGetValue(eIdeaMaterialType, out listMImageItem))
            {
                listMImageItem = new List<ImageItem>();
            }
            if (listMImageItem.Any())
            {
                foreach (var item in listMImageItem)
                {
                    ImageVideo imageVideo = new ImageVideo(accountIds, item, MaxDescussCount);
                    imageVideo.DeleteEvent += new Action<IImageControl>(imageControl_DeleteEvent);
                    WrapPanel_Images.Children.Add(imageVideo);
                }
            }
            CalculateCount();
        }

        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The video flag is derived from the current type, and multiple selection is
                // always requested from this button.
                this.AddVideoImage(eIdeaMaterialType == EIdeaMaterialType.Video, SelectionMode.Multiple);
            }
            catch (Exception ex)
            {
                log.Error("添加标题和创意异常", ex);
            }
        }


        /// <summary>
        /// Reads the style from the group box rather than from eIdeaMaterialType, defaulting to 0
        /// when nothing is selected, and counts non-empty description lines.
        /// </summary>
        private void CalculateCount()
        {
            int selectDistributionId = MyConvert.ToInt(JwGroupBox_Distribution.GetSelectedKey(), 0);
            int selectIdeaMaterialType = MyConvert.ToInt(JwGroupBox_Style.GetSelectedKey(), 0);
            List<ImageItem> listMImageItem = dicMImageItem.Count > 0 && dicMImageItem.ContainsKey((EIdeaMaterialType)selectIdeaMaterialType) ? dicMImageItem[(EIdeaMaterialType)selectIdeaMaterialType] : new List<ImageItem>();
            Label_Count.Number = listMImageItem.Count;
            List<string> listString = JwTextBoxRich_Descriptions.GetLinesText(true);
            if (listString == null)
            {
                listString = new List<string>();
            }

            JwLabelBlock_Material.LeftText = "素材：";
            JwLabelBlock_Material.RightText = listMImageItem.Count.ToString();
            JwLabelBlock_Title.LeftText = "标题：";
            JwLabelBlock_Title.RightText =  listString.Count.ToString();
            JwLabelBlock_Gen.LeftText = "生成：";
            // Distribution key 1 means every material is combined with every title, e.g. 3
            // materials and 4 titles show 12; any other key shows the material count, matching the
            // one-to-one pairing in GetValue.
            JwLabelBlock_Gen.RightText = selectDistributionId == 1 ? (listMImageItem.Count*listString.Count).ToString() : listMImageItem.Count.ToString();
        }
        /// <summary>
        /// 添加视频图片
        /// </summary>
        /// <param name="isVideo"></param>
        /// <param name="selectionMode"></param>
        private void AddVideoImage(bool isVideo, SelectionMode selectionMode = SelectionMode.Multiple)
        {
            // Rejects before opening the selector when the current type is already at or above the
            // quota.
            if (dicMImageItem.ContainsKey(eIdeaMaterialType) && dicMImageItem[eIdeaMaterialType].Count >= surplusCount)
            {
                JwMessageBox.Show("素材创意不能超过" + surplusCount + "个");
                return;
            }
            ModuleVideoSelector moduleVideoSelector = new ModuleVideoSelector()
            {
                Width = 600,
                Height = 500
            };
            moduleVideoSelector.ListView_LibVideoList.SelectionMode = selectionMode;
            moduleVideoSelector.ListView_VideoList.SelectionMode = selectionMode;
            if (selectionMode == SelectionMode.Single)
            {
                moduleVideoSelector.MySelectMaterial.IsSingle = true;
            }
            moduleVideoSelector.SetAccounts(accountIds, isVideo);
 
            // Nothing changes unless the dialog is confirmed.
            if (ShellWindow.PopupShowDialog("请选择素材", moduleVideoSelector, Window.GetWindow(this)))
            {
                List<VideoSelectorItem> listVideoSelectorItem = moduleVideoSelector.Result.Data;

                List<ImageItem> listMImageItem;
                if (!dicMImageItem.TryGetValue(eIdeaMaterialType, out listMImageItem))
                {
                    dicMImageItem[eIdeaMaterialType] = listMImageItem = new List<ImageItem>();
                }
                // The whole selection is refused if it would overflow the quota: with 8 stored, 10
                // slots and 3 selected, 11 > 10 fails and none of the 3 are added.
                if (listMImageItem.Count + listVideoSelectorItem.Count > surplusCount)
                {
                    JwMessageBox.Show("素材创意不能超过" + surplusCount + "个");
                    return;
                }
                foreach (var item in listVideoSelectorItem)
                {
                    // Id is taken before Add, so items get 1, 2, 3 … in list order; the same
                    // thumbnail path fills both image slots and the account id fills both account
                    // fields.
                    ImageItem imageItem = new ImageItem()
                    {
                        VideoAccountId = item.AccountId,
                        ImageAccountId = item.AccountId,
                        Id = listMImageItem.Count + 1,
                        Image1 = item.ThumbnailImagePath,
                        Image1Name = item.VideoName,
                        VideoId = item.PhotoId,
                        Image2 = item.ThumbnailImagePath,
                        VideoUri = item.VideoUri,
                        Style = (int)eIdeaMaterialType
                    };

                    listMImageItem.Add(imageItem);
                    ImageVideo imageVideo = new ImageVideo(accountIds, imageItem, MaxDescussCount);
                    imageVideo.DeleteEvent += new Action<IImageControl>(imageControl_DeleteEvent);
                    WrapPanel_Images.Children.Add(imageVideo);
                }
                CalculateCount();
            }
        }

        /// <summary>
        /// The list is found through the item's own Style, not the current type, and the removed
        /// control is taken off the panel first.
        /// </summary>
        void imageControl_DeleteEvent(IImageControl imageControl)
        {
            WrapPanel_Images.Children.Remove(imageControl as UserControl);
            List<ImageItem> listMImageItem;
            if (!dicMImageItem.TryGetValue((EIdeaMaterialType)imageControl.ImageItem.Style, out listMImageItem))
            {
                return;
            }
            listMImageItem.Remove(imageControl.ImageItem);

            // Renumbers the remaining items so ids stay 1..n without gaps after a removal, e.g.
            // deleting id 2 of 3 turns the old id 3 into 2.
            for (int i = 0; i < listMImageItem.Count; i++)
            {
                listMImageItem[i].Id = i + 1;
            }

            CalculateCount();
        }

        /// <summary>
        /// Appends rather than replaces, and the sticker uses only the first id, so the list passed
        /// in must hold at least one element.
        /// </summary>
        public void SetAccount(List<long> accountIds)
        {
            this.accountIds.AddRange(accountIds);
            IdeaSticker.SetAccount(accountIds[0]);
        }

        /// <summary>
        /// Uses the first account id, so SetAccount must have been called; the first option is
        /// preselected only when the option list is not empty.
        /// </summary>
        public void SetActionBarTextDataSource(EPlanType aPlanType)//动态加载扩展信息选项
        {
            PlanType = aPlanType;

            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            List<string> listString = new List<string>();

            listString = CBOptionsManager.GetInstance().Get(accountIds[0], PlanType);
            foreach (var item in listString)
            {
                list.Add(new JwComboBoxItem() { Key = item, Value = item });
            }
            JwComboBox_ActionBarText.SetDataSource(list);
            if (list.Count > 0)
            {
                JwComboBox_ActionBarText.SelectedIndex = 0;
            }
        }

        public Result<List<MIdeaContentValue>> Result
        {
            get
            {
                return result;
            }
            private set { result = value; }
        }
        /// <summary>
        /// Validation order: material present for the current type, at least one non-blank
        /// description, at most 10, each at most 30 by StringHelper.GetCount, valid sticker,
        /// non-empty name template. The first failure returns at once with no partial list.
        /// </summary>
        public Result<List<MIdeaContentValue>> GetValue()
        {
            try
            {
                if (!dicMImageItem.ContainsKey(eIdeaMaterialType) || dicMImageItem[eIdeaMaterialType].Count == 0)
                {
                    return Result.Fail("素材创意为必填项！");
                }
                List<MIdeaContentValue> list = new List<MIdeaContentValue>();
                MIdeaContentValue mIdeaContentValue = new MIdeaContentValue();
                List<string> listString = new List<string>();
                string ideaName = string.Empty;

                // The first check catches a null or empty line list; the second catches input made
                // only of blank or whitespace lines.
                listString = JwTextBoxRich_Descriptions.GetLinesText(true);
                if (listString == null || listString.Count == 0)
                {
                    return Result.Fail("请输入创意内容！");
                }
                listString.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
                if (listString.Count == 0)
                {
                    return Result.Fail("请输入创意内容！");
                }
                if (listString.Count > 10)
                {
                    return Result.Fail("素材为视频时,创意模板最多添加10条描述！");
                }
                for (int i = 0; i < listString.Count; i++)
                {
                    // Lines are trimmed in place before measuring, so leading and trailing spaces
                    // neither count toward the limit nor reach the output.
                    listString[i] = listString[i].Trim();
                    //单条描述30个字以内
                    if (StringHelper.GetCount(listString[i]) > 30d)
                    {
                        return Result.Fail("创意内容，第" + (i+1) + "条不能超过30个字！");
                    }
                }

                // The action-bar text, sticker title and overlay type go into this template object
                // only, and are copied from it into every generated item.
                mIdeaContentValue.Content.ActionBarText = JwComboBox_ActionBarText.GetSelectedKey();
                var resultSticker = IdeaSticker.GetValue();
                if (resultSticker.State != ModelResultStateEnum.Valid)
                {
                    return Result.Fail(resultSticker.Fails);
                }
                // A valid sticker result with no data leaves the sticker fields at their defaults.
                if (resultSticker.Data != null)
                {
                    mIdeaContentValue.Content.StickerTitle = resultSticker.Data.StickerTitle;
                    mIdeaContentValue.Content.OverlayType = resultSticker.Data.OverlayType;
                }
                string ideaTemplateName = AddNameDynamic_IdeaName.GetText();
                if (string.IsNullOrEmpty(ideaTemplateName))
                {
                    AddNameDynamic_IdeaName.Focus();
                    return Result.Fail("请输入创意模板名称");
                }
                List<ImageItem> listImage = dicMImageItem[eIdeaMaterialType];
                // Key 1 builds the product: materials in the outer loop, descriptions in the
                // inner, so 2 materials and 3 descriptions give m1d1, m1d2, m1d3, m2d1, m2d2,
                // m2d3.
                if (JwGroupBox_Distribution.GetSelectedKey<int>() == 1)
                {
                    foreach (ImageItem item in listImage)
                    {
                        foreach (string desc in listString)
                        {
                            MIdeaContentValue mIdeaContentValue1 = new MIdeaContentValue();
                            // Template tokens are replaced by the unit-type description,
                            // material-type description, material file name without extension,
                            // current date, current time and a sequence number; with ideaCount 5
                            // the first item gets 6, the next 7.
                            ideaName = ideaTemplateName.Replace("+单位", UnitType.ToDesc()).Replace("+商品方式", eIdeaMaterialType.ToDesc()).Replace("+视频名称", System.IO.Path.GetFileNameWithoutExtension(item.Image1Name))
                                .Replace("+日期", DateTime.Now.ToString("yyyy-MM-dd")).Replace("+时分秒", DateTime.Now.ToString("HH:mm:ss")).Replace("+序号", (ideaCount + list.Count + 1).ToString());
                            ideaName = StringHelper.ReplaceSpecialChar(ideaName);

                            // Length is checked after special characters are replaced, and one
                            // name over 100 characters fails the whole batch.
                            if (ideaName.Length > 100)
                            {
                                return Result.Fail("生成的创意名称已超过最大限制： " + ideaName);
                            }
                            mIdeaContentValue1.Content.IdeaName = ideaName;
                            mIdeaContentValue1.Style = eIdeaMaterialType;
                            mIdeaContentValue1.Content.Description = desc;
                            mIdeaContentValue1.Content.ActionBarText = mIdeaContentValue.Content.ActionBarText;
                            mIdeaContentValue1.Content.StickerTitle = mIdeaContentValue.Content.StickerTitle;
                            mIdeaContentValue1.Content.OverlayType = mIdeaContentValue.Content.OverlayType;
                            mIdeaContentValue1.VideoAccountId = item.VideoAccountId;
                            mIdeaContentValue1.ImageAccountId = item.ImageAccountId;
                            mIdeaContentValue1.Content.PhotoId = item.VideoId;
                            mIdeaContentValue1.Content.ImageToken = item.Image2Name;
                            mIdeaContentValue1.Image1 = item.Image1;
                            mIdeaContentValue1.Image2 = item.Image2;
                            mIdeaContentValue1.Image1Name = item.Image1Name;
                            mIdeaContentValue1.Image2Name = item.Image2Name;
                            mIdeaContentValue1.Image2MD5 = item.Image2MD5;
                            mIdeaContentValue1.VideoId = item.VideoId;
                            mIdeaContentValue1.VideoUri = item.VideoUri;
                            list.Add(mIdeaContentValue1);
                        }
                    }
                }
                else
                {
                    // Any other distribution pairs the i-th material with the i-th description, so
                    // the two counts must match exactly; 3 materials with 4 descriptions fails.
                    if (listImage.Count != listString.Count)
                    {
                        return this.Result.Fail("按顺序组合参数选中时，素材和创意内容个数必须相等");
                    }
                    for (int i = 0; i < listImage.Count; i++)
                    {
                        MIdeaContentValue mIdeaContentValue2 = new MIdeaContentValue();
                        ideaName = ideaTemplateName.Replace("+单位", UnitType.ToDesc()).Replace("+商品方式", eIdeaMaterialType.ToDesc()).Replace("+视频名称", System.IO.Path.GetFileNameWithoutExtension(listImage[i].Image1Name))
                            .Replace("+日期", DateTime.Now.ToString("yyyy-MM-dd")).Replace("+时分秒", DateTime.Now.ToString("HH:mm:ss")).Replace("+序号", (ideaCount + list.Count + 1).ToString());
                        ideaName = StringHelper.ReplaceSpecialChar(ideaName);
                        if (ideaName.Length > 100)
                        {
                            return Result.Fail("生成的创意名称已超过最大限制： " + ideaName);
                        }

                        mIdeaContentValue2.Content.IdeaName = ideaName;
                        mIdeaContentValue2.Style = eIdeaMaterialType;
                        mIdeaContentValue2.Content.Description = listString[i];
                        mIdeaContentValue2.Content.ActionBarText = mIdeaContentValue.Content.ActionBarText;
                        mIdeaContentValue2.Content.StickerTitle = mIdeaContentValue.Content.StickerTitle;
                        mIdeaContentValue2.Content.OverlayType = mIdeaContentValue.Content.OverlayType;
                        mIdeaContentValue2.VideoAccountId = listImage[i].VideoAccountId;
                        mIdeaContentValue2.ImageAccountId = listImage[i].ImageAccountId;
                        mIdeaContentValue2.Content.PhotoId = listImage[i].VideoId;
                        mIdeaContentValue2.Content.ImageToken = listImage[i].Image2Name;
                        mIdeaContentValue2.Image1 = listImage[i].Image1;
                        mIdeaContentValue2.Image2 = listImage[i].Image2;
                        mIdeaContentValue2.Image1Name = listImage[i].Image1Name;
                        mIdeaContentValue2.Image2Name = listImage[i].Image2Name;
                        mIdeaContentValue2.Image2MD5 = listImage[i].Image2MD5;
                        mIdeaContentValue2.VideoId = listImage[i].VideoId;
                        mIdeaContentValue2.VideoUri = listImage[i].VideoUri;
                        list.Add(mIdeaContentValue2);
                    }
                }
                // Reached only when every item was built; any exception above is logged and turned
                // into a generic failure.
                return this.Result.Success(list);
            }
            catch (Exception ex)
            {
                log.Error("标题和创意获取异常", ex);
                return this.Result.Fail("响应数据异常");
            }
        }

        /// <summary>
        /// Result filter for the popup host, delegating to GetValue so the same checks run.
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
