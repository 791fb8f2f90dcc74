// The tests share AppLogic.Instance, AppSettings and environment variables.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CookieBannerGeneratorLogic.Tests
{
    using System.IO;
    using CookieBannerGeneratorLogic.Model;

    /// <summary>
    /// Shared fixtures, a filled model and unique temp folders. Tests depend on the exact strings
    /// set here.
    /// </summary>
    internal static class TestModel
    {
        // Two blocks as the front end builds them: a simple one and one with toggle and cookie table.
        public static DataModel Fill(DataModel model)
        {
            // Fill appends to whatever blocks the model already has, so callers reusing a model
            // clear Blocks first. It returns the same instance for chaining.
            model.CurrentLang = "en";
            model.CookieName = "cc_test";
            model.GuiOptionsConsentModal.Layout = GuiOptions.LayoutCloud;
            model.ConsentModal.Title = "Cookies here";
            model.ConsentModal.Description = "Plain text";
            model.ConsentModal.PrimaryButton = "Accept all";
            model.ConsentModal.SecondaryButton = "Reject all";
            model.Blocks.Add(new Block { IsToggle = true, Title = "About cookies", Description = "Simple block" });
            // This block carries the value, the enabled flag and the cookie row (col1 '_ga') that
            // the export and copy tests assert on.
            var block = new Block { Title = "Analytics", Description = "Measures visits", Value = "analytics", Enabled = true };
            block.CookieTableEntries.Add(new CookieTableEntry { Col1 = "_ga", Col2 = "example.org", Col3 = "2 years", Col4 = "Visitor id" });
            model.Blocks.Add(block);
            return model;
        }

        public static string NewFolder()
        {
            // Each call yields its own new folder under the temp path, and nothing here deletes
            // it.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
