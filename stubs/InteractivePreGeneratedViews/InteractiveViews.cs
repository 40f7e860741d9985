// Stand-in for the InteractivePreGeneratedViews package (not served by any registry here).
// It holds only the two members that BaseManager.CacheModel calls and caches nothing:
// Entity Framework then generates its mapping views itself, as it does without a cache.
using System.Data.Entity;

namespace InteractivePreGeneratedViews
{
    public class SqlServerViewCacheFactory
    {
        public SqlServerViewCacheFactory(string connectionString, string tableName, string schemaName)
        {
        }
    }

    public static class InteractiveViews
    {
        public static void SetViewCacheFactory(DbContext context, SqlServerViewCacheFactory viewCacheFactory)
        {
        }
    }
}
