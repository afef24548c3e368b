/*
 * Coordinates the viewer. A dropped folder or file becomes an image list, the images are grouped
 * into pages for the current spread mode, mouse and key input is mapped to view-model commands,
 * and settings are read and written as JSON under the user's application-data folder.
 * OpenFileAsync scans on a worker thread and passes progress and the finished lists to the window
 * through Dispatcher.Invoke, so view-model writes stay on the UI thread. Images start without
 * bitmaps, and MovePage loads them when shown. Logger must be set before Init, whose failure path
 * logs, and Init must run before the methods that read Config.
 */
using clUtils.log;
using SimplestImageViewer.Utils;
using SimplestImageViewer.VM;
using SimplestImageViewer.Windows;
using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;

namespace SimplestImageViewer.Controllers
{
    /// <summary>
    /// このアプリケーションのコントローラ
    /// </summary>
    public partial class AppController
    {
        // 定数
        public static readonly string CONF_PATH = "./ObraTo/SimplestImageViewer/Config";
        /// <summary>
        /// Joined with CONF_PATH and the application-data folder to form the settings file path.
        /// </summary>
        public static readonly string CONF_FILE_NAME = "simplestimageviewer.json";
        public static readonly int[] ZoomList = { 12, 25, 33, 50, 67, 75, 100, 200, 300, 400 };

        /// <summary>
        /// ロガー
        /// </summary>
        public ILogger Logger { get; set; }

        /// <summary>
        /// アプリの設定オブジェクト
        /// </summary>
        public AppConfig Config { get; set; }

        /// <summary>
        /// 起動コマンドの引数
        /// </summary>
        public string[] LaunchArgs { get; set; }

        /// <summary>
        /// D&D等によって指定されたファイルを開く
        /// </summary>
        /// <param name="wnd">表示対象のウィンドウ</param>
        /// <param name="droppedPath">対象のフォルダかファイルのパス</param>
        public void OpenFile(MainWindow wnd, string droppedPath)
        {
            // Each PrintPush must be matched by the PrintPop in the finally block.
            Logger.PrintPush(LogLevel.Debug, $"Open File. {droppedPath}");
            // Everything up to the view-model update runs on the caller's thread, so a large
            // folder holds the caller until it has been scanned; OpenFileAsync does the same work
            // on a worker thread.
            try
            {
                // 開いたファイル
                List<OpenedImage> images = new();

                // ドロップされたパス情報を読んで、フォルダかファイルかを判定する
                DirectoryInfo droppedDir = new(droppedPath);
                // A path naming an existing folder takes this branch; anything else, including a
                // path that does not exist, is treated as a single file and kept only if
                // IsImageFile accepts it.
                if (droppedDir.Exists)
                {
                    // ドロップされたのがフォルダの場合

                    // フォルダ内のファイルを全部読む
                    Logger.Print(LogLevel.Debug, "dropped object is directory.");

                    List<OpenedImage> tmpfile = new();

                    // GetFiles lists only the folder's top level, so images in subfolders are not
                    // opened.
                    foreach (var finfo in droppedDir.GetFiles())
                    {
                        // ファイルが画像かどうか判定し読み込みをする
                        if (finfo.IsImageFile())
                        {
                            // OpenImage stays null, so no bitmap is read here; MovePage loads each
                            // one when it is first shown.
                            tmpfile.Add(new()
                            {
                                Path = finfo,
                                OpenImage = null,
                            });
                        }
                    }
                    // The sort below ends up ordered by full file name, because the last OrderBy
                    // sets the main key and the stable sort lets the extension order only break
                    // ties; for example b.jpg, a.png and a.gif come out as a.gif, a.png, b.jpg.
                    Logger.Print(LogLevel.Debug, $"directory has {tmpfile.Count} files.");

                    // ファイルを名前や拡張子でソートする
                    images = tmpfile
                                .OrderBy(x => x.Path.Extension)
                                .OrderBy(x => x.Path.Name)
                                .ToList();
                }
                else
                {
                    // ドロップされたファイルの場合

                    // 単一ファイルのみ読む
                    Logger.Print(LogLevel.Debug, "dropped object is file.");

                    // A non-image file leaves images empty, and the empty list still replaces the
                    // window's image and page lists below.
                    if (new FileInfo(droppedPath).IsImageFile())
                    {
                        // ファイルが画像かどうか判定し読み込みをする
                        OpenedImage oimg = new()
                        {
                            Path = new FileInfo(droppedPath),
                            OpenImage = null,
                        };

                        images = new List<OpenedImage>() { oimg };
                    }
                    else
                    {
                        // 画像以外の場合は開くファイルはない
                        images = new List<OpenedImage>();
                    }
                }

                // ビューモデルの取得
                MainWindowViewModel vm = wnd.DataContext as MainWindowViewModel;

                // ページ情報の取得
                List<PageListItem> pages = CreatePageList(images, vm.PageSpread);

                // ビューモデルの更新
                vm.Images = images;
                // PageListItems holds indices into Images, so both lists are replaced together
                // from the same scan.
                vm.PageListItems = pages;
                // Resets to the first page of the new list.
                vm.PageIndex = 0;
            }
            finally
            {
                Logger.PrintPop();
            }
        }

