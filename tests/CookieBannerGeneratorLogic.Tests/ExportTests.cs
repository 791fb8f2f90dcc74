/*
 * Tests the exporter against the two-block model from TestModel. They cover how the generated
 * script escapes text, dropping of the optional secondary button, copying of the library files
 * beside the script, and the preview folder. Output goes to fresh temp folders, and the written
 * scripts are syntax-checked by running Node.
 */
namespace CookieBannerGeneratorLogic.Tests
{
    using System.Diagnostics;
    using System.IO;
    using CookieBannerGeneratorLogic.Export;
    using CookieBannerGeneratorLogic.Model;
    using Xunit;

    public class ExportTests
    {
        [Fact]
        public void ScriptIsFilledFromTheModelAndValid()
        {
            var model = TestModel.Fill(new DataModel());
            // Quotes, apostrophes and newlines are put in here so that the assertions below can
            // check how each one is escaped.
            model.ConsentModal.Description = "Say \"hi\"\nnow";
            model.Blocks[0].Description = model.Blocks[1].Title = model.Blocks[1].Description = "It's\nours";
            model.Blocks[1].CookieTableEntries[0].Col4 = "Visitor's id";
            var folder = TestModel.NewFolder();
            var exporter = new Exporter(model);

            var script = exporter.GenerateJavaScript();
            exporter.ExportJavaScript(Path.Combine(folder, "with.js"));
            // Blanking the secondary button must remove the secondary_btn entry. The same exporter
            // instance is reused, so it must pick up model changes made after it was built.
            model.ConsentModal.SecondaryButton = "";
            var without = exporter.GenerateJavaScript();
            exporter.ExportJavaScript(Path.Combine(folder, "without.js"));

            Assert.Contains("'Reject all'", script);
            Assert.DoesNotContain("//SECSTART", script);
            Assert.DoesNotContain("secondary_btn", without);
            Assert.Contains("layout: 'cloud'", script);
            Assert.Contains("title: 'About cookies',\n                        description: 'It\\u0027s\\u003cbr/\\u003eours'\n", script);
            Assert.Contains("value: 'analytics',\n                            enabled: true,", script);
            Assert.Contains("col1: '_ga'", script);
            Assert.Contains("col4: 'Visitor\\u0027s id'", script);
            Assert.Contains("Say \\\"hi\\\"\\u003cbr/\\u003enow", script);
            AssertValidJavaScript(Path.Combine(folder, "with.js"));
            AssertValidJavaScript(Path.Combine(folder, "without.js"));
        }

        [Fact]
        public void AdditionalFilesAreCopiedBesideTheScript()
        {
            var folder = TestModel.NewFolder();
            var file = Path.Combine(folder, "cookieconsent-init.js");
            var exporter = new Exporter(TestModel.Fill(new DataModel()));

            exporter.ExportJavaScript(file);
            exporter.ExportAddtionalFiles(file);

            Assert.True(File.Exists(file));
            Assert.True(File.Exists(Path.Combine(folder, "cookieconsent.min.js")));
            Assert.True(File.Exists(Path.Combine(folder, "cookieconsent.min.css")));
        }

        [Fact]
        public void PreviewWritesItsFilesToTheFolder()
        {
            var model = TestModel.Fill(new DataModel());
            var folder = TestModel.NewFolder();

            // The last assertion requires the preview's script to match GenerateJavaScript for the
            // same model exactly.
            new Preview().GeneratePreview(model, folder);

            Assert.Contains("cookieconsent-init.js", File.ReadAllText(Path.Combine(folder, "preview.html")));
            Assert.True(File.Exists(Path.Combine(folder, "cookieconsent.min.js")));
            Assert.True(File.Exists(Path.Combine(folder, "cookieconsent.min.css")));
            Assert.Equal(new Exporter(model).GenerateJavaScript(), File.ReadAllText(Path.Combine(folder, "cookieconsent-init.js")));
        }

        /// <summary>
        /// Runs node --check, which parses the file without executing it. A non-zero exit fails the
        /// test with the captured stderr as the message, and node must be on PATH.
        /// </summary>
        private static void AssertValidJavaScript(string file)
        {
            using var node = Process.Start(new ProcessStartInfo("node", new[] { "--check", file }) { RedirectStandardError = true });
            var error = node.StandardError.ReadToEnd();
            node.WaitForExit();
            Assert.True(node.ExitCode == 0, error);
        }
    }
}
