/*
 * Holds the main window's page state: the opened images, the page list the controller builds from
 * them for the current spread mode, the current page index and the zoom percentage. Commands move
 * the index or step zoom through AppController.ZoomList. Their CanExecute states are refreshed
 * whenever PageIndex or PageListItems changes. Setting PageIndex raises PropertyChanged, and the
 * main window answers by showing that page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SimplestImageViewer.Controllers;

namespace SimplestImageViewer.VM
{
    /// <summary>
    /// メインウィンドウのビューモデル
    /// </summary>
    public partial class MainWindowViewModel : ObservableObject
    {
        /// <summary>
        /// ページ情報を作るコントローラ
        /// </summary>
        private readonly AppController controller;

        /// <summary>
        /// 表示中のページのインデックス
        /// </summary>
        private int pageIndex;

        /// <summary>
        /// ページ情報のリスト
        /// </summary>
        [ObservableProperty]
        private List<PageListItem> pageListItems = new();

        /// <summary>
        /// 見開き表示設定
        /// </summary>
        [ObservableProperty]
        private PageSpreadEnum pageSpread;

        /// <summary>
        /// 1枚目に表示する画像
        /// </summary>
        [ObservableProperty]
        private OpenedImage viewImage1;

        /// <summary>
        /// 2枚目に表示する画像
        /// </summary>
        [ObservableProperty]
        private OpenedImage viewImage2;

        /// <summary>
        /// 表示倍率(%)
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ZoomInCommand))]
        [NotifyCanExecuteChangedFor(nameof(ZoomOutCommand))]
        private int zoom = 100;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">ページ情報を作るコントローラ</param>
        public MainWindowViewModel(AppController controller)
        {
            this.controller = controller;
        }

        /// <summary>
        /// 開いた画像のリスト
        /// </summary>
        public List<OpenedImage> Images { get; set; } = new();

        /// <summary>
        /// フォルダ読み込みの進捗
        /// </summary>
        public LoadingProgress LoadingProgress { get; set; } = new();

        /// <summary>
        /// 表示中のページのインデックス(同じ値を設定しても変更を通知する)
        /// </summary>
        public int PageIndex
        {
            get => pageIndex;
            set
            {
                // There is no equality check, so assigning the current index again still raises
                // PropertyChanged and the window shows that page again, for example after the page
                // list is rebuilt.
                pageIndex = value;
                OnPropertyChanged();
                // Next and Prev availability depends on the index, so CanExecute must be
                // re-queried after every change.
                NotifyPageCommands();
            }
        }

        /// <summary>
        /// 見開き表示設定を変え、切り替え前に最初に表示していた画像を含むページを表示する
        /// </summary>
        /// <param name="spread">新しい見開き表示設定</param>
        public void ChangePageSpread(PageSpreadEnum spread)
        {
            // Taken before the list is rebuilt. The result is -1 if ViewImage1 is null or not in
            // Images.
            int imageIndex = Images.IndexOf(ViewImage1);

            PageSpread = spread;
            // The list is replaced before PageIndex is set, so the guards and the page shown use
            // the new list.
            PageListItems = controller.CreatePageList(Images, spread);
            // Picks the last page starting at or before that image. Example: 5 images, image 3
            // shown, right-to-left pages start at 0, 2 and 4, so page 1 is chosen. If nothing
            // matches, or the list is empty, FindLastIndex gives -1 and Math.Max turns it into 0.
            PageIndex = Math.Max(0, PageListItems.FindLastIndex(x => x.ImageIndex <= imageIndex));
        }

        /// <summary>
        /// The toolkit generates NextImageCommand and the other commands from these methods;
        /// CanExecute names the guard method.
        /// </summary>
        [RelayCommand(CanExecute = nameof(HasNextPage))]
        private void NextImage() => PageIndex++;

        [RelayCommand(CanExecute = nameof(HasPrevPage))]
        private void PrevImage() => PageIndex--;

        [RelayCommand(CanExecute = nameof(HasPages))]
        private void FirstImage() => PageIndex = 0;

        [RelayCommand(CanExecute = nameof(HasPages))]
        private void LastImage() => PageIndex = PageListItems.Count - 1;

        /// <summary>
        /// Expects ZoomList in ascending order: the guard compares Zoom with its last entry, and
        /// First picks the next larger one, so a value not in the list, such as 150, still steps
        /// up.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanZoomIn))]
        private void ZoomIn() => Zoom = AppController.ZoomList.First(x => x > Zoom);

        [RelayCommand(CanExecute = nameof(CanZoomOut))]
        private void ZoomOut() => Zoom = AppController.ZoomList.Last(x => x < Zoom);

        /// <summary>
        /// Each spread command rebuilds the page list, even when the mode is unchanged.
        /// </summary>
        [RelayCommand]
        private void SinglePage() => ChangePageSpread(PageSpreadEnum.Single);

        [RelayCommand]
        private void SpreadLtR() => ChangePageSpread(PageSpreadEnum.SpreadLtR);

        [RelayCommand]
        private void SpreadRtL() => ChangePageSpread(PageSpreadEnum.SpreadRtL);

        /// <summary>
        /// With an empty list Count - 1 is -1, so paging forward stays disabled.
        /// </summary>
        private bool HasNextPage() => PageIndex < PageListItems.Count - 1;

        private bool HasPrevPage() => PageIndex > 0;

        private bool HasPages() => PageListItems.Count > 0;

        private bool CanZoomIn() => Zoom < AppController.ZoomList.Last();

        private bool CanZoomOut() => Zoom > AppController.ZoomList.First();

        /// <summary>
        /// ページリストが変わったらページ送りの可否を通知する
        /// </summary>
        /// <param name="value">新しいページリスト</param>
        partial void OnPageListItemsChanged(List<PageListItem> value) => NotifyPageCommands();

        /// <summary>
        /// ページ送りコマンドの実行可否の変化を通知する
        /// </summary>
        private void NotifyPageCommands()
        {
            NextImageCommand.NotifyCanExecuteChanged();
            PrevImageCommand.NotifyCanExecuteChanged();
            FirstImageCommand.NotifyCanExecuteChanged();
            LastImageCommand.NotifyCanExecuteChanged();
        }
    }
}
