/*
 * Entity for a position whose IEntity members are aliases: ID reads and writes PositionID, and
 * CreationDate reads and writes DateIn, so setting either side changes the other. A position has a
 * nullable int ParentID and refers to its own type both as a collection and as a single reference.
 * It also holds the user-type links and project assignments that use it.
 */
using System;
using System.Collections.Generic;

namespace Rose.Common.DataAccessLayer
{
    public class t100SecurityPosition : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateIn; }
            set { DateIn = value; }
        }
        /// <summary>
        /// An alias rather than separate storage: setting ID to 5 makes PositionID 5.
        /// </summary>
        public int ID
        {
            get { return PositionID; }
            set { PositionID = value; }
        }

        public t100SecurityPosition()
        {
            // The collections start empty, so callers can add to them at once.
            this.t100SecurityPosition1 = new HashSet<t100SecurityPosition>();
            this.t100SecurityUsersOfProject = new HashSet<t100SecurityUsersOfProject>();
            this.t100SecurityUserTypes = new HashSet<t100SecurityUserTypes>();
        }

        public int PositionID { get; set; }
        public string Position { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpDate { get; set; }
        public Nullable<bool> IsProjectized { get; set; }
        public Nullable<bool> NoneProjectize { get; set; }
        public Nullable<int> ParentID { get; set; }
    
        public virtual ICollection<t100SecurityPosition> t100SecurityPosition1 { get; set; }
        public virtual t100SecurityPosition t100SecurityPosition2 { get; set; }
        public virtual ICollection<t100SecurityUsersOfProject> t100SecurityUsersOfProject { get; set; }
        public virtual ICollection<t100SecurityUserTypes> t100SecurityUserTypes { get; set; }
    }
}
