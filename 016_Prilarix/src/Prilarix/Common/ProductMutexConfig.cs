/*
 * Holds fixed string codes, one per product, tool or control, and static Mutex fields with no
 * initializer, so each field stays null until assigned. Nothing in this class creates, waits on or
 * releases a mutex. The codes are const, so an assembly that reads one gets the value copied in
 * when it is built, and changing a value means rebuilding every assembly that reads it. Literals
 * joined with + form one constant expression, so how a value is split has no effect on the string
 * it yields.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Common
{
    using System.Threading;
    using System.Windows;



    
    /// <summary>
    /// All members are static or const, and the Mutex fields are public and writable, so any code
    /// in the process shares one instance per field and can replace it; the class keeps no
    /// per-instance state.
    /// </summary>
    public class ProductMutexConfig
    {

        /// <summary>
        /// 竞价-百度
        /// </summary>
        public const string BidBaiduMutexCode = "0F86F80A" + "-AA53-" + "B64C-" + "6947-CDF0F052414V";
        /// <summary>
        /// 竞价-360
        /// </summary>
        public const string BidQH360MutexCode = "3606F80A" + "-AA53-B64C-6947-CDF0F052360F";
        /// <summary>
        /// 竞价-搜狗
        /// </summary>
        public const string BidSogouMutexCode = "AAFFF6F90F" + "-AF5F-A643-6947-ADF0F05296FF";
        /// <summary>
        /// 竞价-神马
        /// </summary>
        public const string BidVelsalixMutexCode = "FFACF80A" + "-AA53-B64C-6947-CDF0F0524155";
        
        /// <summary>
        /// 竞价-百度
        /// </summary>
        public static Mutex BidBaiduUserMutex;
        /// <summary>
        /// 竞价-360
        /// </summary>
        public static Mutex BidQH360UserMutex;
        /// <summary>
        /// 竞价-搜狗
        /// </summary>
        public static Mutex BidSogouUserMutex;
        /// <summary>
        /// 竞价-神马
        /// </summary>
        public static Mutex BidVelsalixUserMutex;


        /// <summary>
        /// 360编辑器
        /// </summary>
        public const string QH360EditorMutexCode = "E89856AD" + "-2D07-" + "4E47-" + "828B-658D888A6C9D";
        /// <summary>
        /// 神马编辑器
        /// </summary>
        public const string VelsalixEditorMutexCode = "DB3858D5" + "-2A7E-444F-B73E-7" + "A70E0E2DE06";
        /// <summary>
        /// 百度编辑器
        /// </summary>
        public const string BaiduEditorMutexCode = "A3827DBA" + "-FE9F-4308-AA16-" + "032D68B571B1";
        /// <summary>
        /// 搜狗编辑器
        /// </summary>
        public const string SogouEditorMutexCode = "4FF11200-EE48-43CC-BF81-" + "BC2AA3D03AA9";
        /// <summary>
        /// 神马素材编辑器
        /// </summary>
        public const string PZVelsalixEditorMutexCode = "EE1D3A20" + "-B4E8-4527-A411-" + "74DDF8239A66";
        

        /// <summary>
        /// 450版本以后360报告即使用配置文件注入,此处继续保留最初版本的配置: 450版本之前的用得着
        /// </summary>
        public const string QH360ReportMutexCode = "B1F1CA6B" + "-881B-4D02-89CC-1FCE16257042";
        /// <summary>
        /// 450版本以后360报告即使用配置文件注入,此处继续保留最初版本的配置: 450版本之前的用得着
        /// </summary>
        public const string VelsalixReportMutexCode = "643201D7" + "-FE61-4129-B4BF-1C3A02B7EFD5";
        /// <summary>
        /// 450版本以后360报告即使用配置文件注入,此处继续保留最初版本的配置: 450版本之前的用得着
        /// </summary>
        public const string BaiduReportMutexCode = "4B623E64-BA4F-4F53-8F8A-738191B3B553";
        /// <summary>
        /// 450版本以后360报告即使用配置文件注入,此处继续保留最初版本的配置: 450版本之前的用得着
        /// </summary>
        public const string SogouReportMutexCode = "70C22B08-8A51-46B9-BFF1-E09516459BAA";
        
        /// <summary>
        /// 蓝海客户端->投放工具
        /// </summary>
        public static Mutex PlatUserMutex;
        /// <summary>
        /// 蓝海客户端->投放工具
        /// </summary>
        public const string PlatMutexCode = "CF86F80A-AA53-B64C-2508-CDF0F452619V";
        
        /// <summary>
        /// 蓝海客户端->数据平台
        /// </summary>
        public static Mutex PlatformUserMutex;
        /// <summary>
        /// 蓝海客户端->数据平台
        /// </summary>
        public const string PlatformMutexCode = "AF96A80F" + "-AA53-A64A-" + "A50F-CAFFA431621F";
        
        /// <summary>
        /// Enterprise and Agent codes come in pairs per name prefix, with two distinct values;
        /// nothing in the class links a pair except its names.
        /// </summary>
        public const string QH360EnterpriseMutexCode = "B91501B9" + "-5301-4EB0-" + "A07E-9BAFD4957E51";
        public const string QH360AgentMutexCode = "E5746C9C" + "-0A35-4B5A-B7F3-95A0" + "62A19E2E";

        /// <summary>
        /// Like the pairs around it, each value here is fixed text and is not produced from a Guid
        /// at run time, so it stays identical across runs and machines.
        /// </summary>
        public const string VelsalixEnterpriseMutexCode = "AA1501B9" + "-5302-4EB0-A07E-9BAFD4957E" + "68";
        public const string VelsalixAgentMutexCode = "EA746C9C" + "-0A95-4B5A-B7F3-95A0" + "62A19EEA";

        public const string BaiduEnterpriseMutexCode = "A284F1D0-31D4-4730-BA14-" + "B3EA5DF27557";
        public const string BaiduAgentMutexCode = "E1B675F1-8038-4BBB-B0E8-B8" + "68DA7E87FF";

        public const string TencentEnterpriseMutexCode = "04B17456" + "-D108-4CC1-B4BC-7C" + "96C31A4F63";
        public const string TencentAgentMutexCode = "92FA3D50-689E-4DE8-BB98-" + "7D48581148DC";

        public const string WeixinEnterpriseMutexCode = "BD09C5D6" + "-2FDE-48FD-A3D3-" + "BE1ADF5A5D75";
        public const string WeixinAgentMutexCode = "4982AEAE"+ "-8F4D-4885-94CF-5" + "B5467EDE3AE";

        /// <summary>
        /// Compared with ==, these strings match only on exact characters, so the case of every
        /// letter in each value counts.
        /// </summary>
        public const string CRMMutexCode = "A91501B6" + "-5301-4EB0-B95E-9" + "BAFD4D57S51";

        public const string SogouEnterpriseMutexCode = "B16501B9-5301-4EB0-A07E-9BAFD495" + "7E51";
        public const string AGENTMutexCode = "A91N01B6"+ "-5F01-4EB5-B95E-9" + "B12D4D57SWQ";
        /// <summary>
        /// The three Tool codes are each joined from five literal pieces, so the result is still a
        /// compile-time constant that can be used in attributes and switch case labels.
        /// </summary>
        public const string ToolCompeteAnalysis = "2DC6F61E" + "-" + "02F7-4E49-9A24" + "-4DC6E590DCAD";


        /// <summary>
        /// ToolExtendKeyword and ToolExtendIdea share their layout with ToolCompeteAnalysis, so a
        /// mistyped piece could make two codes equal without any compile error.
        /// </summary>
        public const string ToolExtendKeyword = "3DA6D61E" + "-" + "02F7-4E49-9A24" + "-4DC6E580DFAB";

        public const string ToolExtendIdea = "4DBBDA1E" + "-" + "12F7-4249-9B24" + "-ADC6F588DFAC";

        /// <summary>
        /// 通知预警控件
        /// </summary>
        public const string AccountWarnCode = "2AF9ED66" + "-" + "98D7-4BEC-AB1A" + "-C08C747DDEC1";

        /// <summary>
        /// 神马素材创意编辑
        /// </summary>
        public const string PzVelsalixEdit = "DC6BDFB9" + "-" + "FEA1-4691-AB6F" + "-37AA47451013";

        /// <summary>
        /// 360通用助手 (数据分析, 相似点击, 创意/关键词库)
        /// </summary>
        public const string QH360CommonEnterpriseMutexCode = "EC7FC5EF" + "-D045-4B4B-" + "BEBE-8AA56DA88B94";

        /// <summary>
        /// app-4 BI项目
        /// </summary>
        public const string XL_BI = "0138B28F-B698-4406-" + "A630-74755460441D";
        /// <summary>
        /// XL_BI_Config is its own literal, not built from XL_BI, so changing one leaves the other
        /// as it is.
        /// </summary>
        public const string XL_BI_Config = "9F8C771E-0D3D-40A8-AEEC-20367B3F5C02";
        
        /// <summary>app-5 工作流
        /// </summary>
        public const string XL_Workflow = "F1C8FA9D-" + "A05C-48EA-A655-" + "97765653245B";
        
        
        
    }
}
