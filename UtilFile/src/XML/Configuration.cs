using System;
using System.Collections;
using System.Xml;
using UtilCommon;

namespace UtilFile.XML
{
    /// <summary>
    /// Reads key/value settings from an XML file laid out as
    /// &lt;Configuration&gt;&lt;Trade&gt;&lt;add key="..." value="..."/&gt;&lt;/Trade&gt;&lt;/Configuration&gt;:
    /// each child of the root element is a section. A relative path is taken under the program
    /// folder.
    /// </summary>
    public class Configuration
    {
        private string path;

        public Configuration(string path)
        {
            this.path = EnvironmentUtil.GetFullPath(path);
        }

        /// <summary>
        /// The section's keys and values (strings). A missing file or section throws.
        /// </summary>
        public Hashtable GetSection(string name)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element || node.Name != name)
                {
                    continue;
                }
                Hashtable section = new Hashtable();
                foreach (XmlNode item in node.ChildNodes)
                {
                    if (item.NodeType == XmlNodeType.Element && item.Name == "add" && item.Attributes["key"] != null)
                    {
                        XmlAttribute value = item.Attributes["value"];
                        section[item.Attributes["key"].Value] = value == null ? string.Empty : value.Value;
                    }
                }
                return section;
            }
            throw new ArgumentException("section " + name + " not found in " + path);
        }
    }
}
