namespace SimplestImageViewer.Controllers
{
    /// <summary>
    /// ページリストの1アイテム
    /// </summary>
    public class PageListItem
    {
        /// <summary>
        /// このページで最初に表示する画像のインデックス
        /// </summary>
        public int ImageIndex { get; set; }
        
        /// <summary>
        /// このページの表示名
        /// </summary>
        public string Text { get; set; }
    }
}
