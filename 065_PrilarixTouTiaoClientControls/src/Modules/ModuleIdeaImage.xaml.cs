/*
 * Three popup controls derived from UserControlPopup, each reporting its outcome through
 * ResultFilter. ModuleIdeaImage binds three image slots to one shared ImageItem. When a slot is
 * clicked, it asks a caller-supplied callback for a replacement and copies back only that slot's
 * image. ModuleEditIdeaItem collects creative titles either from one text box or, in
 * dynamic-replacement mode, from a multi-line box. In that mode the line count must equal the
 * count given to SetTipName, and every title is checked by byte length. ModuleCareer turns a
 * no-limit or specific choice into a list of career values, where an empty list means no limit,
 * and SetValue restores that state.
 */
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleIdeaImage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaImage : UserControlPopup
    {
        public string Id { get; set; }
        /// <summary>
        /// Shared by all three Image controls as their DataContext; the click handlers write new
        /// images back into this same object.
        /// </summary>
        private ModuleIdeaContentNew.ImageItem imageItem;
        /// <summary>
        /// Called with Id and the clicked slot number (1, 2 or 3); only the first returned item is
        /// used. A null callback, a null list or an empty list leaves the slot unchanged.
        /// </summary>
        private Func<string, int, List<ModuleIdeaContentNew.ImageItem>> imageClick;
        /// <summary>
        /// This constructor calls neither InitializeComponent nor Init, so the borders get no click
        /// handlers on this path.
        /// </summary>
        public ModuleIdeaImage()
        {
        }

        public ModuleIdeaImage(ModuleIdeaContentNew.ImageItem imageItem, string id, Func<string, int, List<ModuleIdeaContentNew.ImageItem>> imageClick)
        {
            InitializeComponent();
            Id = id;
            this.imageItem = imageItem;
            this.imageClick = imageClick;

            // Init reads the named elements Border1 to Image3, so it has to run after
            // InitializeComponent.
            Init();
        }

        private void Init()
        {
            Border1.MouseDown += Border1_MouseDown;
            Border2.MouseDown += Border2_MouseDown;
            Border3.MouseDown += Border3_MouseDown;

            Image1.DataContext = imageItem;
            Image2.DataContext = imageItem;
            Image3.DataContext = imageItem;
        }

        private void Border1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only Image1 is taken from the returned item, even though the item carries all three
            // image properties.
            var result = imageClick?.Invoke(Id, 1);
            var image = result?.FirstOrDefault();
            if (image != null)
            {
                imageItem.Image1 = image.Image1;
            }
        }

        private void Border2_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Slot 2 reacts only for these three material styles; for any other style the click is
            // ignored.
            if (imageItem._style == QuaveNor.Toutiao.EMaterialType1.大图
                || imageItem._style == QuaveNor.Toutiao.EMaterialType1.组图_3图
                || imageItem._style == QuaveNor.Toutiao.EMaterialType1.组图_多图)
            {
                var result = imageClick?.Invoke(Id, 2);
                var image = result?.FirstOrDefault();
                if (image != null)
                {
                    imageItem.Image2 = image.Image2;
                }
            }
        }

        /// <summary>
        /// Slot 3 reacts only for the multi-picture style, a narrower set than slot 2 accepts.
        /// </summary>
        private void Border3_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //多图
            if (imageItem._style == QuaveNor.Toutiao.EMaterialType1.组图_多图)
            {
                var result = imageClick?.Invoke(Id, 3);
                var image = result?.FirstOrDefault();
                if (image != null)
                {
                    imageItem.Image3 = image.Image3;
                }
            }
        }

        public override IResult ResultFilter()
        {
            return null;
        }
    }

    public partial class ModuleEditIdeaItem : UserControlPopup, Interface.IResultFilter<List<string>>
    {
        /// <summary>
        /// Rebuilt at the start of every GetValue call; after a failed call it holds whatever
        /// titles passed before the failing one.
        /// </summary>
        public List<string> _IdeaTitle;

        /// <summary>
        /// Expected line count in dynamic mode, set by SetTipName; while it stays 0, dynamic mode
        /// always fails.
        /// </summary>
        public int _Num = 0;//用于验证动态替换创意的数量
        public int _MinLimitCount;//创意文本最少字数
        private string _TipName = "创意标题";
        private bool _EnableEmptyCheck;
        /// <summary>
        /// A single Result instance whose Fail or Success is called on every GetValue.
        /// </summary>
        public Client.Controls.Models.Result<List<string>> Result { get; private set; } = new Client.Controls.Models.Result<List<string>>();
        public ModuleEditIdeaItem()
        {
            InitializeComponent();
            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Type_SelectionChanged;
        }

        private void JwGroupBox_Type_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Key 1 is dynamic mode: it shows the tip and the multi-line box and hides the single
            // box and its counter. Any other key does the reverse.
            if (JwGroupBox_Type.GetSelectedKey().ToInt() == 1)
            {
                JwTextBlock_Tips.Visibility = Visibility.Visible;
                JwTextBoxRich_IdeaTitleList.Visibility = Visibility.Visible;

                JwTextBox_Name.Visibility = Visibility.Collapsed;
                JwLabelCount_NameCount.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwTextBlock_Tips.Visibility = Visibility.Collapsed;
                JwTextBoxRich_IdeaTitleList.Visibility = Visibility.Collapsed;

                JwTextBox_Name.Visibility = Visibility.Visible;
                JwLabelCount_NameCount.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 设置提示文本
        /// </summary>
        /// <param name="tipName">标题名</param>
        /// <param name="maxLimitCount">最大限制数</param>
        /// <param name="minLimitCount">最小限制数</param>
        public void SetTipName(string tipName, int maxLimitCount, int minLimitCount, int curNum, bool isEmpty = false)
        {
            _Num = curNum;
            _MinLimitCount = minLimitCount;
            // For example, curNum 3, minLimitCount 5 and maxLimitCount 30 put 3, 5 and 30 into the
            // tip sentence.
            JwTextBlock_Tips.Text = $"获取到{curNum}个标题，";
            JwTextBlock_Tips.Text += $"每个标题必须大于{minLimitCount.ToString()}个字符、小于{maxLimitCount.ToString()}个字符：";

            if (!string.IsNullOrEmpty(tipName))
            {
                _TipName = tipName;
            }

            // A non-positive max leaves the counter's existing Total in place, and GetValue still
            // uses that Total as its upper bound.
            if (maxLimitCount > 0)
            {
                JwLabelCount_NameCount.Total = maxLimitCount;
            }
            this._EnableEmptyCheck = isEmpty;
        }

        private void JwTextBox_Name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            var tbx = JwTextBox_Name.Text.Trim();
            tbx = Common.StringHelper.ReplaceSpecialChar(tbx);

            // The counter shows bytes, not characters, so the figure depends on the system default
            // encoding; a Chinese character can count as more than one.
            int bytes = Encoding.Default.GetByteCount(tbx);
            JwLabelCount_NameCount.Number = bytes;
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public Client.Controls.Models.Result<List<string>> GetValue()
        {
            _IdeaTitle = new List<string>();
            // Key 0 is single-title mode; every other key is validated as dynamic replacement.
            if (JwGroupBox_Type.GetSelectedKey().ToInt() == 0)
            {
                var str = JwTextBox_Name.Text.Trim();
                str = Common.StringHelper.ReplaceSpecialChar(str);
                if (string.IsNullOrEmpty(str))
                {
                    return Result.Fail(_TipName + "不能为空！");
                }

                int bytes = Encoding.Default.GetByteCount(str);
                // Both bounds are inclusive. With Total 30 and a minimum of 5, lengths of 5 and 30
                // pass, while 4 and 31 fail.
                if (bytes > JwLabelCount_NameCount.Total || bytes < _MinLimitCount)
                {
                    return Result.Fail(_TipName + "长度最大为" + JwLabelCount_NameCount.Total.ToString() + "且不可小于" + _MinLimitCount.ToString() + "！");
                }

                _IdeaTitle.Add(str);
            }
            else
            {
                //动态替换
                if (_Num <= 0)
                {
                    return Result.Fail("标题数量未知，请取消勾选“动态替换创意”！");
                }

                // Each line of the multi-line box becomes one candidate title.
                var rst = JwTextBoxRich_IdeaTitleList.GetLinesText(true);

                // The count must match exactly: with _Num 3, both 2 lines and 4 lines fail.
                if (rst.Count() != _Num)
                {
                    return Result.Fail(_TipName + "不符合替换要求，请检查关键字替换列表，替换的个数应该为" + _Num.ToString() + "个！");
                }

                foreach (var line in rst)
                {
                    // Lines are cleaned of special characters but not trimmed here, unlike the
                    // single-box path. One empty line fails the whole result.
                    var tbx = Common.StringHelper.ReplaceSpecialChar(line);

                    if (string.IsNullOrEmpty(tbx))
                    {
                        return Result.Fail(_TipName + "不能为空！");
                    }

                    int bytes = Encoding.Default.GetByteCount(tbx);
                    if (bytes > JwLabelCount_NameCount.Total || bytes < _MinLimitCount)
                    {
                        return Result.Fail(_TipName + "长度最大为" + JwLabelCount_NameCount.Total.ToString() + "且不可小于" + _MinLimitCount.ToString() + "！");
                    }

                    // The first line that fails stops the loop, so no partial list is returned as
                    // a success.
                    _IdeaTitle.Add(tbx);
                }
            }

            return Result.Success(_IdeaTitle);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void SetValue(List<string> data)
        {

        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }

    /// <summary>
    /// ModuleCareer.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCareer : UserControlPopup, IResultFilter<List<QuaveNor.Toutiao.ECareer>>
    {
        public Client.Controls.Models.Result<List<QuaveNor.Toutiao.ECareer>> Result { get; private set; } = new Client.Controls.Models.Result<List<QuaveNor.Toutiao.ECareer>>();

        public ModuleCareer()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // The career-type list stays hidden until the specific option is chosen.
            JwGroupBox_CareerType.Visibility = Visibility.Collapsed;

            // Key "0" hides the type list and key "1" shows it; any other key leaves visibility
            // unchanged.
            JwGroupBox_Career.Selected += (c) =>
            {
                //不限
                if (c.EqualsKey("0"))
                {
                    JwGroupBox_CareerType.Visibility = Visibility.Collapsed;
                }
                else if (c.EqualsKey("1"))
                {
                    JwGroupBox_CareerType.Visibility = Visibility.Visible;
                }
            };
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        public Result<List<QuaveNor.Toutiao.ECareer>> GetValue()
        {
            List<QuaveNor.Toutiao.ECareer> careers = new List<QuaveNor.Toutiao.ECareer>();
            // Key 0 yields an empty list, which means no limit. Choosing specific with no type
            // ticked also yields an empty list.
            if (JwGroupBox_Career.GetSelectedKey<int>() == 0)
            {
                //该地域用户职业为不限
                careers = new List<QuaveNor.Toutiao.ECareer>();
            }
            else
            {
                var types = JwGroupBox_CareerType.GetSelectedKeys<int>();
                foreach (var t in types)
                {
                    // Each selected key's integer is cast directly to ECareer, so the keys must
                    // equal the enum values.
                    careers.Add((QuaveNor.Toutiao.ECareer)t.ToInt());
                }
            }

            return Result.Success(careers);
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void SetValue(List<QuaveNor.Toutiao.ECareer> data)
        {
            //已选职业类型id列表，空数组代表该地域用户为不限
            if (data == null || data.Count == 0)
            {
                // A null or empty list restores the no-limit choice, the inverse of GetValue.
                JwGroupBox_Career.SetSelectedByKey(0);
                return;
            }
            // The type group is made visible here directly rather than through the Selected
            // handler. Then each enum's integer value is ticked as a key.
            JwGroupBox_Career.SetSelectedByKey(1);
            JwGroupBox_CareerType.Visibility = Visibility.Visible;
            JwGroupBox_CareerType.SetSelectedByKey(data.Select(x => ((int)x)).ToArray());
        }

        internal void E_BuildingStyleType(int obj)
        {
            // The description text embeds the given number together with a fixed 640×852 pixel
            // size.
            this.SetDesc("建筑样式" + obj.ToString() + "尺寸：640像素*852像素");
        }
    }
}
