/*
 * Builds the content of one creative from the user's input and hands it back as a validated value.
 * The chosen style decides which input panels are visible. It also decides which pixel sizes the
 * image dialogs request, and whether the first media button picks a video instead. The word
 * package button inserts a "{tag}" placeholder into the title and records the package id, and
 * editing the title clears that link once no brace pair is left. Every handler writes into the one
 * shared _v, and GetValue reads the text boxes into it and checks byte lengths per style before
 * returning it. _accountId is passed to every list query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Lanmenia;
using QuaveNor.Model;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 创意内容
    /// </summary>
    public partial class IdeaContent : UserControlPopup, IUserControlDataFilter
    {
        /// <summary>
        /// Account passed to every ProviderHelper query for images, videos and word packages; it
        /// stays 0 when the parameterless constructor is used.
        /// </summary>
        private long _accountId = 0;

        /// <summary>
        /// The one value object that every handler and GetValue write into; GetValue passes this
        /// same instance to ResultSuccess on each call.
        /// </summary>
        private Value _v;

        /// <summary>
        /// 值类型
        /// </summary>
        public Type ValueType
        {
            // Reports the nested Value type, the kind of object GetValue hands out on success.
            get { return typeof(Value); }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public IdeaContent()
        {
            // Defaults to FirstFloat with empty content, so GetValue validates against FirstFloat
            // rules until another style is picked.
            _v = new Value();

            //初始化组件
            InitializeComponent();

            // Hides the panels FirstFloat does not use, so the default style's layout shows before
            // any selection; the style picker itself stays hidden unless the account constructor
            // reveals it.
            this.JwGroupBox_Style.Visibility = Visibility.Hidden;
            this.panel_Img2.Visibility = Visibility.Hidden;
            this.panel_Img3.Visibility = Visibility.Hidden;
            this.panel_HalfTitle.Visibility = Visibility.Hidden;
            this.panel_Description.Visibility = Visibility.Hidden;

            // All three media buttons share one handler, which tells them apart by their Tag text
            // "1", "2" or "3".
            this.JwButton_Img1Select.Click += JwButton_ImgSelect_Click;
            this.JwButton_Img2Select.Click += JwButton_ImgSelect_Click;
            this.JwButton_Img3Select.Click += JwButton_ImgSelect_Click;
            this.JwButton_WordPackage.Click += this.JwButton_WordPackage_Click;

            // Hooked after InitializeComponent, so text set while the component loads does not run
            // the handler.
            this.JwTextBox_Title.TextChanged += JwTextBox_Title_TextChanged;

            // The handler ignores the item it receives and reads the selected key from the group
            // box instead.
            this.JwGroupBox_Style.Selected += JwGroupBox_Style_Selected;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="accountId">账户编号</param>
        public IdeaContent(long accountId)
            : this()
        {
            // Only this constructor shows the style picker; without it the style can't leave
            // FirstFloat.
            _accountId = accountId;
            this.JwGroupBox_Style.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 设定组件
        /// </summary>
        private void JwGroupBox_Style_Selected(KeyValueItem item)
        {
            // A null key means nothing is selected; returning early leaves the style and the
            // panels as they were.
            var key = this.JwGroupBox_Style.GetSelectedKey();
            if (key == null)
            {
                return;
            }

            // The key must convert to the enum's integer value; Convert.ToInt32 throws on a key
            // that isn't numeric.
            _v.Style = (ECreativeStyle)Convert.ToInt32(key);
            // Each case sets the same five panels explicitly, so no panel of the previous style
            // stays visible; a style with no case keeps the current layout while _v.Style still
            // changes.
            switch (_v.Style)
            {
                //单图小
                case ECreativeStyle.FirstFloat:
                    this.panel_Source.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Hidden;
                    this.panel_Img3.Visibility = Visibility.Hidden;
                    this.panel_HalfTitle.Visibility = Visibility.Hidden;
                    this.panel_Description.Visibility = Visibility.Hidden;
                    break;
                //单图大
                case ECreativeStyle.SecondFloat:
                    this.panel_Source.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Hidden;
                    this.panel_Img3.Visibility = Visibility.Hidden;
                    this.panel_HalfTitle.Visibility = Visibility.Hidden;
                    this.panel_Description.Visibility = Visibility.Hidden;
                    break;
                //三图
                case ECreativeStyle.SlideShow:
                    this.panel_Source.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Visible;
                    this.panel_Img3.Visibility = Visibility.Visible;
                    this.panel_HalfTitle.Visibility = Visibility.Hidden;
                    this.panel_Description.Visibility = Visibility.Hidden;
                    break;
                //文字
                case ECreativeStyle.Text:
                    this.panel_Description.Visibility = Visibility.Visible;
                    this.panel_HalfTitle.Visibility = Visibility.Hidden;
                    this.panel_Source.Visibility = Visibility.Hidden;
                    this.panel_Img2.Visibility = Visibility.Hidden;
                    this.panel_Img3.Visibility = Visibility.Hidden;
                    break;
                //双图
                case ECreativeStyle.DoubleImageTextOnImage:
                    this.panel_Source.Visibility = Visibility.Visible;
                    this.panel_HalfTitle.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Visible;
                    this.panel_Img3.Visibility = Visibility.Hidden;
                    this.panel_Description.Visibility = Visibility.Hidden;
                    break;
                // Same layout as DoubleImageTextOnImage; for both styles the media handler makes
                // button 1 pick a video and button 2 pick the single picture.
                case ECreativeStyle.SMultipartTeXT2:
                    this.panel_Source.Visibility = Visibility.Visible;
                    this.panel_HalfTitle.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Visible;
                    this.panel_Img3.Visibility = Visibility.Hidden;
                    this.panel_Description.Visibility = Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// 标题改变
        /// </summary>
        private void JwTextBox_Title_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the word package link while the title still holds a brace pair with at least
            // one character inside. For example, "{a}" gives index1 0 and index2 2, and "}" is
            // found at 2, so it returns. "{}" fails the index2 < Length test and falls through.
            string val = this.JwTextBox_Title.Text;
            int index1 = val.IndexOf("{", 0);
            int index2 = index1 + 2;
            if (index1 > -1 && index2 < val.Length && val.IndexOf("}", index1 + 2) > -1)
            {
                return;
            }
            // Once the placeholder is gone, the package id is cleared and the button re-enabled so
            // a new package can be inserted; with no package linked this does nothing.
            if (_v.WordPackageId > 0)
            {
                _v.WordPackageId = 0;
                this.JwButton_WordPackage.IsEnabled = true;
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        private void JwButton_ImgSelect_Click(object sender, RoutedEventArgs e)
        {
            // True opens the image dialog; it becomes false only for button "1" in the two styles
            // whose first slot is a video.
            var getImgVideo = true;

            JwButton btn = (JwButton)sender;
            // The Tag text "1", "2" or "3" picks the slot that the chosen item fills.
            var tag = btn.Tag.ToString();
            // Pixel sizes handed to the image query together with the account; a style with no
            // case passes an empty array.
            var pics = new List<Size>();
            switch (this._v.Style)
            {
                case ECreativeStyle.FirstFloat:
                    pics.Add(new Size(640, 360));
                    break;

                case ECreativeStyle.SecondFloat:
                    pics.Add(new Size(150, 100));
                    break;

                case ECreativeStyle.SlideShow:
                    pics.Add(new Size(150, 100));
                    break;

                case ECreativeStyle.Text:
                    pics.Add(new Size(290, 145));
                    break;

                case ECreativeStyle.DoubleImageTextOnImage:
                    // For the two-image styles, slot 1 holds a video rather than a picture, and
                    // slot 2 asks for 640×360 here and 720×1280 for SMultipartTeXT2.
                    if (tag == "1")
                    {
                        getImgVideo = false;
                    }
                    else
                    {
                        pics.Add(new Size(640, 360));
                    }
                    break;

                case ECreativeStyle.SMultipartTeXT2:
                    if (tag == "1")
                    {
                        getImgVideo = false;
                    }
                    else
                    {
                        pics.Add(new Size(720, 1280));
                    }
                    break;
            }

            if (getImgVideo)
            {
                var selectBoxData = new SelectBoxData();
                selectBoxData.Width = 360;
                selectBoxData.Height = 400;
                selectBoxData.SelectBox.Title = "图片";
                selectBoxData.SelectBox.SetStyle = JwSelectBoxStyleTag.Image;
                selectBoxData.SelectBox.ShowCount = true;
                selectBoxData.SelectBox.ShowSearch = true;
                selectBoxData.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                selectBoxData.SetItemsSource(ProviderHelper.GetImageSelectSource(_accountId, pics.ToArray()), true);

                object selectBoxValue;
                // A cancelled dialog returns false and changes nothing; an empty or non-list
                // result is ignored as well.
                if (ShellWindow.PopupShowDialog("选择图片", selectBoxData, Window.GetWindow(this), out selectBoxValue))
                {
                    var tmp = selectBoxValue as List<KeyValueItem>;
                    if (tmp != null && tmp.Count > 0)
                    {
                        // The item's Tag is the image reference stored in the content, and its
                        // Value is the display name shown as the label and the tooltip.
                        switch (btn.Tag.ToString())
                        {
                            case "1":
                                this._v.Content.Pic1Img = tmp[0].Tag.ToString();
                                this.TextBlock_Img1Name.Text = tmp[0].Value;
                                this.TextBlock_Img1Name.ToolTip = tmp[0].Value;
                                break;

                            case "2":
                                // In the two-image styles slot 1 is the video, so the picture from
                                // slot 2 goes into Pic1Img. That is the field GetValue checks for
                                // those styles, and Pic2Img stays empty.
                                if (this._v.Style == ECreativeStyle.DoubleImageTextOnImage || this._v.Style == ECreativeStyle.SMultipartTeXT2)
                                {
                                    this._v.Content.Pic1Img = tmp[0].Tag.ToString();
                                }
                                else
                                {
                                    this._v.Content.Pic2Img = tmp[0].Tag.ToString();
                                }
                                this.TextBlock_Img2Name.Text = tmp[0].Value;
                                this.TextBlock_Img2Name.ToolTip = tmp[0].Value;
                                break;

                            case "3":
                                this._v.Content.Pic3Img = tmp[0].Tag.ToString();
                                this.TextBlock_Img3Name.Text = tmp[0].Value;
                                this.TextBlock_Img3Name.ToolTip = tmp[0].Value;
                                break;
                        }
                    }
                }
            }
            else
            {
                // Reached only for button "1" in DoubleImageTextOnImage or SMultipartTeXT2.
                var selectBoxData = new SelectBoxData();
                selectBoxData.Width = 360;
                selectBoxData.Height = 400;
                selectBoxData.SelectBox.Title = "视频";
                selectBoxData.SelectBox.SetStyle = JwSelectBoxStyleTag.Image;
                selectBoxData.SelectBox.ShowCount = true;
                selectBoxData.SelectBox.ShowSearch = true;
                selectBoxData.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                selectBoxData.SetItemsSource(ProviderHelper.GetVideoSelectSource(_accountId), true);

                object selectBoxValue;
                if (ShellWindow.PopupShowDialog("选择视频", selectBoxData, Window.GetWindow(this), out selectBoxValue))
                {
                    var tmp = selectBoxValue as List<KeyValueItem>;
                    if (tmp != null && tmp.Count > 0)
                    {
                        // The key is parsed as an int and stored in the nullable long, and a
                        // non-numeric key throws; the video name shares the slot-1 label used for
                        // picture names in other styles.
                        this._v.VideoId = Convert.ToInt32(tmp[0].Key);
                        this.TextBlock_Img1Name.Text = tmp[0].Value;
                        this.TextBlock_Img1Name.ToolTip = tmp[0].Value;
                    }
                }
            }
        }


        /// <summary>
        /// 词包选择框
        /// </summary>
        private void JwButton_WordPackage_Click(object sender, RoutedEventArgs e)
        {
            // Same dialog setup as the image picker, listing the account's word packages instead.
            var selectBoxData = new SelectBoxData();
            selectBoxData.Width = 360;
            selectBoxData.Height = 400;
            selectBoxData.SelectBox.Title = "词包";
            selectBoxData.SelectBox.SetStyle = JwSelectBoxStyleTag.Image;
            selectBoxData.SelectBox.ShowCount = true;
            selectBoxData.SelectBox.ShowSearch = true;
            selectBoxData.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Single;
            selectBoxData.SetItemsSource(ProviderHelper.GetWordPackageSelectSource(_accountId), true);

            object selectBoxValue;
            if (ShellWindow.PopupShowDialog("选择词包", selectBoxData, Window.GetWindow(this), out selectBoxValue))
            {
                var ret = (selectBoxValue as List<KeyValueItem>);

                if (ret != null && ret.Count > 0)
                {
                    long outid = 0;
                    // An unparsable key keeps the previous package id, while the placeholder below
                    // is still inserted. A package with an empty tag inserts no placeholder and is not linked.
                    if (!string.IsNullOrEmpty(ret[0].Tag?.ToString()) && long.TryParse(ret[0].Key, out outid))
                        this._v.WordPackageId = outid;

                    if (!string.IsNullOrEmpty(ret[0].Tag?.ToString()))
                    {
                        // The tag wrapped in braces forms the placeholder that the title handler
                        // and GetValue search for; for example, tag "city" inserts "{city}" at the
                        // caret.
                        string str = "{" + ret[0].Tag?.ToString() + "}";
                        // Setting Text raises TextChanged. The new placeholder leaves a brace
                        // pair, so that handler returns early and keeps the id just stored.
                        this.JwTextBox_Title.Text = this.JwTextBox_Title.Text.Insert(this.JwTextBox_Title.SelectionStart, str);
                        // Disabled so only one placeholder is inserted; the title handler
                        // re-enables it once the brace pair is removed.
                        this.JwButton_WordPackage.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 获取控件内的值
        /// </summary>
        public override Result GetValue()
        {
            // Trimming comes first, then every "\r\n" is deleted with nothing in its place. For
            // example, "ab\r\ncd" becomes "abcd", while a lone "\n" stays.
            _v.Content.Title = this.JwTextBox_Title.Text.Trim().Replace("\r\n", string.Empty);
            _v.Content.Source = this.JwTextBox_Source.Text.Trim().Replace("\r\n", string.Empty);
            _v.Content.HalfTitle = this.JwTextBox_HalfTitle.Text.Trim().Replace("\r\n", string.Empty);
            _v.Content.Description = this.JwTextBox_Description.Text.Trim().Replace("\r\n", string.Empty);


            var title = _v.Content.Title;
            // Lengths are byte counts under Encoding.Default, which depends on the runtime and
            // system code page. The messages' rule that a Chinese character counts as two holds
            // under a double-byte code page.
            var titleLen = Encoding.Default.GetByteCount(_v.Content.Title);
            var sourceLen = Encoding.Default.GetByteCount(_v.Content.Source);
            var halfTitleLen = Encoding.Default.GetByteCount(_v.Content.HalfTitle);
            var descLen = Encoding.Default.GetByteCount(_v.Content.Description);

            //如果是用了词包。创意长度减去占位符
            if (_v != null && _v.WordPackageId > 0)
            {
                var index1 = title.IndexOf("{");
                var index2 = title.IndexOf("}", index1 + 1);
                titleLen = Encoding.Default.GetByteCount(title.Remove(index1, (index2 - index1) + 1));
            }
            else
            {
                // An id of 0 or null becomes null, so a creative without a package carries no id
                // rather than 0.
                _v.WordPackageId = null;
            }

            // Checks run in order, and the first failure returns its message; a style with no case
            // skips validation and succeeds.
            switch (_v.Style)
            {
                case ECreativeStyle.FirstFloat:
                    {
                        if (string.IsNullOrEmpty(this._v.Content.Pic1Img))
                        {
                            return this.ResultFail("请上传一张图片");
                        }

                        // Under a double-byte code page, for example, six Chinese characters make
                        // 12 bytes and pass the minimum of 10.
                        if (titleLen < 10 || titleLen > 70)
                        {
                            return this.ResultFail("标题最少10个字符、最多70个字符（汉字按两个字符计数）");
                        }

                        if (sourceLen < 1 || sourceLen > 16)
                        {
                            return this.ResultFail("来源最少1个字符、最多16个字符（汉字按两个字符计数）");
                        }
                    }
                    break;
                //单图大
                case ECreativeStyle.SecondFloat:
                    {
                        if (string.IsNullOrEmpty(this._v.Content.Pic1Img))
                        {
                            return this.ResultFail("请上传一张图片");
                        }

                        if (titleLen < 10 || titleLen > 45)
                        {
                            return this.ResultFail("标题最少10个字符、最多70个字符（汉字按两个字符计数）");
                        }

                        if (sourceLen < 1 || sourceLen > 16)
                        {
                            return this.ResultFail("来源最少1个字符、最多16个字符（汉字按两个字符计数）");
                        }
                    }
                    break;
                //三图
                case ECreativeStyle.SlideShow:
                    {
                        if (string.IsNullOrEmpty(this._v.Content.Pic1Img))
                        {
                            return this.ResultFail("请上传一张图片");
                        }

                        if (string.IsNullOrEmpty(this._v.Content.Pic2Img))
                        {
                            return this.ResultFail("请上传第二张图片");
                        }

                        if (string.IsNullOrEmpty(this._v.Content.Pic3Img))
                        {
                            return this.ResultFail("请上传第三张图片");
                        }

                        if (titleLen < 10 || titleLen > 70)
                        {
                            return this.ResultFail("标题最少10个字符、最多70个字符（汉字按两个字符计数）");
                        }

                        if (sourceLen < 1 || sourceLen > 16)
                        {
                            return this.ResultFail("来源最少1个字符、最多16个字符（汉字按两个字符计数）");
                        }
                    }
                    break;
                //文字
                case ECreativeStyle.Text:
                    {
                        // For the text style, the title must be 1–16 bytes and the description
                        // 1–24 bytes; no picture or source is needed.
                        if (titleLen < 1 || titleLen > 16)
                        {
                            return this.ResultFail("标题最少10个字符、最多70个字符（汉字按两个字符计数）");
                        }

                        if (descLen < 1 || descLen > 24)
                        {
                            return this.ResultFail("描述最少1个字符、最多24个字符（汉字按两个字符计数）");
                        }
                    }
                    break;
                //双图
                case ECreativeStyle.DoubleImageTextOnImage:
                    {
                        // Pic1Img holds the picture chosen through button 2, because button 1
                        // picks the video; whether a video was chosen is not checked.
                        if (string.IsNullOrEmpty(this._v.Content.Pic1Img))
                        {
                            return this.ResultFail("请上传一张图片");
                        }

                        if (titleLen < 10 || titleLen > 70)
                        {
                            return this.ResultFail("标题最少10个字符、最多70个字符（汉字按两个字符计数）");
                        }

                        if (halfTitleLen < 1 || halfTitleLen > 20)
                        {
                            return this.ResultFail("副标题最少1个字符、最多20个字符（汉字按两个字符计数）");
                        }

                        if (sourceLen < 1 || sourceLen > 16)
                        {
                            return this.ResultFail("来源最少1个字符、最多16个字符（汉字按两个字符计数）");
                        }

                        break;
                    }
                case ECreativeStyle.SMultipartTeXT2:
                    {
                        if (string.IsNullOrEmpty(this._v.Content.Pic1Img))
                        {
                            return this.ResultFail("请上传一张图片");
                        }

                        // For this style, the title is measured in characters on the full text,
                        // placeholder included, instead of the byte count used by the other
                        // styles.
                        if (string.IsNullOrEmpty(title) || title.Length < 10 || title.Length > 70)
                        {
                            return this.ResultFail("标题最少10个字符、最多70个字符（汉字按两个字符计数）");
                        }

                        if (halfTitleLen < 1 || halfTitleLen > 20)
                        {
                            return this.ResultFail("副标题最少1个字符、最多20个字符（汉字按两个字符计数）");
                        }

                        if (sourceLen < 1 || sourceLen > 16)
                        {
                            return this.ResultFail("来源最少1个字符、最多16个字符（汉字按两个字符计数）");
                        }
                    }
                    break;
            }

            // After validation every empty field becomes null, so unused parts are absent from the
            // result; trimmed whitespace-only text ends up null as well.
            if (string.IsNullOrEmpty(this._v.Content.Title))
            {
                this._v.Content.Title = null;
            }

            if (string.IsNullOrEmpty(this._v.Content.Source))
            {
                this._v.Content.Source = null;
            }

            if (string.IsNullOrEmpty(this._v.Content.Pic1Img))
            {
                this._v.Content.Pic1Img = null;
            }

            if (string.IsNullOrEmpty(this._v.Content.Pic2Img))
            {
                this._v.Content.Pic2Img = null;
            }

            if (string.IsNullOrEmpty(this._v.Content.Pic3Img))
            {
                this._v.Content.Pic3Img = null;
            }

            if (string.IsNullOrEmpty(this._v.Content.HalfTitle))
            {
                this._v.Content.HalfTitle = null;
            }

            if (string.IsNullOrEmpty(this._v.Content.Description))
            {
                this._v.Content.Description = null;
            }
            // Returns the shared _v; the next call reads the text boxes into the same object
            // again.
            return ResultSuccess(this._v);
        }

        /// <summary>
        /// 设定控件的值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {
        }

        #region 内部类型

        /// <summary>
        /// 值
        /// </summary>
        public class Value
        {
            /// <summary>
            /// 样式
            /// </summary>
            public ECreativeStyle Style { get; set; }

            /// <summary>
            /// 内容
            /// </summary>
            public QuaveNor.Model.IdeaContent Content { get; set; }

            /// <summary>
            /// 视频ID
            /// </summary>
            public long? VideoId { get; set; }

            /// <summary>
            /// 词包编号
            /// </summary>
            public long? WordPackageId { get; set; }

            /// <summary>
            /// 构造
            /// </summary>
            public Value()
            {
                // Defaults match the layout that the parameterless constructor shows, with
                // FirstFloat and empty content.
                this.Style = ECreativeStyle.FirstFloat;
                this.Content = new QuaveNor.Model.IdeaContent();
            }
        }

        #endregion
    }
}
