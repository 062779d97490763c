/*
 * Defines two tables. am_Subscriber holds a named subscriber with a required email and an allowed
 * host. am_SubscriberCollection holds three free strings per row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Subscriber")]
    public class AmSubscriber : BaseTableGw<AmSubscriber>
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string Email { get; set; }

        public string Description { get; set; }

        public string AllowedHost { get; set; }
    }
    //----------------------------
    [Table("am_SubscriberCollection")]
    public class AmSubscriberCollection : BaseTableGw<AmSubscriberCollection>
    {
        /// <summary>
        /// These names are lower-case with underscores, unlike the other entities, so anything
        /// mapping by property name must match them as written.
        /// </summary>
        public string appname { get; set; }

        public string domains { get; set; }

        public string seq_codes { get; set; }
    }

    //----------------------------
}
