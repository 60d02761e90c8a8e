/*
 * Offers a popup for entering a keyword bid and checks it against the inclusive range from MinBid
 * to MaxBid. ResultFilter hands the check to GetValue, which reads the text box and returns a
 * success or failure Result. SetValue prefills the box, and SetText shows the media's minimum bid
 * as the description.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleKeywordBid.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleKeywordBid : UserControlPopup, IResultFilter<double>
    {
        /// <summary>
        /// 最低出价
        /// </summary>
        public double MinBid { get; set; }

        /// <summary>
        /// 最高出价
        /// </summary>
        public double MaxBid { get; set; }

        /// <summary>
        /// 构造器
        /// </summary>
        public ModuleKeywordBid()
        {
            InitializeComponent();
        }


        #region IDataFilter


        /// <summary>
        /// 数据筛选器处理
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 筛选结果
        /// </summary>
        public Result<double> Result { get; private set; } = new Result<double>();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<double> GetValue()
        {
            // Text that cannot be converted becomes 0, so it passes only when MinBid is 0 or less.
            // MinBid and MaxBid both default to 0, so they must be set before this runs.
            double bid = MyConvert.ToDouble(JwTextBox_Bid.Text, 0d);

            // Both bounds are inclusive: with MinBid 1 and MaxBid 100, an input of 0.5 fails and
            // 100 succeeds.
            if (MinBid > bid || bid > MaxBid)
            {
                return Result.Fail("出价在:" + MinBid.ToString() + "与" + MaxBid.ToString() + "之间");
            }

            return Result.Success(bid);
        }

        /// <summary>
        /// 设置提示
        /// </summary>
        /// <param name="curNum"></param>
        public void SetText(int curNum)
        {
            SetDesc("媒体要求:最低出价" + curNum.ToString() + "元");
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(double data)
        {
            // Zero or negative data leaves the box's current text unchanged.
            if (data > 0f)
            {
                JwTextBox_Bid.Text = data.ToString();
            }
        }


        #endregion
    }
}
