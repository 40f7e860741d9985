/*
 * Entity for a customer type keyed by a Guid, with a byte ID and text fields, holding the
 * collection of customers of that type.
 */
using System;
using System.Collections.Generic;

namespace Rose.Common.DataAccessLayer
{
    public class t0001CustomerType
    {
        public t0001CustomerType()
        {
            // Starts as an empty HashSet, so customers can be added without a null check.
            this.t0002Customers = new HashSet<t0002Customers>();
        }

        public System.Guid CustomerTypeID { get; set; }
        public byte ID { get; set; }
        public string CustomerType { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public string Description { get; set; }

        public virtual ICollection<t0002Customers> t0002Customers { get; set; }
    }
}
