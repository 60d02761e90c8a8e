/*
 * Queries an account's operation log through a remote toolkit endpoint. getOperationRecord wraps
 * the auth header and a filter object in a PostData, sends its payload to the URL for the
 * "getOperationRecord" method, and reads the reply as OptlogType. The nested serializable classes
 * define the shapes of that filter, the log entries and wrapper request and response types.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// 工具类
    /// </summary>
    public class ToolKitService : serviceBaisc
   {
       /// <summary>
       /// The caller supplies both the header and a filled filter object, and this method adds no
       /// checks or defaults to either of them.
       /// </summary>
       public Result<OptlogType> getOperationRecord(AuthHeader header,
           OperationRecordRequestType operationRecordRequestType)
       {
           var req = new PostData<OperationRecordRequestType>(header, operationRecordRequestType);
           // The endpoint is chosen by the literal "getOperationRecord" string, so renaming this
           // C# method does not change which remote method is called.
           return ServiceReq.SendAndWaitResonse<OptlogType>(
               GetApiUrl(apiEnum.ToolKitService, "getOperationRecord"), req.Data(), 3);
       }

       #region 公共接口测试工具入参/出参定义
       /// <summary>
       /// 查询账户操作日志入参
       /// </summary>
       [Serializable]
       public class getOperationRecordRequest
       {
           public OperationRecordRequestType operationRecordRequestType { get; set; }
       }
       /// <summary>
       /// 查询账户操作日志出参
       /// </summary>
       [Serializable]
       public class getOperationRecordResponse
       {
           public List<OptlogType> optLogTypes { get; set; }
       }
       #endregion

       #region 数据结构定义
       /// <summary>
       /// 查询账户记录参数对象
       /// </summary>
       [Serializable]
       public class OperationRecordRequestType
       {
           /// <summary>
           /// Both dates are plain strings, so their format is sent unchanged and is not checked
           /// here.
           /// </summary>
           public string startDate { get; set; }

           public string endDate { get; set; }

           /// <summary>
           /// These integer codes are matched against the optType values of the returned log
           /// entries.
           /// </summary>
           public int[] optTypes { get; set; }

           public int optLevel { get; set; }

           public string[] optContents { get; set; }

       }
       /// <summary>
       /// 操作日志对象
       /// </summary>
       [Serializable]
       public class OptlogType
       {
           /// <summary>
           /// 用户ID
           /// </summary>
           public long userId { get; set; }
           /// <summary>
           /// 计划ID
           /// </summary>
           public long planId { get; set; }
           /// <summary>
           /// 单元ID
           /// </summary>
           public long unitId { get; set; }
           /// <summary>
           /// 操作时间，格式为"yyyy-MM-dd HH:mm:ss"
           /// </summary>
           public DateTime optTime { get; set; }
           /// <summary>
           /// 操作内容， 若操作类型为接口操作，则内容为接口methodName
           /// </summary>
           public string optContent { get; set; }
           /// <summary>
           /// 操作类型，枚举值
           /// </summary>
           public int optType { get; set; }

           /// <summary>
           /// This field has the same name and type as the optLevel filter in the request object.
           /// </summary>
           public int optLevel { get; set; }
           /// <summary>
           /// The old and new values are kept as strings whatever the type of the changed field.
           /// </summary>
           public string oldValue { get; set; }

           public string newValue { get; set; }

           /// <summary>
           /// 操作对象描述
           /// </summary>
           public string optObj { get; set; }
       }
       #endregion
    }
}
