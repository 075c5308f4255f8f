/*
 * Holds the database source configuration as an in-memory list of small XML strings, one per
 * dbsource element of quanora.dbconfig.xml. Loading clears the list, finds the file, and rebuilds
 * each dbsource as a standalone config document. Pools can then read their own settings with
 * ConfigXmlHelper. DBConnectionPoolManager reads the entries by index when it builds its pools.
 * The name lookups reparse each stored string and compare its name element, ignoring case.
 */
using System;
using System.Xml;
using System.Collections;
namespace org.quanora.db.connection
{
	public class DBConfig
	{
		private static DBConfig instance;
		/// <summary>
		/// Each element is a string; the order follows the dbsource elements in the file, and the
		/// manager builds its pool order from it.
		/// </summary>
		private ArrayList configList;
		private DBConfig()
		{
			configList = new ArrayList();
		}
		/// <summary>
		/// The first call loads the file. Calls are synchronized, so concurrent first calls wait
		/// for that one instance to finish loading.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public static DBConfig getInstance()
		{
			if (instance == null)
			{
				instance = new DBConfig();
				instance.loadConfig();
			}
			return instance;
		}
		/// <summary>
		/// The file name is fixed; getFilePath decides which directory it is read from.
		/// </summary>
		public void loadConfig()
		{
			string fileName;
			fileName = "quanora.dbconfig.xml";
			loadConfigFromFile(fileName);
		}
		public void loadConfigFromFile(string fileName)
		{
			string fullFileName;
			// getFilePath returns a path in every case, so a missing file shows up as a null
			// document and an emptied list.
			fullFileName= getFilePath (fileName);
			if (fullFileName == null)
			{
				return;
			}
			XmlDocument xml;
			xml = ConfigXmlHelper.loadXmlFromFile(fullFileName);
			loadConfigFromXml(xml);
		}
		public void loadConfigFromXml(XmlDocument xml)
		{
			// Clearing comes first, so reloading a file that is missing or has no dbsource leaves
			// no entries at all.
			ClearConfigInfo();
			if (xml == null)
			{
				return;
			}
			int dbSourceCount;
			dbSourceCount = getDBSourceCountFromXml(xml);
			if (dbSourceCount == 0)
			{
				return;
			}
			int i;
			for (i = 0; i < dbSourceCount; i++)
			{
				string beginStr;
				beginStr = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><config><dbsource>";
				string nodeBody;
				nodeBody = getNodeBody(xml, "dbsource", i);
				string endStr;
				endStr = "</dbsource></config>";
				string configStr;
				// Example: a source with <name>main</name><pooltype>MSSQL</pooltype> is stored as
				// the XML declaration followed by
				// <config><dbsource><name>main</name><pooltype>MSSQL</pooltype></dbsource></config>.
				configStr = beginStr + nodeBody + endStr;
				addConfigInfo(configStr);
			}
		}
		/// <summary>
		/// Null and empty strings are ignored. Duplicates are kept, and name lookups then find the
		/// first one.
		/// </summary>
		public void addConfigInfo(string config)
		{
			if (config == null)
			{
				return;
			}
			if (config.Equals(""))
			{
				return;
			}
			configList.Add(config);
		}
		/// <summary>
		/// An index out of range is ignored.
		/// </summary>
		public void deleteConfigInfoByIndex(int index)
		{
			try
			{
				configList.RemoveAt(index);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Removes every entry with this name; the loop runs backward so each RemoveAt leaves the
		/// lower indexes unchanged.
		/// </summary>
		public void deleteConfigInfoByName(string name)
		{
			try
			{
				if (configList.Count > 0)
				{
					int i;
					for (i = configList.Count - 1; i >= 0; i--)
					{
						string configInfo;
                        configInfo = ((String)configList[i]);
						XmlDocument xml;
						xml = ConfigXmlHelper.getXmlDocumentFromXmlStr(configInfo);
						string poolName;
						// A string that does not parse gives a null document and the name "", so
						// it is removed only when name is "". A null name throws and stops the
						// loop.
						poolName = ConfigXmlHelper.getXmlNodeValue(xml, "name");
						if (poolName.ToLower().Equals(name.ToLower()))
						{
							configList.RemoveAt(i);
						}
					}
				}
			}
			catch
			{
			}
		}
		public void ClearConfigInfo()
		{
			try
			{
				configList.Clear();
			}
			catch
			{
			}
		}
		public int getConfigCount()
		{
			return configList.Count;
		}
		public string getConfigInfoByIndex(int index)
		{
			string configInfo;
			configInfo = "";
			try
			{
                configInfo = ((String)configList[index]);
            }
			catch
			{
			}
			return configInfo;
		}
		/// <summary>
		/// Returns the first entry whose name matches ignoring case, or "" when none matches or
		/// name is null.
		/// </summary>
		public string getConfigInfoByName(string name)
		{
			if (configList.Count <= 0)
			{
				return "";
			}
			string configInfo;
			configInfo = "";
			try
			{
				int i;
				for (i = 0; i < configList.Count; i++)
				{
					string temp;
                    temp = ((String)configList[i]);
					XmlDocument xml;
					xml = ConfigXmlHelper.getXmlDocumentFromXmlStr(temp);
					string poolName;
					poolName = ConfigXmlHelper.getXmlNodeValue(xml, "name");
					if (poolName.ToLower().Equals(name.ToLower()))
					{
						configInfo = temp;
						break;
					}
				}
			}
			catch
			{
			}
			return configInfo;
		}
		/// <summary>
		/// An out-of-range index is caught and gives "".
		/// </summary>
		public string getNameByIndex(int index)
		{
			string poolName;
			poolName = "";
			try
			{
				string temp;
                temp = ((String)configList [index]);
				XmlDocument xml;
				xml = ConfigXmlHelper.getXmlDocumentFromXmlStr(temp);
				poolName = ConfigXmlHelper.getXmlNodeValue(xml, "name");
			}
			catch
			{
			}
			return poolName;
		}
		/// <summary>
		/// An unknown name yields a "" config, which parses to null, so the result is "".
		/// </summary>
		public string getPoolTypeByName(string name)
		{
			string poolType;
			poolType = "";
			try
			{
				string temp;
				temp = getConfigInfoByName(name);
				XmlDocument xml;
				xml = ConfigXmlHelper.getXmlDocumentFromXmlStr(temp);
				poolType = ConfigXmlHelper.getXmlNodeValue(xml, "pooltype");
			}
			catch
			{
			}
			return poolType;
		}
		private int getDBSourceCountFromXml(XmlDocument xml)
		{
			if (xml == null)
			{
				return 0;
			}
			XmlNodeList childList;
			// GetElementsByTagName matches dbsource elements at any depth; getNodeBody indexes the
			// same list, so count and index agree.
			childList = xml.GetElementsByTagName("dbsource");
			if (childList == null)
			{
				return 0;
			}

            return childList.Count;
		}
		/// <summary>
		/// Rebuilds only the direct child elements as &lt;name&gt;text&lt;/name&gt;; comments and CDATA
		/// directly inside the source are skipped. Attributes and nested markup are flattened to
		/// InnerText, and the text is re-inserted escaped, so a value containing "&lt;" or "&amp;"
		/// comes back unchanged.
		/// </summary>
		private string getNodeBody(XmlDocument xml, string nodeName, int itemIndex)
		{
			string nodeBody;
			nodeBody = "";
			if (xml == null)
			{
				return "";
			}
			XmlNodeList nodeList;
			nodeList = xml.GetElementsByTagName(nodeName);
			if (nodeList == null)
			{
				return "";
			}
			try
			{
				XmlNode node;
				node = nodeList.Item(itemIndex);
				XmlNodeList childNodes;
				childNodes = node.ChildNodes;
				int childCount;
				childCount = childNodes.Count;
				string temp;
				temp = "";
				int i;
				for (i = 0; i < childCount; i++)
				{
					XmlNode childNode;
					childNode = childNodes.Item(i);
					if (childNode.NodeType == XmlNodeType.Element)
					{
						string childName;
						childName = childNode.Name;
						string childValue;
						childValue = System.Security.SecurityElement.Escape(childNode.InnerText);
						string nodeString;
						nodeString ="<" + childName + ">" + childValue + "</" + childName + ">";
						temp = temp + nodeString;
					}
				}
				nodeBody = temp;
			}
			catch
			{
			}
            return nodeBody;
		}
		/// <summary>
		/// Checks the application base directory first and accepts it only if the file there parses
		/// as XML. Otherwise it returns the bin subdirectory path without checking that the file
		/// exists.
		/// </summary>
		private string getFilePath(string fileName)
		{
			string pathResult;
			pathResult= "";
			string currentPath;
			currentPath= System.AppDomain.CurrentDomain.BaseDirectory;
			string binPath;
			binPath= System.AppDomain.CurrentDomain.BaseDirectory + "bin\\";
			XmlDocument xml;
			xml=ConfigXmlHelper.loadXmlFromFile(currentPath + fileName);
			if (xml != null)
			{
				pathResult=currentPath + fileName;
			}
			else
			{
				pathResult= binPath + fileName;
			}
			return pathResult;
		}
	}
}
