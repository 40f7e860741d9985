/*
 * Declares IEntity, the contract of an integer ID and a creation date.
 */
using System;

namespace Rose.Common.DataAccessLayer
{
    public interface IEntity
    {
        Int32 ID { get; set; }
        DateTime CreationDate { get; set; }
    }
}
