using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CyraTro.Updater
{
    class XmlParser
    {
        Stream stream;
        Dictionary<string, string> dictonary;

        public XmlParser(Stream str)
        {
            dictonary = new Dictionary<string, string>();
            stream = str;
            Parse();
        }

        private void Parse()
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(stream);
            var node = xmlDoc.DocumentElement;
            foreach (XmlElement node1 in node.SelectNodes("*"))
            {
                foreach (XmlAttribute node2 in node1.Attributes)
                {
                    dictonary[node2.Name] = node2.Value;
                }
            }
        }

        public Dictionary<string, string> GetDictonary()
        {
            return dictonary;
        }

    }
}
