/*
 * Renders a toggle block from simpleblock.js, filling only the encoded title and description; the
 * block's value, flags and cookie entries are not used here.
 */
namespace CookieBannerGeneratorLogic.Export
{
    using CookieBannerGeneratorLogic.Model;
    using System;

    public class SimpleBlockGenerator : ABlockGenerator
    {
        public override string GenerateBlock(Block block)
        {
            var result = LoadTemplate("simpleblock.js");
            result = result.Replace("{#title#}", Exporter.Encode(block.Title));
            result = result.Replace("{#description#}", Exporter.Encode(block.Description));

            return result + System.Environment.NewLine;
        }
    }
}
