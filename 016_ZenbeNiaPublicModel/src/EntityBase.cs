/*
 * Base for entities whose integer Id is fixed at construction or assigned once later. SetId
 * accepts a new id only while the current one is NoId or 0.
 */
using System;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public abstract class EntityBase : IEntity
    {
        public const int NoId = -1;

        protected EntityBase(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public bool Deleted { get; set; }

        public UtcDateTime LastEdit { get; set; }

        public void SetId(int id)
        {
            if (Id == id) return;
            // Setting the same id again returns early, while any other change to an assigned id
            // throws.
            if (Id != NoId && Id != 0)
                throw new Exception(string.Format("Cannot set id because there is already a value of {0}", Id));

            Id = id;
        }

        public void SetId(long id)
        {
            SetId((int)id);
        }
    }
}
