using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class SecurityUser : DomainEntity<ROSEDBCommonEntities, t100SecurityUsers>
    {
        public SecurityUser(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t100SecurityUsers(), entityPropName)
        {
        }
        /// <summary>
        /// Wraps a fresh t100SecurityUsers, added to the context.
        /// </summary>
        static internal SecurityUser Make(ROSEDBCommonEntities context)
        {
            return new SecurityUser(context, null);
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal SecurityUser Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new SecurityUser(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
