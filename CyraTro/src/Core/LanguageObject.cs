using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace CyraTro.Core
{
    /// <summary>
    /// LanguageObject
    /// Objekt pro praci s jazykovymi verzemi programu
    /// Ma pole 2d hashtabulku s klicovanim (key, tag) -> value.
    /// Klic je samotny identifikator textu, tag urcuje, co to vlastne je.
    /// </summary>
    public class LanguageObject
    {
        /// <summary>
        /// Translations are keyed by a CompositeKey of (key, tag); the same key may carry several
        /// tags, each with its own value.
        /// </summary>
        string m_language;                                                              // jazyk (cs_CZ, en_US, ...)
        Hashtable m_translation;                                                        // hashtabulka - klicuje tagem (a key), hodnota je ten preklad
        public LanguageObject(string language)
        {
            m_language = language;
            m_translation = new Hashtable();
        }

        /// <summary>
        /// LoadLanguageFile
        /// zavedeni xml souboru s prekladem do objektu
        /// </summary>
        /// <returns></returns>
        public bool LoadLanguageFile()
        {
            // Any failure returns false, but entries read before the failure stay in the table.
            try
            {
                var xml = new XmlDocument();
                // With no resolver set, external entities and DTDs referenced by the file are not
                // fetched while loading.
                xml.XmlResolver = null;
                xml.Load(Application.StartupPath + "\\lng\\" + m_language + ".xml");
                var root = xml.DocumentElement;
                // Only element children are read; comments among them are passed over.
                foreach (XmlNode node in root.SelectNodes("*"))
                {
                    var translation = (XmlElement)node;
                    string key = "";
                    string translatedText = "";
                    string tag = "";
                    foreach (XmlAttribute atr in translation.Attributes)
                    {
                        if (atr.Name == "key")
                        {
                            key = atr.Value;
                        }
                        if (atr.Name == "value")
                        {
                            translatedText = atr.Value;
                        }
                        if (atr.Name == "tag")
                        {
                            tag = atr.Value;
                        }
                    }
                    // Entries without a key are skipped; a missing tag or value is stored as an
                    // empty string. A later entry with the same key and tag overwrites an earlier
                    // one.
                    if (key != "")
                        SetTranslation(key, tag, translatedText);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SaveLanguageFile
        /// Zapis duležitých parametru do XML souboru
        /// </summary>
        /// <returns></returns>
        public bool SaveLanguageFile()
        {
            try
            {
                var settings = new XmlWriterSettings();
                settings.Indent = true;
                // The file is overwritten in place; if writing fails partway, the writer is closed
                // and the file may be left truncated.
                using (var writer = XmlWriter.Create(Application.StartupPath + "\\lng\\" + m_language + ".xml", settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("LanguageRoot");
                    writer.WriteAttributeString("lng", m_language);
                    // Hashtable order is not defined, so the order of entries in the saved file can
                    // differ from the loaded one.
                    foreach (var k in m_translation.Keys)
                    {
                        CompositeKey ck = (CompositeKey)k;
                        writer.WriteStartElement("translation");
                        writer.WriteAttributeString("key", ck.Key);
                        writer.WriteAttributeString("tag", ck.Tag);
                        writer.WriteAttributeString("value", (string)m_translation[ck]);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Translate
        /// Zjištění aktuálního prekladu textu s tagem
        /// </summary>
        /// <param name="key">Výchozí verze textu</param>
        /// <param name="tag">Tag prekladu</param>
        /// <returns>Aktualni verze prekladu v jiném jazyce nebo původní, jestliže v daném jazyce není</returns>
        public string Translate(string key, string tag)
        {
            CompositeKey ck = new CompositeKey(key, tag);
            if (m_translation.ContainsKey(ck))
            {
                return (string)m_translation[ck];
            }

            // An unknown (key, tag) pair falls back to the key itself, so untranslated texts show
            // their source text.
            return key;
        }

        /// <summary>
        /// SetTranslation
        /// Zmena nastaveni tabulky pro prelozeny text v podavanem jazyce
        /// </summary>
        /// <param name="key">Výchozí verze textu</param>
        /// <param name="tag">Tag prekladu</param>
        /// <param name="value">Preklad v prislušném jazyce</param>
        public void SetTranslation(string key, string tag, string value)
        {
            CompositeKey ck = new CompositeKey(key, tag);
            m_translation[ck] = value;
        }

        /// <summary>
        /// GetTagsForKey
        /// Vracení seznamu tagů, pod kterými je daný text přeložen
        /// </summary>
        /// <param name="key">Výchozí verze textu</param>
        public List<string> GetTagsForKey(string key)
        {
            // Scans every entry, so the cost grows with the whole table, not just the tags of one
            // key.
            var res = new List<string>();
            foreach (var k in m_translation.Keys)
            {
                CompositeKey ck = (CompositeKey)k;
                if (ck.Key == key)
                    res.Add(ck.Tag);
            }
            return res;
        }
    }
}
