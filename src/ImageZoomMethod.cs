/*
 * Selects whether MouseAction zooms on top/bottom area clicks or on wheel turns.
 */
using System.Runtime.Serialization;

namespace SimplestImageViewer
{
    /// <summary>
    /// 画像ビューアのズーム操作方法
    /// </summary>
    [DataContract(Name = "ImageZoomMethod")]
    public enum ImageZoomMethod
    {
        [EnumMember] Side,
        [EnumMember] MouseWheel
    }
}
