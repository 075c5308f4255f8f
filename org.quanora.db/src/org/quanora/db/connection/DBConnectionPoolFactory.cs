using System;
namespace org.quanora.db.connection
{
	/// <summary>
	/// Creates a pool from the pooltype element, compared case-insensitively. An unknown or missing
	/// type gives an OLE DB pool. Returns null on any exception.
	/// </summary>
	public class DBConnectionPoolFactory
	{
		public static DBConnectionPool newPool(string poolConfig)
		{
			try
			{
				string dbTypePool;
				dbTypePool= "";
				dbTypePool=ConfigXmlHelper.getXmlNodeValue(ConfigXmlHelper.getXmlDocumentFromXmlStr(poolConfig),"pooltype");
				dbTypePool=dbTypePool.ToUpper();
				DBConnectionPool pool;
				pool= null;
				if (dbTypePool.Equals("OLE"))
				{
					pool=new OLEDBConnectionPool();
				}
				else if (dbTypePool.Equals("ODBC"))
				{
					pool=new ODBCDBConnectionPool();
				}
				else if (dbTypePool.Equals("MSSQL"))
				{
					pool=new SQLDBConnectionPool();
				}
				else if (dbTypePool.Equals("USER"))
				{
					pool=new USERDBConnectionPool();
				}
				else
				{
					pool=new OLEDBConnectionPool();
				}
				pool.setConfig(poolConfig);
				return pool;
			}
			catch
			{
			}
			return null;
		}
	}
}
