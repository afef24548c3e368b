using System.IO;
using System.Windows.Media.Imaging;

namespace SimplestImageViewer.Controllers
{
    /// <summary>
    /// 開いているページ情報
    /// </summary>
    public class OpenedImage
    {
        /// <summary>
        /// 画像のパス
        /// </summary>
        public FileInfo Path { get; set; }

        /// <summary>
        /// 画像のインスタンス
        /// </summary>
        public BitmapImage OpenImage { get; set; }
    }
}
