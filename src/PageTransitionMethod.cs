/*
 * Selects whether MouseAction turns pages on side-area clicks or on mouse buttons.
 */
using System.Runtime.Serialization;

namespace SimplestImageViewer
{
    /// <summary>
    /// 画像ビューアのページ送り方法
    /// </summary>
    [DataContract(Name = "PageTransitionMethod")]
    public enum PageTransitionMethod
    {
        [EnumMember] Side,
        [EnumMember] Button
    }
}
