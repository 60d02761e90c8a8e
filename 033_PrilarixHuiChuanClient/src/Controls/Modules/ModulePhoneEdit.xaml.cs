using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// The phone picker of EditManager's "修改电话回拨号" box, one per account (no part holds it;
    /// written from EditManager): lists the account's phone library and hands back the chosen phone.
    /// </summary>
    public partial class ModulePhoneEdit : UserControlPopup
    {
        public class PhoneModel
        {
            public long PhoneId { get; set; }

            public string TelPhone { get; set; }
        }

        public ModulePhoneEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the list from the account's phone library.
        /// </summary>
        public void SetPhoneLib(long accountId)
        {
            var phones = new List<PhoneModel>();
            foreach (DataReaderItem item in MaterialPhoneLib.Select().ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                phones.Add(new PhoneModel { PhoneId = (long)item[MaterialPhoneLib.PhoneId], TelPhone = (string)item[MaterialPhoneLib.Phone] });
            }
            this.ComboBox_Phone.ItemsSource = phones;
        }

        /// <summary>
        /// Selects the phone the component uses now.
        /// </summary>
        public void SetValue(long phoneId)
        {
            this.ComboBox_Phone.SelectedItem = (this.ComboBox_Phone.ItemsSource as List<PhoneModel>)?.FirstOrDefault(p => p.PhoneId == phoneId);
        }

        public override IResult ResultFilter()
        {
            var result = new Result<PhoneModel>();
            if (!(this.ComboBox_Phone.SelectedItem is PhoneModel phone))
            {
                return result.Fail("请选择电话");
            }
            return result.Success(phone);
        }
    }
}
