/*
 * Serializable set of four int switches for programmatic touchpoints, with GetCopy producing an
 * independent duplicate.
 */
using System;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 程序化触点参数
    /// </summary>
    [Serializable]
    public class IntelliExtend
    {
        /// <summary>
        /// Switches are ints rather than bools, and all start at 0.
        /// </summary>
        private int isOpen;
        private int noAgeBreak;
        private int noGenderBreak;
        private int noAreaBreak;
        /// <summary>
        /// 是否开启程序化
        /// </summary>
        public int IsOpen { get => isOpen; set => isOpen = value; }
        /// <summary>
        /// 是否开启年龄程序化
        /// </summary>
        public int NoAgeBreak { get => noAgeBreak; set => noAgeBreak = value; }
        /// <summary>
        /// 是否开启性别程序化
        /// </summary>
        public int NoGenderBreak { get => noGenderBreak; set => noGenderBreak = value; }
        /// <summary>
        /// 是否开启地域程序化
        /// </summary>
        public int NoAreaBreak { get => noAreaBreak; set => noAreaBreak = value; }


        /// <summary>
        /// Builds a new instance from the four property values; since each is an int, later changes
        /// to the copy never reach the original.
        /// </summary>
        internal IntelliExtend GetCopy()
        {
            return new IntelliExtend() { IsOpen = IsOpen, NoAgeBreak = NoAgeBreak, NoAreaBreak = NoAreaBreak, NoGenderBreak = NoGenderBreak };
        }
    }
}
