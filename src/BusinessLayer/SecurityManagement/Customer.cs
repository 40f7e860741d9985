using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class Customer : DomainEntity<ROSEDBCommonEntities, t0002Customers>
    {
        public Customer(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t0002Customers(), entityPropName)
        {
        }
        /// <summary>
        /// Wraps a fresh t0002Customers, added to the context.
        /// </summary>
        static internal Customer Make(ROSEDBCommonEntities context)
        {
            return new Customer(context, null);
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal Customer Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new Customer(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
