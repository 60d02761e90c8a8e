/*
 * Exposes a single EFilterConverted choice taken from a group box whose keys are the enum's
 * integer values. On each TargetEvent condition change, the App option is shown only for the
 * m_act_auto plan type. When the plan type is anything else, the App option is deselected and the
 * selection is reset to key "0". GetValue casts the selected key to the enum, and SetValue selects
 * by the enum's integer value.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 人群包定向
    /// </summary>
    public partial class ModuleFilterConverted : IResultFilter<EFilterConverted>
    {

        public Result<EFilterConverted> Result
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleFilterConverted()
        {
            Result = new Result<EFilterConverted>();
            InitializeComponent();
            TargetEvent.ConditionChangedEvent += HandleEvent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HandleEvent(long accountId, EPlanType planType, EScope scale, EPlatType platType, ESpeed speed, EOcpxActionType ocpxAction)
		{
            // For any plan type other than m_act_auto, the App item is deselected, hidden and
            // replaced by key "0", so a hidden choice cannot stay selected.
            if (planType != EPlanType.m_act_auto)
			{
                JwGroupBoxItem_App.IsSelected = false;
                JwGroupBoxItem_App.Visibility = Visibility.Collapsed;
                JwGroupBox_FilterConvertedType.SetSelectedByKey("0");
            }	
            else
			{
                JwGroupBoxItem_App.Visibility = Visibility.Visible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<EFilterConverted> GetValue()
        {
            // The selected key is cast without checking, for example key 0 becomes
            // (EFilterConverted)0, so this always returns success.
            var _selected = (EFilterConverted)JwGroupBox_FilterConvertedType.GetSelectedKey<int>();
            return Result.Success(_selected); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(EFilterConverted data)
        {
            // The key is passed as an int here, while HandleEvent resets the selection with the
            // string "0".
            JwGroupBox_FilterConvertedType.SetSelectedByKey((int)data);
        }
    }
}
