// The URL edit popup (批量修改URL) that the Sogou tab screens open: no part held it for this client, so it is
// written from their calls in the form of this client's ModuleWordEdit and the HuiChuan client's
// ModuleURLEdit (part 033), on this client's URL edit source (CommonDataSource.GetURLEditSourceByType) and
// UrlEditManager.
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleURLEdit : UserControlPopup, IResultFilter<URLEditModel>
    {
        private readonly ELocalMateriayType _MaterialType;
        private readonly Func<GetExSelectedModel> GetSelectedKey;
        private readonly Action RefreshGrid;
        private readonly Func<int> _countFunc;

        public Result<URLEditModel> Result { get; private set; } = new Result<URLEditModel>();

        public ModuleURLEdit(ELocalMateriayType aType, Func<GetExSelectedModel> aGetSelectedKey, Action mRefresh, Func<int> _Count, URLEditModel aURLEditModel = null)
        {
            InitializeComponent();
            _MaterialType = aType;
            GetSelectedKey = aGetSelectedKey;
            RefreshGrid = mRefresh;
            _countFunc = _Count;
            URLEdit.InitControl(CommonDataSource.GetURLEditSourceByType(aType), aURLEditModel);
            ClickSubmit += ButtonSubmit_Click;
        }

        private IResult ButtonSubmit_Click(ButtonType a, UserControlPopup b)
        {
            try
            {
                URLEditModel _Model = URLEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    Prilarix.Common.Progress progress = new Prilarix.Common.Progress("URL编辑", null);
                    CustomProgress.Run(progress, "URL编辑", "URL编辑", customProgress =>
                    {
                        GetExSelectedModel keyValues = GetSelectedKey?.Invoke();
                        if (keyValues == null || (keyValues.GetDic.Count == 0 && !keyValues.IsExceptSelected))
                        {
                            customProgress.Complete();
                            return;
                        }
                        customProgress.ReportProgress(0, _countFunc?.Invoke() ?? 0);
                        progress.SetValue(0);
                        UrlEditManager.UrlEdit(_MaterialType, progress, keyValues, _Model, RefreshGrid);
                        if (progress.IsCancel)
                        {
                            return;
                        }
                        customProgress.Complete();
                    });
                }, "");
            }
            catch (Exception excep)
            {
                LogHelper.Log.Error("URL编辑错误", excep);
            }
            return Result;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<URLEditModel> GetValue()
        {
            return Result.Success(URLEdit.GetDataModel());
        }

        public void SetValue(URLEditModel data)
        {
        }
    }
}
