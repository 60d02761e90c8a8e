/*
 * Expands space-separated text tokens into formatted strings, crops each image reference through
 * CropImage and joins the results with separators from the shared string table, with video tokens
 * resolved through the owner's GetVideoByKey. The file also defines a toggle button whose
 * IsSelected changes are passed on through its SelectedChanged event, a plain title model, and a
 * helper that reads crowd package group names for an account's package ids from that account's
 * database.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : IResultFilter<HashSet<NewCopyDataItem>>
    {
        private sealed partial class aag
        {
            // CropImage stands once, in ModuleNewCopy.PlanPublisher's piece of this class; dhc is its owner.
            private ModuleNewCopy dhc => owner;

            /// <summary>
            /// Splits on single spaces only, so two spaces in a row give an empty entry that is
            /// still passed to CropImage; "a b" yields two cropped values joined by one separator.
            /// </summary>
            internal string CropImageList(string text)
            {
                string[] vals = text.Split(new char[] { ' ' });
                List<string> result = new List<string>();
                foreach (var val in vals)
                {
                    result.Add(CropImage(val));
                }
                return string.Join(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3018), result);
            }

            /// <summary>
            /// Expects at least three space-separated parts: the first is ignored, the second is
            /// the video key and the third holds pipe-separated samples. For example "v k1 a|b"
            /// looks up k1 and crops a and b. Returns an empty string when there are fewer than
            /// three parts or no video matches the key.
            /// </summary>
            internal string FormatVideo(string text)
            {
                string[] result = text.Split(new char[] { ' ' });
                if (result == null || result.Length < 3) return string.Empty;
                var model = dhc.GetVideoByKey(result[1]);
                if (model == null) return string.Empty;
                var sampleMs = result[2].Split(new char[] { '|' });
                List<string> samples = new List<string>();
                foreach (var ms in sampleMs)
                {
                    samples.Add(CropImage(ms));
                }
                return string.Format(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(21762), model.Url, model.VideoId, string.Join(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2656), samples));
            }

            /// <summary>
            /// Same key lookup as FormatVideo, but the third part is split by a table separator
            /// into up to two chunks, samples then outputs, with empty chunks dropped and any
            /// further chunks ignored.
            /// </summary>
            internal string FormatVideoWithOutputs(string text)
            {
                string[] result = text.Split(new char[] { ' ' });
                if (result == null || result.Length < 3) return string.Empty;
                var model = dhc.GetVideoByKey(result[1]);
                if (model == null) return string.Empty;
                var sampleMs = result[2].Split(new string[] { lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2662) }, StringSplitOptions.RemoveEmptyEntries);
                List<string> samples = new List<string>();
                List<string> outs = new List<string>();
                if (sampleMs.Length > 0)
                {
                    foreach (var ms in sampleMs[0].Split(new char[] { '|' }))
                    {
                        samples.Add(CropImage(ms));
                    }
                }
                if (sampleMs.Length > 1)
                {
                    foreach (var ms in sampleMs[1].Split(new char[] { '|' }))
                    {
                        outs.Add(CropImage(ms));
                    }
                }
                // A non-empty sample section always starts with a separator, so the template
                // receives it already prefixed.
                var ss = samples.Count > 0 ? lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3018) + string.Join(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2656), samples) : string.Empty;
                // The outputs prefix depends on whether samples were written. With samples [a] and
                // outputs [o], ss is sep3018+a and os is sep2662+o. With no samples, ss is empty
                // and os is sep3018+o, so output text never starts without a separator.
                var sp = string.IsNullOrEmpty(ss) ? lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3018) : lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2662);
                var os = outs.Count > 0 ? sp + string.Join(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(2656), outs) : string.Empty;
                return string.Format(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(21788), new object[] { model.Url, model.VideoId, ss, os });
            }
        }
    }

    public class JwNewCopyToggleButton : ToggleButton
    {
        /// <summary>
        /// Nullable bool with a default of false. The change callback forwards every value change,
        /// including changes made by bindings or styles, to the instance's SelectedChanged
        /// handlers, passing the same sender and event args.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected",
            typeof(bool?), typeof(JwNewCopyToggleButton), new UIPropertyMetadata(false, (d, e) => { (d as JwNewCopyToggleButton)?.SelectedChanged?.Invoke(d, e); }));

        /// <summary>
        /// Defaults to true, so the selection box is enabled until a value is set.
        /// </summary>
        public static readonly DependencyProperty SelectedEnableProperty = DependencyProperty.Register("SelectedEnable",
            typeof(bool?), typeof(JwNewCopyToggleButton), new UIPropertyMetadata(true));

        /// <summary>
        /// ShowSelected and ShowFold both default to false. Nothing in this class reads them, so
        /// their effect depends on whatever template binds to them.
        /// </summary>
        public static readonly DependencyProperty ShowSelectedProperty = DependencyProperty.Register("ShowSelected",
           typeof(bool), typeof(JwNewCopyToggleButton), new UIPropertyMetadata(false));

        public static readonly DependencyProperty ShowFoldProperty = DependencyProperty.Register("ShowFold",
           typeof(bool), typeof(JwNewCopyToggleButton), new UIPropertyMetadata(false));

        public bool? IsSelected
        {
            get => (bool?)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }


        /// <summary>
        ///     配置checkbox 的启用&禁用
        ///     对齐全选checkbox禁用规则
        /// </summary>
        public bool? SelectedEnable
        {
            get => (bool?)GetValue(SelectedEnableProperty);
            set => SetValue(SelectedEnableProperty, value);
        }

        public bool ShowSelected
        {
            get => (bool)GetValue(ShowSelectedProperty);
            set => SetValue(ShowSelectedProperty, value);
        }

        public bool ShowFold
        {
            get => (bool)GetValue(ShowFoldProperty);
            set => SetValue(ShowFoldProperty, value);
        }

        /// <summary>
        /// Raised only from the IsSelectedProperty change callback, never directly by this class.
        /// </summary>
        public event Action<object, DependencyPropertyChangedEventArgs> SelectedChanged;

    }

    public class IdeaTitleModel
    {
        public string WordsId { get; set; }

        public string Title { get; set; }
    }

    public class MyDataHelper
    {
        // 获取人群包名称
        public static List<String> GetAudiencesPackageName(long accId, List<long> packIds)
        {
            if (packIds == null)
            {
                return new List<string>();
            }
            List<Value> models = new List<Value>();
            foreach (long value in packIds)
            {
                // Each long is converted to the query library's Value type so the ids can be used
                // in the filter below.
                models.Add(value);
            }
            var result = new List<string>();
            var cmd = BaiduFeed.MaterialBfCrowdPackage.Select(BaiduFeed.MaterialBfCrowdPackage.GroupName);
            // Filters rows by comparing the GroupId column against the whole array of package ids.
            cmd.WhereBuilder = BaiduFeed.MaterialBfCrowdPackage.GroupId == models.ToArray();
            // The account id chooses which database the query runs on.
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // A null reader yields an empty list. Names come back in reader order, not in packIds
            // order, and ids with no matching row add nothing.
            if (reader != null)
            {
                foreach (var crowd in reader.Read())
                {
                    result.Add(crowd[BaiduFeed.MaterialBfCrowdPackage.GroupName].ToString());
                }
            }
            return result;

        }
    }
}
