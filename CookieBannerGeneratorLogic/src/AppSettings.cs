/*
 * Keeps the language and first-start flag in static fields and stores them as a small XML file in
 * the user's application-data folder. Each setting is a child element of the root. Load must run
 * before the values reflect anything stored. When no file exists, Load calls Init, which writes
 * defaults, and then reads that file back. A missing element falls back to a default instead of
 * failing.
 */
namespace CookieBannerGeneratorLogic
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    public class AppSettings
    {
        private const string APP_NAME = "Cookie Banner Generator";
        private const string SETTINGS_FILENAME = "settings.xml";
        private const string XML_ROOT = "xml";

        private static string _lang;

        public static string Lang { get => _lang; set => _lang = value; }

        private static bool _firstStart = true;
        public static bool FirstStart { get => _firstStart; set => _firstStart = value; }
        private static List<string> RecentFiles { get; } = new List<string>();

        public static void Save()
        {
            var file = GetSettingsPath();

            var xmlDoc = new XmlDocument();
            XmlElement root = xmlDoc.CreateElement(XML_ROOT);

            CreateTextElement(root, xmlDoc.CreateElement("Lang"), Lang);
            CreateTextElement(root, xmlDoc.CreateElement("FirstStart"), FirstStart.ToString());

            xmlDoc.AppendChild(root);
            // Overwrites the whole settings file each time.
            xmlDoc.Save(file);
        }

        public static void Load()
        {
            var file = GetSettingsPath();

            if (!File.Exists(file))
            {
                Init();
            }

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(file);

            Lang = GetSetting(xmlDoc, "Lang", "de");
            // bool.ToString yields "True", so the value is lowered before comparing; any other
            // text reads as false.
            FirstStart = GetSetting(xmlDoc, "FirstStart", "true").ToLower() == "true";
        }

        public static void Init()
        {
            Lang = Consts.LangDe;
            FirstStart = true;
            Save();
        }



        private static void CreateTextElement(XmlNode root, XmlNode node, string text)
        {
            node.InnerText = text;
            root.AppendChild(node);
        }

        private static string GetSettingsPath()
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            path = Path.Combine(path, APP_NAME);

            if (!Directory.Exists(path))
            {
                // Creating the folder here lets the first Save succeed on a fresh profile.
                Directory.CreateDirectory(path);
            }

            path = Path.Combine(path, SETTINGS_FILENAME);

            return path;
        }

        /// <summary>
        /// A missing element makes SelectSingleNode return null, so the InnerText access throws and
        /// the catch returns defaultValue. An element that is present but empty returns an empty
        /// string, not the default.
        /// </summary>
        private static string GetSetting(XmlDocument doc, string settingName, string defaultValue)
        {
            string setting = "";
            try
            {
                setting = doc.SelectSingleNode("/xml/" + settingName).InnerText;
            }
            catch
            {
                setting = defaultValue;
            }
            return setting;
        }
    }
}
