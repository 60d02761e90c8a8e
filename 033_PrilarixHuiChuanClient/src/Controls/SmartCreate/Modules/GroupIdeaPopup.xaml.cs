/*
 * A popup that lets the user choose which idea groups to distribute ideas into, and how to split
 * them. The caller seeds the group names, idea count and numbering counter through SetGroupNames.
 * It should do so before Loaded fires, because that event fills the combo box from the stored
 * names. The user can add numbered groups, select them all and pick a distribution type. GetValue
 * (via ResultFilter) checks the choices and packs them into a DistributionIdea.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    public partial class GroupIdeaPopup : UserControlPopup, IResultFilter<DistributionIdea>
    {
        /// <summary>
        /// Backing list for the combo box items, with each name used as both key and value.
        /// </summary>
        List<string> _allIdeaGroupName = new List<string>();
        /// <summary>
        /// Counter for numbering new groups, returned as MaxIndex so the caller can continue the
        /// sequence next time.
        /// </summary>
        int _ideaFlagIndex;
        /// <summary>
        /// Number of ideas available. Average distribution needs at least this many to cover the
        /// selected groups.
        /// </summary>
        int _ideaCount;
        public GroupIdeaPopup()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            this.JwButton_SelectedAll.Click += new RoutedEventHandler(JwButton_SelectedAll_Click);
            this.JwButton_Create.Click += new RoutedEventHandler(JwButton_Create_Click);
            this.Loaded += new RoutedEventHandler(GroupIdeaPopup_Loaded);
        }

        void GroupIdeaPopup_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                LoadIdeaGroup();
            }
            catch (Exception exce)
            {
                log4net.LogHelper.WSLogger.Error($"{Tips.加载创意组失败_183390}", exce);
            }
        }

        private void LoadIdeaGroup()
        {
            try
            {
                // An empty list leaves the combo box data source as it was.
                if (_allIdeaGroupName.Count == 0)
                {
                    return;
                }
                List<KeyValueItem> items = new List<KeyValueItem>();
                foreach (var name in _allIdeaGroupName)
                {
                    items.Add(new KeyValueItem() { Key = name, Value = name });
                }
                this.JwComboBox_IdeaGroup.SetDataSource(items);
            }
            catch (Exception exce)
            {
                log4net.LogHelper.WSLogger.Error($"{Tips.加载创意组失败_183436}", exce);
            }
        }

        void JwButton_Create_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Incremented before formatting, so if aIndex was 3 the new group gets number 4.
                _ideaFlagIndex++;
                string ideaName = string.Format(Tips.新建创意组_178386, _ideaFlagIndex);
                _allIdeaGroupName.Add(ideaName);
                // The selection is read before reloading and reapplied after, so the user's picks
                // carry over when the data source is reset.
                List<string> alreadySelectedNames = this.JwComboBox_IdeaGroup.GetSelectedKeys();
                LoadIdeaGroup();
                if (alreadySelectedNames != null && alreadySelectedNames.Count > 0)
                {
                    this.JwComboBox_IdeaGroup.SetSelectedByKey(alreadySelectedNames.ToArray());
                }
            }
            catch (Exception exce)
            {
                log4net.LogHelper.WSLogger.Error($"{Tips.创建创意组异常_183482}", exce);
            }
        }

        void JwButton_SelectedAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selects every known name, including groups created in this popup.
                this.JwComboBox_IdeaGroup.SetSelectedByKey(this._allIdeaGroupName?.ToArray());
            }
            catch (Exception exce)
            {
                log4net.LogHelper.WSLogger.Error($"{Tips.全选创意组异常_183528}", exce);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<DistributionIdea> Result { get; private set; } = new Result<DistributionIdea>();

        public Result<DistributionIdea> GetValue()
        {
            try
            {
                DistributionIdea idea = new DistributionIdea();
                idea.MaxIndex = _ideaFlagIndex;
                // The group box key is an int that is cast straight to DistributionTypes.
                idea.Type = (DistributionTypes)this.JwGroupBox_Type.GetSelectedKey<int>();
                idea.GroupNames = this.JwComboBox_IdeaGroup.GetSelectedKeys();
                // This assigns the same list instance rather than a copy, so later changes to the
                // popup's list show up in the result.
                idea.AllGroupNames = this._allIdeaGroupName;
                if (idea.GroupNames == null || idea.GroupNames.Count == 0)
                {
                    return Result.Fail($"{Tips.请选择创意组_183584}");
                }
                if (idea.Type == DistributionTypes.Average)
                {
                    // For example, 2 ideas with 3 selected groups fails, while 3 ideas with 3
                    // groups passes.
                    if (_ideaCount < idea.GroupNames.Count)
                    {
                        return Result.Fail($"{Tips.平均分配_183608}");
                    }
                }
                return Result.Success(idea);
            }
            catch (Exception exce)
            {
                log4net.LogHelper.WSLogger.Error($"", exce);
                return Result.Fail(exce.Message);
            }
        }

        public void SetValue(DistributionIdea data)
        {
        }

        //获取创意组
        //aIndex:已创建的创意组记数器,用于后面创意组的序号的生成
        public void SetGroupNames(List<string> names, int aIdeaCount, int aIndex)
        {
            try
            {
                // The counter is set even when names is empty. In that case _ideaCount and the
                // existing names are left unchanged.
                _ideaFlagIndex = aIndex;
                if (names == null || names.Count == 0)
                {
                    return;
                }
                _ideaCount = aIdeaCount;
                // Replaces any earlier names rather than merging with them.
                _allIdeaGroupName.Clear();
                _allIdeaGroupName.AddRange(names);
            }
            catch (Exception exce)
            {
                log4net.LogHelper.WSLogger.Error($"{Tips.获取创意组数据失败_183650}", exce);
            }
        }
    }
    /// <summary>
    /// Result of the popup: the chosen groups, the full group list, the split type and the last
    /// group number used.
    /// </summary>
    public class DistributionIdea
    {
        public int MaxIndex { get; set; }
        public List<string> GroupNames { get; set; }
        public List<string> AllGroupNames { get; set; }
        public DistributionTypes Type { get; set; }
    }
}
