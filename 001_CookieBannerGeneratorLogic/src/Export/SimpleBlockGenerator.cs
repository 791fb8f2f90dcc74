namespace CookieBannerGeneratorLogic.Export
{
    using CookieBannerGeneratorLogic.Model;
    using System;

    public class SimpleBlockGenerator : ABlockGenerator
    {
        public override string GenerateBlock(Block block)
        {
            var result = LoadTemplate("simpleblock.js");
            result = result.Replace("{#title#}", block.Title);
            result = result.Replace("{#description#}", block.Description);

            return result + System.Environment.NewLine;
        }
    }
}
