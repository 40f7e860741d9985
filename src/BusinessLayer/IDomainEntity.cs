/*
 * Declares the States enum, UnChanged 0 to Deleted 3, and the IDomainEntity contract: ID,
 * CreationDate and a bool FillFromContext.
 */
using System;

namespace Rose.Common.BusinessLayer
{
    public enum States
    {
        UnChanged = 0,
        Inserted,
        Updated,
        Deleted
    }
    public interface IDomainEntity
    {
        int ID { get; set; }
        DateTime CreationDate { get; set; }
        bool FillFromContext();
    }


}
