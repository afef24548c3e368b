/*
 * Main window code-behind that creates the view model with the shared controller, applies display
 * settings, and routes view model changes, drops, keys, clicks and wheel turns to the controller.
 * Page changes go to Controller.MovePage. Spread changes update the panel's flow direction and the
 * progress text. Zoom changes scale the page. Each input handler passes this window to the
 * controller.
 */
using SimplestImageViewer.Controllers;
using SimplestImageViewer.VM;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace SimplestImageViewer.Windows
{
    /// <summary>
    /// メインウィンドウ
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// このアプリケーションのコントローラ
        /// </summary>
        private AppController Controller => (Application.Current as App).Controller;

        /// <summary>
        /// このウィンドウのビューモデル
        /// </summary>
        private MainWindowViewModel ViewModel => DataContext as MainWindowViewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // The ViewModel property only casts DataContext, so it is usable only after this
            // assignment. The handler is hooked before any page change can happen.
            DataContext = new MainWindowViewModel(Controller);
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ApplyConfig();
        }

        /// <summary>
        /// ビューモデルの状態(読み込みの進捗、見開きの配置)を表示に反映する
        /// </summary>
        /// <param name="vm">反映するビューモデル</param>
        public void UpdateViewModel(MainWindowViewModel vm)
        {
            // Empty while no file count is set; otherwise it reads like "3 / 10  name.png".
            ProgressText.Text = vm.LoadingProgress.Files == 0 ? "" : $"{vm.LoadingProgress.Current} / {vm.LoadingProgress.Files}  {vm.LoadingProgress.LastLoaded}";
            // 右から左の見開きでは1枚目を右に置く
            PagePanel.FlowDirection = vm.PageSpread == PageSpreadEnum.SpreadRtL ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        /// <summary>
        /// 設定(見開きページの揃え方、メニューバーの自動非表示)を表示に反映する
        /// </summary>
        private void ApplyConfig()
        {
            // Any value other than Top or Center, Bottom included, aligns to the bottom.
            Image1.VerticalAlignment = Image2.VerticalAlignment = Controller.Config.SpreadPageAlign switch
            {
                SpreadPageAlign.Top => VerticalAlignment.Top,
                SpreadPageAlign.Center => VerticalAlignment.Center,
                _ => VerticalAlignment.Bottom,
            };
            // With auto-collapse the bar starts hidden, and Window_MouseMove reveals it.
            MenuBar.Visibility = Controller.Config.MenubarAutoCollapse ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MainWindowViewModel.PageIndex):
                    // Runs on every PageIndex assignment, including a repeat of the same value.
                    Controller.MovePage(ViewModel.PageIndex, this);
                    break;
                case nameof(MainWindowViewModel.PageSpread):
                    UpdateViewModel(ViewModel);
                    break;
                case nameof(MainWindowViewModel.Zoom):
                    // Zoom is a percentage, so 150 becomes a scale of 1.5 on both axes.
                    PageScale.ScaleX = PageScale.ScaleY = ViewModel.Zoom / 100.0;
                    break;
            }
        }

        private void Window_Drop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is opened, and drag data without file paths is ignored.
            if (e.Data.GetData(DataFormats.FileDrop) is string[] paths && paths.Length > 0)
            {
                Controller.OpenFileAsync(this, paths[0]);
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // As a preview event, the controller sees keys before child controls do; a key it
            // reports as handled stops routing here.
            e.Handled = Controller.KeyAction(e.Key, this);
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            // 自動非表示の場合、マウスがウィンドウの上端かメニューバーの上にある間だけ表示する
            if (Controller.Config.MenubarAutoCollapse)
            {
                // The reveal zone is the bar's height, but at least 8 pixels, because a collapsed
                // bar has an ActualHeight of 0.
                MenuBar.Visibility = e.GetPosition(this).Y < Math.Max(MenuBar.ActualHeight, 8) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void MainViewer_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // 幅の左右1/3は左右、中央の1/3は高さの上下1/3で上下、それ以外は中央
            Point p = e.GetPosition(MainViewer);
            // Horizontal thirds are checked first. In a 900x600 viewer a click at (100, 50) is
            // ClickLeftSide, not ClickUpSide, while (450, 50) is ClickUpSide.
            MouseEventEnum flags = p.X < MainViewer.ActualWidth / 3 ? MouseEventEnum.ClickLeftSide
                : p.X > MainViewer.ActualWidth * 2 / 3 ? MouseEventEnum.ClickRightSide
                : p.Y < MainViewer.ActualHeight / 3 ? MouseEventEnum.ClickUpSide
                : p.Y > MainViewer.ActualHeight * 2 / 3 ? MouseEventEnum.ClickDownSide
                : MouseEventEnum.ClickCenter;
            // The button flag is OR-ed onto the area flag. Middle or other buttons add no button
            // flag.
            if (e.ChangedButton == MouseButton.Left)
            {
                flags |= MouseEventEnum.ClickLeftButton;
            }
            else if (e.ChangedButton == MouseButton.Right)
            {
                flags |= MouseEventEnum.ClickRightButton;
            }
            Controller.MouseAction(flags, this);
        }

        private void MainViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Any positive delta counts as wheel up; zero or negative counts as down.
            Controller.MouseAction(e.Delta > 0 ? MouseEventEnum.WheelUp : MouseEventEnum.WheelDown, this);
            // ホイールでズームする場合はスクロールさせない
            e.Handled = Controller.Config.ZoomMethod == ImageZoomMethod.MouseWheel;
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns after the dialog closes. That dialog edits Controller.Config in
            // place, so the steps below see the new values.
            new SettingsWindow() { Owner = this }.ShowDialog();

            // 新しい設定に合わせて表示とページを作り直す
            ApplyConfig();
            // Reapplying the current mode rebuilds pages for settings such as FirstPageForceSingle
            // and, through the PageIndex setter, shows the page again.
            ViewModel.ChangePageSpread(ViewModel.PageSpread);
        }

        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            new AboutWindow() { Owner = this }.ShowDialog();
        }
    }
}
