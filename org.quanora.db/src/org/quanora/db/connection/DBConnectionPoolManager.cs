/*
 * Builds one pool per DBConfig entry through DBConnectionPoolFactory and keeps them in a list that
 * DBUtil searches by name or takes the first of. Pools are looked up by index or by name ignoring
 * case, and removal closes a pool before dropping it. Lookups return null or "" instead of
 * throwing. DBUtil turns such a null pool into its own null or "" result through its catch blocks.
 */
using System;
using System.Collections;
namespace org.quanora.db.connection
{
	/// <summary>
	/// Process-wide singleton holding the pools in the same order as the dbsource entries; lazy
	/// creation is synchronized, so concurrent first calls get the one manager with its pools loaded.
	/// </summary>
	public class DBConnectionPoolManager
	{
		private static DBConnectionPoolManager instance;
		private ArrayList pools;
		private DBConnectionPoolManager()
		{
			pools = new ArrayList();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public static DBConnectionPoolManager getInstance()
		{
			if (instance == null)
			{
				instance = new DBConnectionPoolManager();
				instance.loadAllPool();
			}
			return instance;
		}
		private void loadAllPool()
		{
			clearAllPool();
			int configCount;
			configCount = DBConfig.getInstance().getConfigCount();
			if (configCount > 0)
			{
				int i;
				// A config whose pool comes back null is skipped, so every later pool moves up one
				// index relative to its dbsource entry.
				for (i = 0; i <= configCount - 1; i++)
				{
					string poolConfig;
					poolConfig = DBConfig.getInstance().getConfigInfoByIndex(i);
					DBConnectionPool pool;
					pool = DBConnectionPoolFactory.newPool(poolConfig);
					if (pool != null)
					{
						addPool(pool);
					}
				}
			}
		}
		public void clearAllPool()
		{
			if (pools == null)
			{
				return;
			}
			try
			{
				int i;
				// Runs from the end so each RemoveAt leaves the indexes still to visit unchanged.
				for (i = pools.Count - 1; i >= 0; i--)
				{
					deletePoolByIndex(i);
				}
			}
			catch
			{
			}
		}
		public void addPool(DBConnectionPool pool)
		{
			pools.Add(pool);
		}
		public void deletePool(DBConnectionPool pool)
		{
			try
			{
				pool.closeAll();
			}
			catch
			{
			}
			// Remove does nothing if the pool is not in the list.
			pools.Remove(pool);
		}
		public void deletePoolByIndex(int poolIndex)
		{
			try
			{
                DBConnectionPool pool;
                pool = (DBConnectionPool)pools[poolIndex];
				pool.closeAll();
				pools.RemoveAt(poolIndex);
			}
			catch
			{
			}
		}
		public void deletePoolByName(string poolName)
		{
			try
			{
				DBConnectionPool pool;
				pool = getPoolByPoolName(poolName);
				// An unknown name makes pool null; the call then throws and nothing is removed.
				pool.closeAll();
				pools.Remove(pool);
			}
			catch
			{
			}
		}
		public DBConnectionPool getPoolByPoolIndex(int poolIndex)
		{
			DBConnectionPool pool;
			pool = null;
			try
			{
                pool = (DBConnectionPool)pools[poolIndex];
			}
			catch
			{
			}
			return pool;
		}
		public string getPoolNameByPoolIndex(int poolIndex)
		{
			String poolName;
			poolName = "";
			try
			{
				DBConnectionPool pool;
				pool = getPoolByPoolIndex(poolIndex);
				poolName = pool.getPoolName();
			}
			catch
			{
			}
			return poolName;
		}
		public DBConnectionPool getPoolByPoolName(string poolName)
		{
			DBConnectionPool pool;
			pool = null;
			try
			{
				int i;
				for (i = 0; i < pools.Count; i++)
				{
					DBConnectionPool tempPool;
					tempPool = getPoolByPoolIndex(i);
					string temp;
					temp = tempPool.getPoolName();
					// The first pool in list order wins, so a later pool with the same name,
					// ignoring case, is never returned by name. A null poolName gives null.
					if (temp.ToLower().Equals(poolName.ToLower()))
					{
						pool = tempPool;
						break;
					}
				}
			}
			catch
			{
			}
			return pool;
		}
		public DBConnectionPool getFirstPool()
		{
			// Null when no pools are loaded.
			return getPoolByPoolIndex(0);
		}
	}
}
