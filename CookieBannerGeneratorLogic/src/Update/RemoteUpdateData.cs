/*
 * Describes the newest release as published in a remote XML document, which ReadFromXml parses.
 * Version numbers and setup_param are required. The URL and date elements are optional and keep
 * their earlier values when missing. IsValid turns true only after every step succeeds, so
 * LoadRemoteData returns an invalid instance when nothing was downloaded.
 */
namespace CookieBannerGeneratorLogic.Update
{
    using System;
    using System.Xml;

    public class RemoteUpdateData
    {
        public bool IsValid { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int BugfixVersion { get; set; }
        public string DownloadURLWin { get; set; }
        public string DownloadURLLinux { get; set; }
        public string SoftwareURL { get; set; }
        public string InformationURL { get; set; }
        public string SetupParam { get; set; }

        public DateTime ReleaseDate { get; set; }

        public RemoteUpdateData()
        {
            MajorVersion = 0;
            MinorVersion = 0;
            BugfixVersion = 0;

            DownloadURLWin = string.Empty;
            DownloadURLLinux = string.Empty;
            SetupParam = string.Empty;
            SoftwareURL = string.Empty;

            IsValid = false;
        }

        public string GetVersionString()
        {
            return MajorVersion.ToString() + "." + MinorVersion.ToString() + "." + BugfixVersion.ToString();
        }

        public void ReadFromXml(string xml)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);

            var versionNode = xmlDoc.SelectSingleNode("/xml/version");
            // A missing version element or attribute throws out of this method and leaves IsValid
            // false. Convert.ToInt16 also throws for text that is not a number or is above 32767.
            MajorVersion = Convert.ToInt16(versionNode.Attributes["major"].Value);
            MinorVersion = Convert.ToInt16(versionNode.Attributes["minor"].Value);
            BugfixVersion = Convert.ToInt16(versionNode.Attributes["bugfix"].Value);

            try
            {
                DownloadURLWin = xmlDoc.SelectSingleNode("/xml/url").InnerText;
            }
            catch
            {
            }
            try
            {
                InformationURL = xmlDoc.SelectSingleNode("/xml/infourl").InnerText;
            }
            catch
            {
            }

            try
            {
                SoftwareURL = xmlDoc.SelectSingleNode("/xml/software_url")?.InnerText;
            }
            catch
            {
            }

            try
            {
                var releaseDate = xmlDoc.SelectSingleNode("/xml/releaseDate")?.InnerText;
                // Convert.ToDateTime turns a missing element's null into DateTime.MinValue;
                // unparseable text throws and is caught, keeping the earlier date.
                ReleaseDate = Convert.ToDateTime(releaseDate);
            }
            catch
            {
            }

            // Required: a missing setup_param throws before IsValid is set.
            SetupParam = xmlDoc.SelectSingleNode("/xml/setup_param").InnerText;

            this.IsValid = true;
        }
    }
}
