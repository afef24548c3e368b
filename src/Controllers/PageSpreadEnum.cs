using System.Runtime.Serialization;

namespace SimplestImageViewer.Controllers
{
    /// <summary>
    /// 見開き表示のための列挙
    /// </summary>
    [DataContract(Name = "PageSpreadEnum")]
    public enum PageSpreadEnum
    {
        /// <summary>
        /// 1ページ表示
        /// </summary>
        [EnumMember]
        Single,

        /// <summary>
        /// 見開き表示 - 左から右へページが進む
        /// </summary>
        [EnumMember]
        SpreadLtR,

        /// <summary>
        /// 見開き表示 - 右から左へページが進む
        /// </summary>
        [EnumMember]
        SpreadRtL
    }
}
