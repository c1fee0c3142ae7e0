// Stand-in for the HazardEdit library's XmlManager, which can't be had: reads the values of a plain XML file.
using System.Xml;

namespace HazardEdit.Xml
{
    public class XmlManager
    {
        private readonly XmlDocument document = new XmlDocument();

        public XmlManager(string path)
        {
            document.Load(path);
        }

        public string GetString(string name)
        {
            return document.GetElementsByTagName(name)[0].InnerText;
        }

        public int GetInt(string name)
        {
            return int.Parse(GetString(name));
        }
    }
}
