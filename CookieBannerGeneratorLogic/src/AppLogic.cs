/*
 * Holds the single application-wide DataModel and moves it to and from disk through LoadSaveLogic.
 * Load and LoadDefault replace the Model object rather than filling it, so code that holds the
 * earlier instance keeps the old data. Save writes to the model's FileName, which Load sets from
 * its argument.
 */
namespace CookieBannerGeneratorLogic
{
    using System.IO;
    using CommonLogic;
    using CookieBannerGeneratorLogic.Model;

    public class AppLogic
    {
        /// <summary>
        /// Created lazily by Instance on first access and then reused.
        /// </summary>
        private static AppLogic _logic;

        public static AppLogic Instance
        {
            get
            {
                if (_logic == null)
                {
                    _logic = new AppLogic();
                }

                return _logic;
            }
        }

        public DataModel Model { get; private set; }

        private AppLogic()
        {
            Model = new DataModel();
        }

        public void Save()
        {
            var loadSave = new LoadSaveLogic();
            loadSave.Save(Model.FileName, Model);
            // Cleared only after the write returns, so if serialization throws the model stays
            // dirty.
            Model.Dirty = false;
        }

        public void Load(string fileName)
        {
            if (File.Exists(fileName))
            {
                var loadSave = new LoadSaveLogic();
                this.Model = loadSave.Load(fileName);
                this.Model.FileName = fileName;
                this.Model.Dirty = false;
            }
            else
            {
                throw new FileNotFoundException("File not found: " + fileName);
            }
        }

        public void LoadDefault()
        {
            var file = FileSystemUtils.GetApplicationPath();
            var lang = AppSettings.Lang;
            file = Path.Combine(file, "res", "default_" + lang + ".keks");

            if (File.Exists(file))
            {
                var loadSave = new LoadSaveLogic();
                this.Model = loadSave.Load(file);
            }
        }
    }
}
