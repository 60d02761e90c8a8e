/*
 * Lists six occupational audience groups with Chinese labels, numbered 0 to 5: college students,
 * business travellers, government officers, science and education workers, IT workers and
 * health-care workers.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EWorkingStatus
    {
      [AttachBinderData("在校大学生")]
        COLLEGE_STUDENT,

        [AttachBinderData("商旅用户")]
        BUSINESS_USER,

        [AttachBinderData("政府公职人员")]
        GOVERNMENT_OFFICER,

        [AttachBinderData("科研教育者")]
        SCIENCE_EDUCATOR,

        [AttachBinderData("IT 互联网工作者")]
        IT_WORKER,

        [AttachBinderData("医护工作者")]
        HEALTH_CARE_WORKER,
    }
}
