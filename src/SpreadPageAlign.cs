/*
 * Lists top, center and bottom alignment for spread pages, marked for data-contract serialization.
 */
using System.Runtime.Serialization;

namespace SimplestImageViewer
{
    /// <summary>
    /// 見開きページの揃え方
    /// </summary>
    [DataContract(Name = "SpreadPageAlign")]
    public enum SpreadPageAlign
    {
        [EnumMember] Top,
        [EnumMember] Center,
        [EnumMember] Bottom
    }
}
