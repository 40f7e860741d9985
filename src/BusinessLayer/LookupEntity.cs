/*
 * Plain data holder pairing an int ID and a Guid with two text fields.
 */
using System;

namespace Rose.Common.BusinessLayer
{
    public class LookupEntity
    {
        public int ID { get; set; }
        public Guid GUID { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
    }
}
