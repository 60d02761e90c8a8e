/*
 * Drives a popup that creates or edits either a tag group or a tag, chosen by LabelGroup, with add
 * versus edit chosen by eOperationType. As the name is typed, one handler shows its byte count and
 * another queries the local database for a clashing name when adding, using lable_text's
 * visibility as the clash flag. The three scope check boxes keep at least one box checked, and the
 * colour combo box records the chosen colour string in colorTag. ResultFilter validates the form,
 * calls the add or edit service, re-reads the saved item, passes it to the matching
 * TagGroupAdd/TagGroupEdit or TagAdd/TagEdit call and returns it as a TagEditType in Result.Data.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using System.Security.RightsManagement;
using System.Windows;
using System.Windows.Controls;
using EllaNix = Prilarix.Data.V3.MainDatabase;

namespace Prilarix.Baidu.Feed.Client.Controls.Modules
{
    /// <summary>
    /// ModuleTagEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTagEdit : UserControlPopup
    {
        public event Action OpenRefreshEvent;

        public EGroupType eGroupType = EGroupType.account;

        /// <summary>
        /// Rebuilt from the check boxes on each group save in ResultFilter and left holding the
        /// scopes that were sent.
        /// </summary>
        public List<EGroupType> eGroups = new List<EGroupType>();

        /// <summary>
        /// Any value other than edit takes the add path, and only the add path runs the
        /// duplicate-name lookup; set it before filling the text box, since assigning Text raises
        /// TextChanged.
        /// </summary>
        public EOperationType eOperationType;

        /// <summary>
        /// Selects the group branch or the tag branch everywhere in this class; any other value
        /// makes ResultFilter fail with "操作错误".
        /// </summary>
        public ELabelGroup LabelGroup;

        /// <summary>
        /// Created once in the constructor; every path of ResultFilter returns this same instance.
        /// </summary>
        public Prilarix.Baidu.Feed.Client.Controls.Result<TagEditType> Result
        {
            get;
            private set;
        }

        /// <summary>
        /// Id of the group or tag being edited, read only on the edit paths of ResultFilter.
        /// </summary>
        public long tagId = 0;

        /// <summary>
        /// For tags this must be a TagEditType whose groupType is set, with tagType set only when
        /// adding a child under an existing tag; the add path writes the new tag back into this
        /// same object.
        /// </summary>
        public object tagData;

        public TagEditType tagEditType;

        /// <summary>
        /// Colour string taken from the selected combo item's Value and sent as TagColor on tag add
        /// and edit.
        /// </summary>
        public string colorTag;

        public ModuleTagEdit()
        {
            // Result is assigned before InitializeComponent, and InitPageHander runs after it
            // because it uses the named elements that InitializeComponent creates.
            Result = new Prilarix.Baidu.Feed.Client.Controls.Result<TagEditType>();
            InitializeComponent();
            InitPageHander();
        }

        private void InitPageHander()
        {
            this.JwCheckBox_Account.Click += JwCheckBox_Account_Click;
            this.JwCheckBox_Material.Click += JwCheckBox_Material_Click;
            this.JwCheckBox_SourceMaterial.Click += JwCheckBox_SourceMaterial_Click;
            this.JwTextBox_NameGroup.TextChanged += JwTextBox_NameGroup_TextChanged;
            // Both TextChanged handlers run, in the order attached: the counter first, then the
            // duplicate check.
            this.JwTextBox_NameGroup.TextChanged += JwTextBox_NameGroup_TextChanged_tag;
            // Setting IsChecked in code does not raise Click, so this default does not run the
            // scope rule and matches eGroupType's initial account value.
            this.JwCheckBox_Account.IsChecked = true;
        }

        private void JwTextBox_NameGroup_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Counts bytes in Encoding.Default, not characters, so the shown figure depends on
            // that encoding: "ab中" is 4 in a two-byte code page such as GBK and 5 in UTF-8;
            // ResultFilter's 50 limit uses the same measure.
            JwLabelCount_NameGroup_sum.Number  = System.Text.Encoding.Default.GetByteCount(this.JwTextBox_NameGroup.Text.Trim());
            System.Text.Encoding.Default.GetByteCount(this.JwTextBox_NameGroup.Text.Trim());
        }

        /// <summary>
        /// Fills the dialog for editing an existing group. The account box is cleared first so only
        /// the scopes listed in mGroupTypes end up checked. Unknown group types are ignored.
        /// </summary>
        // ModuleSetTags' form: the name alone, the scope boxes as they are.
        public void SetUpdateNameGroup(string name)
        {
            this.JwTextBox_NameGroup.Text = name;
        }

        public void SetUpdateNameGroup(string name, SDK.Ellanix.V4.MGroupType[] mGroupTypes)
        {
            // Assigning Text raises TextChanged, so with eOperationType not yet edit the duplicate
            // lookup would flag the group's own name.
            this.JwTextBox_NameGroup.Text = name;
            this.JwCheckBox_Account.IsChecked = false;
            // A null array throws here; an empty one leaves every box unchecked, since setting
            // IsChecked in code bypasses the Click handlers that keep one box checked.
            foreach (var mGroupType in mGroupTypes)
            {
                switch (mGroupType.GroupType)
                {
                    case EGroupType.account:
                        this.JwCheckBox_Account.IsChecked = true;
                        break;
                    case EGroupType.material:
                        this.JwCheckBox_Material.IsChecked = true;
                        break;
                    case EGroupType.sourceMaterial:
                        this.JwCheckBox_SourceMaterial.IsChecked = true;
                        break;
                }
            }
        }

        public void SetUpdateNameTag(TagType tagType, int idex)
        {
            this.JwTextBox_NameGroup.Text = tagType.TagName;
            // idex is one-based: idex 3 selects the third colour. colorTag is written only by
            // JwComboBox_Colour_SelectionChanged, which InitPageHander does not attach.
            this.JwComboBox_Colour.SelectedIndex = idex - 1;
        }

        public void SetColourItems(List<JwComboBoxItem> items)
        {
            this.JwComboBox_Colour.SetDataSource(items);
            // Selects the first colour as the default for a new tag.
            this.JwComboBox_Colour.SelectedIndex = 0;
        }

        // 选择颜色
        public void JwComboBox_Colour_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared, and the last colour is then kept.
            if (e.AddedItems.Count > 0) // 检查是否有选中项
            {
                var selectedItem = e.AddedItems[0] as JwComboBoxItem;
                if (selectedItem != null)
                {
                    var dt = selectedItem.Tag as KeyValueItem;
                    if (dt != null)
                    {
                        // Value must be a string ColorConverter accepts, such as "#FF0000" or a
                        // colour name; otherwise the conversion throws before colorTag is written.
                        this.clorBackground.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(dt.Value));
                        colorTag = dt.Value;
                    }
                }
            }
        }

        private void JwCheckBox_SourceMaterial_Click(object sender, RoutedEventArgs e)
        {
            // WPF toggles IsChecked before raising Click, so false here means the box was just
            // unchecked; if the other two are also unchecked it is checked again, so one scope
            // always stays checked through clicks. eGroupType is overwritten either way.
            if (this.JwCheckBox_SourceMaterial.IsChecked == false)
            {
                eGroupType = EGroupType.material;
                if (this.JwCheckBox_Account.IsChecked == false)
                {
                    if (this.JwCheckBox_Material.IsChecked == false)
                    {
                        this.JwCheckBox_SourceMaterial.IsChecked = true;
                    }
                }
            }
        }

        private void JwCheckBox_Material_Click(object sender, RoutedEventArgs e)
        {
            // Same at-least-one-checked rule as the source-material box, for the material box.
            if (this.JwCheckBox_Material.IsChecked == false)
            {
                eGroupType = EGroupType.sourceMaterial;
                if (this.JwCheckBox_Account.IsChecked == false)
                {
                    if (this.JwCheckBox_SourceMaterial.IsChecked == false)
                    {
                        this.JwCheckBox_Material.IsChecked = true;
                    }
                }
            }
        }

        private void JwCheckBox_Account_Click(object sender, RoutedEventArgs e)
        {
            // Same rule for the account box: unchecking it when neither other box is checked puts
            // its check back.
            if (this.JwCheckBox_Account.IsChecked == false)
            {
                eGroupType = EGroupType.account;
                if (this.JwCheckBox_Material.IsChecked == false)
                {
                    if (this.JwCheckBox_SourceMaterial.IsChecked == false)
                    {
                        this.JwCheckBox_Account.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks for a duplicate name against the database, looking for a group name or a tag name
        /// depending on LabelGroup. Only when adding: an edit opens with the item's own name.
        /// </summary>
        private void JwTextBox_NameGroup_TextChanged_tag(object sender, TextChangedEventArgs e)
        {
            // Nothing runs when the trimmed text is empty, and lable_text then keeps whatever the
            // last lookup set.
            if (this.eOperationType != EOperationType.edit && !string.IsNullOrWhiteSpace(this.JwTextBox_NameGroup.Text.Trim()))
            {
                if (LabelGroup == ELabelGroup.labGroup)
                {
                    CheckLabelGroup();
                }
                else if (LabelGroup == ELabelGroup.labName)
                {
                    CheckTagName();
                }
            }
        }

        private void CheckLabelGroup()
        {
            // Matches the trimmed name exactly against every group name; any returned row means
            // the name is taken.
            var command = EllaNix.TagGroup.Select(EllaNix.TagGroup.TagGroupName, EllaNix.TagGroup.TagGroupId);
            command.WhereBuilder = EllaNix.TagGroup.TagGroupName == this.JwTextBox_NameGroup.Text.Trim();
            if (command.ExecuteDataReader(EllaNix.GetDBIndex()).Read().Any())
            {
                lable_text.Visibility = Visibility.Visible;
                lable_text.Content = $@"标签名已存在";
            }
            else
            {
                lable_text.Visibility = Visibility.Hidden;
            }
        }
        private void CheckTagName()
        {
           // Throws if tagData is not a TagEditType, so tagData must be set before the user types
           // a tag name.
           var tagData_t = this.tagData as TagEditType;
            var command = EllaNix.Tag.Select(EllaNix.Tag.TagName, EllaNix.Tag.TagId, EllaNix.Tag.TagGroupId, EllaNix.Tag.TagColor);
            command.WhereBuilder = EllaNix.Tag.TagName == this.JwTextBox_NameGroup.Text.Trim();
            // Names are compared only among siblings: with no parent tag the ParentId condition
            // compares against the group id, otherwise against the parent tag's id.
            if (tagData_t.tagType == null)
            {
                command.WhereBuilder.And(EllaNix.Tag.ParentId == tagData_t.groupType.TagGroupId);
            }
            else
            {
                command.WhereBuilder.And(EllaNix.Tag.ParentId == tagData_t.tagType.TagId);
            }

            // Shows the clash message when a row comes back, and hides it again when none does, so
            // a later edit of the text can clear the flag.
            if (command.ExecuteDataReader(EllaNix.GetDBIndex()).Read().Any())
            {
                lable_text.Visibility = Visibility.Visible;
                lable_text.Content = $@"标签已存在";
            }
            else
            {
                lable_text.Visibility = Visibility.Hidden;
            }
        }

        public override IResult ResultFilter()
        {
            if (this.LabelGroup == ELabelGroup.labGroup)
            {
                // The check runs on trimmed text, so a name of spaces only counts as empty.
                if (string.IsNullOrWhiteSpace(this.JwTextBox_NameGroup.Text.Trim()))
                {
                    return this.Result.Fail(@"标签组名称不能为空");
                }

                if (System.Text.Encoding.Default.GetByteCount(this.JwTextBox_NameGroup.Text.Trim()) > 50)
                {
                    return this.Result.Fail(@"标签组名称不能超过50个字符");
                }

                // Cleared first so that saving again after a failed attempt does not append the
                // scopes a second time.
                eGroups.Clear();

                if (this.eOperationType == EOperationType.edit)
                {
                    if (this.JwCheckBox_Account.IsChecked == true)
                    {
                        eGroups.Add(EGroupType.account);
                    }

                    if (this.JwCheckBox_Material.IsChecked == true)
                    {
                        eGroups.Add(EGroupType.material);
                    }

                    if (this.JwCheckBox_SourceMaterial.IsChecked == true)
                    {
                        eGroups.Add(EGroupType.sourceMaterial);
                    }

                    // Status 0 is success; any other status returns the service's Header.Msg as
                    // the failure text.
                    var result = TagGroup.EditTagGroup(this.tagId, this.JwTextBox_NameGroup.Text.Trim(), eGroups.ToArray());
                    if (result.Status == 0)
                    {
                        // The group is re-read by id so that TagGroupEdit and Result.Data get the
                        // stored copy; dt may be null, and is then returned as the groupType.
                        var dt = TagGroup.GetTagGroup(this.tagId.ToLong());
                        if (dt != null)
                        {
                            TagGroup.TagGroupEdit(new[] { dt });
                        }

                        this.Result.State = ResultState.Success;
                        TagEditType tagEditType = new TagEditType();
                        tagEditType.groupType = new TagGroupType();
                        tagEditType.groupType = dt;
                        tagEditType.eLabelGroup = this.LabelGroup;
                        this.Result.Data = tagEditType;
                        return this.Result;
                    }
                    else
                    {
                        return this.Result.Fail(result.Header.Msg);
                    }
                }
                else
                {
                    // The edit path skips this check because the lookup never runs in edit mode;
                    // here it relies on the result of the last text change.
                    if (lable_text.Visibility == Visibility.Visible)
                    {
                        return this.Result.Fail(@"标签组名称已存在");
                    }

                    if (this.JwCheckBox_Account.IsChecked == true)
                    {
                        eGroups.Add(EGroupType.account);
                    }

                    if (this.JwCheckBox_Material.IsChecked == true)
                    {
                        eGroups.Add(EGroupType.material);
                    }

                    if (this.JwCheckBox_SourceMaterial.IsChecked == true)
                    {
                        eGroups.Add(EGroupType.sourceMaterial);
                    }

                    // The new group's id comes back in result.Data and is used to fetch the stored
                    // record.
                    var result = TagGroup.AddTagGroup(this.JwTextBox_NameGroup.Text.Trim(), eGroups.ToArray());
                    if (result.Status == 0)
                    {
                        var dt = TagGroup.GetTagGroup(result.Data.TagGroupId.ToLong());
                        if (dt != null)
                        {
                            // The fetched GroupTypes are replaced by the scopes chosen here, each
                            // given its display name: account "账户", material "明星素材",
                            // sourceMaterial "素材来源", anything else "其他".
                            dt.GroupTypes = eGroups.Select(d => new MGroupType()
                            {
                                GroupType = d,
                                TypeName = d == EGroupType.account ? @"账户" : d == EGroupType.material ? @"明星素材" : d == EGroupType.sourceMaterial ? @"素材来源" : @"其他",
                            }).ToArray();
                            TagGroup.TagGroupAdd(new[] { dt });
                        }

                        this.Result.State = ResultState.Success;
                        TagEditType tagEditType = new TagEditType();
                        tagEditType.groupType = new TagGroupType();
                        tagEditType.groupType = dt;
                        tagEditType.eLabelGroup = this.LabelGroup;
                        this.Result.Data = tagEditType;
                        return this.Result;
                    }
                    else
                    {
                        return this.Result.Fail(result.Header.Msg);
                    }
                }
            }
            else if (this.LabelGroup == ELabelGroup.labName)
            {
                if (string.IsNullOrWhiteSpace(this.JwTextBox_NameGroup.Text.Trim()))
                {
                    return this.Result.Fail(@"标签名称不能为空");
                }

                if (System.Text.Encoding.Default.GetByteCount(this.JwTextBox_NameGroup.Text.Trim()) > 50)
                {
                    return this.Result.Fail(@"标签名称不能超过50个字符");
                }

                if (this.eOperationType == EOperationType.edit)
                {
                    // Only colour and name are sent, so an edit leaves the tag's group and parent
                    // as they are.
                    var result = SDK.Ellanix.V4.Tag.EditTag(new Tag.PatchModel()
                    {
                        TagColor = this.colorTag,
                        TagId = this.tagId,
                        TagName = this.JwTextBox_NameGroup.Text.Trim(),
                    });
                    if (result.Status == 0)
                    {
                        // The tag is re-read so TagEdit and Result.Data hold the stored copy;
                        // TagEdit is skipped when the read returns no data.
                        var dt = SDK.Ellanix.V4.Tag.GetTag(tagId);
                        if (dt.Data != null)
                        {
                            SDK.Ellanix.V4.Tag.TagEdit(new[] { dt.Data });
                        }

                        this.Result.State = ResultState.Success;
                        TagEditType tagEditType = new TagEditType();
                        tagEditType.tagType = new TagType();
                        tagEditType.tagType = dt.Data;
                        tagEditType.eLabelGroup = this.LabelGroup;
                        this.Result.Data = tagEditType;
                        return this.Result;
                    }
                    else
                    {
                        return this.Result.Fail(result.Header.Msg);
                    }
                }
                else
                {
                    if (lable_text.Visibility == Visibility.Visible)
                    {
                        return this.Result.Fail(@"标签名称已存在");
                    }

                    var postMode = new Tag.PostModel();
                    var tagData_t = this.tagData as TagEditType;
                    // ParentId is set only when tagData names a parent tag; otherwise the new tag
                    // is placed directly under the group.
                    if (tagData_t.tagType != null)
                    {
                        postMode.ParentId = tagData_t.tagType.TagId;
                    }
                    postMode.TagColor = colorTag;
                    // Throws if tagData has no groupType, because every new tag needs a group id.
                    postMode.TagGroupId = tagData_t.groupType.TagGroupId;
                    postMode.TagName = this.JwTextBox_NameGroup.Text.Trim();
                    var result = SDK.Ellanix.V4.Tag.AddTag(postMode);
                    if (result.Status == 0)
                    {
                        var dt = SDK.Ellanix.V4.Tag.GetTag(result.Data.TagId.ToLong());
                        if (dt != null)
                        {
                            SDK.Ellanix.V4.Tag.TagAdd(new[] { dt.Data });
                        }

                        this.Result.State = ResultState.Success;
                        // Result.Data is the caller's own tagData object, now holding the new tag
                        // in tagType.
                        tagData_t.tagType = new TagType();
                        tagData_t.tagType = dt.Data;
                        tagData_t.eLabelGroup = this.LabelGroup;
                        this.Result.Data = tagData_t;
                        return this.Result;
                    }
                    else
                    {
                        return this.Result.Fail(result.Header.Msg);
                    }
                }
            }
            else
            {
                return  this.Result.Fail(@"操作错误");
            }
        }
    }
}
