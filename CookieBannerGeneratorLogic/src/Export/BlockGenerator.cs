/*
 * Renders a full category block by filling placeholders in the block.js template. It then nests a
 * cookie table built from table.js, with one tableentry.js copy per entry. Text fields pass
 * through Exporter.Encode, while Value and the two flags are inserted as is.
 */
namespace CookieBannerGeneratorLogic.Export
{
    using CookieBannerGeneratorLogic.Model;

    public class BlockGenerator : ABlockGenerator
    {
        public override string GenerateBlock(Block block)
        {
            string result = LoadTemplate("block.js");
            result = result.Replace("{#title#}", Exporter.Encode(block.Title));
            result = result.Replace("{#description#}", Exporter.Encode(block.Description));
            // Value goes in unencoded, so its text lands in the script exactly as stored.
            result = result.Replace("{#value#}", block.Value);
            result = result.Replace("{#enabled#}", block.Enabled ? "true" : "false");
            result = result.Replace("{#readonly#}", block.ReadOnly ? "true" : "false");
            var tableResult = GenerateCookieTable(block);
            result = result.Replace("{#cookie_table#}", tableResult);

            // The trailing newline separates this block from the next when Exporter concatenates
            // them.
            return result + System.Environment.NewLine;
        }

        private string GenerateCookieTable(Block block)
        {
            var entries = "";
            var template = LoadTemplate("table.js");

            // A block with no entries yields an empty string, so {#cookie_table#} is simply
            // removed from the block.
            if (block.CookieTableEntries.Count == 0)
            {
                return "";
            }

            foreach (var e in block.CookieTableEntries)
            {
                entries += GenerateCookieTableEntry(e);
            }

            template = template.Replace("{#entries#}", entries);

            return template;
        }

        private string GenerateCookieTableEntry(CookieTableEntry cookieTableEntry)
        {
            string result = LoadTemplate("tableentry.js");
            result = result.Replace("{#col1#}", Exporter.Encode(cookieTableEntry.Col1));
            result = result.Replace("{#col2#}", Exporter.Encode(cookieTableEntry.Col2));
            result = result.Replace("{#col3#}", Exporter.Encode(cookieTableEntry.Col3));
            result = result.Replace("{#col4#}", Exporter.Encode(cookieTableEntry.Col4));

            return result + System.Environment.NewLine;
        }
    }
}
