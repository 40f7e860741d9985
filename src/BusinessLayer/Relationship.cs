/*
 * Ref wraps a getter and setter pair so a value can be read and written indirectly.
 * RelationHandler keeps a Ref<int?> for its ID next to a domain entity that is fixed at
 * construction, so ID reads and writes pass through to whatever storage the caller's delegates
 * touch.
 */
using System;

namespace Rose.Common.BusinessLayer
{
    public sealed class Ref<T>
    {
        private readonly Func<T> getter;
        private readonly Action<T> setter;

        public Ref(Func<T> getter, Action<T> setter)
        {
            this.getter = getter;
            this.setter = setter;
        }

        public T Value
        {
            get { return getter(); }
            set { setter(value); }
        }
    }

    public class RelationHandler<T>
    {
        private Ref<int?> id;
        private T domainEntity;

        /// <summary>
        /// Nothing is cached here: each get calls the getter and each set calls the setter, so
        /// changes made elsewhere show up at once.
        /// </summary>
        public int? ID
        {
            get { return id.Value; }
            set { id.Value = value; }
        }

        public T DomainEntity
        {
            get { return domainEntity; }
            private set { domainEntity = value;}
        }

        public RelationHandler(Ref<int?> id, T domainEntity)
        {
            this.id = id;
            this.DomainEntity = domainEntity;
        }
    }
}
