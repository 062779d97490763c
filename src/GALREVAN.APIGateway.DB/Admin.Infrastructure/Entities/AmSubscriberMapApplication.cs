/*
 * Link row in am_SubscriberMapApplication joining an application, a subscriber and a token. All
 * three ids are required, so no such row exists without a token.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_SubscriberMapApplication")]
    public class AmSubscriberMapApplication : BaseTableGw<AmSubscriberMapApplication>
    {
        [Required]
        [Column(Order = 1)]
        [ForeignKey("am_application")]
        public Guid ApplicationId { get; set; }
        [Required]
        [Column(Order = 2)]
        [ForeignKey("am_Subscriber")]
        public Guid SubscriberId { get; set; }
        /// <summary>
        /// The blank line below doesn't detach this attribute; it still applies to TokenId.
        /// </summary>
        [Required]

        [Column(Order = 3)]
        [ForeignKey("am_Token")]
        public Guid TokenId { get; set; }

        public virtual AmApplication AmApplication { get; set; }
        public virtual AmSubscriber AmSubscriber { get; set; }
        public virtual AmToken AmToken { get; set; }
    }
}
