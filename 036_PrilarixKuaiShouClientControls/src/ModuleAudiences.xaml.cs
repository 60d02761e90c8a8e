/*
 * Lets the user choose audience targeting for one account in one of three modes: unrestricted, an
 * include/exclude pair of lists, or platform paid audiences. Each add button opens an Audiences
 * dialog, merges the picked entries by id into one of three KeyValueItem lists, and rebinds the
 * matching select box. Delete events from the boxes remove entries from the same lists. GetValue,
 * which ResultFilter also returns, turns the chosen mode and the box items into a
 * TargetAudiencesData whose unused arrays stay empty. SetValue clears all lists and rebuilds them
 * from saved ids, looking up names in the account's database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
// The account's database (accId.GetDBIndex()) and the Unix time converter of the Baidu feed client.
using Prilarix.KuaiShou.Helper;
using TimeStrampConverter = Prilarix.Baidu.Feed.Common.TimeStrampConverter;
using QuaveNor.Feed.Kuaishou;
#pragma warning disable CS0436
#pragma warning disable CS0618
#pragma warning disable CS0619
#pragma warning disable CS1574
namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleAudiences.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAudiences : UserControlPopup, IResultFilter<TargetAudiencesData>
    {
        #region // Fields –––––––––––––––––––––––––––––––––––––

        /// <summary>
        /// Only read by GetValue, through IsAutoTarget: when true, the include/exclude mode may
        /// succeed with both lists empty.
        /// </summary>
        bool _isAutoTarget;
        /// <summary>
        /// Account whose database is read and whose id is passed to every Audiences dialog;
        /// replaced on each target condition change.
        /// </summary>
        long _accId;
        /// <summary>
        /// Each of these three lists keys its items by the audience id as text. The add handlers
        /// skip ids already present, and the delete handlers remove by that key.
        /// </summary>
        List<KeyValueItem> _includeAudience;
        List<KeyValueItem> _excludeAudience;
        List<KeyValueItem> _platformPaidAudience;

        /// <summary>
        /// Scratch array, reset to null at the start of each add handler and filled from whichever
        /// list that handler passes to the dialog.
        /// </summary>
        long[] _paidPopulation;
        /// <summary>
        /// Created once and exposed through Result; GetValue builds its own return value and does
        /// not write into this instance.
        /// </summary>
        readonly Result<TargetAudiencesData> _result;
        #endregion

        #region // Properties –––––––––––––––––––––––––––––––––



        /// <summary>
        /// Set by the host before GetValue is called so an empty include/exclude selection is
        /// accepted.
        /// </summary>
        public bool IsAutoTarget { get => _isAutoTarget; set => _isAutoTarget = value; }

        #endregion
        #region // Constructors –––––––––––––––––––––––––––––––




        /// <summary>
        /// Chains to the parameterless constructor first, so the lists and event wiring exist
        /// before the account id is stored.
        /// </summary>
        public ModuleAudiences(long aAccId) : this()
        {
            _accId = aAccId;
        }

        public ModuleAudiences()
        {
            // The lists are created before InitializeComponent, and the handlers are attached
            // after it, once the named controls exist.
            _includeAudience = new List<KeyValueItem>();
            _excludeAudience = new List<KeyValueItem>();
            _platformPaidAudience = new List<KeyValueItem>();
            _result = new Result<TargetAudiencesData>();
            InitializeComponent();
            //选择的子账户
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChanged;

            // Starts in the unrestricted layout: the audience panel is hidden until the mode
            // selector picks a non-zero key.
            StackPanel_Audiences.Visibility = Visibility.Collapsed;

            JwSelectBox_Paid.Visibility = Visibility.Collapsed;

            //选项类型切换
            JwGroupBox_Audiences.SelectionChanged += JwGroupBox_Audiences_SelectionChanged;

            //包含人群
            JwSelectBox_Include.DeleteItem += JwSelectBox_Include_DeleteItem;
            JwButton_Include_Add.Click += JwButton_Include_AudienceAdd_Click;

            //排除人群
            JwSelectBox_Exclude.DeleteItem += JwSelectBox_Exclude_DeleteItem;
            JwButton_Exclude_Add.Click += JwButton_Exclude_AudienceAdd_Click;

            //平台人群
            JwSelectBox_Paid.DeleteItem += JwSelectBox_Paid_DeleteItem;
            JwButton_Paid_Add.Click += JwButton_Paid_Add_Click;
        }

        /// <summary>
        /// Only the account id is kept; plan type, scope, platform, speed and action type are
        /// ignored here.
        /// </summary>
        private void TargetEvent_ConditionChanged(long aAccId, QuaveNor.Feed.Kuaishou.EPlanType aPlanType, QuaveNor.Feed.Kuaishou.EScope aScope, QuaveNor.Feed.Kuaishou.EPlatType aPlatType, QuaveNor.Feed.Kuaishou.ESpeed aSpeed, QuaveNor.Feed.Kuaishou.EOcpxActionType aActionType)
        {
            _accId = aAccId;
        }


        private void JwButton_Paid_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared so a dialog opened with nothing selected gets null rather than ids left
                // over from another list.
                _paidPopulation = null;
                int? thirdPlatformCode = null;
                // With existing platform entries, their keys are parsed to longs. The
                // third-platform code is taken from the first entry's Tag when that Tag is a
                // GridAudienceItem; otherwise it stays null.
                if (_platformPaidAudience.Count > 0)
                {
                    //已选择的平台人群集合
                    _paidPopulation = Array.ConvertAll(_platformPaidAudience.Select(p => p.Key).ToArray<string>(), s => long.Parse(s));

                    var audienceTag = _platformPaidAudience[0].Tag as GridAudienceItem;
                    thirdPlatformCode = audienceTag?.ThirdPlatformCode;
                }

                // The true flag is passed only from this handler; the include and exclude handlers
                // pass false.
                var _popup = new Audiences(_accId, _paidPopulation, true, thirdPlatformCode);
                // Entries are merged only when the modal dialog reports true; on any other outcome
                // the list is unchanged.
                if (ShellWindow.PopupShowDialog("定向包", _popup, Window.GetWindow(this)))
                {
                    //添加
                    foreach (var item in _popup.Result.Data)
                    {
                        // Skips ids already in the list, so picking the same audience twice leaves
                        // a single entry.
                        if (_platformPaidAudience.Find(c => c.Key == item.AudienceId.ToString()) is null)
                        {
                            _platformPaidAudience.Add(new KeyValueItem() { Key = item.AudienceId.ToString(), Value = item.AudienceName, Tag = item });
                        }
                    }

                    // The box is rebound with the whole list, not just the new items.
                    JwSelectBox_Paid.SetDataSource(_platformPaidAudience);
                }
            }
            catch (Exception ex)
            {
                UI.Error("点击添加定向包", ex);
            }
        }

        private void JwButton_Exclude_AudienceAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _paidPopulation = null;
                // The exclude dialog receives the currently included ids, the reverse of the
                // include handler below.
                if (_includeAudience.Count > 0)
                {
                    //已选择的包含人群集合
                    _paidPopulation = Array.ConvertAll(_includeAudience.Select(p => p.Key).ToArray<string>(), s => long.Parse(s));
                }

                var _popup = new Audiences(_accId, _paidPopulation, false);
                if (ShellWindow.PopupShowDialog("定向包", _popup, Window.GetWindow(this)))
                {
                    //添加
                    foreach (var item in _popup.Result.Data)
                    {
                        if (_excludeAudience.Find(c => c.Key == item.AudienceId.ToString()) is null)
                        {
                            _excludeAudience.Add(new KeyValueItem() { Key = item.AudienceId.ToString(), Value = item.AudienceName, Tag = item });
                        }
                    }

                    JwSelectBox_Exclude.SetDataSource(_excludeAudience);
                }
            }
            catch (Exception ex)
            {
                UI.Error("点击添加定向包", ex);
            }
        }

        private void JwButton_Include_AudienceAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _paidPopulation = null;
                // The include dialog receives the currently excluded ids.
                if (_excludeAudience.Count > 0)
                {
                    //已选择的排除人群集合
                    _paidPopulation = Array.ConvertAll(_excludeAudience.Select(p => p.Key).ToArray<string>(), s => long.Parse(s));
                }

                var _popup = new Audiences(_accId, _paidPopulation, false);
                if (ShellWindow.PopupShowDialog("定向包", _popup, Window.GetWindow(this)))
                {
                    //添加
                    foreach (var item in _popup.Result.Data)
                    {
                        if (_includeAudience.Find(c => c.Key == item.AudienceId.ToString()) is null)
                        {
                            _includeAudience.Add(new KeyValueItem() { Key = item.AudienceId.ToString(), Value = item.AudienceName, Tag = item });
                        }
                    }

                    JwSelectBox_Include.SetDataSource(_includeAudience);
                }
            }
            catch (Exception ex)
            {
                UI.Error("点击添加定向包", ex);
            }
        }

        private void JwSelectBox_Paid_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Removes the first list entry with the deleted box item's key; an unknown key leaves
            // the list unchanged.
            var _paid = _platformPaidAudience.Find(c => c.Key == arg2.Key);
            if (_paid is { })
            {
                _platformPaidAudience.Remove(_paid);
            }
        }

        private void JwSelectBox_Exclude_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            var _exclude = _excludeAudience.Find(c => c.Key == arg2.Key);
            if (_exclude is { })
            {
                _excludeAudience.Remove(_exclude);
            }
        }

        private void JwSelectBox_Include_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            var _include = _includeAudience.Find(c => c.Key == arg2.Key);
            if (_include is { })
            {
                _includeAudience.Remove(_include);
            }
        }

        private void JwGroupBox_Audiences_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

            // Key 0 hides the whole panel. Key 2 shows only the platform box. Any other non-zero
            // key shows the include and exclude boxes.
            var key = JwGroupBox_Audiences.GetSelectedKey<int>();
            if (key == 0)
            {
                StackPanel_Audiences.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Audiences.Visibility = Visibility.Visible;
                if (key == 2) //选择平台人群
                {
                    JwSelectBox_Include.Visibility = Visibility.Collapsed;
                    JwSelectBox_Exclude.Visibility = Visibility.Collapsed;
                    JwSelectBox_Paid.Visibility = Visibility.Visible;
                }
                else
                {
                    JwSelectBox_Include.Visibility = Visibility.Visible;
                    JwSelectBox_Exclude.Visibility = Visibility.Visible;
                    JwSelectBox_Paid.Visibility = Visibility.Collapsed;
                }
            }
        }

        #endregion
        #region // Methods –––––––––––––––––––––––––––––––––––––
        /// <summary>
        /// 获取已添加人群
        /// </summary>
        /// <returns></returns>
        List<GridAudienceItem> GetAddedAudiences()
        {
            // Builds display rows for every row the select returns, used by SetValue to turn saved
            // ids into names.
            var list = new List<GridAudienceItem>();
            var _columns = new SqlColumn[]
            {
                    MaterialPopulation.OrientationId,
                    MaterialPopulation.PopulationType,
                    MaterialPopulation.OrientationName,
                    MaterialPopulation.CreateTime
            };
            // Read from the database chosen by the account id, so the result depends on _accId at
            // call time.
            var _reader = MaterialPopulation.Select(_columns).ExecuteDataReader(_accId.GetDBIndex()).Read();
            foreach (var item in _reader)
            {
                var i = new GridAudienceItem()
                {
                    AudienceId = (long)item[MaterialPopulation.OrientationId],
                };
                // The stored numeric type is cast to EPopulationType, and its description text
                // becomes the shown type. The direct casts throw if a column holds another type.
                int _type = (int)item[MaterialPopulation.PopulationType];
                i.AudienceType = ((EPopulationType)_type).ToDesc();
                i.AudienceName = (string)item[MaterialPopulation.OrientationName];
                // CreateTime is stored as text: it is parsed to a number, converted as a Unix
                // timestamp, and formatted to second precision.
                i.CreateTime = TimeStrampConverter.UnixTimeStampToDateTime(((string)item[MaterialPopulation.CreateTime]).ToDouble()).ToString("yyyy-MM-dd HH:mm:ss");

                list.Add(i);
            }

            return list;
        }

        #endregion

        #region //****** 对外公开 ******************************************
        /// <summary>
        /// 筛选结果
        /// </summary>
        public Result<TargetAudiencesData> Result { get => _result; }
        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<TargetAudiencesData> GetValue()
        {
            // All three arrays start empty, so callers never see null arrays, whichever mode is
            // chosen.
            var _clone = new TargetAudiencesData();
            _clone.Population = new long[] { };
            _clone.ExcludePopulation = new long[] { };
            _clone.PaidPopulation = new long[] { };
            List<long> _ids = new List<long>();

            var _val = JwGroupBox_Audiences.GetSelectedKey<int>();
            // Unrestricted mode succeeds at once with all arrays empty.
            if (_val == 0) //不限
            {
                return Result.Success(_clone);
            }
            else if (_val == 1) // 包含、排除--限定人群
            {
                // Ids come from the box items, which the delete handlers keep in step with the
                // lists.
                foreach (var _item in JwSelectBox_Include.GetItems())
                {
                    _ids.Add(_item.Key.ToLong());
                }
                // _ids is cleared after use so the exclude loop below starts empty. When the count
                // is zero it is already empty.
                if (_ids.Count > 0)
                {
                    _clone.Population = _ids.ToArray();
                    _ids.Clear();
                }


                foreach (var _item in JwSelectBox_Exclude.GetItems())
                {
                    _ids.Add(_item.Key.ToLong());
                }
                if (_ids.Count > 0)
                {
                    _clone.ExcludePopulation = _ids.ToArray();
                    _ids.Clear();
                }

                // Example: neither list has items and IsAutoTarget is false, so the call fails;
                // with IsAutoTarget true it succeeds with both arrays empty.
                if (!IsAutoTarget && _clone.Population.Length == 0 && _clone.ExcludePopulation.Length == 0)
                {
                    return Result.Fail("请添加需要包含或排除的人群");
                }

            }
            else //平台人群
            {
                // Any key other than 0 or 1 reaches this branch, and an empty platform box is a
                // failure regardless of IsAutoTarget.
                foreach (var _item in JwSelectBox_Paid.GetItems())
                {
                    _ids.Add(_item.Key.ToLong());
                }
                if (_ids.Count > 0)
                {
                    _clone.PaidPopulation = _ids.ToArray();
                }
                else
                {
                    return Result.Fail("请添加平台人群");
                }
            }

            return Result.Success(_clone);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(TargetAudiencesData data)
        {

            // Every call starts from the unrestricted mode with all three boxes emptied. Null
            // data, or data whose arrays are all null or empty, leaves it that way.
            _includeAudience.Clear();
            _excludeAudience.Clear();
            _platformPaidAudience.Clear();
            JwSelectBox_Include.SetDataSource(_includeAudience);
            JwSelectBox_Exclude.SetDataSource(_excludeAudience);
            JwSelectBox_Paid.SetDataSource(_platformPaidAudience);

            JwGroupBox_Audiences.SetSelectedByKey(0);

            if (data is not null)
            {
                if ((data.Population is { } && data.Population.Length > 0) ||
                (data.ExcludePopulation is { } && data.ExcludePopulation.Length > 0) ||
                (data.PaidPopulation is { } && data.PaidPopulation.Length > 0))
                {

                    // The database is queried only when at least one array has ids.
                    var _audiences = GetAddedAudiences();

                    //平台人群保存编码
                    if (data.PaidPopulation is { } && data.PaidPopulation.Length > 0)
                    {
                        foreach (var item in data.PaidPopulation)
                        {
                            _platformPaidAudience.Add(CreateKeyValue(_audiences, item));
                        }
                        JwSelectBox_Paid.SetDataSource(_platformPaidAudience);
                        JwGroupBox_Audiences.SetSelectedByKey(2);
                        return;
                    }

                    //包含人群保存编码
                    if (data.Population is { } && data.Population.Length > 0)
                    {
                        // Ids are added as given, so duplicates in the saved data stay duplicates;
                        // the duplicate check exists only in the add handlers.
                        foreach (var item in data.Population)
                        {
                            _includeAudience.Add(CreateKeyValue(_audiences, item));
                        }
                        JwSelectBox_Include.SetDataSource(_includeAudience);
                    }

                    //排除人群保存编码
                    if (data.ExcludePopulation is { } && data.ExcludePopulation.Length > 0)
                    {
                        foreach (var item in data.ExcludePopulation)
                        {
                            _excludeAudience.Add(CreateKeyValue(_audiences, item));
                        }
                        JwSelectBox_Exclude.SetDataSource(_excludeAudience);
                    }
                    // Mode 1 is selected whenever include or exclude ids were present and no
                    // platform ids were.
                    JwGroupBox_Audiences.SetSelectedByKey(1);
                }
            }
        }

        /// <summary>
        /// Returns the same result as GetValue, so validation failures reach the caller of the
        /// filter.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        /// <summary>
        /// Example: for id 12345 with no matching database row, Key and Value are both "12345".
        /// With a match, Value is that row's AudienceName. Tag holds the raw long id.
        /// </summary>
        KeyValueItem CreateKeyValue(List<GridAudienceItem> audiences, long item)
        {
            KeyValueItem keyValueItem = new KeyValueItem();
            keyValueItem.Key = item.ToString();
            keyValueItem.Tag = item;
            var _audienceItem = audiences.Find(c => c.AudienceId == item);
            if (_audienceItem is { })
            {
                keyValueItem.Value = _audienceItem.AudienceName;
            }
            else
            {
                keyValueItem.Value = keyValueItem.Key;
            }

            return keyValueItem;
        }
        #endregion
    }
}
