/*
 * Backs a popup for editing a promotion card's image, title, selling-point tags, click action and
 * smart-optimization flag, and packs these inputs into a BatchAddCardData result. SetValue fills
 * the controls from existing card data, and the button handlers pick an image through a
 * ModuleImageSelector dialog and add or clear tags. ResultFilter calls GetValue to validate the
 * inputs and build the card. Tags live in two shared lists: Items feeds the tag search box's
 * suggestions, and SelectItems holds the chosen tags shown in the select box together with their
 * count. Title and tag lengths are measured in Encoding.Default bytes rather than characters.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using StringHelper = Prilarix.QianChuan.Client.Common.StringHelper;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules.Popups
{
    public partial class BatchEditPromotionCard : UserControlPopup, IResultFilter<BatchAddCardData>
    {
        #region Feild
        /// <summary>
        /// 保存标签参数数据
        /// </summary>
        private List<KeyValueItem> SelectItems = new List<KeyValueItem>();

        /// <summary>
        /// 保存自动补充控件数据
        /// </summary>
        private List<JwTextBoxAutoMatchItem> Items = new List<JwTextBoxAutoMatchItem>();

        /// <summary>
        /// 返回数据结果
        /// </summary>
        private BatchAddCardData cardFrom = new BatchAddCardData();

        /// <summary>
        /// 账户Id
        /// </summary>
        public List<long> AccountId = new List<long>();

        /// <summary>
        /// 卡片图片地址
        /// </summary>
        private string carImg = "";

        private int baseType = 1;
        #endregion
        /// <summary>
        /// 点击卡片按钮列表
        /// </summary>
        private readonly List<KeyValueItem> cardClickItems = new List<KeyValueItem>
        {
            new KeyValueItem{ Key = "0", Value = "取消落地页开关" },
            new KeyValueItem { Key = "1", Value = "在线咨询" },
            new KeyValueItem { Key = "4", Value = "预约试驾1" },
            new KeyValueItem { Key = "6", Value = "进入任意小程序1" },
            new KeyValueItem { Key = "6", Value = "进入小程序" },
            new KeyValueItem { Key = "8", Value = "预约优惠" },
            new KeyValueItem { Key = "27", Value = "立刻订餐" },
            new KeyValueItem { Key = "31", Value = "抢券预约" }
        };

        /// <summary>
        /// Initialize must run after InitializeComponent, because it binds data and handlers to the
        /// named controls that the XAML creates.
        /// </summary>
        public BatchEditPromotionCard()
        {
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            // The action list has two entries with key "6", so SetValue restores the action by its
            // display text instead of by its key.
            JwCombobox_Action.SetDataSource(cardClickItems);
            //添加图片按钮
            JwButton_AddImage.Click += JwButton_AddImage_Click;
            //添加标签按钮
            JwButton_AddTag.Click += JwButton_AddTag_Click;
            JwButton_Tag_Clear.Click += JwButton_Tag_Clear_Click;
            // The select box's DeleteItem event is routed to the SelectedEvent handler, which only
            // drops the tag from SelectItems and updates the count, without any server call.
            JwSelectBox_SelectedTags.DeleteItem += JwSelectBox_SelectedTags_SelectedEvent;
            this.JwTextBox_CardName.TextChanged += JwTextBox_CardName_TextChanged;
        }

        private void JwTextBox_CardName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The counter shows roughly the title's width in double-byte characters. It takes the
            // byte count of the cleaned text plus an appended "1" and halves it with integer
            // division, so an odd byte count rounds up: "abc" gives 3 + 1 = 4 bytes and counts as
            // 2, while an empty title gives 1 / 2 = 0.
            this.JwLabelCount_AppName.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(this.JwTextBox_CardName.Text.Trim() + 1.ToString())) / 2;
        }

        private void JwButton_AddTag_Click(object sender, RoutedEventArgs e)
        {
            SetError(string.Empty);
            //标签名字
            string tag = JwTextBox_Tag.Text.Trim();
            if (string.IsNullOrEmpty(tag))
            {
                return;
            }
            // Tags are limited to 12–18 bytes, which under a double-byte code page means 6–9
            // Chinese characters. Five Chinese characters give 10 bytes and are rejected; nine
            // give 18 and are accepted.
            int nameNum = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(tag));
            if (nameNum > 18 || nameNum < 12)
            {
                SetError("利益点/标签主题需要6-9个汉字，包含数字和字母");
                return;
            }
            // The add button stays disabled until Loading(false) runs inside the pool work, in
            // both the success path and the catch path.
            Loading(true);

            // The work runs on a pool thread and changes Items and SelectItems there, so any
            // control update is marshalled back through InvokeHelper.
            ThreadHelper.Pool(() =>
            {
                try
                {
                    JwTextBoxAutoMatchItem existsTag = new JwTextBoxAutoMatchItem(new KeyValueItem { Key = "", Value = "" });

                    //检查是否有重名
                    existsTag = new JwTextBoxAutoMatchItem(new KeyValueItem { Key = tag, Value = tag });

                    // Tags are unique by key, and here the key is the tag text itself. A repeated
                    // tag is silently skipped, but the search box is still cleared and the lists
                    // are rebound.
                    if (Items.Find(a => a.KeyValueItem.Key == existsTag.KeyValueItem.Key) == null)
                    {
                        Items.Insert(0, existsTag);
                        SelectItems.Add(existsTag.KeyValueItem);
                    }
                    Loading(false);

                    InvokeHelper.Invoke(this.JwSelectBox_SelectedTags, () => {
                        // The search box is given the same Items list again so that it picks up
                        // the newly inserted suggestion.
                        JwTextBox_Tag.ItemsSource = Items;
                        SetJwSelectBoxDataSource();
                        JwTextBox_Tag.CaptureMouse();
                    });

                }
                catch (Exception ex)
                {
                    Loading(false);
                    SetError("添加Marketing失败!");
                    LogManager.GetLogger("BatchEditPromotionCard").Error("Add Marketing Error", ex);
                }
            });
        }

        private void JwButton_AddImage_Click(object sender, RoutedEventArgs e)
        {
            ModuleImageSelector control = new ModuleImageSelector();
            control.JwLabel_StyleType.Content = "当前账户:";
            control.JwLabel_StyleType1.Content = "授权账户:";
            control.JwLabel_StyleType2.Content = null;
            control.isCard = true;
            control.SetAccounts(AccountId, null);
            // The result is read only when the dialog returns true. Only the first selected image
            // is used for the preview and stored in carImg.
            if (ShellWindow.PopupShowDialog("编辑卡片", control, Window.GetWindow(this)))
            {
                List<ImageSelectorItem> imageSelector = control.Result.Data;
                if (imageSelector == null)
                {
                    return;
                }
                Image_CardImg.Source = ImageHelper.LoadImageFile(imageSelector[0].Image);
                carImg = imageSelector[0].Image;
                JwButton_AddImage.Content = "更改图片";
            }
        }

        public override Prilarix.QianChuan.Client.Controls.Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<BatchAddCardData> Result
        {
            get;
            private set;
        } = new Result<BatchAddCardData>();

        /// <summary>
        /// GetValue fills and returns the same cardFrom instance on every call, so repeated calls
        /// overwrite one object. It stops at the first failure: first a title wider than 7, then no
        /// tags at all.
        /// </summary>
        public Result<BatchAddCardData> GetValue()
        {
            //图片
            cardFrom.CarDImage = carImg;
            cardFrom.CardTitle = this.JwTextBox_CardName.Text.Trim();
            // The width is counted the same way as in the live counter, so a title is refused
            // exactly when the counter would show more than 7.
            int titleNumber = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(cardFrom.CardTitle + 1.ToString())) / 2;
            if (this.JwTextBox_CardName.Text.Trim() != null && titleNumber > 7)
            {
                return Result.Fail("卡片标题不能超过7位");
            }

            List<string> strArr = new List<string>();
            // At least one chosen tag is required. The selling points are copied as tag values, in
            // the order they were added.
            if (SelectItems != null && SelectItems.Count != 0)
            {
                foreach (KeyValueItem item in SelectItems)
                {
                    strArr.Add(item.Value);
                }
                cardFrom.CardSellingPoint = strArr;
            }
            else
            {
                return Result.Fail("请插入标签");
            }
            cardFrom.CardAction = JwCombobox_Action.GetSelectedValue();

            // A checked box is stored as 1; both unchecked and indeterminate are stored as 0.
            cardFrom.SmartOptimization = JwButtonSmartOptimization.IsChecked == true ? 1 : 0;


            return Result.Success(cardFrom);
        }

        //编辑卡片回显数据
        public void SetValue(BatchAddCardData data)
        {
            // The image path is stored even when it is null, but the button text changes to "更改图片"
            // only when a path exists.
            Image_CardImg.Source = ImageHelper.LoadImageFile(data.CarDImage);
            carImg = data.CarDImage;
            if (data.CarDImage != null)
            {
                JwButton_AddImage.Content = "更改图片";
            }

            this.JwTextBox_CardName.Text = data.CardTitle;

            if (data.SmartOptimization == 1)
            {
                JwButtonSmartOptimization.IsChecked = true;
            }
            else
            {
                JwButtonSmartOptimization.IsChecked = false;
            }

            // The loop matches the stored action against the display text of each entry and
            // selects that entry's key. The loop does not break, so a later match would override
            // an earlier one.
            foreach (KeyValueItem item in cardClickItems)
            {
                if (item.Value == data.CardAction)
                {
                    JwCombobox_Action.SetSelectedByKey(item.Key);
                }
            }
            JwTextBoxAutoMatchItem temp = new JwTextBoxAutoMatchItem(new KeyValueItem { Key = "", Value = "" });
            // Selling points are appended to whatever the lists already hold, with no duplicate
            // check. Because each point is inserted at the front of Items, ["A","B"] gives Items
            // [B, A] while SelectItems stays [A, B].
            if (data.CardSellingPoint != null && data.CardSellingPoint.Count > 0)
            {
                foreach (string sellitem in data.CardSellingPoint)
                {
                    temp = new JwTextBoxAutoMatchItem(new KeyValueItem { Key = sellitem, Value = sellitem });
                    Items.Insert(0, temp);
                    SelectItems.Add(temp.KeyValueItem);
                }
                JwTextBox_Tag.ItemsSource = Items;
                SetJwSelectBoxDataSource();
            }
        }


        /// <summary>
        /// 清除按钮
        /// </summary>
        private void JwButton_Tag_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Only the chosen tags are cleared; Items keeps its entries, so cleared tags still
            // appear as search suggestions.
            SelectItems.Clear();
            SetJwSelectBoxDataSource();
        }

        private void JwSelectBox_SelectedTags_DeleteItem(JwTextBoxAutoMatchItem obj, AutoMatchItemDeleteEventArgs e)
        {
            try
            {
                if (JwMessageBox.Show("确认是否删除选择的选项", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    // The tag key is parsed to a long and sent to the server for deletion. A
                    // status of 0 or a head code of 901217 is treated as a successful delete.
                    QuaveNor.Ellanix.Result<object> r = QuaveNor.Ellanix.Material.DelTag(new List<long> { obj.Key.ToLong() });
                    if (r.status != 0 && r.head.s != 901217)
                    {
                        // Setting e.Cancel keeps the item in the select box whenever the server
                        // refuses the delete, the user cancels, or an exception is thrown.
                        e.Cancel = true;
                        SetError("删除失败:" + r.head.des);
                    }
                    else
                    {
                        //从选项列表删除
                        KeyValueItem selectItem = SelectItems.Find(p => obj.Key.Equals(p.Key));
                        if (selectItem != null)
                        {
                            SelectItems.Remove(selectItem);
                            SetJwSelectBoxDataSource();
                        }
                        //从搜索框下拉列表删除
                        Items.Remove(obj);

                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                LogManager.GetLogger("BatchEditPromotionCard").Error("", ex);
                SetError("删除失败:" + ex.Message);
            }
        }

        private void JwSelectBox_SelectedTags_SelectedEvent(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            // The selected entry is matched by key. Only the count label is refreshed here,
            // because the select box has already removed its own item.
            KeyValueItem selectItem = SelectItems.Find(c => c.Key == aKvItem.Key);
            if (selectItem != null)
            {
                SelectItems.Remove(selectItem);
                this.Label_TagCount.Total = SelectItems.Count;
            }
        }

        private void SetJwSelectBoxDataSource()
        {
            // Every change to SelectItems goes through here so that the select box and the count
            // label always show the same list.
            this.JwSelectBox_SelectedTags.SetDataSource(SelectItems);
            this.Label_TagCount.Total = SelectItems.Count;
        }
        /// <summary>
        /// 正在加载数据ing...
        /// </summary>
        /// <param name="isLoading">正在加载</param>
        private void Loading(bool isLoading)
        {
            // Loading is called from the pool thread, so it marshals to the control's thread. When
            // loading ends, it also clears the search text.
            InvokeHelper.Invoke(this, () => {
                JwButton_AddTag.IsEnabled = !isLoading;
                if (!isLoading)
                {
                    JwTextBox_Tag.ToSerach(string.Empty);
                }
            });
        }

        private void JwTextBox_Tag_EditEvent(JwTextBoxAutoMatchItem item)
        {
            ModuleArticleEditSingle lg = new ModuleArticleEditSingle();
            // Submitting the edit dialog calls Lg_ClickSubmit, which validates the new name and
            // saves it before the dialog result is used.
            lg.SetTipName(2, "未知类型", 0);
            lg.SetValue(item.KeyValueItem);
            lg.ClickSubmit += Lg_ClickSubmit;
            ShellWindow.PopupShowDialog("编辑", lg, Window.GetWindow(this));
        }

        private IResult Lg_ClickSubmit(ButtonType arg1, object arg2)
        {
            Result<string> r = new Result<string>();
            try
            {
                //拿到的数据集
                ModuleArticleEditSingle mqd = (ModuleArticleEditSingle)arg2;
                //当前数据
                KeyValueItem itemEdit = mqd.Result.Data;
                // The new name is refused if any suggestion already carries it, including the
                // edited tag itself, so resubmitting an unchanged name also fails.
                if (Items.Find(p => (p.KeyValueItem.Value == itemEdit.Value))!=null)
                {
                    return r.Fail("编辑失败:名称不能相同");
                }
                // The rename is saved on the server first. Local entries are updated only when the
                // status is 0, so a failed save leaves the lists unchanged.
                QuaveNor.Ellanix.Result<QuaveNor.Ellanix.Material.TagEditItem> result = QuaveNor.Ellanix.Material.EditTag(itemEdit.Key.ToLong(), itemEdit.Value);
                if (result.status != 0)
                {
                    return r.Fail("编辑失败:" + result.head.des);
                }
                //修改属性值
                foreach (JwTextBoxAutoMatchItem key in Items)
                {
                    // Suggestions are matched by key, so the entry with the edited key takes the
                    // new display value.
                    if (key.Key.Equals(itemEdit.Key))
                    {
                        key.Value = itemEdit.Value;
                    }
                }
                KeyValueItem select = SelectItems.Find(p => itemEdit.Value.Equals(p.Value));
                if (select != null)
                {
                    select.Value = itemEdit.Value;
                    SetJwSelectBoxDataSource();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and returned as a failed result with its message, so the
                // dialog receives the error instead of the exception.
                LogManager.GetLogger("BatchEditPromotionCard").Error("编辑失败", ex);
                return r.Fail("编辑失败:" + ex.Message);
            }
            return r.Success(string.Empty);
        }

    }
}
