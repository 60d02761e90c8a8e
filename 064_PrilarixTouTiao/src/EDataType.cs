/*
 * Names the levels of ad data the tool handles, from account down to ad plan, ad group and
 * creative, each labelled in Chinese through AttachBinderData.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.TouTiao
{
    public enum EDataType
    {
        /// <summary>
        /// NONE is 0, the default value of an unset field of this type.
        /// </summary>
        [AttachBinderData("无效")] NONE,
        [AttachBinderData("小鹿")] Xiaolu,
        [AttachBinderData("账户")] Account,
        [AttachBinderData("广告计划")] Plan,
        [AttachBinderData("广告组")] Group,
        [AttachBinderData("创意")] Idea,
    }
}
