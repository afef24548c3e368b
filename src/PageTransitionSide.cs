/*
 * Names the clicked side or arrow key that moves to the next page.
 */
using System.Runtime.Serialization;

namespace SimplestImageViewer
{
    /// <summary>
    /// 画像ビューアのページ送りが発生する方向
    /// </summary>
    [DataContract(Name = "PageTransitionSide")]
    public enum PageTransitionSide
    {
        [EnumMember] Left,
        [EnumMember] Right
    }
}
