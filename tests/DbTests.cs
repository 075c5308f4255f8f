/*
 * xunit tests of the database helpers against a live ODBC data source. They cover connections from
 * named and first pools, single and batched statements with transactions, pool types built from
 * XML sources, and deleting pools. DBConfig and DBConnectionPoolManager are process-wide
 * singletons that a test can refill with its own sources. For that reason, the constructor and
 * Dispose reload the shipped sources first, so table setup and cleanup use them. Each test
 * instance creates and drops its own randomly named table.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Reflection;
using System.Xml;
using org.quanora.db;
using org.quanora.db.connection;
using Xunit;

namespace Tests
{
	public class DbTests : IDisposable
	{
		/// <summary>
		/// The ODBC connection string reused by the sources these tests build.
		/// </summary>
		const string Odbc = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=quanora;Uid=quanora;Pwd=quanora;";
		/// <summary>
		/// xunit builds a new instance for each test, so each test gets its own table, named t_
		/// plus 12 hex digits, and cannot see another test's rows.
		/// </summary>
		readonly string table = "t_" + Guid.NewGuid().ToString("N").Substring(0, 12);

		static string Source(string name, string poolType, string dbType, string rest)
		{
			// Values are pasted in unescaped, so callers must pass XML-escaped text. For example,
			// R&amp;D is passed for a source whose name reads back as R&D.
			return "<dbsource><name>" + name + "</name><pooltype>" + poolType + "</pooltype><dbtype>" + dbType + "</dbtype>" + rest + "</dbsource>";
		}

		/// <summary>Loads these sources and has the manager build its pools from them, as at its first start.</summary>
		static void LoadSources(params string[] sources)
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml("<config>" + string.Concat(sources) + "</config>");
			DBConfig.getInstance().loadConfigFromXml(xml);
			ReloadPools();
		}

		/// <summary>
		/// Loads the shipped quanora.dbconfig.xml from beside the tests. DBConfig.loadConfig looks
		/// for it under AppDomain.BaseDirectory, which xunit's test AppDomain gives without its
		/// closing separator.
		/// </summary>
		static void LoadShippedSources()
		{
			DBConfig.getInstance().loadConfigFromXml(ConfigXmlHelper.loadXmlFromFile(System.IO.Path.Combine(Helpers.BinDir, "quanora.dbconfig.xml")));
			ReloadPools();
		}

		static void ReloadPools()
		{
			// loadAllPool is not public, so it is reached by reflection. If it is renamed,
			// GetMethod returns null and every test fails with a NullReferenceException.
			typeof(DBConnectionPoolManager).GetMethod("loadAllPool", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(DBConnectionPoolManager.getInstance(), null);
		}

		int Count(IDbConnection con)
		{
			// Convert.ToInt32 accepts whatever numeric type the driver returns for count(*).
			return Convert.ToInt32(DBUtil.getDataSet(con, "select count(*) from " + table).Tables[0].Rows[0][0]);
		}

		public DbTests()
		{
			// An earlier test may have left its own sources loaded, so the shipped ones are
			// restored before getConnection() picks the first pool for the create.
			LoadShippedSources();
			DBUtil.executeSQL(DBUtil.getConnection(), "create table " + table + " (id int, name varchar(20))");
		}

		public void Dispose()
		{
			// The sources are reloaded again because the test body may have replaced them. Without
			// this, the drop could go to a test-made pool and leave the table behind.
			LoadShippedSources();
			IDbConnection con = DBUtil.getConnection();
			DBUtil.executeSQL(con, "drop table " + table);
			DBUtil.close(con);
		}

		[Fact]
		public void QueriesThroughANamedPoolAndTheFirstPool()
		{
			// Upper-case QUANORA expects the pool name lookup to ignore case. The connection is
			// later closed through the same pool under "quanora".
			IDbConnection con = DBUtil.getConnection("QUANORA");
			Assert.IsType<OdbcConnection>(con);
			Assert.True(DBUtil.executeSQL(con, "insert into " + table + " values (1, 'one')"));
			// A failing statement is expected to return false rather than throw.
			Assert.False(DBUtil.executeSQL(con, "insert into missing_table values (1)"));
			DBUtil.closeConnection("quanora", con);
			Assert.Equal(ConnectionState.Closed, con.State);

			IDbConnection first = DBUtil.getConnection();
			DataSet ds = DBUtil.getDataSet(first, "select name from " + table);
			Assert.Equal(1, DBUtil.getDataSetRecordCount(ds));
			Assert.Equal("one", ds.Tables[0].Rows[0][0]);
			// A one-table DataSet has no table at index 1, and a null DataSet also counts as 0
			// rows.
			Assert.Equal(0, DBUtil.getDataSetRecordCount(ds, 1));
			Assert.Equal(0, DBUtil.getDataSetRecordCount(null));
			DBUtil.freeData(ds);
			DBUtil.closeConnection(first);
			Assert.Null(DBUtil.getConnection("missing"));
			Assert.Equal("PostgreSQL", DBUtil.getDBType());
			Assert.Equal("quanora", DBUtil.getDBSourceName(0));
		}

		[Fact]
		public void StatementsRunInOneTransactionOnAnOpenAndOnAClosedConnectionAndAFailureUndoesThem()
		{
			IDbConnection con = DBUtil.getConnection();
			// The batch runs once on a connection opened here and once on a closed one, and both
			// are expected to commit.
			con.Open();
			Assert.True(DBUtil.executeSQLs(con, new[] { "insert into " + table + " values (1, 'a')", "insert into " + table + " values (2, 'b')" }));
			DBUtil.close(con);
			Assert.Equal(2, Count(DBUtil.getConnection()));

			IDbConnection closed = DBUtil.getConnection();
			// There are three rows after this batch: two from the first batch and one inserted
			// here. The update only renames rows.
			Assert.True(DBUtil.executeSQLs(closed, new[] { "insert into " + table + " values (3, 'c')", "update " + table + " set name = 'x'" }));
			DBUtil.close(closed);
			Assert.Equal(3, Count(DBUtil.getConnection()));

			IDbConnection open = DBUtil.getConnection();
			open.Open();
			// The second statement fails, so the insert of row 4 must be undone and the count
			// stays at 3.
			Assert.False(DBUtil.executeSQLs(open, new[] { "insert into " + table + " values (4, 'd')", "insert into missing_table values (1)" }));
			Assert.Equal(3, Count(open));
			DBUtil.close(open);

			// A null batch and an empty batch are both expected to fail.
			Assert.False(DBUtil.executeSQLs(con, null));
			Assert.False(DBUtil.executeSQLs(con, new string[0]));
		}

		[Fact]
		public void ATransactionRolledBackLeavesNothing()
		{
			IDbConnection con = DBUtil.getConnection();
			con.Open();
			IDbTransaction trans = DBUtil.beginTrans(con);
			Assert.True(DBUtil.executeSQL(con, "insert into " + table + " values (1, 'a')", trans));
			// After the rollback the insert is gone, so the count is 0. A commit with no
			// transaction is expected to report true.
			DBUtil.rollback(trans);
			Assert.Equal(0, Count(con));
			Assert.True(DBUtil.commit(null));
			DBUtil.close(con);
		}

		[Fact]
		public void StatementsWithoutExceptionGoOnPastAFailure()
		{
			IDbConnection con = DBUtil.getConnection();
			// The failing middle statement is passed over and the third still runs, giving 2 rows.
			// A null connection must not throw.
			DBUtil.executeSQLsNoException(con, new[] { "insert into " + table + " values (1, 'a')", "insert into missing_table values (1)", "insert into " + table + " values (2, 'b')" });
			DBUtil.executeSQLNoException(null, "select 1");
			Assert.Equal(2, Count(con));
			DBUtil.close(con);
		}

		[Fact]
		public void AUserPoolPassesEveryCallToItsPoolClass()
		{
			// SecurityElement.Escape turns the inner config into plain text inside <poolconfig>.
			// The named pool class then builds an ODBC pool from that text.
			string inner = System.Security.SecurityElement.Escape("<config>" + Source("inner", "ODBC", "PostgreSQL", "<connectstring>" + Odbc + "</connectstring>") + "</config>");
			LoadSources(Source("user", "USER", "PostgreSQL", "<poolclass>org.quanora.db.connection.ODBCDBConnectionPool</poolclass><poolconfig>" + inner + "</poolconfig>"));
			DBConnectionPool pool = DBConnectionPoolManager.getInstance().getPoolByPoolName("user");
			Assert.IsType<USERDBConnectionPool>(pool);
			IDbConnection con = DBUtil.getConnection("user");
			Assert.IsType<OdbcConnection>(con);
			DBUtil.executeSQL(con, "insert into " + table + " values (1, 'a')");
			Assert.Equal(1, Count(con));
			DBUtil.closeConnection("user", con);
			Assert.Equal(ConnectionState.Closed, con.State);
		}

		[Fact]
		public void SourcesFromXmlGiveTheirPoolTypesAndAreFoundByNameAndIndex()
		{
			// Five sources cover each pool type: OLE, ODBC written in lower case, MSSQL, USER with
			// a class that does not exist, and an unknown DB2 type whose body holds only a comment
			// and a CDATA node.
			LoadSources(
				Source("ole", "OLE", "Access", ""),
				Source("R&amp;D", "odbc", "PostgreSQL", "<connectstring>" + Odbc + "</connectstring>"),
				Source("sql", "MSSQL", "SQLServer", "<connectstring>Server=127.0.0.1</connectstring>"),
				Source("user", "USER", "", "<poolclass>missing.Pool</poolclass>"),
				Source("other", "DB2", "", "<!-- no driver --><![CDATA[ ]]>"));
			DBConnectionPoolManager manager = DBConnectionPoolManager.getInstance();
			Assert.IsType<OLEDBConnectionPool>(manager.getPoolByPoolIndex(0));
			Assert.IsType<ODBCDBConnectionPool>(manager.getPoolByPoolName("r&d"));
			Assert.IsType<SQLDBConnectionPool>(manager.getPoolByPoolName("sql"));
			Assert.IsType<USERDBConnectionPool>(manager.getPoolByPoolName("user"));
			// An unknown pool type is expected to fall back to an OLE DB pool.
			Assert.IsType<OLEDBConnectionPool>(manager.getPoolByPoolName("other"));
			Assert.Null(manager.getPoolByPoolName("missing"));
			// Indices run from 0 to 4 for five sources, so index 5 gives null.
			Assert.Null(manager.getPoolByPoolIndex(5));
			// A USER pool whose class cannot be loaded is still created, but it gives no
			// connection.
			Assert.Null(DBUtil.getConnection("user"));

			DBConfig config = DBConfig.getInstance();
			Assert.Equal(5, config.getConfigCount());
			Assert.Equal("R&D", config.getNameByIndex(1));
			Assert.Equal("odbc", config.getPoolTypeByName("R&D"));
			Assert.Equal("R&D", DBUtil.getDBSourceName(1));
			// Without a name, getDBType reports the first source, which here is Access.
			Assert.Equal("Access", DBUtil.getDBType());
			Assert.Equal("SQLServer", DBUtil.getDBType("SQL"));
			Assert.Equal("", DBUtil.getDBType("missing"));
			// An out-of-range index is expected to give "" rather than throw.
			Assert.Equal("", config.getConfigInfoByIndex(9));
		}

		[Fact]
		public void EntriesWithTheSameNameAreEachKeptAndAllDeleted()
		{
			// Entries with the same name are both kept in order, so index 1 is the second twin
			// with its MSSQL pool.
			LoadSources(Source("twin", "ODBC", "first", ""), Source("twin", "MSSQL", "second", ""), Source("single", "ODBC", "third", ""));
			Assert.Equal("second", DBConnectionPoolManager.getInstance().getPoolByPoolIndex(1).getDBType());
			Assert.IsType<SQLDBConnectionPool>(DBConnectionPoolManager.getInstance().getPoolByPoolIndex(1));

			DBConfig config = DBConfig.getInstance();
			// Deleting by name ignores case and removes every entry with that name, leaving only
			// the one named single.
			config.deleteConfigInfoByName("TWIN");
			Assert.Equal(1, config.getConfigCount());
			Assert.Equal("single", config.getNameByIndex(0));
			config.deleteConfigInfoByIndex(0);
			Assert.Equal(0, config.getConfigCount());
		}


		/// <summary>
		/// A stub pool that only counts closeAll calls, so the test can see whether deleting it
		/// from the manager closes it.
		/// </summary>
		class ClosingPool : DBConnectionPool
		{
			public int Closed;
			public void setConfig(string config) { }
			public IDbConnection getConnection() { return null; }
			public void closeConnection(IDbConnection con) { }
			public void closeAll() { Closed++; }
			public string getPoolName() { return "closing"; }
			public string getPoolType() { return "USER"; }
			public string getDBType() { return ""; }
		}

		[Fact]
		public void EveryWayOfDeletingAPoolClosesIt()
		{
			DBConnectionPoolManager manager = DBConnectionPoolManager.getInstance();
			ClosingPool byName = new ClosingPool(), byPool = new ClosingPool();
			manager.addPool(byName);
			// The name lookup ignores case. Each delete path must call closeAll exactly once, and
			// deleting a missing name must not throw.
			manager.deletePoolByName("CLOSING");
			Assert.Equal(1, byName.Closed);
			manager.addPool(byPool);
			manager.deletePool(byPool);
			Assert.Equal(1, byPool.Closed);
			Assert.Null(manager.getPoolByPoolName("closing"));
			manager.deletePoolByName("missing");
		}

		[Fact]
		public void TheMssqlPoolAndOpenGiveUnopenedConnectionsAndAFailedQueryGivesNoRows()
		{
			// Connect Timeout=1 keeps the connection attempts short, and the query on this source
			// is expected to fail.
			string cs = "Server=127.0.0.1,1;Database=none;User Id=sa;Password=x;Connect Timeout=1";
			LoadSources(Source("sql", "MSSQL", "SQLServer", "<connectstring>" + cs + "</connectstring>"));
			IDbConnection con = DBUtil.getConnection("sql");
			Assert.IsType<SqlConnection>(con);
			// The pool returns an unopened SqlConnection that carries the source's connection
			// string unchanged.
			Assert.Equal(cs, con.ConnectionString);
			Assert.Equal(ConnectionState.Closed, con.State);
			DataSet ds = DBUtil.getDataSet(con, "select 1");
			Assert.Equal(0, DBUtil.getDataSetRecordCount(ds));
			Assert.False(DBUtil.executeSQL(con, "select 1"));

			// open is expected to pick the connection type by name, ignoring case, without opening
			// the connection. A null type gives null.
			IDbConnection opened = DBUtil.open("mssql", cs);
			Assert.IsType<SqlConnection>(opened);
			Assert.Equal(ConnectionState.Closed, opened.State);
			Assert.IsType<OdbcConnection>(DBUtil.open("ODBC", Odbc));
			Assert.Null(DBUtil.open(null, cs));
		}
	}
}
