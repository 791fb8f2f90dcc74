/*
 * Serializes the whole DataModel to and from XML files with XmlSerializer. The XmlIgnore
 * properties, FileName and Dirty, are not written and come back with constructor defaults.
 */
namespace CookieBannerGeneratorLogic
{
    using CookieBannerGeneratorLogic.Model;
    using System.IO;
    using System.Xml.Serialization;

    public class LoadSaveLogic
    {
        public void Save(string filename, DataModel model)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataModel));
            // File.Create truncates an existing file, so a save replaces the previous content.
            FileStream fileStream = File.Create(filename);
            serializer.Serialize(fileStream, model);
            fileStream.Close();
        }

        public DataModel Load(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataModel));
            using TextReader textReader = new StreamReader(fileName);

            DataModel model = (DataModel)serializer.Deserialize(textReader);
            textReader.Close();
            return model;
        }
    }
}
