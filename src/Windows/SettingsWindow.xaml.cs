/*
 * Settings dialog bound directly to the controller's live AppConfig object, so edits change it at
 * once, and the config is written out when the window closes.
 */
using SimplestImageViewer.Controllers;
using System.Windows;

namespace SimplestImageViewer.Windows
{
    /// <summary>
    /// 設定ウィンドウ(コントローラの設定を直接編集する)
    /// </summary>
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// このアプリケーションのコントローラ
        /// </summary>
        private AppController Controller => (Application.Current as App).Controller;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingsWindow()
        {
            InitializeComponent();
            DataContext = Controller.Config;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // 閉じたときに設定を保存する
            Controller.SaveConfig(Controller.Config);
        }
    }
}
