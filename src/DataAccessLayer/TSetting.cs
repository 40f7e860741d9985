/*
 * Entity whose CreationDate always reads the current local time; the setter ignores the assigned
 * value.
 */
using System;

namespace Rose.Common.DataAccessLayer
{
    public class TSetting : IEntity
    {
        public DateTime CreationDate
        {
            get { return DateTime.Now; }
            set { value = DateTime.Now; }
        }

        public int ID { get; set; }
    }
}
