/*
 * Starts the application by building the shared controller with a trace logger and recording the
 * command-line arguments. It then shows the main window and, if any argument was given, opens only
 * the first one as a path.
 */
using clUtils.log;
using SimplestImageViewer.Controllers;
using SimplestImageViewer.Windows;
using System.Windows;

namespace SimplestImageViewer
{
    /// <summary>
    /// アプリケーション
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// このアプリケーションのコントローラ
        /// </summary>
        public AppController Controller { get; private set; }

        /// <summary>
        /// 起動時にコントローラを準備してメインウィンドウを開く
        /// </summary>
        /// <param name="e">起動イベント</param>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // The controller must be set before MainWindow is constructed, because that
            // constructor and its view model read it through Application.Current.
            Controller = new AppController() { Logger = new TraceLogger() }.Init();
            Controller.LaunchArgs = e.Args;

            MainWindow window = new();
            window.Show();

            // 引数でパスが指定された場合は開く
            if (Controller.LaunchArgs.Length > 0)
            {
                Controller.OpenFileAsync(window, Controller.LaunchArgs[0]);
            }
        }
    }
}
