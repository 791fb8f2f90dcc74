/*
 * Chooses by IsToggle: true gives SimpleBlockGenerator, which fills only title and description;
 * false gives BlockGenerator, which adds value, flags and the cookie table.
 */
namespace CookieBannerGeneratorLogic.Export
{
    using CookieBannerGeneratorLogic.Model;

    public class BlockGeneratorFactory
    {
        public static ABlockGenerator CreateBlockGenerator(Block block)
        {
            if (block.IsToggle)
            {
                return new SimpleBlockGenerator();
            }
            else
            {
                return new BlockGenerator();
            }
        }
    }
}
