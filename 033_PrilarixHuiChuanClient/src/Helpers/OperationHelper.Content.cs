using System;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Helpers
{
    // The idea content upload, moved from OperationHelper.cs (which stays out) so that the idea popups
    // (IdeaEditControl, IdeaCreateControl) can use it; its upload results are named as UploadImageByFile returns them.
    internal partial class OperationHelper
    {
        /// <summary>
        /// Uploads the local images an idea needs and returns the idea content with the resulting
        /// URLs. Upload failures do not stop the method. message keeps only the last failure text,
        /// and the matching picture field stays null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static QuaveNor.Feed.Lanmenia.Model.IdeaContent UploadIdeaContent(long accountId, ModuleIdeaContentValue content, out string message)
        {
            string pic1 = null;
            string pic2 = null;
            string pic3 = null;
            string b1Image = null;
            message = string.Empty;

            // The style branches below run only when Image1 is set, even for styles that upload
            // Image2.
            if (!string.IsNullOrEmpty(content.Image1))
            {
                // For these banner styles, the file uploaded into Pic1 is Image2, not Image1.
                if (content.Style == EIdeaStyle.BannerThreeMap || content.Style == EIdeaStyle.BannerLargeMap)
                {
                    if (!string.IsNullOrEmpty(content.Image2))
                    {
                        Return<QuaveNor.MFileInfo> upload = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, content.Image2);
                        if (upload.Status == EStatus.Success)
                        {
                            pic1 = upload.Data.FileUrl;
                        }
                        else
                        {
                            message = upload.Message;
                        }
                    }
                }
                else if (content.Style == EIdeaStyle.PdpInspirationB1)
                {
                    if (!string.IsNullOrEmpty(content.Image2))
                    {
                        Return<QuaveNor.MFileInfo> upload = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, content.Image2);
                        if (upload.Status == EStatus.Success)
                        {
                            b1Image = upload.Data.FileUrl;
                        }
                        else
                        {
                            message = upload.Message;
                        }
                    }
                }
                else
                {
                    Return<QuaveNor.MFileInfo> upload = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, content.Image1);
                    if (upload.Status == EStatus.Success)
                    {
                        pic1 = upload.Data.FileUrl;
                    }
                    else if (upload.Code == 0L)
                    {
                        QuaveNor.BelnoDex.Result<QuaveNor.BelnoDex.Material.UploadImageFile.Data> imageResult = QuaveNor.BelnoDex.Material.UploadImageFile.Post(QuaveNor.Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.Add, 0), new QuaveNor.BelnoDex.Material.UploadImageFile.Model[]
                        {
                            new QuaveNor.BelnoDex.Material.UploadImageFile.Model
                            {
                                imagePath = content.Image1
                            }
                        });
                        if (imageResult.header.status == QuaveNor.BelnoDex.ResultStatus.Success)
                        {
                            pic1 = imageResult.body.uploadImages[0].hcImageUrl;
                        }
                        else
                        {
                            message = upload.Message;
                        }
                    }
                }
            }
            // This runs independently of the Image1 block above. BannerTwoR1 uploads Image2 and
            // Image3 even when Image1 is empty.
            if (content.Style == EIdeaStyle.BannerTwoR1)
            {
                if (!string.IsNullOrEmpty(content.Image2))
                {
                    Return<QuaveNor.MFileInfo> upload = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, content.Image2);
                    if (upload.Status == EStatus.Success)
                    {
                        pic2 = upload.Data.FileUrl;
                    }
                    else
                    {
                        message = upload.Message;
                    }
                }
                if (!string.IsNullOrEmpty(content.Image3))
                {
                    Return<QuaveNor.MFileInfo> upload = QuaveNor.Feed.Lanmenia.Material.UploadImageByFile(accountId, content.Image3);
                    if (upload.Status == EStatus.Success)
                    {
                        pic3 = upload.Data.FileUrl;
                    }
                    else
                    {
                        message = upload.Message;
                    }
                }
            }
            return new QuaveNor.Feed.Lanmenia.Model.IdeaContent
            {
                Description = content.Description,
                HalfTitle = content.HalfTitle,
                Source = content.Source,
                Title = content.Title,
                Pic1Img = pic1,
                Pic2Img = pic2,
                Pic3Img = pic3,
                b1_img = b1Image
            };
        }
    }
}
