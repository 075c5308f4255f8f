/*
 * Static helpers over ADO.NET for the rest of the program. They fetch connections from the named
 * or first pool held by DBConnectionPoolManager, or build one directly from a provider keyword,
 * then run queries into DataSets and non-queries with or without a transaction. Failures are
 * swallowed and turned into null, false, "" or 0, so callers check return values rather than catch
 * exceptions. executeSQLs chains beginTrans, executeSQL, rollback and commit into one
 * all-or-nothing batch, while executeSQLsNoException runs each statement on its own. A connection
 * taken from a pool is handed back with closeConnection on that same pool.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using org.quanora.db.connection;
namespace org.quanora.db
{
	public class DBUtil
	{
		/// <summary>
		/// Looks the pool up by name, ignoring case. An unknown name yields a null pool, the next
		/// call throws, and null is returned. The built-in pools hand back a new connection that is
		/// not opened yet.
		/// </summary>
		public static IDbConnection getConnection(string poolName)
		{
			IDbConnection conn;
			conn = null;
			try
			{
				DBConnectionPool dbPool;
				dbPool = DBConnectionPoolManager.getInstance().getPoolByPoolName(poolName);
				conn = dbPool.getConnection();
				return conn;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Uses the pool at index 0; with no pools loaded the lookup is null and so is the result.
		/// </summary>
		public static IDbConnection getConnection()
		{
			IDbConnection conn;
			conn = null;
			try
			{
				DBConnectionPool dbPool;
				dbPool = DBConnectionPoolManager.getInstance().getFirstPool();
				conn = dbPool.getConnection();
				return conn;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Matches type against OLEDB, ODBC and MSSQL, ignoring case; any other keyword gets an
		/// OleDbConnection, and a null type returns null. The connection is created but not opened.
		/// </summary>
		public static IDbConnection open(string type, string connectString)
		{
			IDbConnection conn;
			conn = null;
			try
			{
				if (type.ToUpper().Equals("OLEDB"))
				{
					conn = new OleDbConnection(connectString);
				}
				else if (type.ToUpper().Equals("ODBC"))
				{
					conn = new OdbcConnection(connectString);
				}
				else if (type.ToUpper().Equals("MSSQL"))
				{
					conn = new SqlConnection(connectString);
				}
				else
				{
					conn = new OleDbConnection(connectString);
				}
				return conn;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// The adapter is picked from the connection's runtime type name; a connection of any other
		/// type fails the OleDbConnection cast and null is returned. Null means the failure came
		/// before the DataSet existed; if Fill itself fails, the empty or partly filled DataSet is
		/// still returned.
		/// </summary>
		public static DataSet getDataSet(IDbConnection con, string sql)
		{
			DataSet ds;
			IDataAdapter da;
			ds = null;
			da = null;
			try
			{
				string conType;
				conType = con.GetType().FullName;
				if (conType.ToLower().Equals("System.Data.OleDb.OleDbConnection".ToLower()))
				{
					da = new OleDbDataAdapter(sql,(OleDbConnection)con);
				}
				else if (conType.ToLower().Equals("System.Data.Odbc.OdbcConnection".ToLower()))
				{
					da = new OdbcDataAdapter(sql,(OdbcConnection)con);
				}
				else if (conType.ToLower().Equals("System.Data.SqlClient.SqlConnection".ToLower()))
				{
					da = new SqlDataAdapter(sql, (SqlConnection)con);
				}
				else
				{
					da = new OleDbDataAdapter(sql,(OleDbConnection)con);
				}
				
				ds = new DataSet();
				da.Fill(ds);
			}
			catch
			{
			}
			return ds;
		}
		/// <summary>
		/// Opens a closed connection and leaves it open afterwards. trans must belong to this same
		/// connection; null runs the statement on its own.
		/// </summary>
		public static bool executeSQL(IDbConnection con, string sql, IDbTransaction trans = null)
		{
			try
			{
				if (con.State != ConnectionState.Open)
				{
					con.Open();
				}
				IDbCommand cmd;
				cmd = con.CreateCommand();
				cmd.CommandText = sql;
				cmd.Transaction = trans;
				try
				{
					cmd.ExecuteNonQuery();
					return true;
				}
				catch
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Returns false for a null or empty array. The first failed statement rolls the
		/// transaction back and makes this return false, as does a failed commit.
		/// </summary>
		public static bool executeSQLs(IDbConnection con, string[] sqls)
		{
			if (sqls == null || sqls.Length == 0)
			{
				return false;
			}
			try
			{
				int i;
				IDbTransaction trans;
				// BeginTransaction needs an open connection, so on a closed one this is null. The
				// statements then run without a transaction, and rollback and commit have nothing
				// to act on.
				trans = beginTrans(con);
				for (i = 0; i < sqls.Length; i++)
				{
					if (!executeSQL(con, sqls[i], trans))
					{
						rollback(trans);
						return false;
					}
				}
				if (!commit(trans))
				{
					rollback(trans);
					return false;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Statements run one by one with no transaction; a failed one is ignored and the next
		/// still runs.
		/// </summary>
		public static void executeSQLsNoException(IDbConnection con, string[] sqls)
		{
			if (sqls == null || sqls.Length == 0)
			{
				return;
			}
			int i;
			for (i = 0; i < sqls.Length; i++)
			{
				executeSQLNoException(con, sqls[i]);
			}
		}
		/// <summary>
		/// A null DataSet makes Clear throw, and the call does nothing.
		/// </summary>
		public static void freeData(DataSet rs)
		{
			try
			{
				rs.Clear();
				rs.Dispose();
			}
			catch
			{
			}
		}
		/// <summary>
		/// An unknown pool name makes the lookup null, and the connection is then left as it is.
		/// </summary>
		public static void closeConnection(string poolName, IDbConnection con)
		{
			try
			{
				DBConnectionPool dbPool;
				dbPool = DBConnectionPoolManager.getInstance().getPoolByPoolName(poolName);
				dbPool.closeConnection(con);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Hands the connection to the first pool, the same one getConnection() without a name
		/// takes from.
		/// </summary>
		public static void closeConnection(IDbConnection con)
		{
			try
			{
				DBConnectionPool dbPool;
				dbPool = DBConnectionPoolManager.getInstance().getFirstPool();
				dbPool.closeConnection(con);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Closes the connection directly, without going through any pool.
		/// </summary>
		public static void close(IDbConnection con)
		{
			try
			{
				con.Close();
			}
			catch
			{
			}
		}
		public static void executeSQLNoException(IDbConnection con, string sql)
		{
			try
			{
				executeSQL(con, sql);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns null when the transaction cannot be started, for example on a closed connection.
		/// </summary>
		public static IDbTransaction beginTrans(IDbConnection con)
		{
			IDbTransaction tran;
			tran = null;
			try
			{
				tran = con.BeginTransaction();
			}
			catch
			{
			}
			return tran;
		}
		/// <summary>
		/// A null transaction counts as committed and returns true.
		/// </summary>
		public static bool commit(IDbTransaction trans)
		{
			bool ret;
			ret = true;
			if (trans != null)
			{
				try
				{
					trans.Commit();
				}
				catch
				{
					ret = false;
				}
			}
			return ret;
		}
		public static void rollback(IDbTransaction trans)
		{
			if (trans == null)
			{
				return;
			}
			try
			{
				trans.Rollback();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Counts the rows of the first table only.
		/// </summary>
		public static int getDataSetRecordCount(DataSet ds)
		{
			int count;
			count = getDataSetRecordCount(ds, 0);
			return count;
		}
		public static string getDBType(string poolName)
		{
			try
			{
				DBConnectionPool dbPool;
				dbPool = DBConnectionPoolManager.getInstance().getPoolByPoolName(poolName);
				return dbPool.getDBType();
			}
			catch
			{
				return "";
			}
		}
		public static string getDBType()
		{
			try
			{
				DBConnectionPool dbPool;
				dbPool = DBConnectionPoolManager.getInstance().getFirstPool();
				return dbPool.getDBType();
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// The index follows the manager's pool list; an out-of-range index gives "".
		/// </summary>
		public static string getDBSourceName(int dbSourceIndex)
		{
			try
			{
				return DBConnectionPoolManager.getInstance().getPoolNameByPoolIndex(dbSourceIndex);
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// Example: a DataSet with two tables and tableIndex 2 gives 0, as do a negative index and
		/// a null DataSet.
		/// </summary>
		public static int getDataSetRecordCount(DataSet ds, int tableIndex)
		{
			if (ds == null || tableIndex < 0)
			{
				return 0;
			}
			if (ds.Tables.Count > tableIndex)
			{
				return ds.Tables[tableIndex].Rows.Count;
			}
			return 0;
		}
	}
}
