/*
 * Popup control that wraps the price editor ExGroupPrice_Editor for bulk bid changes. The init
 * method loads an existing MEditPriceItem into the editor fields that match its type, and two
 * dependency properties copy ItemsText and DescText into the editor whenever they change. GetValue
 * reads the editor's item back and checks it against the rules for its type. It then reports a
 * failure message or success through the shared _Result object, and ResultFilter exposes that
 * result. SetShow sets the editor limits and a selected-count description; the Func overload
 * fetches the count inside a thread-pool work item that goes through InvokeHelper.Invoke.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBid : UserControlPopup, IResultFilter<MEditPriceItem>
    {
        #region 结果过滤类

        /// <summary>
        /// One Result instance is kept for the control's whole life, and GetValue produces every
        /// outcome through this object's Success and Fail calls.
        /// </summary>
        private Result<Prilarix.ExControl.MEditPriceItem> _Result = new Result<Prilarix.ExControl.MEditPriceItem>();

        #endregion

        MEditPriceItem editPriceitem = null;

        public ModuleBid(MEditPriceItem EditPriceItem = null)
        {
            InitializeComponent();
            // init must run after InitializeComponent because it writes into ExGroupPrice_Editor,
            // a field that the XAML loading fills in.
            init(EditPriceItem);

        }

        public void init( MEditPriceItem aEditPriceItem)
        {
            // A null item leaves the editor as the XAML built it, and 无操作 and unlisted types set
            // nothing either.
            if(aEditPriceItem != null)
            {
                switch (aEditPriceItem.Type)
                {
                    case EEditPriceType.无操作:

                        break;
                    case EEditPriceType.默认价格:

                        ExGroupPrice_Editor.SetDefalutValue(aEditPriceItem.Value);

                        break;
                    // For 调整比例, OriginalValue goes into the proportion field, Value selects the
                    // combo box entry, and MaxValue is passed as the proportion maximum.
                    case EEditPriceType.调整比例:
                        ExGroupPrice_Editor.SetProportionValue(aEditPriceItem.OriginalValue);
                        ExGroupPrice_Editor.SetComboBoxValue(aEditPriceItem.Value);
                        ExGroupPrice_Editor.SetProportionMaxValue(aEditPriceItem.MaxValue);
                        break;
                    // For 调整价格, the same Value is written to both the amount field and its combo
                    // box.
                    case EEditPriceType.调整价格:
                        ExGroupPrice_Editor.SetChangePriceValue(aEditPriceItem.Value);
                        ExGroupPrice_Editor.SetChangeComboBoxValue(aEditPriceItem.Value);
                        ExGroupPrice_Editor.SetChangePriceMaxValues(aEditPriceItem.MaxValue);
                        break;
                    // For 价格区间, Value is the lower bound and MaxValue the upper bound, the same
                    // pairing that GetValue checks.
                    case EEditPriceType.价格区间:
                        ExGroupPrice_Editor.SetJwTextBoxSmallPriceValue(aEditPriceItem.Value);
                        ExGroupPrice_Editor.SetJwTextBoxBigPriceValue(aEditPriceItem.MaxValue);
                        break;
                    default:
                        break;
                }
            }            
        }
        #region 价格文本 dp

        // 价格文本元素
        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ItemsText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ItemsTextProperty =
            DependencyProperty.Register("ItemsText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, OnSuccessTextChanged));

        /// <summary>
        /// Change callback for ItemsText: it ignores any object that is not a ModuleBid and
        /// otherwise copies the new text into the editor.
        /// </summary>
        static void OnSuccessTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var op = d as ModuleBid;

            if (op == null)
            {
                return;
            }

            op.ItemsTextShow();
        }

        /// <summary>
        ///  设置价格调整模式中付费传统推广计划或者线索推广计划的时候展示两个文本
        /// </summary>
        void ItemsTextShow()
        {
            ExGroupPrice_Editor.ItemsText = ItemsText;
        }
        #endregion

        #region 调整描述 dp

        // 调整描述的元素
        public string DescText
        {
            get { return (string)GetValue(DescTextProperty); }
            set { SetValue(DescTextProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DescText.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DescTextProperty =
            DependencyProperty.Register("DescText", typeof(string), typeof(ModuleBid), new PropertyMetadata(string.Empty, OnDescTextChanged));

        /// <summary>
        /// Same pattern as OnSuccessTextChanged, applied to DescText.
        /// </summary>
        static void OnDescTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var op = d as ModuleBid;

            if (op == null)
            {
                return;
            }

            op.DescTextShow();
        }

        /// <summary>
        ///  设置价格调整模式中付费传统推广计划或者线索推广计划的时候展示两个文本
        /// </summary>
        void DescTextShow()
        {
            ExGroupPrice_Editor.DescText = DescText;
        }
        #endregion

        #region IResult<string> 成员

        /// <summary>
        /// Exposes _Result for IResultFilter, and the private setter means only this class can swap
        /// the instance.
        /// </summary>
        public Result<MEditPriceItem> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        #endregion

        #region IResultFilter 成员

        /// <summary>
        /// 用于将 GetValue() 的结果暴露
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Every call reads and validates the editor's current contents again instead of
            // returning an earlier result.
            return GetValue();
        }


        /// <summary>
        /// 获取当前值
        /// </summary>
        /// <returns></returns>
        public Result<MEditPriceItem> GetValue()
        {
            #region 获取出价编辑框中的数据

            // On success, the caller receives this same item; for 无操作 it is changed below before
            // being returned.
            MEditPriceItem gepItem = ExGroupPrice_Editor.GetItem();

            // Only 默认价格 and 调整比例 reject negative values; 调整价格 accepts negatives and fails only
            // when Value is at or below int.MinValue.
            if (gepItem.Type == EEditPriceType.默认价格) //此处本位判断是因为无操作模式的值暂时不明确所以此处就不做判断了
            {
                if (gepItem.Value < 0)
                {
                    return this.Result.Fail("价格调整值不能小于0");
                }
            }
            else if (gepItem.Type == EEditPriceType.调整价格)
            {
                if (gepItem.Value <= int.MinValue)
                {
                    return this.Result.Fail("调整金额不在允许范围内！");
                }
            }
            else if (gepItem.Type == EEditPriceType.调整比例) //同上面判断
            {
                if (gepItem.Value < 0)
                {
                    return this.Result.Fail("调整比例值不能小于0");
                }
            }
            else if (gepItem.Type == EEditPriceType.无操作)
            {
                // 无操作 discards whatever the editor held, so it always succeeds with Value 0.
                gepItem.Value = 0;
            }
            else if (gepItem.Type == EEditPriceType.价格区间)
            {
                // Equal bounds fail too: Value 5 and MaxValue 5 give 5 >= 5, so the range must
                // strictly increase. This check runs before the sign check, so Value -2 with
                // MaxValue -3 reports the order message rather than the negative one.
                if (gepItem.Value >= gepItem.MaxValue)
                {
                    return this.Result.Fail("小价格【" + gepItem.Value + "】不能大于大价格【" + gepItem.MaxValue + "】!");
                }
                if (gepItem.Value < 0 || gepItem.MaxValue < 0)
                {
                    return this.Result.Fail("小价格【" + gepItem.Value + "】或者大价格【" + gepItem.MaxValue + "】不能为负数！!");
                }
            }
            #endregion

            // Reached by every type that passed its checks, including any type that matches none
            // of the branches.
            return this.Result.Success(gepItem);
        }

        public void SetValue(MEditPriceItem item)
        {
            // Unlike init, this hands the whole item to the editor in one call instead of choosing
            // fields by type.
            ExGroupPrice_Editor.SetValue(item);
        }
        #endregion

        /// <summary>
        /// Resets the allowed range to zero through decimal.MaxValue and writes the count into the
        /// description; for example, m_number 3 gives 当前已选中3条. Any negative defaultVlaue, such as
        /// the default -1, leaves the default price field untouched.
        /// </summary>
        public void SetShow(int m_number, EEditPriceType groupPriceType, double defaultVlaue = -1)
        {

            ExGroupPrice_Editor.SetLimitValue(decimal.Zero, decimal.MaxValue);

            SetDesc("当前已选中" + m_number.ToString() + "条");

            if (defaultVlaue >= 0)
            {
                ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
        }
        #region 设置调价模式
        public void SetShow(Func<int> m_number, EEditPriceType groupPriceType, double defaultVlaue = -1)
        {


            ExGroupPrice_Editor.SetLimitValue(decimal.Zero, decimal.MaxValue);

            if (defaultVlaue >= 0)
            {
                ExGroupPrice_Editor.SetDefalutValue(defaultVlaue);
            }
            // The count is not read here: m_number runs inside the invoked delegate together with
            // SetDesc. If m_number is null, the ?. chain yields null and the text becomes 当前已选中条.
            ThreadPoolHelper.Work(() =>
            {
                try
                {
                    InvokeHelper.Invoke(() =>
                    {
                        try
                        {
                            SetDesc("当前已选中" + m_number?.Invoke().ToString() + "条");
                        }
                        catch (Exception ex)
                        {
                            // Errors from the count delegate or SetDesc are logged and not
                            // rethrown.
                            StaticLog.DBLog.Error("加载数量异常", ex);
                        }
                    });
                }
                catch (Exception ex)
                {

                    // This outer catch logs exceptions that escape InvokeHelper.Invoke itself.
                    StaticLog.DBLog.Error("加载数量异常", ex);
                }

            });
        }


        #endregion


        /// <summary>
        /// 用于设置展示描述
        /// </summary>
        /// <param name="aValue"></param>
        public void ShowDesc(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {


            });
        }

        /// <summary>
        /// 定义展示的类型
        /// </summary>
        /// <param name="priceType"></param>
        public void DescTextShow(params EEditPriceType[] priceType)
        {
            // Forwards the given price types unchanged to the editor's DescTextShow.
            ExGroupPrice_Editor.DescTextShow(priceType);
        }
    }
}
