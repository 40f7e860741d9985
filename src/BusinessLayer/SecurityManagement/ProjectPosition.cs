using Rose.Common.DataAccessLayer;
using System;

namespace Rose.Common.BusinessLayer.SecurityManagement
{
    public class ProjectPosition : DomainEntity<ROSEDBCommonEntities, t100SecurityUsersOfProject>
    {
        public ProjectPosition(ROSEDBCommonEntities context, IEntity entity, String entityPropName = null) : base(context, entity ?? new t100SecurityUsersOfProject(), entityPropName)
        {
        }
        /// <summary>
        /// Wraps a fresh t100SecurityUsersOfProject, added to the context.
        /// </summary>
        static internal ProjectPosition Make(ROSEDBCommonEntities context)
        {
            return new ProjectPosition(context, null);
        }
        /// <summary>
        /// Returns null for a null entity instead of creating one.
        /// </summary>
        static internal ProjectPosition Make(ROSEDBCommonEntities context, IEntity entity, String entityProp = null)
        {
            if (entity == null)
                return null;

            var ret = new ProjectPosition(context, entity, entityProp);
            if (ret.Entity == null)
                return null;

            return ret;
        }
    }
}
