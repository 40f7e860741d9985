/*
 * Wraps a t100SecutityUserType row, the same row type Decipline uses, through DomainEntity. The
 * constructor supplies a new row when given none, and the base registers that row with the
 * context.
 */
using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class OrganizationChart : DomainEntity<ROSEDBCommonEntities, t100SecutityUserType>
    {
        public OrganizationChart(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t100SecutityUserType(), entityPropName)
        {
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal OrganizationChart Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new OrganizationChart(context, entity, entityProp);
            // Null when entityProp leads to a missing property or to a value that is not a
            // t100SecutityUserType.
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
