/*
 * Shows up to three images of one creative item in a popup element, with every image bound to the
 * same `ImageItem`. The item's style decides which borders keep their brush, which tooltips appear
 * and which clicks react. Clicking border n passes `Id` and the slot number n to the supplied
 * callback. The matching image of the first item it returns is then copied into the shared item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Prilarix.Control;
using QuaveNor.Feed.Lanmenia;
using static Prilarix.HuiChuan.Client.Controls.ModuleIdeaContentNew;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创意图片元素
    /// </summary>
    public partial class ModuleIdeaImage : UserControlPopup
    {
        /// <summary>
        /// Passed to the click callback so the caller knows which element was clicked.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        private ModuleIdeaContentNew.ImageItem _ImageItem;

        /// <summary>
        /// Receives `Id` and slot 1, 2 or 3 and returns candidate items. Only the first item is
        /// used.
        /// </summary>
        private Func<string, int, List<ModuleIdeaContentNew.ImageItem>> _ImageClick;

        /// <summary>
        /// This constructor sets no callback, so every click handler does nothing.
        /// </summary>
        public ModuleIdeaImage(ModuleIdeaContentNew.ImageItem imageItem)
        {
            InitializeComponent();
            _ImageItem = imageItem;
            Initialize();
        }

        public ModuleIdeaImage(ModuleIdeaContentNew.ImageItem imageItem, string id, int count,Func<string, int, List<ModuleIdeaContentNew.ImageItem>> imageClick )
        {
            InitializeComponent();
            Id = id;
            _ImageItem = imageItem;
            _ImageClick = imageClick;
            // The count passed in is shown directly in the label.
            JwLabel_Count.Content = count;
            Initialize();
        }

        /// <summary>
        /// 初始化加载
        /// </summary>
        private void Initialize()
        {
            // 添加事件
            Border1.MouseDown += Border1_MouseDown;
            // Attached once per instance, since `Initialize` runs only from the constructors.
            Border2.MouseDown += Border2_MouseDown;
            Border3.MouseDown += Border3_MouseDown;
            //  数据绑定
            Image1.DataContext = _ImageItem;
            // All three images share `_ImageItem` as their context, and the click handlers write
            // their result back into that same object.
            Image2.DataContext = _ImageItem;
            Image3.DataContext = _ImageItem;

            // Single-image styles clear the brushes of borders 2 and 3, and two-image styles clear
            // border 3. Other styles, including icon-word, keep all three.
            if (_ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_Pic_Single_Banner || _ImageItem.Style == EIdeaStyle.EIdeaLib_MiddleImage
                || _ImageItem.Style == EIdeaStyle.EIdeaLib_BigImage)
            {
                Border2.BorderBrush = null;
                Border3.BorderBrush = null;
            }
            else if (_ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_Pic_Triple_SX || _ImageItem.Style == EIdeaStyle.EIdeaLib_SmallImage)
            {
                Border3.BorderBrush = null;
            }

            // 设置ToolTip
            if (_ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_Pic_Single_Banner || _ImageItem.Style == EIdeaStyle.EIdeaLib_MiddleImage 
                                                                               || _ImageItem.Style == EIdeaStyle.EIdeaLib_BigImage)
            {
                Border1.ToolTip = "内容图片";
            }
            else if (_ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_Pic_Triple_SX || _ImageItem.Style == EIdeaStyle.EIdeaLib_SmallImage)
            {
                // Tooltips follow the same style grouping as the borders. A style in none of the
                // three groups gets no tooltips.
                Border1.ToolTip = "内容图片1";
                Border2.ToolTip = "内容图片2";
            }
            else if (_ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_IconWord)
            {
                Border1.ToolTip = "内容图片";
                Border2.ToolTip = "内容图片";
                Border3.ToolTip = "内容图片";
            }
        }

        /// <summary>
        /// 点击切换图片
        /// </summary>
        /// <param name="sender">Border</param>
        /// <param name="e">事件</param>
        private void Border1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Border 1 reacts in every style. If the callback is missing or returns an empty list,
            // the image stays unchanged.
            var resourceItem = _ImageClick?.Invoke(Id, 1);
            if (resourceItem?.FirstOrDefault() != null)
            {
                _ImageItem.Image1 = resourceItem.FirstOrDefault().Image1;
            }
        }

        /// <summary>
        /// 点击切换图片
        /// </summary>
        /// <param name="sender">Border</param>
        /// <param name="e">事件</param>
        private void Border2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only styles with a second image react to a click on border 2.
            if (_ImageItem.Style == EIdeaStyle.EIdeaLib_SmallImage ||
                _ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_Pic_Triple_SX ||
                _ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_IconWord)
            {
                var resourceItem = _ImageClick?.Invoke(Id, 2);
                if (resourceItem?.FirstOrDefault() != null)
                {
                    _ImageItem.Image2 = resourceItem.FirstOrDefault().Image2;
                }
            }
        }

        /// <summary>
        /// 点击切换图片
        /// </summary>
        /// <param name="sender">Border</param>
        /// <param name="e">事件</param>
        private void Border3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the icon-word style uses a third image.
            if (_ImageItem.Style == EIdeaStyle.EIdeaLib_GYT_IconWord)
            {
                var resourceItem = _ImageClick?.Invoke(Id, 3);
                if (resourceItem?.FirstOrDefault() != null)
                {
                    _ImageItem.Image3 = resourceItem.FirstOrDefault().Image3;
                }
            }
        }
        /// <summary>
        /// The popup's result comes from `GetValue`.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<ModuleIdeaContentValue> GetValue()
        {
            return null;
        }

    }
}
