/*
 * Loads images for display and decides by extension whether a file is one WPF can load. LoadImage
 * reads the CacheImage setting from the running App's controller, so it can only be called once
 * the App has built its controller.
 */
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace SimplestImageViewer.Utils
{
    /// <summary>
    /// 画像を扱うユーティリティ
    /// </summary>
    public static class ImagingUtils
    {
        /// <summary>
        /// WPFで読み込める画像の拡張子
        /// </summary>
        private static readonly string[] ImageExtensions = { ".bmp", ".gif", ".ico", ".jpeg", ".jpg", ".png", ".tif", ".tiff" };

        /// <summary>
        /// 画像ファイルを読み込む
        /// </summary>
        /// <param name="path">画像ファイルのパス</param>
        /// <returns>読み込んだ画像</returns>
        public static BitmapImage LoadImage(string path)
        {
            BitmapImage image = new();
            image.BeginInit();
            // OnLoad decodes the whole file into memory at EndInit, while OnDemand defers loading
            // until the image data is first needed.
            image.CacheOption = (Application.Current as App).Controller.Config.CacheImage ? BitmapCacheOption.OnLoad : BitmapCacheOption.OnDemand;
            image.UriSource = new(path);
            image.EndInit();
            return image;
        }

        /// <summary>
        /// 存在する画像ファイルかどうかを拡張子で判定する
        /// </summary>
        /// <param name="file">判定対象のファイル</param>
        /// <returns>True:画像ファイル、False:それ以外</returns>
        public static bool IsImageFile(this FileInfo file)
        {
            // The file must also exist. Matching ignores case, so "a.JpG" passes, while an
            // extension not in the list, such as ".txt", fails.
            return file.Exists && ImageExtensions.Contains(file.Extension, StringComparer.OrdinalIgnoreCase);
        }
    }
}
