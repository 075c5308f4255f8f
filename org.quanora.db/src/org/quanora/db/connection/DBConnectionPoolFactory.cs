/*
 * Creates a pool from one DBConfig entry by reading its pooltype, ignoring case: OLE, ODBC, MSSQL
 * or USER. Anything else, including a missing pooltype, gives an OLE DB pool. The pool then
 * configures itself from the same string, and null is returned only if something throws.
 */
using System;
namespace org.quanora.db.connection
{
	public class DBConnectionPoolFactory
	{
		public static DBConnectionPool newPool(string poolConfig)
		{
			try
			{
				string poolType;
				poolType= "";
				poolType=ConfigXmlHelper.getXmlNodeValue(ConfigXmlHelper.getXmlDocumentFromXmlStr(poolConfig),"pooltype");
				poolType=poolType.ToUpper();
				DBConnectionPool pool;
				pool= null;
				if (poolType.Equals("OLE"))
				{
					pool=new OLEDBConnectionPool();
				}
				else if (poolType.Equals("ODBC"))
				{
					pool=new ODBCDBConnectionPool();
				}
				else if (poolType.Equals("MSSQL"))
				{
					pool=new SQLDBConnectionPool();
				}
				else if (poolType.Equals("USER"))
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
