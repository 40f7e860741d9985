/*
 * Wraps a t100SecurityPosition row through DomainEntity, or a property of another row when
 * entityProp is given. The constructor supplies a new row when given none, and the base registers
 * that row with the context.
 */
using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class SecurityPosition : DomainEntity<ROSEDBCommonEntities, t100SecurityPosition>
    {
        public SecurityPosition(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t100SecurityPosition(), entityPropName)
        {
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal SecurityPosition Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new SecurityPosition(context, entity, entityProp);
            // Null when entityProp leads to a missing property or to a value that is not a
            // t100SecurityPosition.
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
