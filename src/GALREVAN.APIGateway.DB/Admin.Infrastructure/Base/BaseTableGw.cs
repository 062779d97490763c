/*
 * Gives each entity a Guid Id plus creation and last-modified timestamps; InitCreate resets both
 * to now, InitUpdate resets only the last-modified one, and each returns the entity so calls can
 * chain.
 */
using System;

namespace GALREVAN.APIGateway.Admin.Infrastructure
{

    /// <summary>
    /// The self-referencing constraint lets (T)this hand back the derived entity type.
    /// </summary>
    public class BaseTableGw<T> where T : BaseTableGw<T>
    {
        public Guid Id { get; set; }

        public T InitCreate()
        {
            this.CreatedOnDate = DateTimeOffset.Now;
            this.LastModifiedOnDate = DateTimeOffset.Now;
            return (T)this;
        }

        public T InitUpdate()
        {
            this.LastModifiedOnDate = DateTimeOffset.Now;
            return (T)this;
        }

        public DateTimeOffset LastModifiedOnDate { get; set; } = DateTimeOffset.Now;
        public DateTimeOffset CreatedOnDate { get; set; } = DateTimeOffset.Now;
    }

}
