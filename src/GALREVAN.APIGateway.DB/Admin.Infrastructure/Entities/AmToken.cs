/*
 * Stores an access token in am_Token with its secret key, issue and expiry dates, a duration, host
 * and IP allow and block strings, and an on/off switch.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Token")]
    public class AmToken : BaseTableGw<AmToken>
    {
        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        [Required]
        public string Token { get; set; }

        [Required]
        public string SecretKey { get; set; }
        [Required]
        public DateTimeOffset IssuedDate { get; set; }

        [Required]
        public DateTimeOffset ExpriedDate { get; set; }
        //86400 Duration=1 day, 604800 Duration=1 week, 2592000 Duration=1 month, 5184000 Duration=2 month, 7776000 Duration=3 month, 15724800 Duration=6 month,
        [Required]
        public int Duration { get; set; } = 432000; //5 day


        public string AllowedHost { get; set; }

        public string AllowedIp { get; set; }

        public string BlockedHost { get; set; }

        public string BlockedIp { get; set; }

        [Required]
        public bool Enabled { get; set; } = true;
    }
}
