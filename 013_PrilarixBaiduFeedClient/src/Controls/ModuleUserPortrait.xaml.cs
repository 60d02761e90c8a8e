/*
 * Popup wrapping an image editor, named Brand, for a user portrait image. Callers forward account
 * IDs with SetAccountId and the initial image and account with SetImageSource. GetValue requires a
 * non-empty image and returns it unchanged unless the editor reports a modification. In that case
 * the image is first saved through MaterialHelper under the stored account ID.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;
using MaterialHelper = QuaveNor.MaterialHelper;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 用户画像
    /// </summary>
    public partial class ModuleUserPortrait : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        long m_AccountId;

        /// <summary>
        /// 用户画像
        /// </summary>
        public ModuleUserPortrait()
        {
            Result = new Result<string>();
            InitializeComponent();
            // Hides the editor's brand group box so that only the image part is shown.
            Brand.JwGroupBox_Brand.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// 设置账户的ID
        /// </summary>
        /// <param name="aAccId"></param>
        public void SetAccountId(List<long> aAccId)
        {
            Brand.SetAccountId(aAccId);
        }

        /// <summary>
        /// 设置图片源
        /// </summary>
        /// <param name="aImage"></param>
        /// <param name="m_AccountId"></param>
        public void SetImageSource(long m_AccountId, string aImage = "")
        {
            // The parameter shadows the field, so this is needed. The stored ID is used later when
            // saving. Until this is called, it stays 0.
            this.m_AccountId = m_AccountId;
            Brand.SetImageSource(m_AccountId, String.Empty, aImage);
        }

        public Result<string> Result { get; private set; }
        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            string mImage = Brand.GetImage();
            if (String.IsNullOrEmpty(mImage))
                return Result.Fail("图片不能为空");

            //====判断是否有编辑尺寸
            if (Brand.IsModified)
            {
                // The value returned by the save replaces the editor's image in the result.
                mImage = MaterialHelper.SaveMaterialFile(m_AccountId, mImage, 4);
            }
            return Result.Success(mImage);
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public void SetValue(string data)
        {
        }
    }
}
