
/*
 * A popup for a plan model: it holds one SmartCreatePlanModel in a field, which SetValue can
 * replace, and exposes its outcome through the Result property and the ResultFilter override,
 * which both delegate to GetValue so the two paths report the same value.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

using System.Windows;
using System.Windows.Controls;


namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups
{
    public partial class AddPlan : SmartCreateControlPopup, IResultFilter<Modules.SmartCreateCommon.SmartCreatePlanModel>
    {
        public ModelLevel ModelLevel { get; set; }

        public Result<Modules.SmartCreateCommon.SmartCreatePlanModel> Result => GetValue();

        public override IResult ResultFilter() => GetValue();


        SmartCreatePlanModel SmartCreatePlanModel = null;
        private readonly string Name = "计划模板树";
        public AddPlan()
        {
            // The model is created before InitializeComponent runs, so the field already has a
            // value while the XAML loads.
            SmartCreatePlanModel = new SmartCreatePlanModel();
            InitializeComponent();
            InitializeCompoent();
        }


        void InitializeCompoent()
        {


        }

        private void Reset(object sender, RoutedEventArgs e)
        {

        }



        public Result<SmartCreatePlanModel> GetValue()
        {
            return null;
        }

        public void SetValue()
        {


        }

        public void SetValue(SmartCreatePlanModel data)
        {
            // Replaces the model that the constructor created.
            SmartCreatePlanModel = data;
        }
    }
}