        /// <summary>
        /// D&D等によって指定されたファイルを非同期で開く
        /// </summary>
        /// <param name="wnd">表示対象のウィンドウ</param>
        /// <param name="droppedPath">対象のフォルダかファイルのパス</param>
        public void OpenFileAsync(MainWindow wnd, string droppedPath)
        {
            // The thread is started and not joined, so the method returns at once and the results
            // reach the window later through the Dispatcher.
            Thread loadThread = new Thread(new ThreadStart(() =>
            {
                // Pushed on the worker thread and popped in its finally block, so the pair stays
                // matched even when the scan fails.
                Logger.PrintPush(LogLevel.Debug, $"(Worker Thread) Open File Async. {droppedPath}");
                // Only IOException and UnauthorizedAccessException are caught below; other
                // exceptions from the scan are not handled on this thread.
                try
                {
                    // 開いたファイル
                    List<OpenedImage> images = new();

                    // ドロップされたパス情報を読んで、フォルダかファイルかを判定する
                    DirectoryInfo droppedDir = new(droppedPath);
                    if (droppedDir.Exists)
                    {
                        // ドロップされたのがフォルダの場合

                        // フォルダ内のファイルを全部読む
                        Logger.Print(LogLevel.Debug, "(Worker Thread) dropped object is directory.");

                        List<OpenedImage> tmpfile = new();
                        // Counts image files only, as Files below does.
                        int loadedFileIndex = 0;
                        // The folder is listed once here to get the total for the progress
                        // display, and again below for the files themselves; with 3 images and 1
                        // text file, Files is 3 and Current runs 1, 2, 3.
                        int imageFileCount = droppedDir.GetFiles().Count(x => x.IsImageFile());

                        foreach (var finfo in droppedDir.GetFiles())
                        {
                            // ファイルが画像かどうか判定し読み込みをする
                            if (finfo.IsImageFile())
                            {
                                tmpfile.Add(new()
                                {
                                    Path = finfo,
                                    OpenImage = null,
                                });
                                Logger.Print(LogLevel.Debug, $"(Worker Thread) Loaded {finfo.Name}");

                                // Incremented before the Invoke, and Dispatcher.Invoke waits for
                                // the UI thread to run the update, so the update reads this file's
                                // count and not a later one.
                                loadedFileIndex++;
                                // View-model objects belong to the UI thread, so each progress
                                // update is run there while the worker waits.
                                wnd.Dispatcher.Invoke(() =>
                                {
                                    // ビューモデルの取得
                                    MainWindowViewModel vm = wnd.DataContext as MainWindowViewModel;

                                    // ビューモデルの更新
                                    vm.LoadingProgress = new()
                                    {
                                        Files = imageFileCount,
                                        Current = loadedFileIndex,
                                        LastLoaded = finfo.Name,
                                    };

                                    // 更新通知
                                    wnd.UpdateViewModel(vm);
                                });
                            }
                        }
                        // As in OpenFile, the sort below orders by full file name, and the
                        // extension only breaks ties.
                        Logger.Print(LogLevel.Debug, $"(Worker Thread) directory has {tmpfile.Count} files.");

                        // ファイルを名前や拡張子でソートする
                        images = tmpfile
                                    .OrderBy(x => x.Path.Extension)
                                    .OrderBy(x => x.Path.Name)
                                    .ToList();
                    }
                    else
                    {
                        // ドロップされたファイルの場合

                        // 単一ファイルのみ読む
                        Logger.Print(LogLevel.Debug, "(Worker Thread) dropped object is file.");

                        if (new FileInfo(droppedPath).IsImageFile())
                        {
                            // ファイルが画像かどうか判定し読み込みをする
                            OpenedImage oimg = new()
                            {
                                Path = new FileInfo(droppedPath),
                                OpenImage = null,
                            };

                            images = new List<OpenedImage>() { oimg };
                        }
                        else
                        {
                            // 画像以外の場合は開くファイルはない
                            images = new List<OpenedImage>();
                        }
                    }

                    // The finished lists are handed to the UI thread in one call, so the window
                    // never sees new images with an old page list.
                    wnd.Dispatcher.Invoke(() =>
                    {
                        // ビューモデルの取得
                        MainWindowViewModel vm = wnd.DataContext as MainWindowViewModel;

                        // The folder's spread is set first, so the page list is built for it.
                        if (droppedDir.Exists && Config.SetSpreadWhenFolder)
                        {
                            // A single dropped file keeps the current spread mode; only an
                            // existing folder with SetSpreadWhenFolder set changes it.
                            vm.PageSpread = Config.PageSpreadWhenFolder;
                        }

                        // ページ情報の取得
                        List<PageListItem> pages = CreatePageList(images, vm.PageSpread);

                        // ビューモデルの更新
                        vm.Images = images;
                        vm.PageListItems = pages;
                        vm.PageIndex = 0;

                        // 更新通知
                        wnd.UpdateViewModel(vm);
                    });
                }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException)
                {
                    // A folder that cannot be read, such as one without read permission, leaves the
                    // view as it was.
                    Logger.Print(LogLevel.Error, "(Worker Thread) Open file failed. " + e.Message);
                }
                finally
                {
                    Logger.PrintPop();
                }
            }));

