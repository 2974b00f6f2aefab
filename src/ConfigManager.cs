/*
 * Wraps XML elements so a configuration file can be read and edited through attributes, text,
 * inner XML and XPath child lookups. ConfigManager loads the file and roots the wrapper at the
 * document element. Every wrapper reached from it through GetChild, GetChildren or CreateNode
 * edits the same XmlDocument. Nodes from CreateNode stay detached until Append attaches them, and
 * no change reaches disk until Save writes the whole owning document.
 */
using System.Collections.Generic;
using System.Xml;

namespace WP.GatherExpert
{
    /// <summary>
    /// 配置文件的节点
    /// </summary>
    public class ConfigNode
    {
        /// <summary>
        /// Also read on other instances by RemoveChild and Append, and by ConfigManager to find the
        /// document to save.
        /// </summary>
        protected XmlElement configElement = null;

        public ConfigNode(XmlElement xmlElement)
        {
            this.configElement = xmlElement;
        }
        /// <summary>
        /// 节点属性的名值对
        /// </summary>
        public string this[string name]
        {
            get
            {
                // A missing attribute gives null, so callers can tell it apart from an attribute
                // set to an empty string.
                if (this.configElement.Attributes[name] != null)
                    return this.configElement.Attributes[name].Value;
                return null;
            }
            set { this.configElement.SetAttribute(name, value); }
        }
        /// <summary>
        /// 节点文本值
        /// </summary>
        public string Value
        {
            get
            {
                return this.configElement.InnerText;
            }
            // Setting replaces all child elements with a single text node.
            set { this.configElement.InnerText = value; }
        }
        /// <summary>
        /// 节点中的XML值
        /// </summary>
        public string XmlValue
        {
            get
            {
                return this.configElement.InnerXml;
            }
            set { this.configElement.InnerXml = value; }
        }
        /// <summary>
        /// 取得子节点
        /// </summary>
        public ConfigNode GetChild(string xpath)
        {
            // The path is evaluated relative to this element; a match that is not an element, such
            // as an attribute, also yields null through the as cast.
            XmlElement node = this.configElement.SelectSingleNode(xpath) as XmlElement;
            if (node == null)
                return null;
            ConfigNode configNode = new ConfigNode(node);
            return configNode;
        }
        /// <summary>
        /// 取得子节点集
        /// </summary>
        public System.Collections.Generic.IList<ConfigNode> GetChildren(string xpath)
        {
            System.Collections.Generic.IList<ConfigNode> configNodes = new System.Collections.Generic.List<ConfigNode>();
            // The foreach casts each match to XmlElement, so the path must select only elements; a
            // path with no matches gives an empty list, not null.
            foreach (XmlElement node in this.configElement.SelectNodes(xpath))
            {
                configNodes.Add(new ConfigNode(node));
            }
            return configNodes;
        }
        /// <summary>
        /// 删除某个子节点
        /// </summary>
        public void RemoveChild(ConfigNode child)
        {
            // The child must be a direct child of this element, otherwise XmlNode.RemoveChild
            // throws.
            this.configElement.RemoveChild(child.configElement);
        }
        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="name">节点名称</param>
        public ConfigNode CreateNode(string name)
        {
            // The element belongs to this document but has no parent yet, so lookups cannot find
            // it until it is passed to Append.
            XmlElement node = this.configElement.OwnerDocument.CreateElement(name);
            ConfigNode configNode = new ConfigNode(node);
            return configNode;
        }
        /// <summary>
        /// 追加配置节点
        /// </summary>
        public void Append(ConfigNode node)
        {
            this.configElement.AppendChild(node.configElement);
        }
        /// <summary>
        /// 取得配置文档
        /// </summary>
        public XmlDocument GetXmlDocument()
        {
            return this.configElement.OwnerDocument;
        }

        /// <summary>
        /// 删除本身的所有属性和子节点
        /// </summary>
        public void RemoveAll()
        {
            // Unlike RemoveAllChild, this also clears the element's own attributes.
            this.configElement.RemoveAll();
        }
        /// <summary>
        /// 删除所有子节点
        /// </summary>
        public void RemoveAllChild()
        {
            int count = this.configElement.ChildNodes.Count;
            // Walks backwards because ChildNodes is live: with three children, removing index 2,
            // then 1, then 0 never shifts a node still to be visited.
            for (int i = count - 1; i >= 0; i--)
            {
                this.configElement.RemoveChild(this.configElement.ChildNodes[i]);
            }
        }
    }

    /// <summary>
    /// 读取XML文件作为配置文档
    /// </summary>
    public class ConfigManager : ConfigNode
    {
        public ConfigManager(XmlDocument xmlDoc)
            : base(xmlDoc.DocumentElement)
        {
        }

        public static ConfigManager ReadFromLocation(string fileFullPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileFullPath);
            ConfigManager manager = new ConfigManager(doc);
            return manager;
        }

        public void Save(string path)
        {
            this.configElement.OwnerDocument.Save(path);
        }
    }
}
