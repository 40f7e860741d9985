using Rose.Common.DataAccessLayer;
using System;
using System.Data.Entity;

namespace Rose.Common.BusinessLayer
{
    /// <summary>
    /// Wraps one row of the context. A row that the context does not track yet is added to its set,
    /// so the manager's SaveChanges stores it.
    /// </summary>
    public class DomainEntity<TContext, TEntity> : IDomainEntity
        where TContext : DbContext
        where TEntity : class, IEntity
    {
        protected TContext Context { get; private set; }

        /// <summary>
        /// The wrapped row, or that property of it when entityPropName is given; null when that is
        /// not a TEntity.
        /// </summary>
        public TEntity Entity { get; private set; }

        public DomainEntity(TContext context, IEntity entity, String entityPropName = null)
        {
            this.Context = context;
            object value = entity;
            if (entityPropName != null && entity != null)
                value = entity.GetType().GetProperty(entityPropName)?.GetValue(entity);
            this.Entity = value as TEntity;
            if (this.Entity != null && context.Entry(this.Entity).State == EntityState.Detached)
                context.Set<TEntity>().Add(this.Entity);
        }

        public int ID
        {
            get { return Entity.ID; }
            set { Entity.ID = value; }
        }

        public DateTime CreationDate
        {
            get { return Entity.CreationDate; }
            set { Entity.CreationDate = value; }
        }

        /// <summary>
        /// Re-reads the row from the database; false when it is not stored yet.
        /// </summary>
        public bool FillFromContext()
        {
            var entry = Context.Entry(Entity);
            if (entry.State == EntityState.Added)
                return false;
            entry.Reload();
            return entry.State != EntityState.Detached;
        }
    }
}
