/*
 * Groups one operation option per import aspect (import, URL, Desc1, Desc2, NoWord1 and parameter)
 * into a single settings object.
 */
namespace Prilarix.Editor.SogouSEM.Model.Import
{
    /// <summary>
    /// 导入设置模型
    /// </summary>
    public class ImportSettingModel
    {
        public ImportOperat ImportOpt { get; set; }
        
        public UrlOperat UrlOpt { get; set; }

        public Desc2Operat Desc2Opt { get; set; }

        public Desc1Operat Desc1Opt { get; set; }

        public NoWordOperat NoWord1Opt { get; set; }

        public ParameterOperat ParameterOpt { get; set; }
    }
}
