/*
 * Packs lists of ID items into a tarball of Base64-encoded JSON temp files for DMP upload. It also
 * offers standalone file helpers: a lowercase hex MD5 of a file, a file's raw bytes, a check of an
 * item's ID against a regex chosen by its data type, and building an upload parameter from an HTTP
 * upload item. All members are static and share no state. The tar path returned by GetDmpFile is
 * left on disk for the caller.
 */
using Diagnostics;
using static QuaveNor.Toutiao.ETouTiao.Dmp;
using Prilarix.Common;
using static QuaveNor.Toutiao.Api.DmpService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using HttpUploadItem = QuaveNor.Baidu.Feed.HttpUploadItem;

namespace QuaveNor.Toutiao
{
    public class FileManager
    {

        /// <summary>
        /// Chooses the regex pattern that ValidData matches an ID against, keyed by the item's
        /// DataType; any type not listed falls to the default branch.
        /// </summary>
        private static string GetReg(DataType o)
        {
            switch (o)
            {
                case DataType.IMEI:
                {
                    return "";
                }
                case DataType.IDFA:
                {
                    return "";
                }
                case DataType.UID:
                {
                    return "";
                }
                case DataType.IMEI_MD5:
                {
                    return "";
                }
                case DataType.IDFA_MD5:
                {
                    return "";
                }
                case DataType.MOBILE_HASH:
                {
                    return "";
                }
                case DataType.OAID:
                {
                    return @"";
                }
                default:
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Each inner list becomes one temp file holding its JSON, UTF-8 encoded and then Base64'd,
        /// so two inner lists give a tar with two member files. Any exception is logged and yields
        /// null, and member files written before the failure stay on disk.
        /// </summary>
        public static string GetDmpFile(List<List<IdItem>> items)
        {
            try
            {
                var files = new List<string>();
                foreach (var itemData in items)
                {
                    var str = MyJson.SerializeObject(itemData);
                    var bytes = Encoding.UTF8.GetBytes(str);
                    var p = Convert.ToBase64String(bytes);
                    var tempSingleFile = Path.GetTempFileName();
                    System.IO.File.WriteAllText(tempSingleFile, p);
                    files.Add(tempSingleFile);
                }

                // GetTempFileName creates an empty .tmp file, which is deleted so that only the
                // derived .tar name is used, with no file at that path yet.
                var tempTarFile = Path.GetTempFileName();
                System.IO.File.Delete(tempTarFile);
                tempTarFile = Path.ChangeExtension(tempTarFile, ".tar");
                CompressHelper.CreateTarball(files.ToArray(), tempTarFile);
                // Members are deleted only after the tarball is built, because CreateTarball reads
                // them from disk.
                foreach (var f in files)
                {
                    System.IO.File.Delete(f);
                }
                return tempTarFile;
            }
            catch (Exception e)
            {
                Log2.Logger.Error("转换为Dmp格式失败", e);
                return null;
            }

        }

        public static bool ValidData(IdItem item)
        {
            var reg = GetReg(item.dataType);
            return Regex.Match(item.id, reg).Success;

        }


        /// <summary>
        /// 获取文件MD5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                var sb = new StringBuilder();
                // Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives a
                // 32-character string.
                for (var i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Only the inner message is kept, so callers lose the original exception type and
                // stack trace.
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        }

        public static byte[] GetFileBytes(string fileName)
        {
            try
            {
                return System.IO.File.ReadAllBytes(fileName);
            }
            catch (Exception ex)
            {
                throw new Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        }

        public static MUploadFileParam GetUploadFileParam(HttpUploadItem uItem)
        {
            // A null item gives null rather than an exception, so callers must check the result.
            if (uItem == null)
            {
                return null;
            }

            return new MUploadFileParam(uItem.Boundary, uItem.MergeContent());
        }
    }
}
