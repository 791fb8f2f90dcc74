/*
 * Root of a project: the banner settings, the two dialogs with their layout options, and the list
 * of blocks, all stored as XML through LoadSaveLogic. FileName and Dirty are XmlIgnore runtime
 * state that AppLogic sets after loading and saving. Copy builds a deep copy of every persisted
 * part, so an edited copy does not touch the original.
 */
namespace CookieBannerGeneratorLogic.Model
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class DataModel
    {
        public string CurrentLang { get; set; }
        public string BaseUrl { get; set; }

        public bool AutoClear { get; set; }

        public string CookieName { get; set; }
        /// <summary>
        /// Inserted into the script as its decimal text; the constructor default is 90.
        /// </summary>
        public int CookieExpiration { get; set; }
        public int Delay { get; set; }
        public bool HideFromBots { get; set; }
        public GuiOptions GuiOptionsConsentModal { get; set; }
        public GuiOptions GuiOptionsSettingsModal { get; set; }
        public SettingsModal SettingsModal { get; set; }
        public ConsentModal ConsentModal { get; set; }

        public List<string> ServiceTypes { get; set; } = new List<string>();
        public bool RemoveCookieTables { get; set; }
        public List<Block> Blocks { get; set; }
        /// <summary>
        /// Not saved; AppLogic.Save resets it to false after writing.
        /// </summary>
        [XmlIgnore]
        public bool Dirty { get; set; }
        [XmlIgnore]
        public string FileName { get; set; }

        public DataModel()
        {
            CurrentLang = "";
            AutoClear = false;
            CookieName = "";
            CookieExpiration = 90;
            Delay = 10;
            HideFromBots = true;
            GuiOptionsConsentModal = new GuiOptions();
            GuiOptionsSettingsModal = new GuiOptions();
            SettingsModal = new SettingsModal();
            ConsentModal = new ConsentModal();

            RemoveCookieTables = false;
            Blocks = new List<Block>();
            BaseUrl = "";

            FileName = "";
            Dirty = false;
        }

        /// <summary>
        /// FileName and Dirty are not copied and take the constructor values, an empty name and
        /// false.
        /// </summary>
        public DataModel Copy()
        {
            var result = new DataModel
            {
                CurrentLang = this.CurrentLang,
                AutoClear = this.AutoClear,
                CookieName = this.CookieName,
                CookieExpiration = this.CookieExpiration,
                Delay = this.Delay,
                HideFromBots = this.HideFromBots,
                GuiOptionsConsentModal = this.GuiOptionsConsentModal.Copy(),
                GuiOptionsSettingsModal = this.GuiOptionsSettingsModal.Copy(),
                SettingsModal = this.SettingsModal.Copy(),
                ConsentModal = this.ConsentModal.Copy(),
                ServiceTypes = new List<string>(this.ServiceTypes),
                RemoveCookieTables = this.RemoveCookieTables,
                BaseUrl = this.BaseUrl,
                Blocks = new List<Block>()
            };

            // Each block is copied through Block.Copy, which also copies its cookie entries, so no
            // lists are shared.
            foreach (var block in this.Blocks)
            {
                result.Blocks.Add(block.Copy());
            }

            return result;
        }
    }
}
