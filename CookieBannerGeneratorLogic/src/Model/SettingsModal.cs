/*
 * Texts for the settings dialog: its buttons and the four cookie table headers, each encoded by
 * Exporter into the script. The constructor starts all strings empty.
 */
namespace CookieBannerGeneratorLogic.Model
{
    public class SettingsModal
    {
        public string Title { get; set; }

        public string SaveSettingsButton { get; set; }

        public string AcceptAllButton { get; set; }

        public string RejectAllButton { get; set; }

        public string CloseButton { get; set; }

        /// <summary>
        /// Filled into #cookie_table_header_1# through #cookie_table_header_4#, alongside the entry
        /// columns Col1 to Col4.
        /// </summary>
        public string CookieTableHeader1 { get; set; }
        public string CookieTableHeader2 { get; set; }
        public string CookieTableHeader3 { get; set; }
        public string CookieTableHeader4 { get; set; }

        public bool ShowCol3 { get; set; }
        public bool ShowCol4 { get; set; }

        public SettingsModal()
        {
            Title = "";
            SaveSettingsButton = "";
            RejectAllButton = "";
            CloseButton = "";
            AcceptAllButton = "";
            CookieTableHeader1 = "";
            CookieTableHeader2 = "";
            CookieTableHeader3 = "";
            CookieTableHeader4 = "";
            ShowCol3 = true;
            ShowCol4 = true;
        }

        /// <summary>
        /// Every member is a string or a bool, so copying them gives a fully independent object.
        /// </summary>
        public SettingsModal Copy()
        {
            return new SettingsModal
            {
                Title = this.Title,
                SaveSettingsButton = this.SaveSettingsButton,
                RejectAllButton = this.RejectAllButton,
                CloseButton = this.CloseButton,
                AcceptAllButton = this.AcceptAllButton,
                CookieTableHeader1 = this.CookieTableHeader1,
                CookieTableHeader2 = this.CookieTableHeader2,
                CookieTableHeader3 = this.CookieTableHeader3,
                CookieTableHeader4 = this.CookieTableHeader4,
                ShowCol3 = this.ShowCol3,
                ShowCol4 = this.ShowCol4
            };
        }
    }
}
