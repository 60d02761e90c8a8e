using Prilarix.Common;
using System.Collections.Generic;
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// 添加否定词
    /// </summary>
    public class AddNegativeWordModel
    {
        /// <summary>
        /// 否定词
        /// </summary>
        public List<string> Negative = new List<string>();
        /// <summary>
        /// 精确否定词
        /// </summary>
        public List<string> ExactNegative=new List<string>();
    }
}
