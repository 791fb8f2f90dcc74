namespace CookieBannerGeneratorLogic.Export
{
    using CommonLogic;
    using CookieBannerGeneratorLogic.Model;

    public abstract class ABlockGenerator
    {
        protected string LoadTemplate(string fileName)
        {
            return FileSystemUtils.LoadTextFromAppPath(@"res\" + fileName);
        }

        public abstract string GenerateBlock(Block block);
    }
}
