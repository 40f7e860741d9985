/*
 * Entity for a customer keyed by a Guid CustomerID, with contact fields, an optional logo stored
 * as raw bytes, and a Guid link to its customer type. CreationDate reads and writes DateIn, and
 * the customer holds its project links.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Rose.Common.DataAccessLayer
{

    public class t0002Customers : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateIn; }
            set { DateIn = value; }
        }

        public t0002Customers()
        {
            // Starts empty, so project links can be added without a null check.
            this.t0001ProjectCustomers = new HashSet<t0001ProjectCustomers>();
        }

        public System.Guid CustomerID { get; set; }
        public int ID { get; set; }
        public string ContactName { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public byte[] Logo { get; set; }
        /// <summary>
        /// Guid of the customer type row, matching the type of that row's CustomerTypeID key.
        /// </summary>
        public System.Guid CustomerTypeID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        /// <summary>
        /// A nullable long, unlike the int ids elsewhere in this entity.
        /// </summary>
        public Nullable<long> CityID { get; set; }
        public Nullable<int> UserID { get; set; }

        public virtual t0001CustomerType t0001CustomerType { get; set; }
        public virtual ICollection<t0001ProjectCustomers> t0001ProjectCustomers { get; set; }
    }
}
