/*
 * Pairs a MyUri with an EImageSmartCropStatus and converts implicitly to and from MyUri and
 * string, so a result can stand where a plain URI or string is expected. Converting from a MyUri
 * or a string always sets the status to Success. Converting a null result gives a new empty MyUri
 * instead of null.
 */
using QuaveNor;
using System;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class ImageSmartCropResult
    {
        public ImageSmartCropResult()
        {
        }

        public ImageSmartCropResult(MyUri _uri, EImageSmartCropStatus _status = EImageSmartCropStatus.Success)
        {
            Uri = _uri;
            Status = _status;
        }

        public MyUri Uri { get; set; }

        public EImageSmartCropStatus Status { get; set; }

        public static implicit operator MyUri(ImageSmartCropResult data)
        {
            if (data == null)
            {
                return new MyUri();
            }
            return data.Uri;
        }

        public static implicit operator string(ImageSmartCropResult data)
        {
            if (data == null)
            {
                return (string)new MyUri();
            }
            return (string)data.Uri;
        }

        public static implicit operator ImageSmartCropResult(MyUri data)
        {
            return new ImageSmartCropResult(data);
        }

        public static implicit operator ImageSmartCropResult(string data)
        {
            return new ImageSmartCropResult((MyUri)data);
        }
    }
}
