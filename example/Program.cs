/*
 * Opens the project at args[0], or creates and saves a default one there when the file is absent.
 * It then exports the consent init script and its companion files into the folder args[1] and
 * prints each path it wrote.
 */
namespace Example
{
    using System;
    using System.IO;
    using CookieBannerGeneratorLogic;
    using CookieBannerGeneratorLogic.Export;

    public static class Program
    {
        public static void Main(string[] args)
        {
            // Settings are loaded first because LoadDefault chooses its template by the stored
            // language.
            AppSettings.Load();
            Directory.CreateDirectory(args[1]);

            if (File.Exists(args[0]))
            {
                AppLogic.Instance.Load(args[0]);
            }
            else
            {
                AppLogic.Instance.LoadDefault();
                AppLogic.Instance.Model.FileName = args[0];
                AppLogic.Instance.Save();
                Console.WriteLine(args[0]);
            }

            var script = Path.Combine(args[1], "cookieconsent-init.js");
            var exporter = new Exporter(AppLogic.Instance.Model);
            exporter.ExportJavaScript(script);
            exporter.ExportAddtionalFiles(script);
            Console.WriteLine(script);
            Console.WriteLine(Path.Combine(args[1], "cookieconsent.min.js"));
            Console.WriteLine(Path.Combine(args[1], "cookieconsent.min.css"));
        }
    }
}
