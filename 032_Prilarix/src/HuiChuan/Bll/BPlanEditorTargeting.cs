/*
 * Provides default targeting for a plan in two ways. The first is an in-memory Targeting model
 * covering the whole country, with gender and audience unrestricted and age and network values
 * taken from the string lookup. The second is a two-step insert. It first writes a material
 * targeting row keyed by an MD5 of a serialised targeting object, then writes the plan row, at
 * target index 0, that points to that MD5. The material row has to be written first because it
 * produces the hash that the plan row stores.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Linq;
using static QuaveNor.Feed.Lanmenia.ERegionType;

namespace Prilarix.HuiChuan.Bll
{
    public class BPlanEditorTargeting
    {
        public static ParameterArray GetDefaultParameter(long aID, string aMd5)
        {
            ParameterArray pArray = new ParameterArray();
            pArray.Add(PlanEditorTargeting.PlanId, aID);
            pArray.Add(PlanEditorTargeting.TargetIndex, 0);
            pArray.Add(PlanEditorTargeting.TargetingMd5, aMd5);
            return pArray;
        }

        /// <summary>
        /// Platform and platformKeyword both get the same value. AutoTargeting stays null unless
        /// the caller supplies it.
        /// </summary>
        public static Targeting[] GetDefaultModel(string aPlatfrom = "", int? AutoTargeting = null)
        {
            var model = GetDefaultModel();
            model.Platform = aPlatfrom;
            model.platformKeyword = aPlatfrom;
            model.AutoTargeting = AutoTargeting;
            return new Targeting[] { model };
        }

        public static Targeting GetDefaultModel()
        {
            return new Targeting
            {
                AllRegion = ALLChina,
                allRegionKeyword = 1,
                Gender = EGender.不限,
                Age = StringResources.StringLookup.GetMessage(114180),
                NetworkEnv = StringResources.StringLookup.GetMessage(124606),
                AudienceTargeting = EAudienceTargeting.不限,
            };
        }

        /// <summary>
        /// A negative result from the material insert is returned at once and no plan row is
        /// written. Otherwise only the plan-row result is returned.
        /// </summary>
        public static int InsertDefault(long aID, DBIndex aIndex, string aPlatform = "")
        {
            int re = InsertTargetingMaterialDefault(aIndex, out string aMd5, aPlatform);
            if (re < 0)
            {
                return re;
            }
            var pArray = GetDefaultParameter(aID, aMd5);
            return PlanEditorTargeting.Insert(pArray.ToArray()).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// The hash covers only the platform of a new campaign Targeting serialised with nulls
        /// ignored, so every call with the same platform yields the same MD5 and InsertOrIgnore is
        /// used for it. aMd5 is assigned before the insert runs, so it is set even when the result
        /// is negative.
        /// </summary>
        private static int InsertTargetingMaterialDefault(DBIndex aIndex, out string aMd5, string aPlatfrom = "")
        {
            ParameterArray pArray = new ParameterArray();
            pArray.Add(MaterialTargeting.Platform, aPlatfrom);
            var model = new QuaveNor.Ali.Feed.Campaign.Targeting();
            model.platform = aPlatfrom;
            aMd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(model));
            pArray.Add(MaterialTargeting.TargetMd5, aMd5);
            return MaterialTargeting.InsertOrIgnore(pArray.ToArray()).ExecuteNonQuery(aIndex);
        }
    }
}
