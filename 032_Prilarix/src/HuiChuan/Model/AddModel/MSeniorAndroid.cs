using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Web;

namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// 创建 高级创意 Android
    /// </summary>
    [Serializable]
    public class MSeniorAndroid
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title{ get; set; }
        /// <summary>
        /// 应用名
        /// </summary>
        public string AppnameH1{ get; set; }
        /// <summary>
        /// 描述文本
        /// </summary>
        public string AppdescText{ get; set; }
        /// <summary>
        /// 展示链接
        /// </summary>
        public string ShowUrl{ get; set; }
        /// <summary>
        /// 目标链接
        /// </summary>
        public string TargetUrl{ get; set; }
        /// <summary>
        /// 应用图片
        /// </summary>
        public string PicImg { get; set; }
        /// <summary>
        /// Android下载链接
        /// </summary>
        public string AndroiddownloadUrl { get; set; }
        /// <summary>
        /// 软件名
        /// </summary>
        public string PackageNameH1{ get; set; }
        /// <summary>
        /// 软件版本号
        /// </summary>
        public string PackageVersionH1{ get; set; }
        /// <summary>
        /// 推广方名称
        /// </summary>
        public string Developer{ get; set; }
        /// <summary>
        /// 隐私政策链接
        /// </summary>
        public string PrivacyPolicyUrl{ get; set; }
        /// <summary>
        /// 权限说明链接
        /// </summary>
        public string PermissionUrl{ get; set; }
        /// <summary>
        /// 暂停状态
        /// </summary>
        public Prilarix.HuiChuan.Common.EPause Pause{ get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        public long PlanId { get; set; }
        /// <summary>
        /// 推广组ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 与图片OJB关系
        /// </summary>
        public string ImageLibRelations { get; set; }
        /// <summary>
        /// 与应用OJB关系
        /// </summary>
        public string AppLibRelations { get; set; }
        /// <summary>
        /// 与电话OJB关系
        /// </summary>
        public string PhoneLibRelations { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public MSeniorAndroid Copy()
        {
            // Every property is copied, including PlanId, GroupId and Pause. The copy stays tied
            // to the same plan and group with the same pause state, so change these on the copy if
            // it is meant for another group. All values are strings, longs or an enum, so later
            // edits to either object do not affect the other.
            return new MSeniorAndroid
            {
                Title = this.Title,
                AppnameH1 = this.AppnameH1,
                AppdescText = this.AppdescText,
                ShowUrl = this.ShowUrl,
                TargetUrl = this.TargetUrl,
                PicImg = this.PicImg,
                AndroiddownloadUrl = this.AndroiddownloadUrl,
                PackageNameH1 = this.PackageNameH1,
                PackageVersionH1 = this.PackageVersionH1,
                Developer = this.Developer,
                PrivacyPolicyUrl = this.PrivacyPolicyUrl,
                PermissionUrl = this.PermissionUrl,
                ImageLibRelations = this.ImageLibRelations,
                AppLibRelations = this.AppLibRelations,
                PhoneLibRelations = this.PhoneLibRelations,
                Pause = this.Pause,
                PlanId = this.PlanId,
                GroupId = this.GroupId
            };
        }
    }
}
