// Stand-in for the outside VAkos.Xmlconfig library (no registry serves it): an XML settings
// file with only what XMLProject calls. Settings[a][b].Value reads "" when the node is absent
// and creates it when set; Commit() writes the file.
using System.IO;
using System.Xml;

namespace VAkos
{
    public class Xmlconfig
    {
        private readonly XmlDocument doc = new XmlDocument();
        private readonly string path;

        public Xmlconfig()
        {
            doc.AppendChild(doc.CreateElement("xmlconfig"));
        }

        /// <summary>
        /// Loads the file at path; a missing file is an empty one.
        /// </summary>
        public Xmlconfig(string path, bool isLocation) : this()
        {
            this.path = path;
            if (File.Exists(path))
            {
                doc.Load(path);
            }
        }

        public ConfigSetting Settings
        {
            get { return new ConfigSetting(doc, doc.DocumentElement, null); }
        }

        public void Commit()
        {
            if (!string.IsNullOrEmpty(path))
            {
                doc.Save(path);
            }
        }
    }

    public class ConfigSetting
    {
        private readonly XmlDocument doc;
        private readonly ConfigSetting parent;
        private readonly string name;
        private readonly XmlElement root;

        internal ConfigSetting(XmlDocument doc, XmlElement root, ConfigSetting parent, string name = null)
        {
            this.doc = doc;
            this.root = root;
            this.parent = parent;
            this.name = name;
        }

        public ConfigSetting this[string child]
        {
            get { return new ConfigSetting(doc, null, this, child); }
        }

        public string Value
        {
            get
            {
                XmlElement node = Find(false);
                return node == null ? "" : node.InnerText;
            }
            set { Find(true).InnerText = value; }
        }

        public void Remove()
        {
            XmlElement node = Find(false);
            if (node != null)
            {
                node.ParentNode.RemoveChild(node);
            }
        }

        private XmlElement Find(bool create)
        {
            if (parent == null)
            {
                return root;
            }
            XmlElement up = parent.Find(create);
            if (up == null)
            {
                return null;
            }
            XmlElement node = up[name];
            if (node == null && create)
            {
                node = (XmlElement)up.AppendChild(doc.CreateElement(name));
            }
            return node;
        }
    }
}
