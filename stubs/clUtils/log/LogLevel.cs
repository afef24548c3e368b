// Stands in for the clUtils logging library: the levels that SimplestImageViewer uses.
namespace clUtils.log
{
    /// <summary>
    /// ログレベル
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Error
    }
}
