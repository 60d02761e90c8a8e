/*
 * One account row that shows the account name and an image selector; SetValue loads it and
 * GetValue reads it back.
 */
using System.Windows;
using System.Windows.Controls;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExSelectImage.xaml 的交互逻辑
    /// </summary>
    public partial class ExSelectImage : UserControl
    {
        AccItem _Acc;

        public ExSelectImage()
        {
            InitializeComponent();
        }

        public void SetValue(ExSelectImageModel aModel)
        {
            // A null model leaves the row unchanged, including any earlier account.
            if (aModel == null) return;
            _Acc = aModel.Acc;
            this.JwLabel_AccName.Content = _Acc.AName;

            var img = new ImageSelectorItem { AccountId = _Acc.Aid, Image = aModel.ImageUrl, ImageUrl = aModel.ImageUrl };
            this.ExImageSelector.SetValue(img, _Acc.Aid);


        }

        public ExSelectImageModel GetValue()
        {
            // Builds a new model on each call with the selector's current URL; before SetValue,
            // Acc is null.
            return new ExSelectImageModel()
            {
                Acc = this._Acc,
                ImageUrl = this.ExImageSelector.GetValue()
            };
        }



    }
}
