using System;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;

namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// Base class for managers that share one DbContext passed in by the caller.
    /// </summary>
    public class BaseManager<TContext> where TContext : DbContext
    {
        [ExcludeFromCodeCoverage]
        protected TContext Context { get; private set; }
        [ExcludeFromCodeCoverage]
        public BaseManager(TContext ctx)
        {
            // Context must be set before CacheModel runs, because CacheModel reads its connection
            // string.
            this.Context = ctx;
            // This virtual call runs in the constructor, so an override executes before any
            // derived constructor body.
            CacheModel();
        }

        /// <summary>
        /// Registers a SQL Server backed cache for the generated mapping views of the context,
        /// using the InteractivePreGeneratedViews library.
        /// </summary>
        [ExcludeFromCodeCoverage]
        protected virtual void CacheModel()
        {
            // Any failure is swallowed, so construction still succeeds without the view cache.
            try
            {
                InteractivePreGeneratedViews.InteractiveViews.SetViewCacheFactory(Context,
                    new InteractivePreGeneratedViews.SqlServerViewCacheFactory(Context.Database.Connection.ConnectionString, null, null));
            }
            catch (Exception)
            {
                //Let it go...
            }
        }

        /// <summary>
        /// Stores what was added or changed through this manager's context.
        /// </summary>
        public int SaveChanges()
        {
            return Context.SaveChanges();
        }
    }
}
