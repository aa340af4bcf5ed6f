/*
 * Loads an XML stream once, at construction, and flattens the attributes of the root element's
 * direct child elements into one name-to-value dictionary. A later duplicate attribute name
 * overwrites an earlier one.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CyraTro.Updater
{
    class XmlParser
    {
        Stream stream;
        Dictionary<string, string> dictionary;

        public XmlParser(Stream str)
        {
            dictionary = new Dictionary<string, string>();
            stream = str;
            Parse();
        }

        private void Parse()
        {
            var xmlDoc = new XmlDocument();
            // A null resolver stops external resources referenced by the document from being
            // fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(stream);
            var root = xmlDoc.DocumentElement;
            // "*" selects only direct child elements; for example, <r><a Version="1.2"/><b
            // Directory="x"/></r> yields Version=1.2 and Directory=x.
            foreach (XmlElement element in root.SelectNodes("*"))
            {
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    dictionary[attribute.Name] = attribute.Value;
                }
            }
        }

        public Dictionary<string, string> GetDictionary()
        {
            return dictionary;
        }

    }
}
