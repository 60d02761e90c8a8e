/*
 * A WPF control for picking one conversion target. The add button opens a ConvertTarget dialog
 * built from the account, plan, platform and scope that the condition-changed event last sent. A
 * change of plan type clears the current pick. GetValue reports the selected id as an int, and
 * SetValue shows a saved id with its name looked up for the current account.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using KuaishouData = KuaiShouClient.Data.KuaiShouDataHelper;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleConvert : IResultFilter<int>
    {
        private long AccId { get; set; }

        private EPlanType PlanType { get; set; }

        private EPlatType PlatType { get; set; }

        private EScope ScopeType { get; set; }
        /// <summary>
        /// Items shown in the select box; the add button leaves exactly one entry, and delete
        /// empties it.
        /// </summary>
        private List<KeyValueItem> convert_all;

        private Result<int> _result = new Result<int>();

        public ModuleConvert()
        {
            convert_all = new List<KeyValueItem>();
            InitializeComponent();
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            JwButton_Convert_Add.Click += JwButton_Convert_Add_Click;
            JwSelectBox_Convert.DeleteItem += JwSelectBox_Convert_DeleteItem;
        }

        private void JwSelectBox_Convert_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Clears everything whatever item was removed, since adding keeps only one entry.
            convert_all.Clear();
        }

        private void JwButton_Convert_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var module = new ConvertTarget(AccId, PlanType, PlatType, ScopeType, false);
            if (ShellWindow.PopupShowDialog("转化目标", module, System.Windows.Window.GetWindow(this)))
            {
                // Replaces rather than appends, so confirming the dialog again swaps the target.
                convert_all.Clear();
                convert_all.Add(new KeyValueItem
                {
                    Key = module.Result.Data.ConvertId?.ToString(),
                    Value = module.Result.Data.ConvertName
                });
            }
            // Rebinds even when the dialog is cancelled, which just reshows the current list.
            JwSelectBox_Convert.SetDataSource(convert_all);
        }

        private void TargetEvent_ConditionChangedEvent(long accountId, EPlanType planType, EScope scopeType, EPlatType platType, ESpeed speedType, EOcpxActionType ocpxActionType)
        {
            AccId = accountId;
            // A different plan type drops the chosen target; the same plan type keeps it while the
            // other fields update.
            if (PlanType != planType)
            {
                convert_all.Clear();
                JwSelectBox_Convert.SetDataSource(convert_all);
            }
            PlanType = planType;
            PlatType = platType;
            ScopeType = scopeType;
        }

        public Result<int> Result
        {
            get
            {
                return this._result;
            }
            private set
            {
                this._result = value;
            }
        }

        public Result<int> GetValue()
        {
            var convertId = JwSelectBox_Convert.GetSelectedKey<int>();
            // An id of 0 counts as no target chosen.
            if (convertId == 0)
            {
                return this.Result.Fail("请选择转化目标");
            }
            return Result.Success(convertId);
        }

        public void SetValue(int data)
        {
            // A zero or negative id leaves the control unchanged.
            if (data <= 0)
            {
                return;
            }

            // The name comes from the current AccId, so the account should be set before this
            // call.
            var name = KuaishouData.GetConvertName(AccId, data);
            convert_all.Add(new KeyValueItem
            {
                Key = data.ToString(),
                Value = name
            });
            this.JwSelectBox_Convert.SetDataSource(convert_all);
        }

        public override IResult ResultFilter() => GetValue();
    }
}
