// The URL-parameter popup the tab screens open before ParaEditManager.AddParameter, which no part
// held for this client: written in its plainest form, as the sibling client's
// ModuleUrlParam (part 028): the ticked parameter types and the chosen position.
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleUrlParam : UserControlPopup, IResultFilter<MUrlParam>
    {
        public ModuleUrlParam()
        {
            InitializeComponent();
            JwGroupBox_Type.SetSelectedAll();
        }

        public Result<MUrlParam> Result { get; } = new Result<MUrlParam>();

        public Result<MUrlParam> GetValue()
        {
            MUrlParam model = new MUrlParam();
            model.Type = JwGroupBox_Type.GetSelectedKeys<int>();
            if (model.Type.Count == 0)
            {
                return Result.Fail("必须选中至少一种参数类别");
            }
            model.Position = JwGroupBox_Position.GetSelectedKey<int>();
            return Result.Success(model);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MUrlParam data)
        {
        }
    }
}
