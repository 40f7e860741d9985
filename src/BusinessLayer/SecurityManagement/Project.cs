using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class Project : DomainEntity<ROSEDBCommonEntities, t0001Projects>
    {
        public Project(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t0001Projects(), entityPropName)
        {
        }
        /// <summary>
        /// Wraps a fresh t0001Projects, added to the context.
        /// </summary>
        static internal Project Make(ROSEDBCommonEntities context)
        {
            return new Project(context, null);
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal Project Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new Project(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
