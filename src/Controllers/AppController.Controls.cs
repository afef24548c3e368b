/*
 * Shows the page a caller asks for. MovePage clamps the index into the page list, then picks one
 * image, or two consecutive images in spread mode, and puts them into the view model's ViewImage1
 * and ViewImage2. Bitmaps are loaded only when first shown, through ActivateImage, which stores
 * them on the OpenedImage so later visits reuse them. The page list is the one CreatePageList
 * builds, so both must agree on which pages hold a single image.
 */
using SimplestImageViewer.Utils;
using SimplestImageViewer.VM;
using SimplestImageViewer.Windows;

namespace SimplestImageViewer.Controllers
{
    public partial class AppController
    {
        /// <summary>
        /// 引数で指定したページに移動する
        /// 表示が必要となる画像は読み込みもおこなう
        /// </summary>
        /// <param name="pageIndex">対象ページ</param>
        /// <param name="wnd">表示対象となるウィンドウ</param>
        public void MovePage(int pageIndex, MainWindow wnd)
        {
            Logger.Print(clUtils.log.LogLevel.Debug, $"Controller#MovePage: pageIndex = {pageIndex}");

            // ビューモデルの取得
            MainWindowViewModel vm = wnd.DataContext as MainWindowViewModel;

            // ページが1つもない場合
            if (vm.PageListItems.Count == 0)
            {
                // With no pages there is nothing to index, so the current view images and scroll
                // position are left as they were.
                return;
            }

            // ページが指定範囲内に収まるように調整
            // 範囲外なら最初か最後のページに移動される
            int fixedPageIndex;
            // Example with 5 pages: -2 becomes 0, 7 becomes 4, and 3 stays 3.
            if (pageIndex < 0)
            {
                fixedPageIndex = 0;
            }
            else if (vm.PageListItems.Count <= pageIndex)
            {
                fixedPageIndex = vm.PageListItems.Count - 1;
            }
            else
            {
                fixedPageIndex = pageIndex;
            }

            // 見開き表示設定に合わせて画像表示を切り替える
            if (vm.PageSpread == PageSpreadEnum.Single)
            {
                // 単ページ表示
                Logger.Print(clUtils.log.LogLevel.Debug, $"Controller#MovePage: Show page = {vm.PageListItems[fixedPageIndex].ImageIndex}");
                var img1 = vm.Images[vm.PageListItems[fixedPageIndex].ImageIndex];
                this.ActivateImage(img1);
                vm.ViewImage1 = img1;
                vm.ViewImage2 = null;
            }
            else
            {
                // 2ページ表示
                Logger.Print(clUtils.log.LogLevel.Debug, $"Controller#MovePage: Show page 1 = {vm.PageListItems[fixedPageIndex].ImageIndex}");
                var img1 = vm.Images[vm.PageListItems[fixedPageIndex].ImageIndex];
                this.ActivateImage(img1);
                vm.ViewImage1 = img1;

                // Page 0 is a single image here because CreatePageList, under the same setting,
                // gave the first image a page of its own.
                if (fixedPageIndex == 0 && Config.FirstPageForceSingle)
                {
                    // 先頭ページ単ページ表示強制設定が有る場合
                    Logger.Print(clUtils.log.LogLevel.Debug, $"Controller#MovePage: Not show page 2.");
                    vm.ViewImage2 = null;
                }
                else if (vm.PageListItems[fixedPageIndex].ImageIndex < vm.Images.Count - 1)
                {
                    // 最終画像でない場合

                    Logger.Print(clUtils.log.LogLevel.Debug, $"Controller#MovePage: Show page 2 = {vm.PageListItems[fixedPageIndex].ImageIndex+1}");
                    // ImageIndex + 1 is used in both spread directions; with 5 images, a page
                    // starting at index 4 has no partner and takes the branch below instead.
                    var img2 = vm.Images[vm.PageListItems[fixedPageIndex].ImageIndex + 1];
                    this.ActivateImage(img2);
                    vm.ViewImage2 = img2;
                }
                else
                {
                    // 最終画像である場合

                    Logger.Print(clUtils.log.LogLevel.Debug, $"Controller#MovePage: Not show page 2.");
                    vm.ViewImage2 = null;
                }
            }

            // 表示位置の調整
            wnd.MainViewer.ScrollToHorizontalOffset(0);
            // Both offsets go back to 0, so every newly shown page starts at its top-left corner
            // rather than at the previous page's scroll position.
            wnd.MainViewer.ScrollToVerticalOffset(0);
        }

        /// <summary>
        /// 指定した画像を表示する状態にする(画像が読込みされていない場合は読み込みをする)
        /// </summary>
        /// <param name="img">状態を変化させる画像オブジェクト</param>
        /// <returns>True:画像を読み込んだ、False:読み込みが不要だった</returns>
        private bool ActivateImage(OpenedImage img)
        {
            // A non-null OpenImage means the bitmap was loaded on an earlier visit, so the file is
            // not read again; nothing in this code clears it once set.
            if (img.OpenImage != null)
            {
                return false;
            }

            // Loads from the file's full path; there is no try here, so any exception from the
            // loader passes up to MovePage's caller.
            img.OpenImage = ImagingUtils.LoadImage(img.Path.FullName);

            return true;
        }

        /// <summary>
        /// ウィンドウのデータコンテキストから <see cref="MainWindowViewModel"/> を取得する
        /// </summary>
        /// <param name="wnd">取得対象のウィンドウ</param>
        /// <returns>取得できた <see cref="MainWindowViewModel"/></returns>
        private MainWindowViewModel GetViewModel(MainWindow wnd) => wnd.DataContext as MainWindowViewModel;
    }
}
