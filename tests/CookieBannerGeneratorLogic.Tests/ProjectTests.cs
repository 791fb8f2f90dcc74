/*
 * Covers saving and loading through the shared AppLogic singleton, default templates per language,
 * the settings file under XDG_CONFIG_HOME, and that DataModel.Copy is deep. These tests change
 * shared static state, so each one sets up what it relies on.
 */
namespace CookieBannerGeneratorLogic.Tests
{
    using System;
    using System.IO;
    using CookieBannerGeneratorLogic.Model;
    using Xunit;

    public class ProjectTests
    {
        [Fact]
        public void SaveThenLoadGivesTheProjectBack()
        {
            var logic = AppLogic.Instance;
            // The singleton may still hold blocks from an earlier test, and clearing them first
            // keeps Fill at exactly two.
            logic.Model.Blocks.Clear();
            TestModel.Fill(logic.Model);
            var file = Path.Combine(TestModel.NewFolder(), "project.keks");
            logic.Model.FileName = file;
            logic.Model.Dirty = true;

            logic.Save();
            // Save clears Dirty. Load must keep it cleared and set FileName to the loaded path.
            Assert.False(logic.Model.Dirty);
            logic.Load(file);

            Assert.Equal(2, logic.Model.Blocks.Count);
            Assert.Equal("_ga", logic.Model.Blocks[1].CookieTableEntries[0].Col1);
            Assert.Equal(file, logic.Model.FileName);
            Assert.False(logic.Model.Dirty);
            Assert.Throws<FileNotFoundException>(() => logic.Load(file + ".missing"));
        }

        [Fact]
        public void LoadDefaultFollowsTheLanguage()
        {
            AppSettings.Lang = "de";
            AppLogic.Instance.LoadDefault();
            Assert.Equal("de", AppLogic.Instance.Model.CurrentLang);
            // The German default template has three blocks.
            Assert.Equal(3, AppLogic.Instance.Model.Blocks.Count);

            AppSettings.Lang = "en";
            AppLogic.Instance.LoadDefault();
            var english = AppLogic.Instance.Model;
            Assert.Equal("en", english.CurrentLang);

            AppSettings.Lang = "xx";
            AppLogic.Instance.LoadDefault();
            // An unknown language leaves the previous model in place, which the same-instance
            // check proves.
            Assert.Same(english, AppLogic.Instance.Model);
        }

        [Fact]
        public void SettingsAreCreatedSavedAndLoaded()
        {
            var config = TestModel.NewFolder();
            // Pointing XDG_CONFIG_HOME at an empty folder forces a fresh settings file, whose
            // defaults are German with FirstStart true.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);

            AppSettings.Load();
            Assert.True(File.Exists(Path.Combine(config, "Cookie Banner Generator", "settings.xml")));
            Assert.Equal("de", AppSettings.Lang);
            Assert.True(AppSettings.FirstStart);

            AppSettings.Lang = "en";
            AppSettings.FirstStart = false;
            AppSettings.Save();
            // The values are changed in memory before reloading, so the assertions prove that they
            // came from the file.
            AppSettings.Lang = "de";
            AppSettings.FirstStart = true;
            AppSettings.Load();
            Assert.Equal("en", AppSettings.Lang);
            Assert.False(AppSettings.FirstStart);
        }

        [Fact]
        public void CopyIsDeep()
        {
            var original = TestModel.Fill(new DataModel());
            // ServiceTypes gets one entry so the list's independence can be checked as well.
            original.ServiceTypes.Add("analytics");
            var copy = original.Copy();

            copy.Blocks[1].Title = "changed";
            copy.Blocks[1].CookieTableEntries[0].Col1 = "changed";
            copy.ConsentModal.Title = "changed";
            copy.GuiOptionsConsentModal.Layout = GuiOptions.LayoutBar;
            copy.ServiceTypes.Add("changed");

            Assert.Equal("Analytics", original.Blocks[1].Title);
            Assert.Equal("_ga", original.Blocks[1].CookieTableEntries[0].Col1);
            Assert.Equal("Cookies here", original.ConsentModal.Title);
            Assert.Equal(GuiOptions.LayoutCloud, original.GuiOptionsConsentModal.Layout);
            Assert.Equal(new[] { "analytics" }, original.ServiceTypes);
            Assert.Equal(new[] { "analytics", "changed" }, copy.ServiceTypes);
        }
    }
}
