/*
 * Tests config save and load, enum serialization, image-extension detection and resource strings.
 * Each test instance creates a fresh temporary directory and sets it as XDG_CONFIG_HOME, where the
 * saved config file is expected to appear. The directory is removed on dispose.
 */
using clUtils.log;
using SimplestImageViewer.Controllers;
using SimplestImageViewer.Utils;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.Json;
using Xunit;

namespace SimplestImageViewer.Tests
{
    public class ConfigTests : IDisposable
    {
        private readonly DirectoryInfo dir = Directory.CreateTempSubdirectory();

        public ConfigTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir.FullName);
        }

        /// <summary>
        /// A recursive delete removes the saved config and the files the tests write.
        /// </summary>
        public void Dispose() => dir.Delete(true);

        /// <summary>
        /// Each call makes a new controller, so Init reads whatever config is on disk at that
        /// moment.
        /// </summary>
        private static AppController Controller() => new AppController() { Logger = new TraceLogger() }.Init();

        [Fact]
        public void SaveConfigThenInitGivesBackEverySetting()
        {
            // Every property is set so that the comparison covers each one.
            AppConfig conf = new()
            {
                TransitionMethod = PageTransitionMethod.Button,
                TransitionSideSingle = PageTransitionSide.Left,
                TransitionSideLtR = PageTransitionSide.Left,
                TransitionSideRtL = PageTransitionSide.Right,
                ZoomMethod = ImageZoomMethod.MouseWheel,
                InvertZoomIn = true,
                FirstPageForceSingle = true,
                SetSpreadWhenFolder = true,
                PageSpreadWhenFolder = PageSpreadEnum.SpreadRtL,
                SpreadPageAlign = SpreadPageAlign.Bottom,
                CacheImage = true,
                MenubarAutoCollapse = true,
            };
            Controller().SaveConfig(conf);

            // Comparing JSON strings checks all public properties at once, because AppConfig does
            // not override Equals.
            Assert.Equal(JsonSerializer.Serialize(conf), JsonSerializer.Serialize(Controller().Config));
        }

        [Fact]
        public void InitOnABrokenFileFallsBackToTheDefaults()
        {
            // Saving first creates the file, so it can be found in any subfolder and overwritten
            // with invalid JSON.
            Controller().SaveConfig(new());
            File.WriteAllText(Directory.GetFiles(dir.FullName, AppController.CONF_FILE_NAME, SearchOption.AllDirectories).Single(), "{ broken");

            AppConfig conf = Controller().Config;

            // A failed load must give a fresh AppConfig, so the non-default transition sides are
            // also checked directly.
            Assert.Equal(JsonSerializer.Serialize(new AppConfig()), JsonSerializer.Serialize(conf));
            Assert.Equal(PageTransitionSide.Right, conf.TransitionSideSingle);
            Assert.Equal(PageTransitionSide.Left, conf.TransitionSideRtL);
        }

        [Fact]
        public void EverySpreadModeGoesThroughTheDataContractSerializer()
        {
            DataContractSerializer serializer = new(typeof(PageSpreadEnum));
            // Every value of the enum must come back unchanged after writing and reading.
            foreach (PageSpreadEnum spread in Enum.GetValues<PageSpreadEnum>())
            {
                using MemoryStream stream = new();
                serializer.WriteObject(stream, spread);
                // The stream is rewound so reading starts at the written data.
                stream.Position = 0;

                Assert.Equal(spread, serializer.ReadObject(stream));
            }
        }

        [Fact]
        public void IsImageFileAcceptsImagesInAnyCaseOnly()
        {
            // A mixed-case extension and empty contents: only the name and whether the file exists
            // matter.
            string image = Path.Combine(dir.FullName, "a.JpG");
            string text = Path.Combine(dir.FullName, "a.txt");
            File.WriteAllText(image, "");
            File.WriteAllText(text, "");

            Assert.True(new FileInfo(image).IsImageFile());
            Assert.False(new FileInfo(text).IsImageFile());
            // A listed extension is not enough when the file does not exist.
            Assert.False(new FileInfo(Path.Combine(dir.FullName, "missing.png")).IsImageFile());
        }

        [Fact]
        public void EveryStringHasAText()
        {
            // Every public static string property must be non-empty, and the failing property's
            // name is the assertion message.
            foreach (PropertyInfo p in typeof(Resources.Strings).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(x => x.PropertyType == typeof(string)))
            {
                Assert.False(string.IsNullOrEmpty((string)p.GetValue(null)), p.Name);
            }
        }
    }
}
