/*
 * Builds the creative-template strings for two fixed editor layouts: a mixed picture-and-text
 * style and a window style. Each method fills an ordered list of JwCModel entries. Every entry
 * pairs a content type with a field key from SEMSeniorPTMixedEditor or SEMSeniorWindowEditor, a
 * settings dictionary and an empty string. The method then passes the list, with that editor's
 * Pause, ShowMode and State values, to BuildTemplate and returns the resulting string. Each call
 * builds its own list and literal dictionaries, and both methods turn any exception into a logged
 * error and a null result.
 */
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        #region [加载素材]
        /// <summary>
        /// 获取高级样式（图文混排）创意模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetPTMixedTemplate()
        {
            // The try covers both the entry construction and BuildTemplate, so a throw from
            // CreateJwCModel, DefaultTargetUrlDic, DefaultShowUrlDic or BuildTemplate all end in
            // the catch below.
            try
            {
                // Seven entries in this order: title, target URL, show URL, one picture and three
                // description lines. The bare 0 arguments compile because C# lets the literal 0
                // convert to any enum, while other values need an explicit cast such as
                // (EContentType)1. Only the title dictionary carries the extra TitleFont and
                // DescFont keys. The three description entries share size 14 and MaxLength 21. In
                // the picture dictionary, size and size_availabel are both 754X564 while TypeSize
                // is a different value, 864X707.
                var joinMediumJwCModels = new List<JwCModel>()
                {
                    CreateJwCModel(
                        0,
                        SEMSeniorPTMixedEditor.Title,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "14" }, { "MaxLength", "0" }, { "TitleFont", "Microsoft YaHei" }, { "DescFont", "Microsoft YaHei" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorPTMixedEditor.Targeturl,
                        DefaultTargetUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorPTMixedEditor.Showurl,
                        DefaultShowUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)6,
                        SEMSeniorPTMixedEditor.Picimg,
                        new Dictionary<string, string>{ { "size", "754X564" }, { "size_availabel", "754X564" }, { "format", "jpg/png" }, { "size_short", "564" }, { "TypeSize", "864X707" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorPTMixedEditor.Desc1text,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "14" }, { "MaxLength", "21" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorPTMixedEditor.Desc2text,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "14" }, { "MaxLength", "21" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorPTMixedEditor.Desc3text,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "14" }, { "MaxLength", "21" } },
                        ""
                    )
                };
                // Pause, ShowMode and State come from the same SEMSeniorPTMixedEditor class as the
                // field keys above. The last argument is passed as null.
                var joinMediumJw = BuildTemplate(joinMediumJwCModels, SEMSeniorPTMixedEditor.Pause, SEMSeniorPTMixedEditor.ShowMode, SEMSeniorPTMixedEditor.State, null);

                // The string from BuildTemplate is returned as is, with no check or change here.
                return joinMediumJw;
            }
            catch (Exception E)
            {
                // The message literal is logged unchanged, and the caught exception is handed to
                // Error as the second argument alongside it.
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("tzu_QVQ5aVQyWThVNUElMUJKNzBNNiUyQlIlMjZ5N0w5WTg1VzclMjM1NyUzRiUyQkZjVUklMjNERGclMjNERF9iTEI4WmFXWFRhWlU0WGUzV0FURkc1NWhYVXk3dktnNHJmZDZ3bGNoY0hjdVhLNzlLYldVOG5HNiU3QzklMjVmaTU4NGglMjQ0WUNldF93NCU3QzclMjc0WWV4V3FESyUyRiU1RVQ2eE9ROWZWWXd5QlFDakNlOGFUWSUyNTVoYk1mUnZQV0lJb3E2R01IZmo=~Z0WufZVgkd", E);
                // Null is the only failure signal this method gives, so callers must test for null
                // before using the template.
                return null;
            }
        }

        /// <summary>
        /// 获取高级样式（橱窗）创意模板
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetWindowTemplate()
        {
            // Same structure as GetPTMixedTemplate. Any throw while building the entries or the
            // template goes to the catch, which logs it and returns null.
            try
            {
                // Nineteen entries in this order: title, target URL and show URL (3). Then four
                // pictures, Pic1img to Pic4img, each with size and size_availabel 872X1253 (4).
                // Then four repeated groups, suffixed _1 to _4, of subtitle, sub-description and
                // sub-path (12). In every group the subtitle allows MaxLength 8 and the
                // sub-description MaxLength 14, both at size 12. Each sub-path reuses
                // DefaultTargetUrlDic with the same content type as the top-level target URL. When
                // adding or removing a group, keep all three entries of that suffix together and
                // keep the other groups in the same order.
                var joinMediumJwCModels = new List<JwCModel>()
                {
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Title,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "14" }, { "MaxLength", "0" }, { "TitleFont", "Microsoft YaHei" }, { "DescFont", "Microsoft YaHei" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorWindowEditor.Targeturl,
                        DefaultTargetUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorWindowEditor.Showurl,
                        DefaultShowUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)6,
                        SEMSeniorWindowEditor.Pic1img,
                        new Dictionary<string, string>{ { "size", "872X1253" }, { "size_availabel", "872X1253" }, { "format", "jpg/png" }, { "size_short", "564" }, { "TypeSize", "864X707" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)6,
                        SEMSeniorWindowEditor.Pic2img,
                        new Dictionary<string, string>{ { "size", "872X1253" }, { "size_availabel", "872X1253" }, { "format", "jpg/png" }, { "size_short", "564" }, { "TypeSize", "864X707" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)6,
                        SEMSeniorWindowEditor.Pic3img,
                        new Dictionary<string, string>{ { "size", "872X1253" }, { "size_availabel", "872X1253" }, { "format", "jpg/png" }, { "size_short", "564" }, { "TypeSize", "864X707" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)6,
                        SEMSeniorWindowEditor.Pic4img,
                        new Dictionary<string, string>{ { "size", "872X1253" }, { "size_availabel", "872X1253" }, { "format", "jpg/png" }, { "size_short", "564" }, { "TypeSize", "864X707" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subtitleh1_1,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "8" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subdesch1_1,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "14" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorWindowEditor.Subpathurl_1,
                        DefaultTargetUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subtitleh1_2,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "8" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subdesch1_2,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "14" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorWindowEditor.Subpathurl_2,
                        DefaultTargetUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subtitleh1_3,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "8" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subdesch1_3,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "14" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorWindowEditor.Subpathurl_3,
                        DefaultTargetUrlDic(),
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subtitleh1_4,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "8" } },
                        ""
                    ),
                    CreateJwCModel(
                        0,
                        SEMSeniorWindowEditor.Subdesch1_4,
                        new Dictionary<string, string>{ { "Font", "Microsoft YaHei" }, { "Size", "12" }, { "MaxLength", "14" } },
                        ""
                    ),
                    CreateJwCModel(
                        (EContentType)1,
                        SEMSeniorWindowEditor.Subpathurl_4,
                        DefaultTargetUrlDic(),
                        ""
                    )
                };
                // The call has the same shape as in the mixed template, but Pause, ShowMode and
                // State are taken from SEMSeniorWindowEditor to match the window field keys. The
                // last argument is again null.
                var joinMediumJw = BuildTemplate(joinMediumJwCModels, SEMSeniorWindowEditor.Pause, SEMSeniorWindowEditor.ShowMode, SEMSeniorWindowEditor.State, null);

                // BuildTemplate's result is returned directly.
                return joinMediumJw;
            }
            catch (Exception E)
            {
                // As in the mixed template, the literal message and the exception are passed to
                // the logger's Error method.
                Prilarix.Common.LogCore.LogHelper.Instance.Logger.Error("tzu_QVQ5aVQyWThVNUElMUJKNzBNNiUyQlIlMjZ4M0wyNEklMjU3MiUyM0QlMjM3NCUyRmM0UFUlM0VxVUJNZ1VhNFQ2YmZjU0JxYzklMjQlM0Z6bDRHQlZPMHlPQVpORyUzRkw1czA3QTc2SnQ0a0tqYWJBVG5YWVRhJTI1MHQ0bGlSMnE1VzRRaTMlM0VMSXBtNWs2ZSUzRkM5ZXNjdHdXJTVFRWNxYmU0YUVZVkwlM0UzZHJmJTNGdXJKNlszRGpKNThvd1doTSUyN05oZGM1TFklMjUlM0VrMFNrWkZKMFhpTWJaTzdmM3Y1WTIlNUV6ckFiTFRwWjcwZGpRQ2Jibk9iQ0dYYlRBcyU0MExwT0dqandJTUIzVVM2MmtmSzJyYmhBMm9KaDU0Q3ZHcG90NUcyUiUyNDJyMk0zY3F5UjlOZg==~xoWpAkVobj", E);
                // On any failure the caller gets null instead of an exception.
                return null;
            }
        }
        #endregion
    }
}
