/*
 * Shows the about dialog with the executing assembly's version, written after the word "Version".
 */
using System.Reflection;
using System.Windows;

namespace SimplestImageViewer.Windows
{
    /// <summary>
    /// このアプリケーションについてのウィンドウ
    /// </summary>
    public partial class AboutWindow : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutWindow()
        {
            InitializeComponent();
            VersionText.Text = $"Version {Assembly.GetExecutingAssembly().GetName().Version}";
        }
    }
}
