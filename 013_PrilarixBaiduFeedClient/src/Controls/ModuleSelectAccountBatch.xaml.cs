/*
 * Popup that lets the user choose target accounts either by picking one account in an embedded
 * selector or by typing one account name per line, and returns them as key/value pairs of account
 * ID and name. The constructor stores the expected batch count and wires the controls. The
 * edit-type group box switches which input grid is visible. GetValue reads the selected type,
 * validates the matching input, and builds the result that ResultFilter hands back to the popup.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using ResultCode = Prilarix.Baidu.Feed.Client.Controls.ResultState;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleSelectAccountBatch.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectAccountBatch : UserControlPopup, IResultFilter<MSelectAccountBatch>
    {
        /// <summary>
        /// 用户账户数
        /// </summary>
        public int mBatchCount { get; private set; } = 0;

        public ModuleSelectAccountBatch(int aBatchCount)
        {
            // Result must exist before the helper runs, because GetValue builds every success and
            // failure through it.
            Result = new Result<MSelectAccountBatch>();
            mBatchCount = aBatchCount;
            InitializeComponent();
            This(mBatchCount);
        }


        private void This(int aBatchCount)
        {
            // The embedded selector is limited to single selection, which GetValue relies on when
            // it reads only element 0 of its data.
            SelectAccount.SetTitle(string.Empty);
            SelectAccount.SetDesc(string.Empty);
            SelectAccount.JwComboBox_AccList.SetStyle = JwComboBoxStyleTag.Normal;
            SelectAccount.JwComboBox_AccList.SelectionMode = System.Windows.Controls.SelectionMode.Single;

            //批量账户的个数
            JwLabelCount_NameBatch.Total = mBatchCount;

            JwTextBox_NameBatch.TextChanged += (a, b) =>
            {
                // The counter compares the text box's current line count with the expected batch
                // count set as Total just above.
                JwLabelCount_NameBatch.Number = JwTextBox_NameBatch.LineCount;
            };

            //修改类型
            JwGroupBox_EditType.Selected += (a) =>
            {
                // The key that matches the resource string shows the single-account grid; any
                // other key shows the batch-name grid.
                if (a.EqualsKey(Moudleform.Res.str137))
                {
                    Grid_Batch.Visibility = System.Windows.Visibility.Collapsed;
                    Grid_One.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    Grid_One.Visibility = System.Windows.Visibility.Collapsed;
                    Grid_Batch.Visibility = System.Windows.Visibility.Visible;
                }
            };
        }


        public Result<MSelectAccountBatch> Result { get; private set; }
        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public Result<MSelectAccountBatch> GetValue()
        {
            var mdata = new MSelectAccountBatch();
            // A type of 0 takes the single-account branch; every other value is treated as batch
            // naming.
            mdata.Type = JwGroupBox_EditType.GetSelectedKey<int>();

            //====选择账户
            if (mdata.Type == 0)
            {
                var getAcc = SelectAccount.GetValue();
                if (getAcc.State != ResultCode.Success)
                    return Result.Fail(getAcc.Fails);

                mdata.AccItems = new List<KeyValueItem>()
                {
                    new KeyValueItem() { Key = getAcc.Data[0].Aid.ToString(), Value = getAcc.Data[0].AName }
                };
            }
            //====账户的批量命名
            else
            {
                //批量的账户名称
                List<string> mAccountList = JwTextBox_NameBatch.GetLinesText(true);
                mdata.AccItems = new List<KeyValueItem>();

                // An empty or null list fails here before the count check, so the user gets the
                // "cannot be empty" message rather than a mismatch.
                if (mAccountList == null || mAccountList.Count == 0)
                    return Result.Fail("批量修改时，账户不能为空");

                // The count must match exactly. For example, with mBatchCount 3 and two names
                // entered, this fails with the total of 3.
                if (mAccountList.Count != mBatchCount)
                    return Result.Fail("数量不匹配，一共" + mBatchCount.ToString() + "个账户");

                int mIndex = 1;
                foreach (var item in mAccountList)
                {
                    // Names are matched by exact equality against the configured account list, and
                    // the first match wins. A duplicate name is added again for each occurrence.
                    var mAccount = AppConfig.AccountList.Find(p => p.AName.Equals(item));
                    // The first unknown name stops the loop. The error reports its 1-based
                    // position, and the partly filled list is not returned.
                    if (mAccount == null)
                        return Result.Fail(string.Format("第{0}个账户名称不存在", mIndex));

                    mdata.AccItems.Add(new KeyValueItem() { Key = mAccount.Aid.ToString(), Value = mAccount.AName });
                    mIndex++;
                }

            }
            return Result.Success(mdata);
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup receives the same validated result.
            return GetValue();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(MSelectAccountBatch data)
        {
        }
    }
}
