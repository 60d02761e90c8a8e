/*
 * Stores sequences of objects as files holding one JSON line per item, plain or GZip-compressed,
 * and reads them back lazily. SaveToFile serializes each item with MyJson, skipping null members,
 * and LoadFromFile deserializes each line back into T. The task overload gets its path from Config
 * and always writes plain text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Common;

namespace QuaveNor
{
	public class DataToFileHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SaveToFile<T>(IEnumerable<T> datas, string savePath, bool append = false, EFileType fType = EFileType.Text)
		{
			// A null sequence counts as success and writes nothing. An empty path, or one with no
			// directory part such as "data.txt", returns false.
			if (datas == null)
			{
				return true;
			}
			if (string.IsNullOrEmpty(savePath))
			{
				return false;
			}
			string directoryName = Path.GetDirectoryName(savePath);
			if (string.IsNullOrEmpty(directoryName))
			{
				return false;
			}
			// Only directory creation failures are caught and logged here. Exceptions from opening
			// or writing the file reach the caller.
			try
			{
				if (!Directory.Exists(directoryName))
				{
					Directory.CreateDirectory(directoryName);
				}
			}
			catch (Exception e)
			{
				Logger.Error("Directory.CreateDirectory(" + directoryName + ") error", e);
				return false;
			}
			EFileType efileType = fType;
			if (efileType != EFileType.Text)
			{
				// Any file type other than Text or GZip writes nothing but still returns true.
				if (efileType != EFileType.GZip)
				{
					return true;
				}
				using (GZipStream gzipStream = new GZipStream(new FileStream(savePath, append ? FileMode.Append : FileMode.Create), CompressionMode.Compress))
				{
					using (StreamWriter streamWriter = new StreamWriter(gzipStream, Encoding.UTF8))
					{
						foreach (T t in datas)
						{
							streamWriter.WriteLine(MyJson.SerializeObjectIgnoreNull(t, ""));
						}
						return true;
					}
				}
			}
			using (TextWriter textWriter = new StreamWriter(savePath, append))
			{
				foreach (T t2 in datas)
				{
					textWriter.WriteLine(MyJson.SerializeObjectIgnoreNull(t2, ""));
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SaveToFile<T>(DataTaskBaseInfoExFilePath taskInfo, IEnumerable<T> datas, bool append = false)
		{
			return DataToFileHelper.SaveToFile<T>(datas, Config.GenerateDataTaskFileFullPath(taskInfo), append, EFileType.Text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IEnumerable<T> LoadFromFile<T>(string path, EFileType fType = EFileType.Text)
		{
			// As an iterator, this check and the file opening wait until enumeration starts. The
			// file stays open until enumeration ends or the enumerator is disposed.
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				yield break;
			}
			EFileType efileType = fType;
			if (efileType != EFileType.Text)
			{
				// Types other than Text and GZip yield an empty sequence.
				if (efileType == EFileType.GZip)
				{
					using (GZipStream gzipStream = new GZipStream(new FileStream(path, FileMode.Open), CompressionMode.Decompress))
					{
						using (StreamReader streamReader = new StreamReader(gzipStream, Encoding.UTF8))
						{
							string text;
							while ((text = streamReader.ReadLine()) != null)
							{
								yield return MyJson.Deserialize<T>(text);
							}
						}
					}
				}
			}
			else
			{
				using (TextReader textReader = new StreamReader(path))
				{
					string text;
					while ((text = textReader.ReadLine()) != null)
					{
						// Each line must hold one complete JSON value, matching the
						// one-item-per-line layout that SaveToFile writes.
						yield return MyJson.Deserialize<T>(text);
					}
				}
			}
			yield break;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataToFileHelper()
		{
		}
	}
}
