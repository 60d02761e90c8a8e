/*
 * A popup control that exposes integer MinCount, MaxCount and Count dependency properties, each
 * defaulting to 0, and reports a number through a Result<int>. ResultFilter hands off to GetValue,
 * which reads JwTextBoxNumberInteger_Count.Value, casts it to int and passes it to Result.Success.
 * SetValue(int) only assigns Count and does not touch the text box itself.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCount.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCount : UserControlPopup, IResultFilter<int>
    {
     
        public static readonly DependencyProperty MinCountProperty = DependencyProperty.Register(nameof(MinCount), typeof(int), typeof(ModuleCount), new PropertyMetadata(0));

  
        public int MinCount
        {
            get { return (int)GetValue(MinCountProperty); }
            set { SetValue(MinCountProperty, value); }
        }

        public static readonly DependencyProperty MaxCountProperty = DependencyProperty.Register(nameof(MaxCount), typeof(int), typeof(ModuleCount), new PropertyMetadata(0));

  
        public int MaxCount
        {
            get { return (int)GetValue(MaxCountProperty); }
            set { SetValue(MaxCountProperty, value); }
        }

        public static readonly DependencyProperty CountProperty = DependencyProperty.Register(nameof(Count), typeof(int), typeof(ModuleCount), new PropertyMetadata(0));

  
        public int Count
        {
            get { return (int)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }

        /// <summary>
        /// The constructor creates this instance once, and every GetValue call invokes Success on
        /// it.
        /// </summary>
        readonly private Result<int> _Result;
        public ModuleCount()
        {
            _Result = new Result<int>();
            InitializeComponent();
        }

        public Result<int> Result { get { return this._Result; } }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<int> GetValue()
        {
            // The value is read from the named text box, not from the Count property.
            return this.Result.Success((int)this.JwTextBoxNumberInteger_Count.Value);
        }

        /// <summary>
        /// This overloads the inherited DependencyObject.SetValue(DependencyProperty, object) by
        /// parameter types, so the property setters above still reach the base method.
        /// </summary>
        public void SetValue(int data)
        {
             Count=data;
        }
    }
}
