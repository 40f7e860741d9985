/*
 * Entity assigning a user to a project in a position. It is keyed by a long ProjectUserID, with a
 * Guid ProjectID and int user and position ids. CreationDate forwards to DateIn.
 */
using System;

namespace Rose.Common.DataAccessLayer
{
    public class t100SecurityUsersOfProject : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateIn; }
            set { DateIn = value; }
        }
        /// <summary>
        /// Reading ID narrows the long key with a cast. A ProjectUserID above int.MaxValue, such as
        /// 2147483648, comes back negative in an unchecked context and throws under overflow
        /// checking. Setting ID widens the int without loss.
        /// </summary>
        public int ID
        {
            get { return (int)ProjectUserID; }
            set { ProjectUserID = value; }
        }

        public long ProjectUserID { get; set; }
        public int UserID { get; set; }
        public System.Guid ProjectID { get; set; }
        public int PositionID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpDate { get; set; }
        public Nullable<int> UserTypeID { get; set; }
        public Nullable<int> ApprovedNumber { get; set; }
        public Nullable<bool> IsConnected { get; set; }

        public virtual t100SecurityPosition t100SecurityPosition { get; set; }
        public virtual t100SecurityUsers t100SecurityUsers { get; set; }
        public virtual t100SecutityUserType t100SecutityUserType { get; set; }
        public virtual t0001Projects t0001Projects { get; set; }
    }
}
