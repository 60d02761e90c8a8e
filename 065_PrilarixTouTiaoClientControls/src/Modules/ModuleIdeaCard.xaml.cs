/*
 * Provides a popup editor for a promotion card, made up of an image, a short title, a list of
 * selling points, a personal-action switch and a call-to-action choice. setAccountId must be
 * called first: it loads the tag list for the recommend dialog and the call-to-action options, and
 * it supplies the account ids that the image selector and SetValue's image lookup use. The
 * recommend and input dialogs merge points into _ListPoint without duplicates, then rebind the
 * select box from that list. GetValue validates the controls and builds a new PromotionCard from
 * their current contents, and SetValue fills the controls back from a saved ModuleIdeaCardData.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Interface;
using PromotionCard = global::QuaveNor.Model.PromotionCard;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 创意卡片
    /// </summary>
    public partial class ModuleIdeaCard : UserControlPopup, IResultFilter<ModuleIdeaCardData>
    {
		#region [声明变量]

		/// <summary>
		/// 头条账户
		/// </summary>
		private List<long> _AccountId = new List<long>();


		/// <summary>
		/// 高级创意
		/// </summary>
		private PromotionCard _PromotionCard = new PromotionCard();

        /// <summary>
        /// 已加入的卖点
        /// </summary>
        private List<KeyValueItem> _ListPoint = new List<KeyValueItem>();

        /// <summary>
        /// 可用标签
        /// </summary>
        private List<KeyValueItem> _ListTags = new List<KeyValueItem>();

        /// <summary>
        /// CallToAction
        /// </summary>
        private List<KeyValueItem> _ListCallToAction = new List<KeyValueItem>();

        /// <summary>
        /// 文件路径
        /// </summary>
        private string _FullFile;

        /// <summary>
        /// 用来携带更新图库需要的字段
        /// </summary>
        private string productImageId = string.Empty;

        /// <summary>
        /// Exposed read-only through Result; GetValue builds its returns through that property's
        /// Fail and Success.
        /// </summary>
        private Result<ModuleIdeaCardData> _Result = new Result<ModuleIdeaCardData>();

        #endregion

        #region [实例化]
        /// <summary>
        /// 创建控件的实例
        /// </summary>
        public ModuleIdeaCard()
        {
            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        private void InitControls()
        {
            //默认选中的是关闭
            JwTextBlock_ActionTrue.Visibility = Visibility.Visible;
            // Key "0" of the group box gives this same state, so the two text blocks start in step
            // with the switch's off position.
            JwTextBlock_ActionFalse.Visibility = Visibility.Collapsed;

            JwButton_Img1Select.Click += JwButton_Img1Select_Click;
            JwTextBox_CardTitle.TextChanged += JwTextBox_CardTitle_TextChanged;

            //行动呼吁开关切换
            JwGroupBox_EnablePersonalAction.Selected += delegate (KeyValueItem aSelectItem)
             {
                 //关
                 if (aSelectItem.EqualsKey("0"))
                 {
                     JwTextBlock_ActionTrue.Visibility = Visibility.Visible;
                     JwTextBlock_ActionFalse.Visibility = Visibility.Collapsed;
                 }
                 //开
                 else if (aSelectItem.EqualsKey("1"))
                 {
                     JwTextBlock_ActionTrue.Visibility = Visibility.Collapsed;
                     JwTextBlock_ActionFalse.Visibility = Visibility.Visible;
                 }
             };

            //删除已选择的卖点
            JwSelectBox_Point.DeleteItem += delegate (JwSelectBox aSelectBox, JwSelectBoxItem aKvItem)
            {
                // Keeps _ListPoint in step with the box, so a removed point can be added again
                // later through recommend or input.
                KeyValueItem _Obj = _ListPoint.Find(modelData => modelData.Key == aKvItem.Key);
                if (_Obj != null)
                {
                    _ListPoint.Remove(_Obj);
                }
            };

            JwButton_Input.Click += JwButton_Input_Click;
            JwButton_Recommend.Click += JwButton_Recommend_Click;
        }
        #endregion

        #region [设置账户ID]
        /// <summary>
        /// 设置账户ID
        /// </summary>
        /// <param name="AccountId"></param>
        public void setAccountId(List<long> AccountId)
        {
            // The list is stored by reference, not copied, so later changes made by the caller are
            // visible here.
            _AccountId = AccountId;
            //获取卖点
            _ListTags = BLLEC.GetTags(_AccountId, ETextType.Point);
            //获取CTA(行动呼吁)【Call to Action】
            _ListCallToAction = BLLEC.GetCallToAction();
            // Only the call-to-action combo is bound here; _ListTags is used later, when the
            // recommend dialog opens.
            JwComboBox_CallToAction.SetDataSource(_ListCallToAction);
        }
        #endregion

        #region [推荐]
        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox _ModuleSelectBox = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400
            };
            _ModuleSelectBox.SelectBox.Title = "请选择卖点";
            _ModuleSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.Default;
            _ModuleSelectBox.SelectBox.ShowCount = true;
            _ModuleSelectBox.SelectBox.ShowSearch = true;
            _ModuleSelectBox.SelectBox.SelectionMode = SelectionMode.Multiple;
            // The dialog lists every tag loaded by setAccountId; points already chosen are not
            // excluded, and the merge below removes duplicates.
            _ModuleSelectBox.SetItemsSource(_ListTags, true);

            if (ShellWindow.PopupShowDialog("推荐卖点", _ModuleSelectBox, Window.GetWindow(this)))
            {
                List<KeyValueItem> _ListNew = _ModuleSelectBox.Result.Data;
                if (_ListNew != null && _ListNew.Count > 0)
                {
                    foreach (var _Item in _ListNew)
                    {
                        // Duplicates are found by Key, so choosing a tag that is already present
                        // leaves the existing entry and its position unchanged.
                        if (_ListPoint.Find(c => c.Key == _Item.Key) == null)
                        {
                            _ListPoint.Add(new KeyValueItem() { Key = _Item.Key, Value = _Item.Value });
                        }
                    }
                    // The box is rebound only when something was returned; a confirmed but empty
                    // selection leaves it as it was.
                    JwSelectBox_Point.SetDataSource(_ListPoint);
                }
            }
        }
        #endregion

        #region [上传]
        private void JwButton_Input_Click(object sender, RoutedEventArgs e)
        {
            CustomInput _CustomInput = new CustomInput();

            if (ShellWindow.PopupShowDialog("输入卖点", _CustomInput, Window.GetWindow(this)))
            {
                List<string> listValue = _CustomInput.Result.Data;
                foreach (string _Item in listValue)
                {
                    if (_ListPoint.Find(c => c.Key == _Item) == null)
                    {
                        // Typed text becomes both key and value, so entering "abc" twice, or a
                        // point that matches a recommended tag's key, adds only one entry.
                        _ListPoint.Add(new KeyValueItem() { Key = _Item, Value = _Item });
                    }
                }
                JwSelectBox_Point.SetDataSource(_ListPoint);
            }
        }
        #endregion

        #region [标题]
        private void JwTextBox_CardTitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The counter shows the length after ReplaceSpecialChar, which is the same measure
            // GetValue uses for the 1-7 limit.
            JwLabelCount.Number = StringHelper.ReplaceSpecialChar(JwTextBox_CardTitle.Text).Length;
        }
        #endregion

        #region [选择图片]
        private void JwButton_Img1Select_Click(object sender, RoutedEventArgs e)
        {
            // Only 108x108 images are requested from the selector.
            List<Size> _ListSize = new List<Size>() { new Size(108, 108) };
            ModuleImageSelector _ctl = new ModuleImageSelector() { Width = 600, Height = 500 };
            _ctl.SetAccounts(_AccountId, _ListSize);
            if (ShellWindow.PopupShowDialog("选择图片", _ctl, Window.GetWindow(this)))
            {
                List<ImageSelectorItem> aLs = _ctl.Result.Data;
                if (aLs == null || aLs.Count == 0)
                {
                    return;
                }
                // When several images come back, each one overwrites the last, so only the final
                // item's id, path and preview are kept.
                foreach (var item in aLs)
                {
                    productImageId = item.Id;
                    this._FullFile = item.FullFile;
                    Image1.Source = ImageHelper.LoadImageFile(_FullFile);
                }
            }
        }

        public string GetImagePath()
        {
            return this._FullFile;
        }
        #endregion

        #region [结果集]
        public Result<ModuleIdeaCardData> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        public override IResult ResultFilter()
        {
            // Lets the popup base class get a result by running the same validation as GetValue.
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<ModuleIdeaCardData> GetValue()
        {
            //创意卡参数
            ModuleIdeaCardData _ModuleIdeaCardData = new ModuleIdeaCardData();
            try
            {
                // A new card is built from the controls on each call; the _PromotionCard field
                // filled by SetValue is not read here.
                PromotionCard _PromotionCard = new PromotionCard();
                _PromotionCard.ProductImageId = productImageId;
                string Description = StringHelper.ReplaceSpecialChar(JwTextBox_CardTitle.Text);
                // An empty title skips the length check. A title made only of characters that
                // ReplaceSpecialChar strips has length 0 and fails here.
                if(JwTextBox_CardTitle.Text!=null && JwTextBox_CardTitle.Text!="")
                {
                    if (StringHelper.ReplaceSpecialChar(JwTextBox_CardTitle.Text).Length < 1 || StringHelper.ReplaceSpecialChar(JwTextBox_CardTitle.Text).Length > 7)
                    {
                        return Result.Fail("创意卡片-标题需要在1-7个字符");
                    }
                }
                //Card的Title文字验证
                _PromotionCard.ProductDescription = Description;
                // Points are read from the select box itself, not from _ListPoint. Each point must
                // be 6-9 characters after ReplaceSpecialChar, and this is checked before the count
                // limit, so 11 points with one of 5 characters reports the length error.
                foreach (var item in JwSelectBox_Point.GetItemsValues())
                {
                    if (StringHelper.ReplaceSpecialChar(item).Length < 6 || StringHelper.ReplaceSpecialChar(item).Length > 9)
                    {
                        return Result.Fail("创意卡片-下方卖点的文字描述需要在6-9个字符");
                    }
                }
                if (JwSelectBox_Point.GetItemsValues().Count > 10)
                {
                    return Result.Fail("创意卡片-下方卖点控件中最多添加10个卖点");
                }

                _PromotionCard.ProductSellingPoints = JwSelectBox_Point.GetItemsValues().ToList();
                // Only key 1 turns the switch on; key 0 or any other key gives false.
                _PromotionCard.EnablePersonalAction = JwGroupBox_EnablePersonalAction.GetSelectedKey<int>() == 1;
                _PromotionCard.CallToAction = JwComboBox_CallToAction.GetSelectedKey();

                _ModuleIdeaCardData.PromotionCard = _PromotionCard;
                // _FullFile is set only by the image selector, so a card loaded with SetValue and
                // never given a new image returns whatever path this field already held.
                _ModuleIdeaCardData.CardImagePath=_FullFile;
             
                return Result.Success(_ModuleIdeaCardData);
            }
            catch (Exception ex)
            {
                LogHelper.Error("界面 - 创意卡片 - 获取结果", ex);
                // Any exception is logged and yields null rather than a failed Result, so callers
                // must handle a null return.
                return null;
            }
        }

        /// <summary>
        /// 设置界面值
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(ModuleIdeaCardData aData)
        {
            try
            {
                if (aData == null) return;
                // The loaded card is kept in the field. When aData.PromotionCard is null, the
                // image is cleared and the method returns before touching the other controls.
                _PromotionCard = aData.PromotionCard;

                // 如果卡片路径一开始是有的，直接用，肯定是本地的图，不可能用线上的图
                if (aData.CardImagePath != null)
                {
                    // A non-null CardImagePath takes precedence over any ProductImageId the card
                    // carries.
                    Image1.Source = ImageHelper.LoadImageFile(aData.CardImagePath);
                }
                else
                {
                    if (_PromotionCard == null || string.IsNullOrEmpty(_PromotionCard.ProductImageId))
                    {
                        Image1.Source = null;
                    }
                    else
                    {
                        //根据图片Id获取完整图片路径
                        string _Image1 = BLLEC.GetImagePath(_AccountId[0], _PromotionCard.ProductImageId);
                        Image1.Source = ImageHelper.LoadImageFile(_Image1);
                    }
                }

                if (_PromotionCard == null) return;

                // Stored so that GetValue writes the same image id back when the user does not
                // choose a new image.
                productImageId = _PromotionCard.ProductImageId;

                JwTextBox_CardTitle.Text = _PromotionCard.ProductDescription;
                List<KeyValueItem> listPoint = new List<KeyValueItem>();
                if (_PromotionCard.ProductSellingPoints != null)
                {
                    foreach (string point in _PromotionCard.ProductSellingPoints)
                    {
                        listPoint.Add(new KeyValueItem() { Key = point, Value = point });
                    }
                }

                // This fills both the displayed box and _ListPoint, so after loading, points
                // removed from or added to the dialog are compared against the loaded list.
                _ListPoint = listPoint;
                JwSelectBox_Point.SetDataSource(listPoint);

                // Maps the boolean back to the group box keys that GetValue reads: true gives 1
                // and false gives 0. Selecting a key here should also raise the Selected handler
                // that switches the two action text blocks.
                JwGroupBox_EnablePersonalAction.SetSelectedByKey(new int[] { _PromotionCard.EnablePersonalAction ? 1 : 0 });
                JwComboBox_CallToAction.SetSelectedByKey(new string[] { _PromotionCard.CallToAction });
            }
            catch (Exception ex)
            {
                // Errors are only logged; the controls stay partly filled up to the step that
                // failed.
                LogHelper.Error("界面 - 创意卡片 - 获取结果", ex);
            }
        }
        #endregion
    }
}
