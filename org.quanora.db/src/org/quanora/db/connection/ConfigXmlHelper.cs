/*
 * XML helpers shared by the configuration classes. They parse strings or files into an
 * XmlDocument, write documents back, and read element text or attribute values by tag name, index
 * or XPath. Every reader returns "" instead of throwing, whether the document is null, the element
 * or attribute is missing, or the index or XPath is invalid. A caller therefore cannot tell ""
 * from an empty value.
 */
using System.IO;
using System.Xml;
using System.Text;

namespace org.quanora.db.connection
{
	public class ConfigXmlHelper
	{
		public static XmlDocument getXmlDocumentFromXmlStr(string xmlStr)
		{
			if (xmlStr == "")
			{
				return null;
			}
			XmlDocument xmldoc;
			xmldoc = new XmlDocument();
			// With no resolver, the parser does not fetch external DTDs or entities named in the
			// text.
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.LoadXml(xmlStr);
			}
			catch
			{
				return null;
			}
			return xmldoc;
		}
		public static string getXmlDocumentString(XmlDocument xml)
		{
			if (xml == null)
			{
				return "";
			}
			StringBuilder content;
			content = new StringBuilder("");
			TextWriter tw;
			tw = new StringWriter(content);
			try
			{
				// Saving to a StringWriter fills content, which is then returned whole.
				xml.Save(tw);
				return content.ToString();
			}
			catch
			{
				return "";
			}
		}
		public static XmlDocument loadXmlFromFile(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return null;
			}
			XmlDocument xmldoc;
			xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			try
			{
				xmldoc.Load(fileName);
			}
			catch
			{
				return null;
			}
			return xmldoc;
		}
		public static bool saveXmlToFile(XmlDocument xml, string fileName)
		{
			if (xml == null)
			{
				return false;
			}
			try
			{
				xml.Save(fileName);
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Looks only under the first element named parentNodeName. ChildNodes counts every node
		/// kind, so whitespace or comments take indexes too, and a text node reports its name as
		/// "#text".
		/// </summary>
		public static string getXmlNodeName(XmlDocument xml, string parentNodeName, int itemIndex)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string childNodeName;
				childNodeName= "";
				XmlNodeList parentNodeList;
				parentNodeList= xml.GetElementsByTagName(parentNodeName);
				XmlNodeList nodeList;
				nodeList= parentNodeList.Item(0).ChildNodes;
				XmlNode node;
				node= nodeList.Item(itemIndex);
				childNodeName= node.Name;
				return childNodeName;
			}
			catch
			{
			}
            return "";
		}
		/// <summary>
		/// Takes the first matching element anywhere in the document, in document order; InnerText
		/// joins the text of all its descendants.
		/// </summary>
		public static string getXmlNodeValue(XmlDocument xml, string nodeName)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string nodeValue;
				nodeValue = "";
				XmlNodeList nodeList;
				nodeList = xml.GetElementsByTagName(nodeName);
				XmlNode node;
				node = nodeList.Item(0);
				nodeValue = node.InnerText;
				return nodeValue;
			}
			catch
			{
			}
            return "";
		}
		/// <summary>
		/// A missing attribute makes GetNamedItem return null, and the method returns "".
		/// </summary>
		public static string getXmlNodeAttributeValue(XmlDocument xml, string nodeName, string attributeName)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string attributeValue;
				attributeValue = "";
				XmlNodeList nodeList;
				nodeList = xml.GetElementsByTagName(nodeName);
				XmlNode node;
				node = nodeList.Item(0);
				attributeValue = node.Attributes.GetNamedItem(attributeName).Value;
				return attributeValue;
			}
			catch
			{
			}
            return "";
		}
		/// <summary>
		/// itemIndex counts matches in document order over the whole tree, nested ones included; an
		/// index out of range gives "".
		/// </summary>
		public static string getXmlNodeValue(XmlDocument xml, string nodeName, int itemIndex)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string nodeValue;
				nodeValue = "";
				XmlNodeList nodeList;
				nodeList = xml.GetElementsByTagName(nodeName);
				XmlNode node;
				node = nodeList.Item(itemIndex);
				nodeValue = node.InnerText;
				return nodeValue;
			}
			catch
			{

            }
			return "";
		}
		public static string getXmlNodeAttributeValue(XmlDocument xml, string nodeName, int itemIndex, string attributeName)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string attributeValue;
				attributeValue = "";
				XmlNodeList nodeList;
				nodeList = xml.GetElementsByTagName(nodeName);
				XmlNode node;
				node = nodeList.Item(itemIndex);
				attributeValue = node.Attributes.GetNamedItem(attributeName).Value;
				return attributeValue;
			}
			catch
			{
			}
            return "";
		}
		/// <summary>
		/// SelectSingleNode returns only the first match; no match or a malformed XPath gives "".
		/// </summary>
		public static string getXmlNodeValueByXpath(XmlDocument xml, string xpath)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string nodeValue;
				nodeValue = "";
				XmlNode node;
				node = xml.SelectSingleNode(xpath);
				nodeValue = node.InnerText;
				return nodeValue;
			}
			catch
			{
			}
            return "";
		}
		public static string getXmlNodeAttributeValueByXpath(XmlDocument xml, string xpath, string attributeName)
		{
			if (xml == null)
			{
				return "";
			}
			try
			{
				string attributeValue;
				attributeValue = "";
				XmlNode node;
				node = xml.SelectSingleNode(xpath);
				attributeValue = node.Attributes.GetNamedItem(attributeName).Value;
				return attributeValue;
			}
			catch
			{

            }
            return "";
		}
	}
}
