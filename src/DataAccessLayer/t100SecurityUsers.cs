/*
 * Entity class for a user record mapped by the context. It carries user name and password,
 * personal, contact and picture fields, and two navigation collections to project memberships and
 * user types.
 */
using System;
using System.Collections.Generic;

namespace Rose.Common.DataAccessLayer
{
    public class t100SecurityUsers : IEntity
    {
        /// <summary>
        /// Both navigation collections start empty rather than null, so items can be added to a new
        /// user before it is saved or loaded.
        /// </summary>
        public t100SecurityUsers()
        {
            this.t100SecurityUsersOfProject = new HashSet<t100SecurityUsersOfProject>();
            this.t100SecurityUserTypes = new HashSet<t100SecurityUserTypes>();
        }

        public int UserID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string PersonelCode { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string PersianLastName { get; set; }
        public string PersianFirstName { get; set; }
        public Nullable<bool> IsMan { get; set; }
        public Nullable<int> SexID { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string ExtensionNo { get; set; }
        public Nullable<System.DateTime> StartJob { get; set; }
        public string CompanyEmail { get; set; }
        public string PersonalEmail { get; set; }
        public string Address { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// Pic holds the raw picture bytes, and PicName, PicSize and PicContentType describe them
        /// in separate columns.
        /// </summary>
        public byte[] Pic { get; set; }
        public string PicName { get; set; }
        public Nullable<int> PicSize { get; set; }
        public string PicContentType { get; set; }
        public bool Enable { get; set; }
        public string HisUserName { get; set; }
        public string HisPassword { get; set; }
        public Nullable<bool> IsChangedUserPassword { get; set; }
        public bool NoMandateTimesheet { get; set; }

        // extra
        public DateTime CreationDate
        {
            get { return DateTime.Now; }
            set { value = DateTime.Now; }
        }

        /// <summary>
        /// ID is the IEntity key and reads and writes UserID, so both names always refer to the
        /// same value.
        /// </summary>
        public int ID
        {
            get { return this.UserID; }
            set { this.UserID = value; }
        }
        // end extra

        public virtual ICollection<t100SecurityUsersOfProject> t100SecurityUsersOfProject { get; set; }
        /// <summary>
        /// Virtual navigation collections let Entity Framework substitute lazy-loading proxies when
        /// proxy creation is enabled.
        /// </summary>
        public virtual ICollection<t100SecurityUserTypes> t100SecurityUserTypes { get; set; }
    }
}
