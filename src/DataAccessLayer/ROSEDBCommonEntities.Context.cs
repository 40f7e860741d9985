/*
 * Entity Framework 6 context for a database-first model. It connects through the connection string
 * named ROSEDBCommonEntities in configuration and exposes one DbSet for each mapped table or view.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Rose.Common.DataAccessLayer
{
    public class ROSEDBCommonEntities : DbContext
    {
        public ROSEDBCommonEntities()
            : base("name=ROSEDBCommonEntities")
        {
        }

        /// <summary>
        /// Throwing UnintentionalCodeFirstException stops Entity Framework from building the model
        /// from these classes by convention, so the mapping must come from the model metadata named
        /// in the connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<t100SecurityUserTypes> t100SecurityUserTypes { get; set; }
        public virtual DbSet<VPrimaveraProject> VPrimaveraProjects { get; set; }
        public virtual DbSet<t100SecurityUsersOfProject> t100SecurityUsersOfProject { get; set; }
        public virtual DbSet<t100SecurityPosition> t100SecurityPosition { get; set; }
        public virtual DbSet<TSetting> TSettings { get; set; }
        public virtual DbSet<t0001CustomerType> t0001CustomerType { get; set; }
        public virtual DbSet<t0002Customers> t0002Customers { get; set; }
        public virtual DbSet<t0001ProjectCustomers> t0001ProjectCustomers { get; set; }
        public virtual DbSet<t100SecurityUsers> t100SecurityUsers { get; set; }
        public virtual DbSet<t100SecutityUserType> t100SecutityUserType { get; set; }
        public virtual DbSet<t0001Projects> t0001Projects { get; set; }
    }
}
