/*
 * Checks that GetAppDataPath creates the folder it returns and that the roaming and default
 * variants differ. It also checks that loading text for a name with no file throws
 * FileNotFoundException.
 */
namespace CookieBannerGeneratorLogic.Tests
{
    using System;
    using System.IO;
    using CommonLogic;
    using Xunit;

    public class FileSystemUtilsTests
    {
        [Fact]
        public void AppDataFoldersAreCreatedAndMissingFilesThrow()
        {
            // A random name avoids clashing with existing folders.
            var name = Path.GetRandomFileName();

            var local = FileSystemUtils.GetAppDataPath(name);
            var roaming = FileSystemUtils.GetAppDataPath(name, Environment.SpecialFolder.ApplicationData);

            Assert.True(Directory.Exists(local));
            Assert.True(Directory.Exists(roaming));
            Assert.NotEqual(local, roaming);
            Directory.Delete(local);
            Directory.Delete(roaming);
            Assert.Throws<FileNotFoundException>(() => FileSystemUtils.LoadTextFromAppPath(name));
        }
    }
}
