/*
 * Base for the generators that turn one Block into a JavaScript fragment; LoadTemplate rereads a
 * template from the res folder under the application path on every call.
 */
namespace CookieBannerGeneratorLogic.Export
{
    using CommonLogic;
    using CookieBannerGeneratorLogic.Model;
    using System.IO;

    public abstract class ABlockGenerator
    {
        protected string LoadTemplate(string fileName)
        {
            return FileSystemUtils.LoadTextFromAppPath(Path.Combine("res", fileName));
        }

        public abstract string GenerateBlock(Block block);
    }
}
