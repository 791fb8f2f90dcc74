/*
 * Builds the cookie consent init script from the cookieconsent-init.js template in res by
 * replacing #name# placeholders with model values. It then puts one generated fragment per block,
 * in list order, at {#blocks#}. User text goes through Encode to become a valid JavaScript string
 * literal, while layout, position, transition and numeric values are inserted as is.
 * ExportJavaScript writes the result to a file, and ExportAddtionalFiles copies the library's CSS
 * and JS next to it.
 */
namespace CookieBannerGeneratorLogic.Export
{
    using CommonLogic;
    using CookieBannerGeneratorLogic.Model;
    using System;
    using System.IO;
    using System.Web;

    public class Exporter
    {
        /// <summary>
        /// Read at generation time rather than snapshotted, so edits made to the model before
        /// GenerateJavaScript show up in the output.
        /// </summary>
        private readonly DataModel _dataModel;

        public Exporter(DataModel dataModel)
        {
            _dataModel = dataModel;
        }

        public string GenerateJavaScript()
        {
            var result = FileSystemUtils.LoadTextFromAppPath(Path.Combine("res", "cookieconsent-init.js"));

            result = result.Replace("#cookie_name#", Encode(_dataModel.CookieName));
            result = result.Replace("#current_lang#", Encode(_dataModel.CurrentLang));
            result = result.Replace("#cookie_expiration#", _dataModel.CookieExpiration.ToString());
            // bool.ToString gives "True" or "False"; lowering turns them into JavaScript literals.
            result = result.Replace("#remove_cookie_tables#", _dataModel.RemoveCookieTables.ToString().ToLower());
            result = result.Replace("#delay#", _dataModel.Delay.ToString());
            result = result.Replace("#consent_layout#", _dataModel.GuiOptionsConsentModal.Layout);
            result = result.Replace("#consent_position#", _dataModel.GuiOptionsConsentModal.Position);
            result = result.Replace("#consent_transition#", _dataModel.GuiOptionsConsentModal.Transition);
            result = result.Replace("#consent_title#", Encode(_dataModel.ConsentModal.Title));
            result = result.Replace("#consent_description#", Encode(_dataModel.ConsentModal.Description));
            result = result.Replace("#consent_primary_button#", Encode(_dataModel.ConsentModal.PrimaryButton));
            // An empty secondary button drops the whole optional section between the //SECSTART
            // and //SECEND markers. Otherwise only the marker text is removed and the section
            // stays.
            if (_dataModel.ConsentModal.SecondaryButton != "")
            {
                result = result.Replace("#consent_secondary_button#", Encode(_dataModel.ConsentModal.SecondaryButton));
                result = result.Replace("//SECSTART", "");
                result = result.Replace("//SECEND", "");
            }
            else
            {
                var secstart = result.IndexOf("//SECSTART");
                var secend = result.IndexOf("//SECEND");

                if ((secstart != -1) && (secend != -1))
                {
                    // The 8 added to the span is the length of "//SECEND", so the end marker goes
                    // too. With markers at 100 and 150, 58 characters from index 100 are removed.
                    // If either marker is missing, the template is left as it is.
                    result = result.Remove(secstart, secend - secstart + 8);
                }
            }
            result = result.Replace("#settings_layout#", _dataModel.GuiOptionsSettingsModal.Layout);
            result = result.Replace("#settings_position#", _dataModel.GuiOptionsSettingsModal.Position);
            result = result.Replace("#settings_transition#", _dataModel.GuiOptionsSettingsModal.Transition);
            result = result.Replace("#settings_save_button#", Encode(_dataModel.SettingsModal.SaveSettingsButton));
            result = result.Replace("#settings_reject_all_button#", Encode(_dataModel.SettingsModal.RejectAllButton));
            result = result.Replace("#settings_accept_all_button#", Encode(_dataModel.SettingsModal.AcceptAllButton));
            result = result.Replace("#settings_close_button#", Encode(_dataModel.SettingsModal.CloseButton));

            result = result.Replace("#cookie_table_header_1#", Encode(_dataModel.SettingsModal.CookieTableHeader1));
            result = result.Replace("#cookie_table_header_2#", Encode(_dataModel.SettingsModal.CookieTableHeader2));
            result = result.Replace("#cookie_table_header_3#", Encode(_dataModel.SettingsModal.CookieTableHeader3));
            result = result.Replace("#cookie_table_header_4#", Encode(_dataModel.SettingsModal.CookieTableHeader4));

            // Blocks are inserted last, after every # placeholder, so #...# text inside generated
            // blocks is not touched by the earlier replacements.
            var blocks = GenerateBlocks();
            result = result.Replace("{#blocks#}", blocks);
            return result;
        }

        private string GenerateBlocks()
        {
            var result = "";

            foreach (var block in _dataModel.Blocks)
            {
                var blockGenerator = BlockGeneratorFactory.CreateBlockGenerator(block);
                // Each block may need a different generator, so the factory is asked per block.
                result += blockGenerator.GenerateBlock(block);
            }

            return result;
        }

        /// <summary>
        /// Newlines become &lt;br/&gt; first so line breaks show as HTML in the banner.
        /// JavaScriptStringEncode then escapes quotes, backslashes and control characters for use
        /// inside a string literal. Expects a non-null string.
        /// </summary>
        public static string Encode(string s)
        {
            s = s.Replace("\n", "<br/>");
            s = HttpUtility.JavaScriptStringEncode(s);

            return s;
        }

        public void ExportJavaScript(string fileName)
        {
            var data = GenerateJavaScript();

            using (var writer = new StreamWriter(fileName))
            {
                writer.Write(data);
            }
        }

        public void ExportAddtionalFiles(string fileName)
        {
            //Copy CSS and JS file to target folder
            var fp = Path.GetDirectoryName(fileName);
            // GetDirectoryName returns null for a root path, in which case nothing is copied.
            if (fp == null)
            {
                return;
            }
            var cssFileName = Path.Combine(fp, "cookieconsent.min.css");
            var jsFileName = Path.Combine(fp, "cookieconsent.min.js");

            var cssFileNameSource = Path.Combine(FileSystemUtils.GetApplicationPath(), "res", "cookieconsent.min.css");
            var jsFileNameSource = Path.Combine(FileSystemUtils.GetApplicationPath(), "res", "cookieconsent.min.js");
            // Overwrite is true, so existing copies in the target folder are replaced.
            File.Copy(cssFileNameSource, cssFileName, true);
            File.Copy(jsFileNameSource, jsFileName, true);
        }
    }
}
