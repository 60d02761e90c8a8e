/*
 * Holds one snapshot of a task's progress, counts, elapsed time and display options, and formats
 * it as text. GetValueText picks a format from ValueType and treats -1 in Value or TotalValue as a
 * missing part. For elapsed time it hands off to GetUseTimeText, which picks the largest unit the
 * span exceeds.
 */
using System;
using MyFile = QuaveNor.Lanmenia.MyFile;

namespace Prilarix.Common
{
    /// <summary>
    /// 进度通知
    /// </summary>
    [Serializable]
    public class ProgressNotice
    {
        /// <summary>
        /// 标识编号
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 唯一值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public ProgressType Type { get; set; }
        /// <summary>
        /// 显示样式
        /// </summary>
        public ProgressOver Over { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public ProgressState State { get; set; }
        /// <summary>
        /// 值类型
        /// </summary>
        public ProgressValueType ValueType { get; set; }
        /// <summary>
        /// 已完成
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// 总计
        /// </summary>
        public double TotalValue { get; set; }
        /// <summary>
        /// 进度已完成
        /// </summary>
        public double ProgressValue { get; set; }
        /// <summary>
        ///  进度总计
        /// </summary>
        public double ProgressTotal { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 耗时
        /// </summary>
        public TimeSpan UseTime { get; set; }
        /// <summary>
        /// 写入日志
        /// </summary>
        public bool IsWriteLog { get; set; }
        /// <summary>
        /// 附加数据
        /// </summary>
        public object Tag { get; set; }
        /// <summary>
        /// 获取耗时文本
        /// </summary>
        public string GetUseTimeText()
        {
            // A unit is used only when the span exceeds one of it, so exactly one day reads 24.00
            // hours and 90 minutes reads 1.50 hours. The "n2" format gives two decimals with
            // culture-specific group separators.
            if (UseTime.TotalDays > 1) return UseTime.TotalDays.ToString("n2") + " 天";
            if (UseTime.TotalHours > 1) return UseTime.TotalHours.ToString("n2") + " 小时";
            if (UseTime.TotalMinutes > 1) return UseTime.TotalMinutes.ToString("n2") + " 分钟";
            if (UseTime.TotalSeconds > 1) return UseTime.TotalSeconds.ToString("n2") + " 秒";
            // Spans of one second or less, including zero, fall through to milliseconds; for
            // example, 0.25 s gives 250.00 milliseconds.
            return UseTime.TotalMilliseconds.ToString("n2") + " 毫秒";
        }
        /// <summary>
        /// 获取进度文本
        /// </summary>
        public string GetValueText()
        {
            switch (ValueType)
            {
                case ProgressValueType.None:
                    return string.Empty;
                case ProgressValueType.Number:
                    string res1 = string.Empty;
                    // -1 marks an unknown count. Any other value is truncated by the int cast, so
                    // 2.9 shows as 2.
                    if (Value != -1)
                    {
                        res1 = ((int)Value).ToString();
                    }
                    // Traced: Value 3 and TotalValue 10 give "3 / 10"; Value -1 with TotalValue 10
                    // gives "/ 10"; both -1 give an empty string.
                    if (TotalValue != -1)
                    {
                        if (string.IsNullOrEmpty(res1))
                        {
                            return "/ " + ((int)TotalValue).ToString();
                        }
                        else
                        {
                            return res1 + " / " + ((int)TotalValue).ToString();
                        }
                    }
                    return res1;
                case ProgressValueType.Size:
                    string res = string.Empty;
                    // Follows the same -1 rules as the Number case, but the amounts are formatted
                    // by MyFile.GetSizeText instead of being truncated to integers.
                    if (Value != -1)
                    {
                        res = MyFile.GetSizeText(Value);
                    }
                    if (TotalValue != -1)
                    {
                        if (string.IsNullOrEmpty(res))
                        {
                            return "/ " + MyFile.GetSizeText(TotalValue);
                        }
                        else
                        {
                            return res + " / " + MyFile.GetSizeText(TotalValue);
                        }
                    }
                    return res;
                case ProgressValueType.Time:
                    // Ignores Value and TotalValue and shows UseTime only.
                    return GetUseTimeText();
                case ProgressValueType.Text:
                    // Returns Text as stored, so the result can be null, unlike the other
                    // branches.
                    return Text;
                default:
                    return string.Empty;
            }
        }
    }
}
