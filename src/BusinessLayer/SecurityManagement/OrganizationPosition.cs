using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class OrganizationPosition : DomainEntity<ROSEDBCommonEntities, t100SecurityUserTypes>
    {
        public OrganizationPosition(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t100SecurityUserTypes(), entityPropName)
        {
        }
        /// <summary>
        /// Wraps a fresh t100SecurityUserTypes, added to the context.
        /// </summary>
        static internal OrganizationPosition Make(ROSEDBCommonEntities context)
        {
            return new OrganizationPosition(context, null);
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal OrganizationPosition Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new OrganizationPosition(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
