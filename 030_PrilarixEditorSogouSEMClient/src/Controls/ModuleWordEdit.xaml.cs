// The word edit popup (添加参数) that the Sogou tab screens open: no part held it for this client, so it is
// written from their calls in the form of the Baidu SEM client's ModuleWordEdit (part 028), on this client's
// word edit source (CommonDataSource.GetSeniorEditSourceByType) and WordEditManager.
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleWordEdit : UserControlPopup, IResultFilter<WordEditModel>
    {
        private readonly ELocalMateriayType _MaterialType;
        private readonly Func<GetExSelectedModel> GetSelectedKey;
        private readonly Action RefreshGrid;
        private readonly Func<int> _countFunc;

        public Result<WordEditModel> Result { get; private set; } = new Result<WordEditModel>();

        public ModuleWordEdit(ELocalMateriayType aType, Func<GetExSelectedModel> aGetSelectedKey, Action mRefresh, Func<int> _Count, WordEditModel mwordEditModel = null)
        {
            InitializeComponent();
            _MaterialType = aType;
            GetSelectedKey = aGetSelectedKey;
            RefreshGrid = mRefresh;
            _countFunc = _Count;
            // Keywords are edited without description fields, as in the Baidu SEM client.
            WordEdit.InitControl(CommonDataSource.GetSeniorEditSourceByType(aType), false, aType != ELocalMateriayType.Keyword, mwordEditModel);
            ClickSubmit += ButtonSubmit_Click;
        }

        private IResult ButtonSubmit_Click(ButtonType a, UserControlPopup b)
        {
            try
            {
                WordEditModel _Model = WordEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    Prilarix.Common.Progress progress = new Prilarix.Common.Progress("创意编辑", null);
                    CustomProgress.Run(progress, "创意编辑", "创意编辑", customProgress =>
                    {
                        GetExSelectedModel keyValues = GetSelectedKey?.Invoke();
                        if (keyValues == null || (keyValues.GetDic.Count == 0 && !keyValues.IsExceptSelected))
                        {
                            customProgress.Complete();
                            return;
                        }
                        customProgress.ReportProgress(0, _countFunc?.Invoke() ?? 0);
                        progress.SetValue(0);
                        WordEditManager.WordEdit(_MaterialType, progress, keyValues, _Model, RefreshGrid);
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
                LogHelper.Log.Error("素材编辑错误", excep);
            }
            return Result;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<WordEditModel> GetValue()
        {
            return Result.Success(WordEdit.GetDataModel());
        }

        public void SetValue(WordEditModel data)
        {
        }
    }
}
