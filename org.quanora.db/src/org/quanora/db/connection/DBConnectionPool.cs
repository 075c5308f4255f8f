/*
 * Contract for pools: configure from XML, hand out and close connections, report name and types.
 */
using System.Data;
namespace org.quanora.db.connection
{
	public interface DBConnectionPool
	{
		void setConfig(string config);
		IDbConnection getConnection();
		void closeConnection(IDbConnection con);
		void closeAll();
		string getPoolName();
		string getPoolType();
		string getDBType();
	}
}
