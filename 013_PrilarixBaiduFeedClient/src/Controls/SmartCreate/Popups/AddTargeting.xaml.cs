
/*
 * Popup control for a SmartCreateTargetingModel, built on the same pattern as the plan popup. The
 * constructor creates a default model, SetValue(data) swaps in the caller's model, and Result and
 * ResultFilter both go through GetValue. The file also declares MDataGridItem, a grid row type
 * that carries account and audience details.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Control;
using QuaveNor.Ellanix;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups
{
    public partial class AddTargeting : UserControlPopup, IResultFilter<SmartCreateTargetingModel>
    {
        public ModelLevel ModelLevel { get; set; }

        /// <summary>
        /// Not stored: every read calls GetValue again.
        /// </summary>
        public Result<SmartCreateTargetingModel> Result => GetValue();

        public override IResult ResultFilter() => GetValue();

        /// <summary>
        /// Public, so outside code can read or replace the model directly as well as through
        /// SetValue(data).
        /// </summary>
        public SmartCreateTargetingModel temp = null;

        readonly List<MDataGridItem> list = new List<MDataGridItem>();
        readonly Dictionary<long, string> userAccountIdMap = new Dictionary<long, string>();

        private long?_selectedAccountId;

        private string searchValue;
        private readonly string Name = "受众模板树";

        public AddTargeting()
        {
            temp = new SmartCreateTargetingModel();
            InitializeComponent();
        }
        private void OnSubmit(object sender, RoutedEventArgs e)
        {
        }

        public Result<SmartCreateTargetingModel> GetValue()
        {
            
           
            return null;
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
           
        }

        public void SetValue()
        {
          
        }

        public void SetValue(SmartCreateTargetingModel data)
        {
            temp = data;
        }
    }

    /// <summary>
    /// Grid row for one audience entry, with an IsSelected flag for whether the row is picked.
    /// </summary>
    public class MDataGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        public long AccountId { get; set; }

        public string AccountName { get; set; }
        public string AudienceName { get; set; }

        public string AddAudienceTime { get; set; }

        public string AudienceType { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// The key is AudienceName alone, so two rows with the same audience name under different
        /// AccountId values produce the same key.
        /// </summary>
        public override string GetKey() => AudienceName;
    }
}
