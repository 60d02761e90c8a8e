/*
 * Lets the user pick one audience targeting package for an account and pairs it with a conversion
 * filter setting. The account ID, optimization target and objective type come from the
 * constructor, SetAccountID or TargetEvent.ConditionChangedEvent, and are later passed to the
 * picker popup and used to filter the package query. The add button opens a TargetPackage popup,
 * and a confirmed pick replaces the contents of idtCurrent, which feeds the select box. SetValue
 * restores a saved package ID and looks up its name in the database. ResultFilter goes through
 * GetValue, which reads the first item in the box and the ConvertFilter control and returns a
 * TargetPackageModel or a failure message.
 */
using System;
using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using System.Windows.Controls;
using QuaveNor.Feed.Lanmenia;
using System.Linq;

using RES = Prilarix.HuiChuan.Client.Resource.TargetPackageRes;
namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 目标人群包套餐
    /// </summary>
    public partial class ModuleTargetPackage : UserControlPopup
    {
        #region 字段
        long _AccountID = 0;//账户ID
        EOptTarget mOptTarget;
        EObjectiveType mObjectiveType;
        /// <summary>
        /// Backing list for the select box. The add handler and SetValue both clear it before
        /// adding one item, and the delete handler removes from it by Key.
        /// </summary>
        List<KeyValueItem> idtCurrent = new List<KeyValueItem>();
        #endregion

        #region 构造方法

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and event handlers are set up
        /// before these fields are assigned.
        /// </summary>
        public ModuleTargetPackage(long aAccId, EOptTarget aOptTarget, EObjectiveType aObjectiveType)
            : this()
        {
            _AccountID = aAccId;
            mOptTarget = aOptTarget;
            mObjectiveType = aObjectiveType;
        }

        /// <summary>
        /// 目标人群包套餐
        /// </summary>
        public ModuleTargetPackage()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the named controls it hooks exist only once
            // the XAML has loaded.
            IniEvent();
        }
        #endregion

        #region 事件处理
        void IniEvent()
        {
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            this.JwSelectBox_TargetPackage.DeleteItem += JwSelectBox_TargetPackage_DeleteItem;
            this.JwButton_TargetPackage_Add.Click += JwButton_TargetPackage_Add_Click;
        }
        /// <summary>
        /// 监听条件修改
        /// </summary>
        private void TargetEvent_ConditionChangedEvent(long a,EOptTarget b, EObjectiveType c)
        {
            // Condition edits made elsewhere update these fields, so the next popup and the next
            // SetValue lookup use the new account, target and objective.
            _AccountID = a;
            mOptTarget = b;
            mObjectiveType = c;
        }        
        /// <summary>
        /// 添加目标人群包
        /// </summary>
        private void JwButton_TargetPackage_Add_Click(object a, System.Windows.RoutedEventArgs b)
        {
            var afrmPopup = new TargetPackage(_AccountID, mOptTarget, mObjectiveType);
            // The selection changes only when the dialog is confirmed; cancelling leaves
            // idtCurrent and the box as they were.
            if (ShellWindow.PopupShowDialog(RES.strTargetPackage, afrmPopup, System.Windows.Window.GetWindow(this)))
            {
                // A new pick replaces the old one rather than adding to it. If the popup confirms
                // with null Data, the box ends up empty.
                idtCurrent.Clear();
                if (afrmPopup.Result.Data != null)
                {
                    // Key is the package Id as text, which the delete handler matches and GetValue
                    // parses. Value shows the name with the Id, e.g. Name "A" and Id 12 give
                    // "A(12)".
                    idtCurrent.Add(new KeyValueItem()
                    {
                        Key = afrmPopup.Result.Data.Id.ToString(),
                        Value = string.Format("{0}({1})",afrmPopup.Result.Data.Name,afrmPopup.Result.Data.Id),
                        Tag = afrmPopup.Result.Data
                    });
                }
                this.JwSelectBox_TargetPackage.SetDataSource(idtCurrent);
            }
        }      
        /// <summary>
        /// 删除目标人群包
        /// </summary>
        private void JwSelectBox_TargetPackage_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            // Matches on Key; if no item has that Key, nothing is removed.
            var kvItem = idtCurrent.Find(c => c.Key == b.Key);
            if (kvItem != null)
                idtCurrent.Remove(kvItem);
        }
        #endregion

        #region 目录方法
        /// <summary>
        /// 目录方法
        /// </summary>
        List<GridTargetPackageItem> GetDataSourceFromSQL()
        {
            var listItem = new List<GridTargetPackageItem>();
            try
            {
                var objCmd = HuiChuan.MaterialTargetingPackage
                    .Select(HuiChuan.MaterialTargetingPackage.PackageId,
                    HuiChuan.MaterialTargetingPackage.Name,
                HuiChuan.MaterialTargetingPackage.CoverageSize,
                HuiChuan.MaterialTargeting.AudiencesCount,
                HuiChuan.MaterialTargeting.AudiencesExceptCount);
                // Only packages whose targeting has the current optimization target and objective
                // type are returned.
                objCmd.WhereBuilder = HuiChuan.MaterialTargeting.OptTarget == (int)mOptTarget
                    & HuiChuan.MaterialTargeting.ObjectiveType == (int)mObjectiveType;
                // The database index comes from the account ID, so _AccountID must be set before
                // this runs.
                var objReader = objCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(_AccountID)).Read();
                foreach (DataReaderItem item in objReader)
                {
                    var itemData = new GridTargetPackageItem();
                    // Columns are read as strings, and values that cannot be parsed become 0.
                    itemData.Id = MyConvert.ToInt((string)item[HuiChuan.MaterialTargetingPackage.PackageId], 0);
                    itemData.Name = item[HuiChuan.MaterialTargetingPackage.Name].ToString();
                    var includeCount = MyConvert.ToInt((string)item[HuiChuan.MaterialTargeting.AudiencesCount], 0);
                    var excludeCount = MyConvert.ToInt((string)item[HuiChuan.MaterialTargeting.AudiencesExceptCount], 0);
                    // When both counts are zero the text means "unrestricted". For example, 2
                    // included and 1 excluded give "2个包含，1个排除".
                    if (includeCount == 0 && excludeCount == 0)
                    {
                        itemData.AudienceCount = "不限制";
                    }
                    else
                    {
                        itemData.AudienceCount = string.Format("{0}个包含，{1}个排除", includeCount, excludeCount);
                    }
                    itemData.CoverageSize = MyConvert.ToLong((string)item[HuiChuan.MaterialTargetingPackage.CoverageSize], 0);
                    listItem.Add(itemData);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and the rows read so far are returned, so callers get a
                // shorter or empty list instead of an exception.
                Log.Instance.Error("目录方法", ex);
            }
            return listItem;
        }
        #endregion

        #region 接口IMultipleResult相关
        public Result<long> Result
        {
            get;
            private set;
        } = new Result<long>();
        /// <summary>
        /// 获取窗体返回的数据
        /// </summary>
        public Result<TargetPackageModel> MResult
        {
            get;
            private set;
        } = new Result<TargetPackageModel>();
        /// <summary>
        /// 确定
        /// </summary>
        public override IResult ResultFilter()
        {
            // Confirming runs the same checks as GetValue, so an empty selection or an invalid
            // filter blocks the result.
            return GetValue();
        }
        #endregion

        #region 属性方法

        public Result<TargetPackageModel> GetValue()
        {
            var kvItems = this.JwSelectBox_TargetPackage.GetItems();
            if (kvItems == null || kvItems.Count == 0)
            {
                // With nothing selected, the result is a failure asking the user to tick a
                // package.
                return MResult.Fail("请勾选一个目标人群包");
            }
            // Only the first item is used. A key that cannot be parsed becomes 0.
            long packId = MyConvert.ToLong(kvItems[0].Key, 0);
            var targetPackModel = new TargetPackageModel();
            targetPackModel.packId = packId;
            var convertFilterResult = ConvertFilter.GetValue();
            if (convertFilterResult.State != ResultState.Success)
            {
                // Failures from the conversion filter control are passed on as this result's
                // failures.
                return MResult.Fail(convertFilterResult.Fails);
            }
            targetPackModel.ConvertFilter = convertFilterResult.Data;
            return MResult.Success(targetPackModel);
        }
        public void SetValue(long data)
        {
            idtCurrent.Clear();
            // 0 means no package, and the box is given an empty list.
            if (data != 0)
            {
                var listData = GetDataSourceFromSQL();
                var kvItem = new KeyValueItem();
                kvItem.Key = data.ToString();             
                // If the saved ID is not in the query result, for example because the query
                // failed, the display falls back to the ID text. A match shows only the name,
                // without the "(id)" suffix the add handler uses.
                GridTargetPackageItem item = listData.Find(c => c.Id == data);
                if (item != null)
                {
                    kvItem.Value = item.Name;
                }
                else
                {
                    kvItem.Value = kvItem.Key;
                }
                idtCurrent.Add(kvItem);
            }
            this.JwSelectBox_TargetPackage.SetDataSource(idtCurrent);
        }
        /// <summary>
        /// 设置广告账户ID
        /// </summary>
        /// <param name="aAccID">广告账户ID</param>
        /// <param name="aObjectiveType">目标类型</param>
        /// <param name="aOptTarget">转化目标</param>
        public void SetAccountID(long aAccID, EObjectiveType aObjectiveType, EOptTarget aOptTarget)
        {
            _AccountID = aAccID;
            mObjectiveType = aObjectiveType;
            mOptTarget = aOptTarget;
        }
        /// <summary>
        /// 设置转化过滤框显示或隐藏
        /// </summary>
        /// <param name="aValue"></param>
        public void SetConvertFilterVisiblity(bool aValue)
        {
            // Collapsed also removes the group's layout space, while Visible restores it.
            this.JwGroupBox_Convert.Visibility = aValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        #endregion
    }
    /// <summary>
    /// 目标人群包模型
    /// </summary>
    public class TargetPackageModel
    {
        /// <summary>
        /// 目标人群包ID
        /// </summary>
        public long packId { get; set; }
        /// <summary>
        /// 套餐转化过滤
        /// </summary>
        public EConvertFilter? ConvertFilter { get; set; }
    }
}
