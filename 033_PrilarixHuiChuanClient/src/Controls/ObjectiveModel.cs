/*
 * Holds the objective part of a new plan, returned by the objective sub-control and carried in
 * ObjectAddModel.
 */
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class ObjectiveModel
    {
        public Objective Objective { get; set; }

        public bool IsShowTarackArgs { get; set; }

        public string TrackArgs { get; set; }


        public bool? EnableAnxt { get; set; }

        public EOptTarget OptType { get; set; }

        /// <summary>
        /// 转化设置参数
        /// </summary>
        public ConvertInfoType ConvertInfoType { get; set; }

        /// <summary>
        /// Filled by ModuleObjectiveAdd.GetValue from ConvertInfoType whenever that is set.
        /// </summary>
        public PlanConvertInfoType PlanConvertInfoType { get; set; }

        /// <summary>
        /// 需要新建的默认值
        /// </summary>
        /// <returns></returns>
        public static ObjectiveModel DefaultModel()
        {
            // New-plan defaults: CPA optimisation, preset tracking args, EnableAnxt false, and a
            // non-null empty Objective.
            return new ObjectiveModel
            {
                TrackArgs = "&tagid=__TAG__&muid=__MUID__&ud3=__OS_DID__&appid=__APP__&pc=__PC__&ts=__TS__",
                EnableAnxt = false,
                OptType = EOptTarget.CPA,
                Objective = new Objective()
            };
        }
    }
}
