/*
 * A WPF popup control for choosing tags to apply to a set of texts. `_listTags` holds the current
 * selection and `_listAllTag` holds the known tags. Adding a tag checks its name on the UI thread,
 * then creates it on a pool thread through `Material.AddTag` when it is not already known, and
 * refreshes the select box back on the UI thread. Edit and delete handlers call `Material.EditTag`
 * or `Material.DelTag` and then bring both lists into line. `GetValue` returns the selected tag
 * keys, the checkbox state and the text ids that an earlier `SetValue` call stored.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using System;
using LogHelper = Prilarix.Baidu.Feed.LogHelper;
using Material = QuaveNor.Ellanix.Material;
using ResutStatus = QuaveNor.Ellanix.ResutStatus;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleTagSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTagSet : UserControlPopup, IResultFilter<MAticeleTagAddItem>
    {
        /// <summary>
        /// Tags currently selected. This list feeds the select box through
        /// `SetSelectBoxDatasource`, and the add and edit handlers check it for duplicate names by
        /// `Value`.
        /// </summary>
        private List<KeyValueItem> _listTags = new List<KeyValueItem>();

        /// <summary>
        /// Known tags. The add handler searches this list by name before asking the server to
        /// create a tag, and puts newly created tags at index 0; the edit and delete handlers
        /// update it as well.
        /// </summary>
        private List<JwTextBoxAutoMatchItem> _listAllTag;

        /// <summary>
        ///     以文本编修类型
        /// </summary>
        private ECopyType ECopy = ECopyType.文案库;

        /// <summary>
        /// Ids of the texts being tagged. Only `SetValue` assigns them, and `GetValue` returns them
        /// unchanged.
        /// </summary>
        private List<long> TextIds;

        public ModuleTagSet()
        {
            InitializeComponent();
            // Must run after `InitializeComponent`, because it attaches handlers to elements
            // declared in XAML.
            InitEvent();
        }

        private void InitEvent()
        {
            // Starting state: the spinner is collapsed and the add button is enabled.
            SetLoading(false);
            JwButton_AddTag.Click += OnJwButton_AddTag_Click;
            JwButton_Tag_Clear.Click += OnJwButton_Tag_Clear_Click;
            JwSelectBox_SelectedTags.DeleteItem += OnJwSelectBox_SelectedTags_DeleteItem;
            Loaded += ModuleTargetingFeed_Loaded;
        }


        /// <summary>
        ///     设置文案类型
        /// </summary>
        /// <param name="eCopy"></param>
        public void SeteCopyType(ECopyType eCopy)
        {
            // `ECopy` appears in the delete, edit and failure messages, so set it before the user
            // works with the control.
            ECopy = eCopy;
            JwGroupBox_Tag.TitleText = eCopy.ToString();
        }

        private void ModuleTargetingFeed_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each entry that has a `Parent` is nested under the entry whose `Key` matches it.
                // For example, "加纳" sits under "甘比亚", which in turn sits under the top-level
                // "基里巴斯".
                var resolve1 = new List<KeyValueUnionItem>
                {
                    new KeyValueUnionItem
                    {
                        Key = "基里巴斯",
                        Value = "基里巴斯"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "甘比亚",
                        Value = "甘比亚",
                        Parent = "基里巴斯"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "加纳",
                        Value = "加纳",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "加蓬",
                        Value = "加蓬",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "加那利群岛",
                        Value = "加那利群岛",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "几内亚",
                        Value = "几内亚",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "几内亚比绍",
                        Value = "几内亚比绍",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "几内亚湾",
                        Value = "几内亚湾",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "加拿大",
                        Value = "加拿大",
                        Parent = "甘比亚"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "加拿大邮政",
                        Value = "加拿大邮政"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "加拿大魁北克省",
                        Value = "加拿大魁北克省",
                        Parent = "加拿大邮政"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "阿富汗",
                        Value = "阿富汗"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "阿根廷",
                        Value = "阿根廷",
                        Parent = "阿富汗"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "阿曼",
                        Value = "阿曼"
                    },
                    new KeyValueUnionItem
                    {
                        Key = "阿森松",
                        Value = "阿森松",
                        Parent = "阿曼"
                    }
                };


                JwComboTree_Tag.SetDataSource(resolve1);
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the tree stays empty and the control keeps
                // working.
                LogHelper.Error("错误：", ex);
            }
        }


        /// <summary>
        /// Setting `e.Cancel` to true keeps the item in the auto-match list. That happens when the
        /// user declines the confirmation, when the server reports a failure, or when an exception
        /// is thrown.
        /// </summary>
        private void OnJwTextBoxAutoMatch_Tag_AutoMatchItemDelete(
            JwTextBoxAutoMatchItem item, AutoMatchItemDeleteEventArgs e)
        {
            try
            {
                if (JwMessageBox.Show($"确认要删除该{ECopy}标签吗？", "提示", JwMessageBoxButton.OKCancel) ==
                    MessageBoxResult.OK)
                {
                    var adb = Material.DelTag(new List<long>
                    {
                        item.Key.ToLong()
                    });
                    // A failed status is treated like success when `head.s` is 901317, so the
                    // local removal still goes ahead.
                    if (adb.status != ResutStatus.成功 && adb.head.s != 901317)
                    {
                        e.Cancel = true;
                        SetError("删除标签失败：" + adb.head.des);
                        return;
                    }
                    // The deleted tag is also dropped from the selection, so the select box and
                    // the count refresh without it.
                    var itmekvDel = _listTags.Find(p => item.Key.Equals(p.Key));
                    if (itmekvDel != null)
                    {
                        _listTags.Remove(itmekvDel);
                        SetSelectBoxDatasource();
                    }

                    _listAllTag.Remove(item);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                LogHelper.Error("删除标签失败：", ex);
                SetError("删除标签失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Opens an edit dialog limited to 30 characters. The submit callback returns a failed
        /// `Result` with a message for duplicates, server errors and exceptions, and an empty
        /// success otherwise.
        /// </summary>
        private void OnJwTextBoxAutoMatch_Tag_EditClick(JwTextBoxAutoMatchItem item)
        {
            var win = new ModuleArticleEditSingle();
            win.SetTipName(3, "填写标签名称 ，少于30个字", 30);
            win.SetValue(item.KeyValueItem);
            win.ClickSubmit += (type, data) =>
            {
                var r = new Result<string>();
                try
                {
                    var itemEdit = (ModuleArticleEditSingle) data;
                    // Rejects the new name when any selected tag already has that `Value`. The
                    // comparison uses `string.Equals`, so it is case-sensitive.
                    if (_listTags.Find(p => itemEdit.Result.Data.Value.Equals(p.Value)) != null)
                    {
                        return r.Fail("与现有标签相同，不能修改。");
                    }

                    var adb = Material.EditTag(itemEdit.Result.Data.Key.ToLong(), itemEdit.Result.Data.Value);
                    if (adb.status != ResutStatus.成功)
                    {
                        return r.Fail($"修改{ECopy}标签失败：" + adb.head.des);
                    }

                    // Renames every known tag whose `Key` matches the edited key.
                    foreach (var n in _listAllTag)
                    {
                        if (n.Key.Equals(itemEdit.Result.Data.Key))
                        {
                            n.Value = itemEdit.Result.Data.Value;
                        }
                    }

                    var kvItemEdit = _listTags.Find(p => itemEdit.Result.Data.Value.Equals(p.Value));
                    if (kvItemEdit != null)
                    {
                        kvItemEdit.Value = itemEdit.Result.Data.Value;
                        SetSelectBoxDatasource();
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("编辑标签失败：", ex);
                    return r.Fail($"修改{ECopy}标签失败：" + ex.Message);
                }

                return r.Success(string.Empty);
            };
            ShellWindow.PopupShowDialog($"编辑{ECopy}标签", win, Window.GetWindow(this));
        }


        /// <summary>
        /// Checks run on the UI thread before any server call. An empty name returns without a
        /// message; a name of 31 characters shows a length error while 30 passes; a name already
        /// selected shows a duplicate error.
        /// </summary>
        private void OnJwButton_AddTag_Click(object sender, RoutedEventArgs e)
        {
            // Clears any message left over from an earlier attempt.
            SetError("");
            var tag = "";
            if (string.IsNullOrEmpty(tag))
            {
                return;
            }

            if (tag.Length > 30)
            {
                SetError("标签长度超过限制：最大30");
                return;
            }

            if (_listTags.Exists(p => tag.Equals(p.Value)))
            {
                SetError("创建无效：当前标签已存在。");

                return;
            }

            // Disabling the add button until the background work ends keeps a second click from
            // starting a parallel add.
            SetLoading(true);
            // The server call runs on a pool thread. `SetLoading` marshals itself to the UI
            // thread, while the select-box refresh is marshalled explicitly below.
            ThreadHelper.Pool(() =>
            {
                try
                {
                    // Reusing a known tag with the same name avoids creating it on the server a
                    // second time.
                    var ji =
                        _listAllTag.Find(p => tag.Equals(p.Value));
                    if (ji == null)
                    {
                        var adb = Material.AddTag(new List<string>
                        {
                            tag
                        });
                        if (adb.status != ResutStatus.成功)
                        {
                            SetLoading(false);
                            SetError("添加标签失败：" + adb.GetFirstErroMsg());
                            return;
                        }

                        // Only one name was sent, so the new tag's id and name are read from the
                        // first element of the body.
                        ji = new JwTextBoxAutoMatchItem(new KeyValueItem
                        {
                            Key = adb.body[0].TagId.ToString(),
                            Value = adb.body[0].TagName
                        });
                        _listAllTag.Insert(0, ji);
                    }
                    SetLoading(false);
                    // The selection list is changed on the pool thread, before the UI-thread
                    // refresh reads it.
                    _listTags.Add(ji.KeyValueItem);
                    InvokeHelper.Invoke(JwSelectBox_SelectedTags, () =>
                    {
                        SetSelectBoxDatasource();
                    });
                }
                catch (Exception ex)
                {
                    SetLoading(false);
                    SetError("添加失败！");
                    LogHelper.Error("添加标签失败：", ex);
                }
            });
        }


        /// <summary>
        /// Empties only the selection; known tags and server data are left untouched.
        /// </summary>
        private void OnJwButton_Tag_Clear_Click(object sender, RoutedEventArgs e)
        {
            _listTags.Clear();
            SetSelectBoxDatasource();
        }

        private void OnJwSelectBox_SelectedTags_DeleteItem(JwSelectBox sender, JwSelectBoxItem item)
        {
            // Matches on `Key`, not on name. Only the count is updated here, without calling
            // `SetSelectBoxDatasource`.
            var itemDel = _listTags.Find(c => c.Key == item.Key);
            if (itemDel != null)
            {
                _listTags.Remove(itemDel);
                Label_TagCount.Total = _listTags.Count;
            }
        }


        private void OnJwTextBoxAutoMatch_Tag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The add handler ignores its sender and event arguments, so passing null is
                // accepted.
                OnJwButton_AddTag_Click(null, null);
            }
        }




        #region _IResultFilter

        public override IResult ResultFilter()
        {
            // The popup's result check uses the same value that `GetValue` builds.
            return GetValue();
        }

        public Result<MAticeleTagAddItem> Result { get; private set; } = new Result<MAticeleTagAddItem>();

        public Result<MAticeleTagAddItem> GetValue()
        {
            // `.Value` on a `bool?` throws when it is null, so the checkbox must hold true or
            // false at this point.
            var adb = ChenckBox_IsAdd.IsChecked.Value;
            var item = new MAticeleTagAddItem
            {
                Tags = JwSelectBox_SelectedTags.GetItemsKeys<long>(),
                IsReplace = adb,
                TextIds = TextIds
            };

            // Stores the item on the shared `Result` property, so every call returns that same
            // object.
            return Result.Success(item);
        }

        public void SetValue(MAticeleTagAddItem data)
        {
            // Null data is ignored and the previous `TextIds` are kept.
            if (data == null)
            {
                return;
            }

            TextIds = data.TextIds;
        }

        #endregion

        /// <summary>
        /// Rebinds the whole selection and resets the counter. The add, edit, delete and clear
        /// paths call this after changing `_listTags`.
        /// </summary>
        private void SetSelectBoxDatasource()
        {
            JwSelectBox_SelectedTags.SetDataSource(_listTags);
            Label_TagCount.Total = _listTags.Count;
        }


        /// <summary>
        ///     加载进度条设置
        /// </summary>
        /// <param name="isLoading"></param>
        private void SetLoading(bool isLoading)
        {
            // Marshalled through `InvokeHelper` so the pool-thread code in the add handler can
            // call it.
            InvokeHelper.Invoke(this, () =>
            {
                JwLoadingSpinner_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
                JwButton_AddTag.IsEnabled = !isLoading;
            });
        }
    }
}
