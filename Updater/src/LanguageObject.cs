/*
 * Holds one language's translations in a Hashtable keyed by CompositeKey (key plus tag) and reads
 * and writes them as an XML file in the application's lng folder. LoadLanguageFile fills the
 * table, and Translate and GetTagsForKey read it. SetTranslation changes the table in memory only,
 * until SaveLanguageFile rewrites the whole file. Both file methods report failure as false
 * instead of throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Updater
{
    public class LanguageObject
    {
        string m_language;
        /// <summary>
        /// Keys are CompositeKey structs. Default struct equality compares Key and Tag, so two keys
        /// with equal strings find the same entry.
        /// </summary>
        Hashtable m_translation;

        public LanguageObject(string language)
        {
            m_language = language;
            m_translation = new Hashtable();
        }

        public bool LoadLanguageFile()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Application.StartupPath + "\\lng\\" + m_language + ".xml");
                XmlNode lngRoot;
                lngRoot = xmlDoc.DocumentElement;
                // Only element children are read; comments among them are passed over.
                foreach (XmlElement xmlNode in lngRoot.SelectNodes("*"))
                {
                    string key = "";
                    string value = "";
                    string tag = "";
                    foreach (XmlAttribute attr in xmlNode.Attributes)
                    {
                        if (attr.Name == "key")
                        {
                            key = attr.Value;
                        }
                        if (attr.Name == "value")
                        {
                            value = attr.Value;
                        }
                        if (attr.Name == "tag")
                        {
                            tag = attr.Value;
                        }
                    }
                    // Elements without a key attribute are skipped, and a missing value or tag
                    // becomes "". Loading adds to the table without clearing it, so a repeated
                    // key/tag pair keeps the value read last.
                    if (key != "")
                    {
                        CompositeKey ck = new CompositeKey(key, tag);
                        m_translation[ck] = value;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool SaveLanguageFile()
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter xWriter = XmlWriter.Create(Application.StartupPath + "\\lng\\" + m_language + ".xml", settings))
                {
                    xWriter.WriteStartDocument();
                    xWriter.WriteStartElement("LanguageRoot");
                    xWriter.WriteAttributeString("lng", m_language);
                    // Hashtable order is unspecified, so entries may be written in a different
                    // order than they were loaded.
                    foreach (var objKey in m_translation.Keys)
                    {
                        CompositeKey ck = (CompositeKey)objKey;
                        xWriter.WriteStartElement("translation");
                        xWriter.WriteAttributeString("key", ck.Key);
                        xWriter.WriteAttributeString("tag", ck.Tag);
                        xWriter.WriteAttributeString("value", (string)m_translation[ck]);
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();
                    xWriter.WriteEndDocument();
                    xWriter.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public string Translate(string key, string tag)
        {
            CompositeKey ck = new CompositeKey(key, tag);

            if (m_translation.ContainsKey(ck))
            {
                return (string)m_translation[ck];
            }
            else
            {
                // Callers compare the result against the key to detect a missing entry, so an
                // entry whose value equals its key looks the same as no entry.
                return key;
            }
        }

        public void SetTranslation(string key, string tag, string value)
        {
             CompositeKey ck = new CompositeKey(key, tag);
             m_translation[ck] = value;
        }

        public List<string> GetTagsForKey(string key)
        {
            var tags = new List<string>();
            // Scans every entry. An untagged entry contributes "", and an unknown key yields an
            // empty list.
            foreach (var objKey in m_translation.Keys)
            {
                CompositeKey ck = (CompositeKey)objKey;
                if (ck.Key == key)
                {
                    tags.Add(ck.Tag);
                }
            }
            return tags;
        }
    }
}
