// Stands in for the clUtils logging library: the members that SimplestImageViewer calls.
namespace clUtils.log
{
    /// <summary>
    /// ログ出力
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// 1行出力する
        /// </summary>
        /// <param name="level">ログレベル</param>
        /// <param name="message">出力する内容</param>
        void Print(LogLevel level, string message);

        /// <summary>
        /// 1行出力し、以降の行を1段下げる
        /// </summary>
        /// <param name="level">ログレベル</param>
        /// <param name="message">出力する内容</param>
        void PrintPush(LogLevel level, string message);

        /// <summary>
        /// <see cref="PrintPush"/> で下げた段を1つ戻す
        /// </summary>
        void PrintPop();
    }
}
