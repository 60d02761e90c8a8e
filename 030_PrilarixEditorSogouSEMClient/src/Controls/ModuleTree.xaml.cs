// The material tree of the Sogou add dialogs (AutoAdd.MyTreeMaterial), which no file of this part held:
// written in the plainest form its caller implies. It lists the accounts checked in the main screen's left
// tree, with their plans and, for keyword/idea adds, the plans' groups (read from the local plan and group
// lists), and GetValue answers the checked targets as account id -> plan id -> group ids.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleTree : UserControl
    {
        /// <summary>
        /// Deepest level listed: 0 accounts (plan add), 1 plans (group add), 2 groups (keyword/idea add).
        /// </summary>
        private int _MaxLevel = 2;

        public ModuleTree()
        {
            InitializeComponent();
            MyTreeMaterial.AsyncLoadMaterialData = LoadChildren;
        }

        /// <summary>
        /// Sets what is being added and loads the checked accounts of the left tree.
        /// </summary>
        public void SetType(ELocalMateriayType aType)
        {
            switch (aType)
            {
                case ELocalMateriayType.Plan: _MaxLevel = 0; break;
                case ELocalMateriayType.Group: _MaxLevel = 1; break;
                default: _MaxLevel = 2; break;
            }
            var accs = ControlManager.MainControl?.Control_LeftGuide.GetSelectAccount() ?? new List<QuaveNor.Ellanix.V4.Account.AccItem>();
            MyTreeMaterial.ClearDataSource();
            MyTreeMaterial.AddAccItem(accs.Select(a => new ExTreeMaterialItem(null)
            {
                AccId = MyConvert.ToLong(a.Aid, 0L),
                Platform = (int)a.Plat,
                Name = string.IsNullOrEmpty(a.AName) ? a.Aid : a.AName,
            }).ToList());
        }

        /// <summary>
        /// The checked targets: account id -> plan id -> group ids (a plan with no group level maps to an
        /// empty list; an account with no plan level to an empty map). Fails when nothing is checked.
        /// </summary>
        public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
        {
            var result = new Result<Dictionary<long, Dictionary<long, List<long>>>>();
            var items = MyTreeMaterial.GetSelectedDatas(_MaxLevel, false);
            if (items == null || items.Count == 0)
            {
                return result.Fail("请选择添加位置");
            }
            var data = new Dictionary<long, Dictionary<long, List<long>>>();
            foreach (var item in items)
            {
                Dictionary<long, List<long>> plans;
                if (!data.TryGetValue(item.AccId, out plans))
                    data[item.AccId] = plans = new Dictionary<long, List<long>>();
                if (item.Level == 1)
                {
                    if (!plans.ContainsKey(item.MaterialId)) plans[item.MaterialId] = new List<long>();
                }
                else if (item.Level == 2 && item.Parent != null)
                {
                    List<long> groups;
                    if (!plans.TryGetValue(item.Parent.MaterialId, out groups))
                        plans[item.Parent.MaterialId] = groups = new List<long>();
                    groups.Add(item.MaterialId);
                }
            }
            return result.Success(data);
        }

        /// <summary>
        /// Children of a node from the local lists: an account's plans, a plan's groups.
        /// </summary>
        private List<ExTreeMaterialItem> LoadChildren(ExTreeMaterialItem aParent)
        {
            var list = new List<ExTreeMaterialItem>();
            try
            {
                if (aParent == null || aParent.Level >= _MaxLevel) return list;
                var index = DBKeyHelper.GetTableIndex(aParent.Platform, aParent.AccId);
                Command cmd;
                Column id, name;
                if (aParent.Level == 0)
                {
                    id = Sem.PlanList.PlanId; name = Sem.PlanList.PlanName;
                    cmd = Sem.PlanList.Select(id, name);
                }
                else
                {
                    id = Sem.GroupList.GroupId; name = Sem.GroupList.GroupName;
                    cmd = Sem.GroupList.Select(id, name);
                    var where = new WhereBuilder();
                    where.And(Sem.GroupList.PlanId == aParent.MaterialId);
                    cmd.WhereBuilder = where;
                }
                var reader = cmd.ExecuteDataReader(index);
                if (reader == null) return list;
                foreach (DataReaderItem row in reader.Read())
                {
                    var child = new ExTreeMaterialItem(aParent)
                    {
                        AccId = aParent.AccId,
                        Platform = aParent.Platform,
                        MaterialId = row[id],
                        Name = row[name],
                        Level = aParent.Level + 1,
                    };
                    list.Add(child);
                    list.AddRange(LoadChildren(child));
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("加载物料树失败", ex);
            }
            return list;
        }
    }
}
