/*
 * Link entity joining one customer to one project through Guid keys, with transmittal text for
 * each link. CreationDate reads and writes DateIn, so IEntity callers work on the stored insert
 * date.
 */
using System;

namespace Rose.Common.DataAccessLayer
{
    public class t0001ProjectCustomers : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateIn; }
            set { DateIn = value; }
        }

        public System.Guid ProjectCustomerID { get; set; }
        public int ID { get; set; }
        public Guid CustomerID { get; set; }
        public Guid ProjectID { get; set; }
        public System.DateTime DateIn { get; set; }
        public Nullable<System.DateTime> DateUpdate { get; set; }
        public string TransmittalName { get; set; }
        public string BasicTransmittal { get; set; }

        /// <summary>
        /// Navigation properties for the linked customer and project rows, next to the CustomerID
        /// and ProjectID keys above.
        /// </summary>
        public virtual t0002Customers t0002Customers { get; set; }
        public virtual t0001Projects t0001Projects { get; set; }
    }
}
