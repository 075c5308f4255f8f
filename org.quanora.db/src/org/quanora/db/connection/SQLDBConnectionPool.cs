/*
 * SQL Server pool that keeps only its settings. setConfig reads name, pooltype, dbtype and
 * connectstring from the config XML, and each getConnection returns a new, unopened SqlConnection.
 * No connections are tracked here, so closeAll has nothing to release.
 */
using System.Data;
using System.Data.SqlClient;
namespace org.quanora.db.connection
{
	public class SQLDBConnectionPool:DBConnectionPool
	{
		private string name= "";
		private string poolType= "OLE";
		private string dbType= "";
		private string connectString= "";
		public SQLDBConnectionPool()
		{
			name = "";
			poolType = "OLE";
			dbType = "";
			connectString = "";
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
				connectString = ConfigXmlHelper.getXmlNodeValue(xml, "connectstring");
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
				conn = new SqlConnection(connectString);
			}
			catch
			{
			}
			return conn;
		}
		/// <summary>
		/// With SqlClient's default pooling, Close hands the physical connection back to the
		/// provider's own pool.
		/// </summary>
		public void closeConnection(IDbConnection con)
		{
			try
			{
				con.Close();
			}
			catch
			{
			}
		}
		public void closeAll()
		{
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
	}
}
