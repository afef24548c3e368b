namespace SimplestImageViewer.VM
{
    /// <summary>
    /// フォルダ読み込みの進捗
    /// </summary>
    public class LoadingProgress
    {
        /// <summary>
        /// 読み込む画像ファイルの数
        /// </summary>
        public int Files { get; set; }

        /// <summary>
        /// 読み込み済みの画像ファイルの数
        /// </summary>
        public int Current { get; set; }

        /// <summary>
        /// 最後に読み込んだファイルの名前
        /// </summary>
        public string LastLoaded { get; set; }
    }
}
