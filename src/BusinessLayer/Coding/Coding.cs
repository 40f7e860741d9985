/*
 * Declares CodingManager, a BaseManager built over a new ROSEDBCommonEntities context, and
 * MemberTitle, the attribute that gives enum members the titles StaticEnumFactory reads.
 */
using System;

namespace Rose.Common.BusinessLayer.Coding
{
    public class CodingManager : BaseManager<DataAccessLayer.ROSEDBCommonEntities>
    {
        public CodingManager() : base(new DataAccessLayer.ROSEDBCommonEntities())
        {
        }


    }

    public class MemberTitle : Attribute
    {
        public string Name { get; private set; }
        public MemberTitle(string name, Type ResourceType = null)
        {
            // Name is set only when no resource type is passed; otherwise it stays null.
            if (ResourceType == null)
                this.Name = name;
        }
    }
}
