/*
 * Fakes enough of an ASP.NET host for the upload helpers to run in a test process, then checks
 * FileUtility and a subclass of BaseFileUtility. The static constructor makes one application
 * folder, copies the test config into it as web.config and registers it as the hosted app. Each
 * test instance creates the Uploads/Files folder and a fresh HttpContext, and Dispose deletes
 * Uploads. The tests check where files land, the relative paths returned, deletion, input that
 * must save nothing, and write failures reaching the caller.
 */
using Rose.Common.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace Rose.Common.Tests
{
    /// <summary>
    /// Both test classes share AppRoot and the static HttpContext.Current, so they join this
    /// collection to run one at a time.
    /// </summary>
    [CollectionDefinition("Web")]
    public class WebCollection
    {
    }

    /// <summary>
    /// Plays the web host's part, as Mono's hosting sets it up: a hosted application folder whose
    /// web.config is this program's config (once System.Web runs, configuration is read from there),
    /// and HttpContext.Current for a request.
    /// </summary>
    [Collection("Web")]
    public abstract class WebHostTest : IDisposable
    {
        /// <summary>
        /// Static, giving one application folder for the whole process, since the AppDomain
        /// settings below point at a single root.
        /// </summary>
        protected static readonly string AppRoot = Path.Combine(Path.GetTempPath(), "rose-web-" + Guid.NewGuid().ToString("N"));
        protected readonly string Uploads = Path.Combine(AppRoot, "Uploads", "Files");

        /// <summary>
        /// Runs once, before the first test of either derived class, so the hosting data is set
        /// before any instance builds an HttpContext.
        /// </summary>
        static WebHostTest()
        {
            Directory.CreateDirectory(AppRoot);
            // The test process's own config becomes the app's web.config, so configuration reads
            // keep seeing the same settings once System.Web takes over.
            File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(AppRoot, "web.config"));
            // The physical path is registered with a trailing slash, and the virtual root is "/".
            AppDomain.CurrentDomain.SetData(".appPath", AppRoot + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts with the upload folder
        /// present and its own request context.
        /// </summary>
        protected WebHostTest()
        {
            Directory.CreateDirectory(Uploads);
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("default.aspx", "", TextWriter.Null));
        }

        protected static MemoryStream Data(string text)
        {
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text));
        }

        public void Dispose()
        {
            // Only Uploads is removed; AppRoot and its web.config stay for later tests, because
            // the static setup does not run again.
            Directory.Delete(Path.Combine(AppRoot, "Uploads"), true);
        }
    }

    public class FileUtilityTests : WebHostTest
    {
        readonly FileUtility files = new FileUtility(FileUtility.ContentType.Resource);

        [Fact]
        public void SaveFile_stores_under_type_and_ym_and_GetFilePath_finds_it()
        {
            files.SaveFile(Data("resource"), "a.txt", "139301");

            // The returned path is relative to the app root with no leading slash: upload root,
            // content type, then the dynamic folder.
            Assert.Equal("Uploads/Files/Resource/139301/a.txt", files.GetFilePath("a.txt", "139301"));
            Assert.Equal("resource", File.ReadAllText(Path.Combine(Uploads, "Resource", "139301", "a.txt")));
            // Searching from the upload root finds the file in its nested folder; the second call
            // returns false because nothing is left to delete.
            Assert.True(files.FileDeleteRecursive(Uploads, "a.txt"));
            Assert.False(File.Exists(Path.Combine(Uploads, "Resource", "139301", "a.txt")));
            Assert.False(files.FileDeleteRecursive(Uploads, "a.txt"));
        }

        [Fact]
        public void Nothing_is_saved_outside_the_destination_or_without_ym_or_root()
        {
            // A dynamic folder that climbs out of the upload root is refused: nothing is written,
            // and GetFilePath returns an empty string.
            files.SaveFile(Data("x"), "b.txt", "../../escape");
            Assert.False(Directory.Exists(Path.Combine(AppRoot, "Uploads", "escape")));
            Assert.Equal("", files.GetFilePath("b.txt", "../../escape"));

            // An empty dynamic folder, and next a root folder that does not exist, both make
            // SaveFile write nothing.
            files.SaveFile(Data("x"), "c.txt", "");
            new FileUtility(FileUtility.ContentType.Architect, "Missing/Files").SaveFile(Data("x"), "d.txt", "139301");

            // Checked once for all three calls: there is no file anywhere under Uploads, and the
            // missing root was not created.
            Assert.Empty(Directory.GetFiles(Path.Combine(AppRoot, "Uploads"), "*", SearchOption.AllDirectories));
            Assert.False(Directory.Exists(Path.Combine(AppRoot, "Missing")));
        }

        [Fact]
        public void A_failed_write_reaches_the_caller()
        {
            var closed = Data("x");
            closed.Dispose();
            // Writing from a disposed stream throws, and SaveFile lets the exception through
            // rather than swallowing it.
            Assert.Throws<ObjectDisposedException>(() => files.SaveFile(closed, "e.txt", "139301"));
        }
    }

    public class BaseFileUtilityTests : WebHostTest
    {
        /// <summary>
        /// A caller's subclass: one more static folder, and the protected members made callable.
        /// </summary>
        class Uploader : BaseFileUtility
        {
            /// <summary>
            /// Key 0 maps to the upload root itself and key 1 to an Images subfolder; no other key
            /// has a folder.
            /// </summary>
            protected override Dictionary<int, string> StaticDirectoryMap => new Dictionary<int, string>
            {
                {0, ""},
                {1, "Images"},
            };

            /// <summary>
            /// These wrappers only make the protected members reachable from the tests.
            /// </summary>
            public void Save(Stream data, string fileName, string dynamicDirectory = "", int staticDirectoryKey = 0)
            {
                SaveFile(data, fileName, dynamicDirectory, staticDirectoryKey);
            }

            public string PathOf(string fileName, string dynamicDirectory = "", int staticDirectoryKey = 0)
            {
                return GetFilePath(fileName, dynamicDirectory, staticDirectoryKey);
            }

            public bool Delete(string filePath)
            {
                return DeleteFile(filePath);
            }
        }

        readonly Uploader uploader = new Uploader();

        [Fact]
        public void Files_are_saved_under_static_and_dynamic_folders_and_deleted()
        {
            uploader.Save(Data("plain"), "a.txt");
            uploader.Save(Data("image"), "b.png", "2024", 1);

            // With key 0 and no dynamic folder, the file sits directly under Uploads/Files.
            Assert.Equal("Uploads/Files/a.txt", uploader.PathOf("a.txt"));
            Assert.Equal("Uploads/Files/Images/2024/b.png", uploader.PathOf("b.png", "2024", 1));
            Assert.Equal("image", File.ReadAllText(Path.Combine(Uploads, "Images", "2024", "b.png")));

            // DeleteFile takes the same relative path that GetFilePath returns; afterwards
            // GetFilePath gives an empty string for the missing file.
            Assert.True(uploader.Delete("Uploads/Files/Images/2024/b.png"));
            Assert.Equal("", uploader.PathOf("b.png", "2024", 1));
            // The recursive search may also start above the upload root.
            Assert.True(uploader.FileDeleteRecursive(Path.Combine(AppRoot, "Uploads"), "a.txt"));
            Assert.Empty(Directory.GetFiles(Uploads, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void An_unknown_static_key_or_an_escaping_folder_saves_nothing()
        {
            // Key 5 is not in the map, so nothing is saved and no path is returned.
            uploader.Save(Data("x"), "c.txt", "", 5);
            Assert.Equal("", uploader.PathOf("c.txt", "", 5));

            uploader.Save(Data("x"), "d.txt", "../../escape");
            Assert.Equal("", uploader.PathOf("d.txt", "../../escape"));
            Assert.False(Directory.Exists(Path.Combine(AppRoot, "escape")));

            Assert.Empty(Directory.GetFiles(Path.Combine(AppRoot, "Uploads"), "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void A_failed_write_reaches_the_caller()
        {
            var closed = Data("x");
            closed.Dispose();
            // In the base class too, a failed write's exception reaches the caller.
            Assert.Throws<ObjectDisposedException>(() => uploader.Save(closed, "e.txt"));
        }
    }
}
