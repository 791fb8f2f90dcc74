/*
 * Writes a runnable preview of the banner. It copies preview.html and the cookieconsent CSS and JS
 * from res into a folder, writes the generated init script beside them, and then asks the shell to
 * open the result. An empty folder argument selects a fixed subfolder of the temp path and opens
 * preview.html itself. Any other folder is opened as a folder instead.
 */
namespace CookieBannerGeneratorLogic.Export
{
    using CommonLogic;
    using CookieBannerGeneratorLogic.Model;
    using System.Diagnostics;
    using System.IO;

    public class Preview
    {
        public void GeneratePreview(DataModel model, string folder = "")
        {
            var previewFolder = folder;

            if (previewFolder == "")
            {
                previewFolder = Path.Combine(Path.GetTempPath(), "Cookie Banner Generator");
            }

            if (!Directory.Exists(previewFolder))
            {
                Directory.CreateDirectory(previewFolder);
            }

            var previewHtmlFile = Path.Combine(previewFolder, "preview.html");
            var previewHtmlFileSource = Path.Combine(FileSystemUtils.GetApplicationPath(), "res", "preview.html");
            // Copy with overwrite true replaces files left by an earlier preview.
            File.Copy(previewHtmlFileSource, previewHtmlFile, true);

            var cssFileName = Path.Combine(previewFolder, "cookieconsent.min.css");
            var jsFileName = Path.Combine(previewFolder, "cookieconsent.min.js");
            var cssFileNameSource = Path.Combine(FileSystemUtils.GetApplicationPath(), "res", "cookieconsent.min.css");
            var jsFileNameSource = Path.Combine(FileSystemUtils.GetApplicationPath(), "res", "cookieconsent.min.js");

            File.Copy(cssFileNameSource, cssFileName, true);
            File.Copy(jsFileNameSource, jsFileName, true);

            var ex = new Exporter(model);
            var exportJSFile = Path.Combine(previewFolder, "cookieconsent-init.js");
            ex.ExportJavaScript(exportJSFile);

            if (folder == "")
            {
                var p = new System.Diagnostics.Process();
                // UseShellExecute hands the HTML file to whatever the system associates with it
                // rather than running it as a program.
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = previewHtmlFile;
                p.Start();
            }
            else
            {
                var psi = new ProcessStartInfo();
                psi.FileName = previewFolder;
                psi.UseShellExecute = true;
                psi.Verb = "open";
                _ = Process.Start(psi);
            }
        }
    }
}
