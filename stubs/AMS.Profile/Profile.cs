// Stand-in for the AMS.Profile library, which no registry serves: only the members the samples call.
// Xml keeps sections of named entries in its XML file (<profile><section name=".."><entry name="..">value
// </entry></section></profile>), read on each call and written on each change; values are kept as text.
using System;
using System.IO;
using System.Xml;

namespace AMS.Profile
{
    public abstract class Profile
    {
        public abstract bool HasSection(string section);
        public abstract bool HasEntry(string section, string entry);
        public abstract object GetValue(string section, string entry);
        public abstract void SetValue(string section, string entry, object value);
        public abstract void RemoveSection(string section);
    }

    public class Xml : Profile
    {
        private readonly string _fileName;

        public Xml(string fileName)
        {
            _fileName = fileName;
        }

        private XmlDocument Load()
        {
            var document = new XmlDocument();
            if (File.Exists(_fileName))
                document.Load(_fileName);
            else
                document.AppendChild(document.CreateElement("profile"));
            return document;
        }

        private static XmlElement Find(XmlElement parent, string name, string tag)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement && node.Name == tag && ((XmlElement)node).GetAttribute("name") == name)
                    return (XmlElement)node;
            return null;
        }

        private static XmlElement Entry(XmlDocument document, string section, string entry)
        {
            XmlElement sectionElement = Find(document.DocumentElement, section, "section");
            return sectionElement != null ? Find(sectionElement, entry, "entry") : null;
        }

        public override bool HasSection(string section)
        {
            return Find(Load().DocumentElement, section, "section") != null;
        }

        public override bool HasEntry(string section, string entry)
        {
            return Entry(Load(), section, entry) != null;
        }

        /// <summary>The entry's text, or null when there is none.</summary>
        public override object GetValue(string section, string entry)
        {
            XmlElement element = Entry(Load(), section, entry);
            return element != null ? element.InnerText : null;
        }

        public override void SetValue(string section, string entry, object value)
        {
            XmlDocument document = Load();
            XmlElement sectionElement = Find(document.DocumentElement, section, "section");
            if (sectionElement == null)
            {
                sectionElement = document.CreateElement("section");
                sectionElement.SetAttribute("name", section);
                document.DocumentElement.AppendChild(sectionElement);
            }
            XmlElement entryElement = Find(sectionElement, entry, "entry");
            if (entryElement == null)
            {
                entryElement = document.CreateElement("entry");
                entryElement.SetAttribute("name", entry);
                sectionElement.AppendChild(entryElement);
            }
            // A null value is written here as empty text, whereas AMS.Profile removes the entry
            // when given null; this stub also raises no Changing or Changed events.
            entryElement.InnerText = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            document.Save(_fileName);
        }

        public override void RemoveSection(string section)
        {
            XmlDocument document = Load();
            XmlElement sectionElement = Find(document.DocumentElement, section, "section");
            if (sectionElement == null)
                return;
            document.DocumentElement.RemoveChild(sectionElement);
            document.Save(_fileName);
        }
    }
}
