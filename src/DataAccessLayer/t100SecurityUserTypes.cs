/*
 * Entity linking a user, a user type and a position by int keys. IEntity's ID maps onto
 * UserTypesID, and CreationDate maps onto DateIn.
 */
using System;

namespace Rose.Common.DataAccessLayer
{
    public class t100SecurityUserTypes : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateIn; }
            set { DateIn = value; }
        }
        public int ID
        {
            get { return UserTypesID; }
            set { UserTypesID = value; }
        }

        public int UserTypesID { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// UserTypeID refers to the user type, while UserTypesID, one letter longer, is the value
        /// that ID exposes.
        /// </summary>
        public int UserTypeID { get; set; }
        public int PositionID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpDate { get; set; }
    
        public virtual t100SecurityPosition t100SecurityPosition { get; set; }
        public virtual t100SecurityUsers t100SecurityUsers { get; set; }
        public virtual t100SecutityUserType t100SecutityUserType { get; set; }
    }
}
