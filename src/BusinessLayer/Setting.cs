/*
 * Setting binds a TSetting entity to the common context through its DomainEntity base, and a new
 * TSetting is created when no entity is given.
 */
using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer
{
    public class Setting : DomainEntity<ROSEDBCommonEntities, TSetting>
    {
        public Setting(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new TSetting(), entityPropName)
        {
        }
        /// <summary>
        /// Hides the base Make. It passes a null entity, which the constructor replaces with a
        /// fresh TSetting.
        /// </summary>
        static internal new Setting Make(ROSEDBCommonEntities context)
        {
            return new Setting(context, null);
        }
        /// <summary>
        /// Returns null when the entity is null, or when Entity is still null after construction,
        /// so callers get either a usable Setting or null.
        /// </summary>
        static internal Setting Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new Setting(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }

    }
}
