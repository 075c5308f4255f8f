/*
 * Pool whose real work is done by another DBConnectionPool class, named in the config's poolclass
 * element and created by reflection. That inner pool is configured with the text of poolconfig.
 * Connection calls and closeAll are forwarded to it, while name, pooltype and dbtype come from
 * this pool's own config. If the class cannot be found or created, the inner pool stays null and
 * every forwarded call quietly returns null or does nothing.
 */
using System;
using System.Data;
using System.Reflection;
namespace org.quanora.db.connection
{
	public class USERDBConnectionPool:DBConnectionPool
	{
		private string name;
		private string poolType;
		private string dbType;
		private string poolClass;
		private string poolConfig;
		private DBConnectionPool pool;
		public USERDBConnectionPool()
		{
			name = "";
			poolType = "USER";
			dbType = "";
			poolClass = "";
			poolConfig = "";
			pool = null;
		}
		public void setConfig(string configXml)
		{
			try
			{
				System.Xml.XmlDocument xml;
				xml  = ConfigXmlHelper.getXmlDocumentFromXmlStr(configXml);
				name = ConfigXmlHelper.getXmlNodeValue(xml, "name");
				poolType=ConfigXmlHelper.getXmlNodeValue(xml, "pooltype");
				dbType = ConfigXmlHelper.getXmlNodeValue(xml, "dbtype");
				poolClass=ConfigXmlHelper.getXmlNodeValue(xml, "poolclass");
				// poolconfig arrives as plain text, because DBConfig flattened each element to its
				// escaped InnerText. Any markup it holds must be written escaped in the file to
				// come through as an XML string.
				poolConfig = ConfigXmlHelper.getXmlNodeValue(xml, "poolconfig");
				Type classType;
				classType = getClassTypeByClassName(poolClass);
				// Activator.CreateInstance needs a public parameterless constructor, and the cast
				// fails if the class does not implement DBConnectionPool; either failure leaves
				// pool null.
				pool = (DBConnectionPool) Activator.CreateInstance(classType);
			}
			catch
			{
			}
			// Runs even when the first block failed; with pool still null the call throws and is
			// caught.
			try
			{
				pool.setConfig(poolConfig);
			}
			catch
			{
			}
		}
		public IDbConnection getConnection()
		{
			IDbConnection conn;
			conn = null;
			try
			{
				conn = pool.getConnection();
			}
			catch
			{
			}
			return conn;
		}
		public void closeConnection(IDbConnection con)
		{
			try
			{
				pool.closeConnection(con);
			}
			catch
			{
			}
		}
		public void closeAll()
		{
			try
			{
				pool.closeAll();
			}
			catch
			{
			}
		}
		public string getPoolName()
		{
			return name;
		}
		public string getPoolType()
		{
			return poolType;
		}
		public string getDBType()
		{
			return dbType;
		}
		private Type getClassTypeByClassName(string className)
		{
			if (className == null)
			{
				return null;
			}
			if (className.Equals(""))
			{
				return null;
			}
			Type classType;
			// Searches by name, ignoring case, without throwing. A name without an assembly
			// qualifier finds only types in the calling assembly and mscorlib, so the loop falls
			// back to every assembly already loaded in the domain, taking the first match.
			// Assemblies not loaded yet are not searched.
			classType = Type.GetType(className, false, true);
			if (classType==null)
			{
				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				foreach(Assembly assembly in assemblies)
				{
					classType = assembly.GetType(className,false,true);
					if(classType != null)
					{
						break;
					}

				}
			}
			return classType;
		}
	}
}
