/*
 * Holds an industry id and description pair; copying returns a new instance with both values, so
 * changes to the copy leave the original as it is.
 */
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy
{
    public class ThirdIndustryData
    {
        /// <summary>
        /// Id starts at -1, not null, when no value is assigned.
        /// </summary>
        public int? Id { get; set; }=-1;
        public string Desc { get; set; }

        internal ThirdIndustryData DeepClone()
        {
            return new ThirdIndustryData()
            {
                Id = Id,
                Desc = Desc,
            };
        }

        // The form BatchAddPolicyGridItem copies through (CopyData): DeepClone.
        internal ThirdIndustryData CopyData()
        {
            return DeepClone();
        }
    }
}
