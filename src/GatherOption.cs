/*
 * Converts the three option groups to one XML string and back. Each group gets its own child
 * element under root, named FetchURL, Basic or PostOption. A ConfigNode wrapping that element is
 * handed to the group, which reads or writes its own values through it. The same element names are
 * used in both directions.
 */
using System.Xml;

namespace WP.GatherExpert
{
	public class GatherOption
	{
		public FetchURLOption FetchURLOption = new FetchURLOption();
		public BasicOption BasicOption = new BasicOption();
		public PostOption PostOption = new PostOption();

		public string ToXmlString()
		{
			XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "gb2312", null);
			doc.AppendChild(dec);
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

			XmlElement fetchUrl = doc.CreateElement("FetchURL");
			root.AppendChild(fetchUrl);
			ConfigNode node = new ConfigNode(fetchUrl);
			this.FetchURLOption.WriteConfig(node);

			XmlElement basic = doc.CreateElement("Basic");
			root.AppendChild(basic);
			node = new ConfigNode(basic);
			this.BasicOption.WriteConfig(node);

			XmlElement post = doc.CreateElement("PostOption");
			root.AppendChild(post);
			node = new ConfigNode(post);
			this.PostOption.WriteConfig(node);

			return doc.OuterXml;
		}

		public void LoadXmlString(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);

			// Sections are found by the element names that ToXmlString writes, so the two methods
			// must keep those names in step.
			XmlElement fetchUrl = (XmlElement)doc.DocumentElement.SelectSingleNode("FetchURL");
			ConfigNode node = new ConfigNode(fetchUrl);
			this.FetchURLOption.ReadConfig(node);

			XmlElement basic = (XmlElement)doc.DocumentElement.SelectSingleNode("Basic");
			node = new ConfigNode(basic);
			this.BasicOption.ReadConfig(node);

			XmlElement post = (XmlElement)doc.DocumentElement.SelectSingleNode("PostOption");
			node = new ConfigNode(post);
			this.PostOption.ReadConfig(node);
		}
	}
}
