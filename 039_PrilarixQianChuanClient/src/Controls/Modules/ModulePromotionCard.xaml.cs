using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModulePromotionCard.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePromotionCard : UserControlPopup
    {
        public long AccountId { get; set; }

        public ModulePromotionCard()
        {
            InitializeComponent();
        }

        /// <param name="data"></param>
        public void SetValue(BatchAddCardData data)
        {
            // Each field is applied only when non-null, so a partial card keeps whatever was shown
            // before; call Clear first to reset.
            if (data.CarDImage != null) Image.Source = ImageHelper.LoadImageFile(data.CarDImage);
            if (data.CardTitle != null) JwLable_CardTitle.Content = data.CardTitle;
            // Only the first selling point is shown; an empty list keeps whatever was shown before.
            if (data.CardSellingPoint != null && data.CardSellingPoint.Any()) JwLable_CardSellingPoint.Content = (data.CardSellingPoint.First());
            if (data.CardAction != null) JwTextBlock_CardAction.Text =(data.CardAction);
        }

        /// <summary>
        /// The card only previews what the idea editor shows; it holds no value of its own, so it
        /// always passes.
        /// </summary>
        public override IResult ResultFilter()
        {
            return new Result<object>().Success();
        }

        /// <summary>
        /// Restores the placeholder texts shown before any card data is set.
        /// </summary>
        public void Clear()
        {
            Image.Source = null;
            JwLable_CardTitle.Content = "请输入标题";
            JwLable_CardSellingPoint.Content = "请输入1-2个卖点标签";
            JwTextBlock_CardAction.Text = "⚪⚪立即预约";
        }
    }
}