            // スレッド起動
            loadThread.Start();
        }

        /// <summary>
        /// 画像情報のリストからページ情報を作る
        /// </summary>
        /// <param name="images">画像情報のリスト</param>
        /// <param name="spread">画像情報の作成方向</param>
        /// <returns>作成したページ情報のリスト</returns>
        public List<PageListItem> CreatePageList(List<OpenedImage> images, PageSpreadEnum spread)
        {
            List<PageListItem> pages = new();
            // An empty image list returns no pages, which also keeps the forced first page below
            // from reading images[0].
            if (images.Count == 0)
            {
                return pages;
            }

            // Single mode gives one page per image, so page i shows image i.
            if (spread == PageSpreadEnum.Single)
            {
                // 単ページ表示の場合

                for (int i = 0; i < images.Count; i++)
                {
                    pages.Add(new()
                    {
                        ImageIndex = i,
                        Text = $"{images[i].Path.Name}",
                    });
                }
            }
            else
            {
                // 2ページ表示の場合

                int imageIndex = 0;

                // The forced single first page shifts the pairing by one. With 5 images the pages
                // are [0], [1,2], [3,4]; without it they are [0,1], [2,3], [4].
                if (Config.FirstPageForceSingle)
                {
                    // 先頭ページのみ単ページ表示強制設定がある場合
                    pages.Add(new()
                    {
                        ImageIndex = imageIndex,
                        Text = $"{images[imageIndex].Path.Name}",
                    });
                    imageIndex++;
                }

                // 2ページ表示の場合
                while (imageIndex <= images.Count - 1)
                {
                    // ページの種類を判定
                    if (imageIndex < images.Count - 1)
                    {
                        // 最終ページではない場合
                        pages.Add(new()
                        {
                            ImageIndex = imageIndex,
                            Text = spread == PageSpreadEnum.SpreadLtR
                                    ? $"{images[imageIndex].Path.Name} - {images[imageIndex + 1].Path.Name}"
                                    : $"{images[imageIndex + 1].Path.Name} - {images[imageIndex].Path.Name}",
                        });
                        // The page text names the first image then the second for SpreadLtR, and
                        // the reverse for the other spread mode; the step of 2 moves past both
                        // images.
                        imageIndex += 2;
                    }
                    else
                    {
                        // 最終ページの場合
                        pages.Add(new()
                        {
                            ImageIndex = imageIndex,
                            Text = $"{images[imageIndex].Path.Name}",
                        });
                        // Reached only when the last image is left without a partner, so the loop
                        // ends after this step.
                        imageIndex++;
                    }
                }
            }

            return pages;
        }

