// Stands in for the clUtils logging library: a logger that writes to System.Diagnostics.Trace.
using System.Diagnostics;

namespace clUtils.log
{
    /// <summary>
    /// <see cref="Trace"/> に出力するロガー
    /// </summary>
    public class TraceLogger : ILogger
    {
        /// <summary>
        /// 戻されていない <see cref="PrintPush"/> の数
        /// </summary>
        private int depth;

        /// <inheritdoc/>
        public void Print(LogLevel level, string message)
        {
            Trace.WriteLine($"{new string(' ', depth * 2)}[{level}] {message}");
        }

        /// <inheritdoc/>
        public void PrintPush(LogLevel level, string message)
        {
            Print(level, message);
            depth++;
        }

        /// <inheritdoc/>
        public void PrintPop()
        {
            depth--;
        }
    }
}
