using SimplestImageViewer.Controllers;

namespace SimplestImageViewer
{
    /// <summary>
    /// アプリの設定(JSONで保存される)
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// ページ送りの方法
        /// </summary>
        public PageTransitionMethod TransitionMethod { get; set; }

        /// <summary>
        /// 単ページ表示でページが進む方向
        /// </summary>
        public PageTransitionSide TransitionSideSingle { get; set; } = PageTransitionSide.Right;

        /// <summary>
        /// 見開き表示(左から右)でページが進む方向
        /// </summary>
        public PageTransitionSide TransitionSideLtR { get; set; } = PageTransitionSide.Right;

        /// <summary>
        /// 見開き表示(右から左)でページが進む方向
        /// </summary>
        public PageTransitionSide TransitionSideRtL { get; set; } = PageTransitionSide.Left;

        /// <summary>
        /// ズームの方法
        /// </summary>
        public ImageZoomMethod ZoomMethod { get; set; }

        /// <summary>
        /// ズームの方向を反転する
        /// </summary>
        public bool InvertZoomIn { get; set; }

        /// <summary>
        /// 見開き表示でも先頭ページは単ページで表示する
        /// </summary>
        public bool FirstPageForceSingle { get; set; }

        /// <summary>
        /// フォルダを開いたときに <see cref="PageSpreadWhenFolder"/> の表示にする
        /// </summary>
        public bool SetSpreadWhenFolder { get; set; }

        /// <summary>
        /// フォルダを開いたときの見開き表示設定
        /// </summary>
        public PageSpreadEnum PageSpreadWhenFolder { get; set; }

        /// <summary>
        /// 見開きページの揃え方
        /// </summary>
        public SpreadPageAlign SpreadPageAlign { get; set; }

        /// <summary>
        /// 画像を読み込むときに全体をメモリに読み込む
        /// </summary>
        public bool CacheImage { get; set; }

        /// <summary>
        /// メニューバーを自動で隠す
        /// </summary>
        public bool MenubarAutoCollapse { get; set; }
    }
}
