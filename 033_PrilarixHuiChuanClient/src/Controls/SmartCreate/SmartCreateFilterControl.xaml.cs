/*
 * Shows a popup for choosing one conversion filter value from a group box whose entries are keyed
 * by integers. GetValue reads the selected integer key, casts it to EConvertFilter and wraps it
 * through the Result created in the constructor, and ResultFilter simply returns that. SetValue
 * goes the other way and selects the entry whose key equals the enum's integer value.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreateFilterControl.xaml 的交互逻辑
    /// </summary>
    public partial class ConvertFilter : SmartCreateControlPopup, IResultFilter<QuaveNor.Feed.Lanmenia.EConvertFilter>
    {
        public ConvertFilter()
        {
            // Result is created before InitializeComponent, so it already exists by the time
            // GetValue can run.
            Result = new Result<QuaveNor.Feed.Lanmenia.EConvertFilter>();


            InitializeComponent();
            Load();
        }

        void Load()
        {
        }

        public Result<QuaveNor.Feed.Lanmenia.EConvertFilter> Result
        {
            get;
            private set;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<QuaveNor.Feed.Lanmenia.EConvertFilter> GetValue()
        {
            QuaveNor.Feed.Lanmenia.EConvertFilter filter = QuaveNor.Feed.Lanmenia.EConvertFilter.未知;
            // The key is cast straight to the enum with no range check, so a key with no matching
            // member still produces an EConvertFilter carrying that number.
            filter = (QuaveNor.Feed.Lanmenia.EConvertFilter)JwGroupBox_ConvertFilterType.GetSelectedKey<int>();


            // Success is called on the same Result instance on every call.
            return this.Result.Success(filter);
        }

        public void SetValue(QuaveNor.Feed.Lanmenia.EConvertFilter data)
        {
            // Only the six listed members reach SetSelectedByKey. For example, Android is passed
            // as its integer value. Any other value leaves the group box as it was.
            switch(data)
            {
                case QuaveNor.Feed.Lanmenia.EConvertFilter.未知:
                case QuaveNor.Feed.Lanmenia.EConvertFilter.IPhone:
                case QuaveNor.Feed.Lanmenia.EConvertFilter.Ipad:
                case QuaveNor.Feed.Lanmenia.EConvertFilter.ipod:
                case QuaveNor.Feed.Lanmenia.EConvertFilter.Android:
                case QuaveNor.Feed.Lanmenia.EConvertFilter.Android_Misc:
                    JwGroupBox_ConvertFilterType.SetSelectedByKey<int>((int)data);
                    break;
                default:
                    //什么也不选
                    break;
            }
           
        }
    }
}
