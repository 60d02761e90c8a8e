/*
 * Holds a smart-create template's promotion objective settings and writes them into a PlanEdit,
 * and defines a grid row that groups such templates by account. SmartCreateObjectiveModel.Copy
 * builds a model with its own AdConvertInfo and Objective instances. ApplyObjective makes the
 * model's Objective the plan's only objective, then sets the scheme URL and the conversion fields
 * taken from AdConvertInfo. SmartCreateObjectiveAccountModel keys each row by account id and keeps
 * the account's saved models in ModelList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Model.AddModel;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public class SmartCreateObjectiveModel
    {
        public bool Edit { get; set; }
        public string TemplateName { get; set; }
        public long AccountId { get; set; }
        public string AccountName { get; set; }

        public EObjectiveType EObjectiveType { get; set; }

        /// <summary>
        /// Starts as an instance, so a fresh model can be copied and applied without a null check
        /// here. If it is set to null, ApplyObjective skips the conversion overlay, and Copy still
        /// creates an AdConvertInfo whose fields are null and whose Index is 0.
        /// </summary>
        public AdConvertInfo AdConvertInfo { get; set; } = new AdConvertInfo();

        public Objective Objective { get; set; } = new Objective();

        public PlanConvertInfoType planConvertInfoType { get; set; }
        public string SchemeUrl { get; set; }


        public string CpcBid { get; set; }

        /// <summary>
        /// Copies field by field into new AdConvertInfo and Objective objects, and GroupTargetUrl
        /// into a new array whose UrlType elements are shared. planConvertInfoType is copied
        /// through its own Copy. AccountName and CpcBid are not set, so the copy has their
        /// defaults.
        /// </summary>
        public SmartCreateObjectiveModel Copy()
        {
            return new SmartCreateObjectiveModel
            {
                TemplateName = TemplateName,
                AccountId = AccountId,
                EObjectiveType = EObjectiveType,
                AdConvertInfo = new AdConvertInfo() {
                    AppId = AdConvertInfo?.AppId,
                    CallbackUrl = AdConvertInfo?.CallbackUrl,
                    ConnectState = AdConvertInfo?.ConnectState,
                    ConvertType = AdConvertInfo?.ConvertType,
                    DeepConvertType = AdConvertInfo?.DeepConvertType,
                    DownloadUrl = AdConvertInfo?.DownloadUrl,
                    FeedbackUrl = AdConvertInfo?.FeedbackUrl,
                    Id = AdConvertInfo?.Id,
                    Index = AdConvertInfo == null ? 0 : AdConvertInfo.Index,
                    Name = AdConvertInfo?.Name,
                    PackageName = AdConvertInfo?.PackageName,
                    Platform = AdConvertInfo?.Platform,
                    TrackMode = AdConvertInfo?.TrackMode
                },
                Objective = new Objective()
                {
                    AdConvertId = Objective.AdConvertId,
                    AppKey = Objective.AppKey,
                    AppLogo = Objective.AppLogo,
                    AppName = Objective.AppName,
                    ConvertType = Objective.ConvertType,
                    DeepConvertType = Objective.DeepConvertType,
                    Developer = Objective.Developer,
                    DownloadUrl = Objective.DownloadUrl,
                    GoodsId = Objective.GoodsId,
                    GoodsUrl = Objective.GoodsUrl,
                    GroupTargetUrl = Objective.GroupTargetUrl == null ? null : new List<UrlType>(Objective.GroupTargetUrl).ToArray(),
                    PackageKey = Objective.PackageKey,
                    PackageName = Objective.PackageName,
                    Permission = Objective.Permission,
                    Privacy = Objective.Privacy,
                    SchemeUrl = Objective.SchemeUrl,
                    SeriesId = Objective.SeriesId,
                    ShopId = Objective.ShopId,
                    SiteId = Objective.SiteId,
                    TargetUrl = Objective.TargetUrl,
                    TrackingparamsH1 = Objective.TrackingparamsH1,
                    UpdateTime = Objective.UpdateTime,
                    VersionName = Objective.VersionName,
                },
                Edit = this.Edit,
                planConvertInfoType = planConvertInfoType?.Copy(),
                SchemeUrl = this.SchemeUrl,
            };
        }

        // PreviewItemData's name for writing the objective into the plan.
        internal PlanEdit ApplyToPlan(PlanEdit planEdit, EOptTarget eOptTarget) => ApplyObjective(planEdit, eOptTarget);

        /// <summary>
        /// Returns the PlanEdit it was given, or a new one when given null, with Objectives
        /// replaced. The eOptTarget argument is not read in this body.
        /// </summary>
        internal PlanEdit ApplyObjective(PlanEdit planEdit, EOptTarget eOptTarget)
        {
            try
            {

                if (planEdit == null)
                {
                    planEdit = new PlanEdit();
                }

                // The array holds this model's own Objective instance, not a copy, so the writes
                // below also change this model's Objective. Applying the same model to two plans
                // makes both plans share that one object.
                planEdit.Objectives = new Objective[1] { Objective };
                planEdit.Objectives[0].SchemeUrl = SchemeUrl;

                //APP推广带跳转类型
                if (AdConvertInfo != null)
                {
                    // When AdConvertInfo is present, its Id, ConvertType and DeepConvertType
                    // overwrite whatever the Objective held. For example, an Objective with
                    // AdConvertId 5 and an AdConvertInfo with Id 9 end up with 9.
                    planEdit.Objectives[0].AdConvertId = AdConvertInfo.Id;
                    planEdit.Objectives[0].ConvertType = AdConvertInfo.ConvertType;
                    planEdit.Objectives[0].DeepConvertType = AdConvertInfo.DeepConvertType;

                }
                
                return planEdit;
            }
            catch (Exception ex)
            {
                // After logging, the plan is returned in whatever state it reached, which may be
                // partly filled, rather than the exception being passed to the caller.
                Log.Error(LangModel.String0764, ex);
                return planEdit;
            }
           
        }
    }

    public class SmartCreateObjectiveAccountModel:Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 账户名
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        /// The account id in text form is this row's key, so two rows with the same AccId have the
        /// same key.
        /// </summary>
        public override string GetKey()
        {
            return AccId.ToString();
        }

        /// <summary>
        /// 该账户下存在多少个模板
        /// </summary>
        public int MouldNumber { get; set; } = 0;

        /// <summary>
        /// 保存的推广目标内容
        /// </summary>
        public List<SmartCreateObjectiveModel> ModelList { get; set; }



    }
}
