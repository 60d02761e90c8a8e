using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class PublicCreat
    {
        /// <summary>
        /// The popup's SetValue: loads the style the model holds, in edit mode when the model says
        /// so (hands on to SetValue(bool, PubModel)).
        /// </summary>
        public void SetValue(SmartCreatePublicModel data)
        {
            SetValue(data.Edit == true, data.Model);
        }
    }
}
