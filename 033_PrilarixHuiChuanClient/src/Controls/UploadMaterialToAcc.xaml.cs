// The upload view UploadLogoToAcc shows while its logos go up (MyUploadMaterial.ToUploadMaterial, ToUpload):
// no part holds this client's one, so it is written in its plainest form from those calls, in the form of
// the QianChuan client's UploadMaterialToAcc (039): one row per account and file, each sent through
// ToUploadMaterial; Status 1 is success, 2 failure with the first failure message in Error.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UploadMaterialToAcc : UserControl
    {
        public UploadMaterialToAcc()
        {
            InitializeComponent();
        }

        public Func<MUploadMaterialToAccItem, Result<object>> ToUploadMaterial { get; set; }

        /// <summary>
        /// Shows the rows and uploads each of them; returns once every row has been tried.
        /// </summary>
        public void ToUpload(List<MUploadMaterialToAccItem> aUploadList)
        {
            try
            {
                InvokeHelper.Invoke(() => DataGrid_Material.ItemsSource = aUploadList);
                if (aUploadList == null || aUploadList.Count == 0)
                {
                    return;
                }
                Task.WaitAll(aUploadList.Select(item => Task.Run(() => UploadOne(item))).ToArray());
            }
            catch (Exception ex)
            {
                Log.Error("上传 ToUpload 错误", ex);
            }
        }

        private void UploadOne(MUploadMaterialToAccItem aItem)
        {
            Result<object> lResult = new Result<object>();
            if (ToUploadMaterial != null)
            {
                lResult = ToUploadMaterial(aItem);
            }
            else
            {
                lResult.Fail("不支持的素材来源");
            }
            InvokeHelper.Invoke(() =>
            {
                if (lResult.State == ResultState.Success)
                {
                    aItem.Status = 1;
                }
                else
                {
                    aItem.Status = 2;
                    aItem.Error = lResult.Fails.Length > 0 ? lResult.Fails[0].Message : string.Empty;
                }
            });
        }
    }
}
