/*
 * A popup form for editing one promotion card: its image, title, click action, smart-optimization
 * flag and selling-point tags. SetValue fills the controls from a BatchAddCardData. GetValue,
 * which ResultFilter also calls, checks the input and writes it back into the data field. Tags
 * live in two lists that are kept in step by Key: tagAlls holds the chosen tags, shown in the
 * select box and counted by the label, and tagAutos holds the auto-match entries of the tag text
 * box. Adding a tag checks its length on the calling thread, updates the lists in a
 * ThreadHelper.Pool callback, and does the control updates inside InvokeHelper.Invoke.
 */
namespace Prilarix.QianChuan.Client.Controls.Modules
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.QianChuan.Client.Common;
    using StringHelper = Prilarix.QianChuan.Client.Common.StringHelper;
    using Prilarix.QianChuan.Client.Controls.Interface;
    using Prilarix.QianChuan.Client.Controls.Models;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    /// <summary>
    /// 编辑宝贝卡片
    /// </summary>
    public partial class ModuleEditPromotionCard : UserControlPopup, IResultFilter<BatchAddCardData>
    {
        /// <summary>
        /// Chosen tags; its Value strings become CardSellingPoint in GetValue.
        /// </summary>
        List<KeyValueItem> tagAlls = new List<KeyValueItem>();
        /// <summary>
        /// Auto-match entries for the tag text box, newest first because new entries are inserted
        /// at index 0.
        /// </summary>
        List<JwTextBoxAutoMatchItem> tagAutos = new List<JwTextBoxAutoMatchItem>();
        /// <summary>
        /// 设置或获取数据
        /// </summary>
        BatchAddCardData data = new BatchAddCardData();
        /// <summary>
        /// 选择账户ID
        /// </summary>
        public List<long> AccountId = new List<long>();
        //图片地址
        string Imag_url = "";
        //图片值
        int tag_img = 1;
        /// <summary>
        /// Maps each display name (Key) to the action code (Value); GetValue reads the selected
        /// Value and SetValue maps a code back to its Key.
        /// </summary>
        List<KeyValueItem> CardAction = new List<KeyValueItem>
        {
            new KeyValueItem { Key = "查看更多", Value = "ACTION_MORE_VIEW" },
            new KeyValueItem { Key = "消息推送", Value = "ACTION_MESSAGE" },
            new KeyValueItem { Key = "直播间推送", Value = "ACTION_LIVE"},
            new KeyValueItem { Key = "挑选优惠券", Value = "ACTION_COUPONS" },
            new KeyValueItem { Key = "打开API", Value = "AD_CUSTOM_API" },
            new KeyValueItem { Key = "打开抖音", Value = "AD_DOUYIN_APP" },
            new KeyValueItem { Key = "打开网页", Value = "AD_EXTERNAL_URL_H5" },
            new KeyValueItem { Key = "淘宝唤醒", Value = "AD_TAOBAO_ACTIVATE" },
        };
        /// <summary>
        /// 结果对象
        /// </summary>
        public new Result<BatchAddCardData> Result { get; private set; } = new Result<BatchAddCardData>();

        /// <summary>
        /// 构造
        /// </summary>
        public ModuleEditPromotionCard()
        {
            // Init touches named controls, so it must run after InitializeComponent has created
            // them.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            JwCombobox_Action.SetDataSource(CardAction);
            JwButton_AddImage.Click += JwButton_AddImage_Click;
            JwButton_AddTag.Click += JwButton_AddTag_Click;
            JwButton_Tag_Clear.Click += JwButton_Tag_Clear_Click;
            JwTextBox_Tag.AutoMatchItemDeleteEvent += JwTextBox_Tag_AutoMatchItemDeleteEvent;
            JwSelectBox_SelectedTags.DeleteItem += JwSelectBox_SelectedTags_DeleteItem;
            JwTextBox_CardName.TextChanged += JwTextBox_CardName_TextChanged;
        }

        private void JwTextBox_CardName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Appending "1" before halving rounds odd byte counts up. Where a Chinese character
            // takes two bytes, six of them give 12+1=13, and 13/2=6; five plus one ASCII letter
            // give 11+1=12, and 12/2=6.
            JwLabelCount_AppName.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_CardName.Text.Trim() + "1")) / 2;
        }

        private void JwButton_AddTag_Click(object sender, RoutedEventArgs e)
        {
            SetError(string.Empty);
            var tag = JwTextBox_Tag.Text.Trim();
            if (string.IsNullOrEmpty(tag))
            {
                return;
            }
            // The tag's byte count must lie in 12..18; with two-byte characters that is 6 to 9 of
            // them, so 5 gives 10 and is rejected.
            int byteCountT = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(tag));
            // Out-of-range tags stop here, before the button is disabled, so no loading state
            // needs undoing.
            if (byteCountT > 18 || byteCountT < 12)
            {
                SetError("利益点/标签主题需要6-9个汉字，包含数字和字母");
                return;
            }
            SetAddLoading(true);
            ThreadHelper.Pool(() =>
            {
                try
                {
                    JwTextBoxAutoMatchItem existsTag = new JwTextBoxAutoMatchItem(new KeyValueItem() { Key = "", Value = "" });
                    existsTag = new JwTextBoxAutoMatchItem(new KeyValueItem()
                    {
                        Key = tag + "⌅" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                        Value = tag
                    });
                    // Only new keys are added, and to both lists together, so tagAlls and tagAutos
                    // stay in step.
                    if (tagAutos.Find(a => a.KeyValueItem.Key == existsTag.KeyValueItem.Key) == null)
                    {
                        tagAutos.Insert(0, existsTag);
                        tagAlls.Add(existsTag.KeyValueItem);
                    }
                    // Re-enables the add button and clears the search text before the lists are
                    // rebound.
                    SetAddLoading(false);
                    InvokeHelper.Invoke(JwSelectBox_SelectedTags, () =>
                    {
                        JwTextBox_Tag.ItemsSource = tagAutos;
                        TagUpdate();
                        JwTextBox_Tag.CaptureMouse();
                    });

                }
                catch (Exception ex)
                {
                    // The loading state is cleared on failure too, so the add button does not stay
                    // disabled.
                    SetAddLoading(false);
                    SetError("添加失败，请重新尝试");
                    LogHelper.Error("添加标签出错：", ex);
                }
            });
        }

        private void JwButton_AddImage_Click(object sender, RoutedEventArgs e)
        {
            ModuleImageSelector module = new ModuleImageSelector();
            module.JwLabel_StyleType.Content = "素材信息";
            module.JwLabel_StyleType1.Content = "可复用宝贝卡片素材的素材规范：【方形607*607或自定义宽高比】【图片大小≤100kb】";
            module.JwLabel_StyleType2.Content = null;
            module.isCard = true;            
            module.SetAccounts(AccountId,null);
            // Image fields change only when the dialog returns true; otherwise the earlier image
            // stays.
            var resultT = ShellWindow.PopupShowDialog("素材管理", module, Window.GetWindow(this));
            if (resultT)
            {
                List<Models.ImageSelectorItem> items = module.Result.Data;
                if (items == null) return;
                // Only the first selected image is used; a null result leaves the current image
                // unchanged.
                Image_CardImg.Source = ImageHelper.LoadImageFile(items[0].Image);
                Imag_url = items[0].Image;
                JwButton_AddImage.Content = "重新选择";
            }
        }

        /// <summary>
        /// 结果验证
        /// </summary>
        /// <returns></returns>
        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取写入值
        /// </summary>
        /// <returns></returns>
        public Result<BatchAddCardData> GetValue()
        {

            // Each call fills and returns the same data instance, so fields from earlier calls or
            // from SetValue stay set unless overwritten here.
            data.CarDImage = Imag_url;
            data.CardTitle = JwTextBox_CardName.Text.Trim();
            // Same rounding as the title counter. Seven two-byte characters give 15/2=7 and pass;
            // eight give 17/2=8 and fail. Only values above 7 are rejected, so an empty title
            // (1/2=0) passes.
            int byteCountC = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(data.CardTitle + "1")) / 2;
            if (JwTextBox_CardName.Text.Trim() != null && byteCountC > 7)
            {
                return Result.Fail($"卡片名称需要6-7个汉字，包含数字和字母");
            }
            List<string> selected = new List<string>();
            // At least one chosen tag is required; only the tag text (Value) is sent, without the
            // timestamped key.
            if (tagAlls == null || tagAlls.Count == 0)
            {
                return Result.Fail($"利益点/标签，最少选择1个");
            }
            else
            {
                foreach (var kv in tagAlls)
                {
                    selected.Add(kv.Value);
                }
                data.CardSellingPoint = selected;
            }
            data.CardAction = JwCombobox_Action.GetSelectedValue();
            // IsChecked is a nullable bool, so an unset state counts as 0, the same as unchecked.
            if (JwButtonSmartOptimization.IsChecked == true)
            {
                data.SmartOptimization = 1;
            }
            else data.SmartOptimization = 0;
            return Result.Success(data);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(BatchAddCardData data)
        {
            // The image path is stored as given, and the button text changes only when that path
            // is not null.
            Image_CardImg.Source = ImageHelper.LoadImageFile(data.CarDImage);
            Imag_url = data.CarDImage;
            if (data.CarDImage != null)
            {
                JwButton_AddImage.Content = "重新选择";
            }
            JwTextBox_CardName.Text = data.CardTitle;
            if (data.SmartOptimization == 1)
            {
                JwButtonSmartOptimization.IsChecked = true;
            }
            else JwButtonSmartOptimization.IsChecked = false;
            // Selects the combo entry whose action code matches the stored one; an unknown code
            // leaves the selection unchanged.
            foreach (var kv in CardAction)
            {
                if (kv.Value == data.CardAction)
                {
                    JwCombobox_Action.SetSelectedByKey(kv.Key);
                }
            }
            JwTextBoxAutoMatchItem tag = new JwTextBoxAutoMatchItem(new KeyValueItem() { Key = "", Value = "" });
            if (data.CardSellingPoint != null && data.CardSellingPoint.Count > 0)
            {
                // Stored tags are added on top of any tags already held in both lists, each with a
                // fresh timestamped key.
                foreach (var tags in data.CardSellingPoint)
                {
                    tag = new JwTextBoxAutoMatchItem(new KeyValueItem()
                    {
                        Key = tags + "⌅" + DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                        Value = tags
                    });
                    tagAutos.Insert(0, tag);
                    tagAlls.Add(tag.KeyValueItem);
                }
                // The text box and select box are rebound only when tags were loaded.
                JwTextBox_Tag.ItemsSource = tagAutos;
                TagUpdate();
            }
        }

        /// <summary>
        /// 清除标签
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Tag_Clear_Click(object a, RoutedEventArgs b)
        {
            // Only the chosen list is cleared; the auto-match entries stay available for picking
            // again.
            tagAlls.Clear();
            TagUpdate();
        }

        void JwTextBox_Tag_AutoMatchItemDeleteEvent(JwTextBoxAutoMatchItem obj, AutoMatchItemDeleteEventArgs e)
        {
            try
            {
                // Deleting an auto-match entry also drops a chosen tag with the same Key, so a tag
                // cannot stay chosen once its entry is gone.
                var keyTag = tagAlls.Find(p => obj.Key.Equals(p.Key));
                if (keyTag != null)
                {
                    tagAlls.Remove(keyTag);
                    TagUpdate();
                }
                tagAutos.Remove(obj);
            }
            catch (Exception ex)
            {
                // Setting Cancel on an exception keeps the entry in the text box, since the lists
                // may be only partly updated.
                e.Cancel = true;
                LogHelper.Error("删除数据出错", ex);
                SetError("删除时出错，请重试：" + ex.Message);
            }
        }

        void JwSelectBox_SelectedTags_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            JwSelectBoxItem aKvItem = arg2;
            // Removes the tag from both lists by Key and updates only the count, without rebinding
            // the select box.
            var kvtags = tagAlls.Find(c => c.Key == aKvItem.Key);
            if (kvtags != null)
            {
                tagAlls.Remove(kvtags);
                Label_TagCount.Total = tagAlls.Count;
            }
            var aKv = tagAutos.Find(c => c.Key == aKvItem.Key);
            if (aKv != null)
            {
                tagAutos.Remove(aKv);
            }
        }

        /// <summary>
        /// 选择卡片更新
        /// </summary>
        private void TagUpdate()
        {
            // Rebinds the select box to the whole list and resets the count; called after every
            // change to tagAlls except the select-box delete.
            JwSelectBox_SelectedTags.SetDataSource(tagAlls);
            Label_TagCount.Total = tagAlls.Count;
        }

        void SetAddLoading(bool isLoading)
        {
            // Runs through InvokeHelper on this control, so it can be called from the pool thread
            // in the add handler.
            InvokeHelper.Invoke(this, () =>
            {
                JwButton_AddTag.IsEnabled = !isLoading;
                // Clearing the search text happens only when loading ends.
                if (isLoading == false) JwTextBox_Tag.ToSerach(string.Empty);
            });
        }

        void EditCarMob(JwTextBoxAutoMatchItem tag)
        {
            ModuleArticleEditSingle module = new ModuleArticleEditSingle();
            module.SetTipName(2, "修描描述");
            module.SetValue(tag.KeyValueItem);
            module.ClickSubmit += (a, b) =>
            {
                Result<string> result = new Result<string>();
                try
                {
                    var itemEdit = ((ModuleArticleEditSingle)b).Result.Data;
                    // A tag name already found by LocalDataQuery is refused before any remote
                    // call.
                    if (Prilarix.QianChuan.Client.Helpers.LocalDataQuery.FindTagByName(itemEdit.Value, itemEdit.Key.ToLong()) != null)
                    {
                        return result.Fail("利益点已存在，请重新填写");
                    }
                    // The entry's Key is parsed as the tag id, and the edited Value is sent as the
                    // new name.
                    var taglist = SDK.Ellanix.V4.Tag.EditTag(new SDK.Ellanix.V4.Tag.PatchModel 
                    { 
                        TagId = itemEdit.Key.ToLong(), 
                        TagName = itemEdit.Value 
                    });
                    // A non-zero Status fails the submit with the header message, and neither list
                    // is changed.
                    if (taglist.Status != 0)
                    {
                        return result.Fail("修改失败 ：" + taglist.Header.Msg);
                    }
                    // Renames every auto-match entry whose Key equals the edited key.
                    foreach (JwTextBoxAutoMatchItem l in tagAutos)
                    {
                        if (l.Key.Equals(itemEdit.Key))
                        {
                            l.Value = itemEdit.Value;
                        }
                    }
                    // The select box is rebound only when a chosen tag carries the edited text.
                    KeyValueItem keyTag = tagAlls.Find(p => itemEdit.Value.Equals(p.Value));
                    if (keyTag != null)
                    {
                        keyTag.Value = itemEdit.Value;
                        TagUpdate();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("修改数据异常" , ex);
                    return result.Fail("修改失败 ：" + ex.Message);
                }
                return result.Success(string.Empty);
            };
            // The submit handler above returns its Result to the dialog, so a failure message is
            // shown there rather than through SetError.
            ShellWindow.PopupShowDialog("利益点/标签管理", module, Window.GetWindow(this));
        }
    }
}