        /// <summary>
        /// マウスのクリック位置から処理を決定して処理を実施します
        /// </summary>
        /// <param name="e">マウスのイベント</param>
        /// <param name="wnd">処理対象のウィンドウ</param>
        public void MouseAction(MouseEventEnum e, MainWindow wnd)
        {
            // ビューモデルの取得
            MainWindowViewModel vm = wnd.DataContext as MainWindowViewModel;

            // The four input schemes are tried in a fixed order: side-click paging, side-click
            // zoom, button paging, wheel zoom. The first one that yields a direction returns, so
            // one event triggers at most one action even when it carries several flags.
            if (Config.TransitionMethod == PageTransitionMethod.Side)
            {
                // クリック位置によるページ送りの場合
                int nextPageFix = 0;
                // Left side is checked before right, so an event with both flags counts as a left
                // click.
                if (e.HasFlag(MouseEventEnum.ClickLeftSide))
                {
                    // A spread value matching none of the cases leaves nextPageFix at 0, so the
                    // event falls through to the zoom checks.
                    switch (vm.PageSpread)
                    {
                        case PageSpreadEnum.Single:
                            // Clicking the side configured for this spread mode goes forward and
                            // the other side goes back; for example, SpreadRtL with
                            // TransitionSideRtL set to Left makes a left click go to the next page
                            // and a right click go to the previous one.
                            nextPageFix = Config.TransitionSideSingle == PageTransitionSide.Left ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadLtR:
                            nextPageFix = Config.TransitionSideLtR == PageTransitionSide.Left ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadRtL:
                            nextPageFix = Config.TransitionSideRtL == PageTransitionSide.Left ? 1 : -1;
                            break;
                    }
                }
                else if (e.HasFlag(MouseEventEnum.ClickRightSide))
                {
                    switch (vm.PageSpread)
                    {
                        case PageSpreadEnum.Single:
                            nextPageFix = Config.TransitionSideSingle == PageTransitionSide.Right ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadLtR:
                            nextPageFix = Config.TransitionSideLtR == PageTransitionSide.Right ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadRtL:
                            nextPageFix = Config.TransitionSideRtL == PageTransitionSide.Right ? 1 : -1;
                            break;
                    }
                }

                // ページ送り実行
                if (nextPageFix == 1)
                {
                    if (vm.NextImageCommand.CanExecute(null))
                    {
                        vm.NextImageCommand.Execute(null);
                    }
                    // Returns even when the command cannot run, so a click read as paging is never
                    // reused for zooming.
                    return;
                }
                else if (nextPageFix == -1)
                {
                    if (vm.PrevImageCommand.CanExecute(null))
                    {
                        vm.PrevImageCommand.Execute(null);
                    }
                    return;
                }
            }

            if (Config.ZoomMethod == ImageZoomMethod.Side)
            {
                // クリック位置によるズームの場合
                int zoomFix = 0;
                if (e.HasFlag(MouseEventEnum.ClickUpSide))
                {
                    // Without InvertZoomIn the upper area zooms out and the lower area zooms in;
                    // InvertZoomIn swaps them.
                    zoomFix = Config.InvertZoomIn ? 1 : -1;
                }
                else if (e.HasFlag(MouseEventEnum.ClickDownSide))
                {
                    zoomFix = Config.InvertZoomIn ? -1 : 1;
                }

                // ズーム実行
                if (zoomFix == 1)
                {
                    if (vm.ZoomInCommand.CanExecute(null))
                    {
                        vm.ZoomInCommand.Execute(null);
                    }
                    return;
                }
                else if (zoomFix == -1)
                {
                    if (vm.ZoomOutCommand.CanExecute(null))
                    {
                        vm.ZoomOutCommand.Execute(null);
                    }
                    return;
                }
            }

            // Uses the same forward rule as the side clicks, keyed on the mouse buttons; an event
            // with a side flag reaches here only when the checks above found nothing to do.
            if (Config.TransitionMethod == PageTransitionMethod.Button)
            {
                // マウスボタンによるページ送りの場合
                int nextPageFix = 0;
                if (e.HasFlag(MouseEventEnum.ClickLeftButton))
                {
                    switch (vm.PageSpread)
                    {
                        case PageSpreadEnum.Single:
                            nextPageFix = Config.TransitionSideSingle == PageTransitionSide.Left ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadLtR:
                            nextPageFix = Config.TransitionSideLtR == PageTransitionSide.Left ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadRtL:
                            nextPageFix = Config.TransitionSideRtL == PageTransitionSide.Left ? 1 : -1;
                            break;
                    }
                }
                else if (e.HasFlag(MouseEventEnum.ClickRightButton))
                {
                    switch (vm.PageSpread)
                    {
                        case PageSpreadEnum.Single:
                            nextPageFix = Config.TransitionSideSingle == PageTransitionSide.Right ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadLtR:
                            nextPageFix = Config.TransitionSideLtR == PageTransitionSide.Right ? 1 : -1;
                            break;
                        case PageSpreadEnum.SpreadRtL:
                            nextPageFix = Config.TransitionSideRtL == PageTransitionSide.Right ? 1 : -1;
                            break;
                    }
                }

                // ページ送り実行
                if (nextPageFix == 1)
                {
                    if (vm.NextImageCommand.CanExecute(null))
                    {
                        vm.NextImageCommand.Execute(null);
                    }
                    return;
                }
                else if (nextPageFix == -1)
                {
                    if (vm.PrevImageCommand.CanExecute(null))
                    {
                        vm.PrevImageCommand.Execute(null);
                    }
                    return;
                }
            }

            if (Config.ZoomMethod == ImageZoomMethod.MouseWheel)
            {
                // マウスホイールによるズームの場合
                int zoomFix = 0;
                if (e.HasFlag(MouseEventEnum.WheelUp))
                {
                    // Wheel up zooms out and wheel down zooms in unless InvertZoomIn is set, the
                    // same mapping as the upper and lower click areas.
                    zoomFix = Config.InvertZoomIn ? 1 : -1;
                }
                else if (e.HasFlag(MouseEventEnum.WheelDown))
                {
                    zoomFix = Config.InvertZoomIn ? -1 : 1;
                }

                // ズーム実行
                if (zoomFix == 1)
                {
                    if (vm.ZoomInCommand.CanExecute(null))
                    {
                        vm.ZoomInCommand.Execute(null);
                    }
                    return;
                }
                else if (zoomFix == -1)
                {
                    if (vm.ZoomOutCommand.CanExecute(null))
                    {
                        vm.ZoomOutCommand.Execute(null);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// キーボードから入力されたキーに応じて処理を実施する
        /// </summary>
        /// <param name="k">処理対象のキー</param>
        /// <param name="wnd">処理対象のウィンドウ</param>
        public bool KeyAction(Key k, MainWindow wnd)
        {
            // ビューモデルの取得
            MainWindowViewModel vm = wnd.DataContext as MainWindowViewModel;

            // Every listed key returns true even when its command cannot execute; only unlisted
            // keys return false, marking the key as unused.
            switch (k)
            {
                case Key.Enter: // Enterコマンド
                    if (vm.NextImageCommand.CanExecute(null))
                    {
                        vm.NextImageCommand.Execute(null);
                    }
                    break;
                case Key.Back: // BackSpaceコマンド
                    if (vm.PrevImageCommand.CanExecute(null))
                    {
                        vm.PrevImageCommand.Execute(null);
                    }
                    break;
                case Key.Left: // ←コマンド
                    // Arrow keys follow the mouse paging rule: the arrow pointing to the side
                    // configured for the current spread mode goes forward and the other goes back.
                    // The settings are read through the running App's controller rather than
                    // through this instance's Config.
                    var conf_l = (Application.Current as App).Controller.Config;
                    switch (vm.PageSpread)
                    {
                        case PageSpreadEnum.Single:
                            if (conf_l.TransitionSideSingle == PageTransitionSide.Left)
                            {
                                if (vm.NextImageCommand.CanExecute(null))
                                {
                                    vm.NextImageCommand.Execute(null);
                                }
                            }
                            else
                            {
                                if (vm.PrevImageCommand.CanExecute(null))
                                {
                                    vm.PrevImageCommand.Execute(null);
                                }
                            }
                            break;
                        case PageSpreadEnum.SpreadLtR:
                            if (conf_l.TransitionSideLtR == PageTransitionSide.Left)
                            {
                                if (vm.NextImageCommand.CanExecute(null))
                                {
                                    vm.NextImageCommand.Execute(null);
                                }
                            }
                            else
                            {
                                if (vm.PrevImageCommand.CanExecute(null))
                                {
                                    vm.PrevImageCommand.Execute(null);
                                }
                            }
                            break;
                        case PageSpreadEnum.SpreadRtL:
                            if (conf_l.TransitionSideRtL == PageTransitionSide.Left)
                            {
                                if (vm.NextImageCommand.CanExecute(null))
                                {
                                    vm.NextImageCommand.Execute(null);
                                }
                            }
                            else
                            {
                                if (vm.PrevImageCommand.CanExecute(null))
                                {
                                    vm.PrevImageCommand.Execute(null);
                                }
                            }
                            break;
                    }
                    break;
                case Key.Right: // →コマンド
                    // Mirror of the Left case: here Right goes forward when the configured side is
                    // Right.
                    var conf_r = (Application.Current as App).Controller.Config;
                    switch (vm.PageSpread)
                    {
                        case PageSpreadEnum.Single:
                            if (conf_r.TransitionSideSingle == PageTransitionSide.Right)
                            {
                                if (vm.NextImageCommand.CanExecute(null))
                                {
                                    vm.NextImageCommand.Execute(null);
                                }
                            }
                            else
                            {
                                if (vm.PrevImageCommand.CanExecute(null))
                                {
                                    vm.PrevImageCommand.Execute(null);
                                }
                            }
                            break;
                        case PageSpreadEnum.SpreadLtR:
                            if (conf_r.TransitionSideLtR == PageTransitionSide.Right)
                            {
                                if (vm.NextImageCommand.CanExecute(null))
                                {
                                    vm.NextImageCommand.Execute(null);
                                }
                            }
                            else
                            {
                                if (vm.PrevImageCommand.CanExecute(null))
                                {
                                    vm.PrevImageCommand.Execute(null);
                                }
                            }
                            break;
                        case PageSpreadEnum.SpreadRtL:
                            if (conf_r.TransitionSideRtL == PageTransitionSide.Right)
                            {
                                if (vm.NextImageCommand.CanExecute(null))
                                {
                                    vm.NextImageCommand.Execute(null);
                                }
                            }
                            else
                            {
                                if (vm.PrevImageCommand.CanExecute(null))
                                {
                                    vm.PrevImageCommand.Execute(null);
                                }
                            }
                            break;
                    }
                    break;
                case Key.S:
                    if (vm.SinglePageCommand.CanExecute(null))
                    {
                        vm.SinglePageCommand.Execute(null);
                    }
                    break;
                case Key.L:
                    if (vm.SpreadLtRCommand.CanExecute(null))
                    {
                        vm.SpreadLtRCommand.Execute(null);
                    }
                    break;
                case Key.R:
                    if (vm.SpreadRtLCommand.CanExecute(null))
                    {
                        vm.SpreadRtLCommand.Execute(null);
                    }
                    break;
                // PageDown zooms in and PageUp zooms out; InvertZoomIn does not affect keys.
                case Key.PageDown:
                    if (vm.ZoomInCommand.CanExecute(null))
                    {
                        vm.ZoomInCommand.Execute(null);
                    }
                    break;
                case Key.PageUp:
                    if (vm.ZoomOutCommand.CanExecute(null))
                    {
                        vm.ZoomOutCommand.Execute(null);
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 設定ファイルを開く
        /// </summary>
        /// <returns>このインスタンス</returns>
        public AppController Init()
        {
            // 設定ファイルを開く
            string path = Path.Combine(GetConfDir().FullName, CONF_FILE_NAME);
            // Reading calls GetConfDir without creating the folder, so loading settings does not
            // create the settings directory.
            try
            {
                // 設定ファイルを開いて内容を読む
                using BinaryReader br = new(new FileStream(path, FileMode.Open));
                FileInfo finfo = new(path);
                // The whole file is read into one byte array, because Utf8JsonReader parses from
                // memory rather than from a stream.
                Utf8JsonReader jsonReader = new(br.ReadBytes((int)finfo.Length));
                Config = System.Text.Json.JsonSerializer.Deserialize<AppConfig>(ref jsonReader);
            }
            catch(Exception e)
            {
                // Any failure, such as a missing file, an unreadable folder or malformed JSON, is
                // logged and replaced by a default AppConfig, so Init does not throw for these
                // cases; Logger must already be set for this line.
                Logger.Print(LogLevel.Error, "Load config file failed. " + e.Message);

                // 設定ファイルがない・壊れている場合はデフォルトの設定を適用する
                Config = new AppConfig();
            }

            // Returning this lets construction and Init be written as one expression.
            return this;
        }

        /// <summary>
        /// 設定ファイルを保存する
        /// </summary>
        /// <param name="conf">保存する設定</param>
        public void SaveConfig(AppConfig conf)
        {
            using BinaryWriter bw = new(new FileStream(Path.Combine(GetConfDir(createIfNotExists: true).FullName, CONF_FILE_NAME), FileMode.Create));
            // The folder is created on first save above, FileMode.Create replaces any existing
            // file, and exceptions from writing are not caught here.
            byte[] bytes = System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(conf, new System.Text.Json.JsonSerializerOptions() { WriteIndented = true });
            // Write(byte[]) writes the raw UTF-8 bytes with no length prefix, so the file is plain
            // JSON that Init can read back.
            bw.Write(bytes);
        }

        /// <summary>
        /// 設定ファイルのパスを取得する
        /// </summary>
        /// <param name="createIfNotExists">ディレクトリがない場合は作る</param>
        /// <returns>取得した設定ファイルのパス</returns>
        private DirectoryInfo GetConfDir(bool createIfNotExists = false)
        {
            // CONF_PATH is relative, so the folder ends up inside the user's roaming
            // application-data folder.
            var ret = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CONF_PATH));
            // Without createIfNotExists a missing folder is returned as it is, and the caller
            // finds out when opening the file fails.
            if (!ret.Exists & createIfNotExists)
            {
                ret.Create();
            }
            return ret;
        }
    }
}
