/*
 * Entity for a user type whose IEntity ID aliases UserTypeID and whose CreationDate aliases
 * DateIn. Besides a nullable int Parent, it refers to its own type both as a collection and as a
 * single reference. It holds the project assignments and user-type links that use it. A nullable
 * Guid ProjectID lets a type be tied to one project or to none.
 */
using System;
using System.Collections.Generic;

namespace Rose.Common.DataAccessLayer
{
    public class t100SecutityUserType : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateIn; }
            set { DateIn = value; }
        }
        public int ID
        {
            get { return UserTypeID; }
            set { UserTypeID = value; }
        }

        public t100SecutityUserType()
        {
            // All three collections start empty, so related rows can be added without null checks.
            this.t100SecurityUsersOfProject = new HashSet<t100SecurityUsersOfProject>();
            this.t100SecurityUserTypes = new HashSet<t100SecurityUserTypes>();
            this.t100SecutityUserType1 = new HashSet<t100SecutityUserType>();
        }

        public int UserTypeID { get; set; }
        public Nullable<int> Parent { get; set; }
        public string UserTypeName { get; set; }
        /// <summary>
        /// TypeID is an int of its own, separate from UserTypeID, which is the key that ID exposes.
        /// </summary>
        public int TypeID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpDate { get; set; }
        /// <summary>
        /// A plain bool, so each row is explicitly either disabled or not.
        /// </summary>
        public bool Disable { get; set; }
        public Nullable<System.Guid> ProjectID { get; set; }
        public string Code { get; set; }
    
        public virtual ICollection<t100SecurityUsersOfProject> t100SecurityUsersOfProject { get; set; }
        public virtual ICollection<t100SecurityUserTypes> t100SecurityUserTypes { get; set; }
        public virtual ICollection<t100SecutityUserType> t100SecutityUserType1 { get; set; }
        public virtual t100SecutityUserType t100SecutityUserType2 { get; set; }
    }
}
