using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.APIGateway.Admin.Infrastructure.Context.AM
{
    [Table("am_Policy")]
    public class AmPolicy : BaseTableGw<AmPolicy>
    {
        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        //Authorization : run first 
        public bool AuthEnabled { get; set; }
        public string AuthScheme { get; set; }
        public string AuthAllowedScopes { get; set; }

        // các như User.Claims, User.Identity.Name, User.Identity.IsAuthenticated... => config sao để bắn được request xuống sau khi xác thực
        public string AuthClaimsRequirement { get; set; }


        //RateLimiting : Ratelimiting trước Security vì thỉnh thoảng bị block IP    => config lại thứ tự execute: SetRateLimiting  & UseSecurity
        public bool RatelimitEnabled { get; set; }
        public string RatelimitClientWhitelist { get; set; }

        /*
         * `s`: Seconds
         * `m`: Minutes
         * `h`: Hours
         * `d`: Days
         */
        public string RatelimitPeriod { get; set; }
        //1000 secs, 30 mins, 2 hours, 5 days..
        public double RatelimitPeriodTimespan { get; set; }
        //10, 20, 30 requests
        public long RatelimitLimit { get; set; }

        //Qos
        public bool QOSEnabled { get; set; }
        //https://ocelot.readthedocs.io/en/latest/features/qualityofservice.html
        //QoSOptions QoSOptions: Circuit Breaker
        public int QOSExceptionsAllowedBeforeBreaking { get; set; }
        public int QOSDurationOfBreak { get; set; }
        public int QOSTimeoutValue { get; set; }

        //Security => config để kiểm tra exploits và check request có phải lấy token trước đó ko?
        public bool SecurityEnabled { get; set; }
        public string SecurityIPAllowedList { get; set; }
        public string SecurityIPBlockedList { get; set; }


        //cache
        public bool  CacheEnabled { get; set; }
        //60,40,120 (sec)
        public int CacheTtlSeconds { get; set; }
        public string CacheRegion { get; set; }
    }
}
