/*
 * Turns an image location into a WPF BitmapImage. Text starting with the Final.HTTPS高安全 or
 * Final.HTTP普通 prefix is loaded from its URI by LoadWebImage, and anything else is read as a local
 * file path. Empty input, a missing file or any logged exception gives null. GetImageFromUrl and
 * ReadImageToMemory both just call LoadImage.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace Prilarix.ExControl.Controls.ExSelector
{
	public class ImageHelper
	{
		internal static BitmapImage LoadImage(string c)
		{
			try
			{
				if (string.IsNullOrEmpty(c))
				{
					return null;
				}
				if (c.StartsWith(Final.HTTPS高安全) || c.StartsWith(Final.HTTP普通))
				{
					return LoadWebImage(c);
				}
				if (!File.Exists(c))
				{
					return null;
				}
				BitmapImage bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				// OnLoad makes EndInit decode the whole stream at once, so the MemoryStream can be
				// disposed when the using block ends; Freeze then lets the image be used from
				// other threads.
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				using (MemoryStream streamSource = new MemoryStream(File.ReadAllBytes(c)))
				{
					bitmapImage.StreamSource = streamSource;
					bitmapImage.EndInit();
					bitmapImage.Freeze();
				}
				return bitmapImage;
			}
			catch (Exception ex)
			{
				MainWindow.logger.Error("加载图片出错", ex);
				return null;
			}
		}

		internal static BitmapImage LoadWebImage(string c)
		{
			try
			{
				BitmapImage bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.UriSource = new Uri(c, UriKind.Absolute);
				bitmapImage.EndInit();
				return bitmapImage;
			}
			catch (Exception ex)
			{
				MainWindow.logger.Error("加载网络图片出错", ex);
				return null;
			}
		}

		// The names ExAutoImageSelector (a picture's URL or path) and ImageSelector (a local file
		// read into memory) give the load above.
		internal static BitmapImage GetImageFromUrl(string c)
		{
			return LoadImage(c);
		}

		internal static BitmapImage ReadImageToMemory(string c)
		{
			return LoadImage(c);
		}
	}
}
