/*
 * Tests how the controller groups images into pages for each spread mode, and the view model's
 * paging, spread switching and zoom commands. Controllers get their config set directly instead of
 * through Init. Images are FileInfo objects named 0.png, 1.png and so on, which need not exist.
 */
using clUtils.log;
using SimplestImageViewer.Controllers;
using SimplestImageViewer.VM;
using Xunit;

namespace SimplestImageViewer.Tests
{
    public class PageListTests
    {
        /// <summary>
        /// Skips Init, so no config file is read and each test sets FirstPageForceSingle itself.
        /// </summary>
        private static AppController Controller(bool firstPageForceSingle = false) =>
            new() { Logger = new TraceLogger(), Config = new() { FirstPageForceSingle = firstPageForceSingle } };

        private static List<OpenedImage> Images(int count) =>
            Enumerable.Range(0, count).Select(i => new OpenedImage { Path = new FileInfo($"{i}.png") }).ToList();

        [Fact]
        public void SinglePageHasOnePageAnImage()
        {
            var pages = Controller().CreatePageList(Images(3), PageSpreadEnum.Single);

            // One page per image, and the page text is the file name.
            Assert.Equal(new[] { 0, 1, 2 }, pages.Select(x => x.ImageIndex));
            Assert.Equal(new[] { "0.png", "1.png", "2.png" }, pages.Select(x => x.Text));
        }

        [Theory]
        [InlineData(PageSpreadEnum.SpreadLtR, "0.png - 1.png", "2.png - 3.png")]
        [InlineData(PageSpreadEnum.SpreadRtL, "1.png - 0.png", "3.png - 2.png")]
        public void SpreadPairsImagesInReadingOrderAndLeavesTheOddOneAlone(PageSpreadEnum spread, string first, string second)
        {
            var pages = Controller().CreatePageList(Images(5), spread);

            // Pages start at every second image, and the fifth image stands alone on the last
            // page. Right-to-left puts the later image first in the text.
            Assert.Equal(new[] { 0, 2, 4 }, pages.Select(x => x.ImageIndex));
            Assert.Equal(new[] { first, second, "4.png" }, pages.Select(x => x.Text));
        }

        [Fact]
        public void FirstPageForceSingleShowsTheFirstImageAlone()
        {
            var pages = Controller(firstPageForceSingle: true).CreatePageList(Images(6), PageSpreadEnum.SpreadLtR);

            // Six images give [0], [1,2], [3,4] and a lone [5].
            Assert.Equal(new[] { 0, 1, 3, 5 }, pages.Select(x => x.ImageIndex));
        }

        [Fact]
        public void NoImagesGiveNoPages()
        {
            // An empty image list gives no pages, even with the first page forced single.
            Assert.Empty(Controller(firstPageForceSingle: true).CreatePageList(new(), PageSpreadEnum.SpreadRtL));
        }

        [Fact]
        public void SpreadSwitchKeepsTheImageShownFirst()
        {
            // Images is set directly, so ViewImage1 is assigned by hand as the image currently
            // shown.
            MainWindowViewModel vm = new(Controller()) { Images = Images(5) };
            vm.SpreadLtRCommand.Execute(null);
            vm.ViewImage1 = vm.Images[3];

            vm.SinglePageCommand.Execute(null);
            Assert.Equal(PageSpreadEnum.Single, vm.PageSpread);
            // In single mode image 3 is on page 3.
            Assert.Equal(3, vm.PageIndex);

            vm.SpreadRtLCommand.Execute(null);
            Assert.Equal(3, vm.PageListItems.Count);
            // Right-to-left pages start at 0, 2 and 4, so image 3 lands on page 1.
            Assert.Equal(1, vm.PageIndex);
        }

        [Fact]
        public void PagingStopsAtTheFirstAndLastPage()
        {
            MainWindowViewModel vm = new(Controller()) { Images = Images(3) };
            // No spread command has run yet, so the page list is empty and even First is disabled.
            Assert.False(vm.FirstImageCommand.CanExecute(null));

            vm.SinglePageCommand.Execute(null);
            Assert.False(vm.PrevImageCommand.CanExecute(null));
            vm.LastImageCommand.Execute(null);
            // Last moves to Count - 1, which is 2.
            Assert.Equal(2, vm.PageIndex);
            Assert.False(vm.NextImageCommand.CanExecute(null));
            vm.PrevImageCommand.Execute(null);
            vm.FirstImageCommand.Execute(null);
            Assert.Equal(0, vm.PageIndex);
            vm.NextImageCommand.Execute(null);
            Assert.Equal(1, vm.PageIndex);
        }

        [Fact]
        public void ZoomStepsThroughZoomListAndStopsAtItsEnds()
        {
            MainWindowViewModel vm = new(Controller());
            vm.ZoomInCommand.Execute(null);
            // From the starting 100, the next larger ZoomList entry is expected to be 200.
            Assert.Equal(200, vm.Zoom);

            // The loops end only when the guard turns false, which shows zoom settles exactly on
            // the list's ends.
            while (vm.ZoomOutCommand.CanExecute(null))
            {
                vm.ZoomOutCommand.Execute(null);
            }
            Assert.Equal(AppController.ZoomList.First(), vm.Zoom);
            while (vm.ZoomInCommand.CanExecute(null))
            {
                vm.ZoomInCommand.Execute(null);
            }
            Assert.Equal(AppController.ZoomList.Last(), vm.Zoom);
        }
    }
}
