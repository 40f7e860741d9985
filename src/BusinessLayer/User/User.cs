using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.User
{
    public class User : DomainEntity<ROSEDBCommonEntities, t100SecurityUsers>
    {
        public User(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t100SecurityUsers(), entityPropName)
        {
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal User Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new User(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }

        /// <summary>
        /// Users are equal by ID, so Distinct keeps one entry a user.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as User;
            return other != null && other.ID == this.ID;
        }

        public override int GetHashCode()
        {
            return this.ID.GetHashCode();
        }
    }
}
